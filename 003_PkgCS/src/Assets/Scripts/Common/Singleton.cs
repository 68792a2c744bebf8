namespace Assets.Scripts.Common
{
    /// <summary>
    /// One shared instance of a plain class, created on the first call to Instance().
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static T s_instance;

        public static T Instance()
        {
            if (s_instance == null)
            {
                s_instance = new T();
            }

            return s_instance;
        }
    }
}
