/*
 * Maps keys to values with two parallel lists, each value sitting at the same index as its key.
 * Every add, remove, update and lookup finds that index by a linear search of the keys, and
 * insertion order is kept.
 */
using System.Collections.Generic;

public class KV<K, V>
{
    public void Add(K k, V v)
    {
        // An existing key keeps its position and only its value is replaced, so keys stay unique.
        if (mKey.Contains(k))
        {
            mValue[mKey.IndexOf(k)] = v;
        }
        else
        {
            mKey.Add(k);
            mValue.Add(v);
        }
    }

    public void Remove(K k)
    {
        if (mKey.Contains(k))
        {
            int index = mKey.IndexOf(k);
            // Removing at the same index from both lists keeps them aligned.
            mKey.RemoveAt(index);
            mValue.RemoveAt(index);
        }
    }

    public V this[K k]
    {
        get
        {
            return GetValue(k);
        }
        set
        {
            Add(k, value);
        }
    }

    public void Update(K k, V v)
    {
        int index = -1;
        if(TryGetIndex(k,out index))
        {
            mValue[index] = v;
        }
    }

    private V GetValue(K k)
    {
        // A missing key gives index -1, which makes the list indexer throw, so the getter of
        // this[] throws; TryGetValue checks for the key first.
        return mValue[mKey.IndexOf(k)];
    }

    public bool TryGetValue(K k, out V v)
    {
        v = default(V);
        if (mKey.Contains(k))
        {
            v = GetValue(k);
            return true;
        }
        else
            return false;
    }

    public bool ContainsKey(K k)
    {
        return mKey.Contains(k);
    }

    private bool TryGetIndex(K k, out int ot)
    {
        return (ot = mKey.IndexOf(k)) == -1 ? false : true;
    }

    public void Clear()
    {
        mKey.Clear();
        mValue.Clear();
    }

    public void Destory()
    {
        Clear();
        mKey = null;
        mValue = null;
    }

    public int Length
    {
        get
        {
            return mKey.Count;
        }
    }

    public List<K> Keys
    {
        get 
        {
            // Returns the internal list itself, so adding or removing here without the same change
            // to Values breaks the pairing.
            return mKey;
        }
    }

    public List<V> Values
    {
        get 
        {
            return mValue;
        }
    }

    private List<K> mKey = new List<K>();
    private List<V> mValue = new List<V>();
}
