/// <summary>
/// Plain data holder pairing a wave number with an id.
/// </summary>
public class Elite {
    public int wave;

    public int id;
}
