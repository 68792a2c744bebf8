/// <summary>
/// Makes one table row of type T from its text; ResData uses it to fill its tables.
/// </summary>
public interface IDataFactory<T>
{
    T CreateNew(string param);
}
