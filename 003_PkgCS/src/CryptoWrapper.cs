using System.Collections.Generic;

/// <summary>
/// Holds one value for the anti-cheat value holders. The value is kept twice; a read that finds the
/// two copies differ (memory edited behind the game's back) reports it to TCryptoSeed and returns the
/// copy that was read.
/// </summary>
public class CryptoWrapper<T>
{
    private T m_value;
    private T m_check;

    public CryptoWrapper()
    {
    }

    public CryptoWrapper(T value)
    {
        Value = value;
    }

    public T Value
    {
        get
        {
            if (!EqualityComparer<T>.Default.Equals(m_value, m_check))
                TCryptoSeed.ReportCrack();
            return m_value;
        }
        set
        {
            m_value = value;
            m_check = value;
        }
    }
}
