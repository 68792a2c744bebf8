/*
 * A simple list item that stores an index, a click handler and the last object passed to
 * OnRefreshData.
 */
using UnityEngine;

public class UIItemSimple : MonoBehaviour 
{
    public  float m_t = 0.0f;
    object _currentItemData = null;
    int m_index = 0;
    public int Index
    {
        get { return m_index; }
        set { m_index = value; }
    }


    public object GetData()
    {
        return _currentItemData;
    }


    public void EnableCollider( bool enable)
    {
        GetComponent<Collider>().enabled = enable;
    }
    public void Init(int index,UIEventListener.VoidDelegate clickCallback)
    {
        Index = index;
        // Replaces any earlier click handler rather than adding to it.
        UIEventListener.Get(gameObject).onClick = clickCallback;
    }

    public virtual void OnRefreshData( object data)
    {
        _currentItemData = data;
    }
}
