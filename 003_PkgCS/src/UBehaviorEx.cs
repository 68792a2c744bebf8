/*
 * Forwards Unity's lifecycle messages to virtual Do methods that subclasses override. It also
 * caches gameObject and transform the first time their properties are read.
 */
using UnityEngine;

public class UBehaviorEx : MonoBehaviour
{
    private GameObject _cashGameobject = null;
    public GameObject cashGameobject
    {
        get 
        {
            if (null == _cashGameobject)
            {
                _cashGameobject = this.gameObject;
            }
            return _cashGameobject;
        }
    }

    private Transform _cashTransform = null;
    public Transform cashTransform
    {
        get 
        {
            if (null == _cashTransform)
            {
                _cashTransform = this.transform;
            }
            return _cashTransform;
        }
    }

    /// <summary>
    /// Reads activeSelf, so it can be true while a parent object is inactive.
    /// </summary>
    public bool Active { get { return cashGameobject.activeSelf; } }

    /// <summary>
    /// Static, so setting it stops DoFixedUpdate on every instance of this class and its subclasses
    /// at once.
    /// </summary>
    public static bool _stopFixedUpdate = false;


    void Start() { DoStart(); }
    void Update() { DoUpdate(); }
    void Awake() { DoAwake(); }
    void FixedUpdate()
    {
        if (_stopFixedUpdate)
            return;
        DoFixedUpdate();
    }
    void LateUpdate() { DoLateUpdate(); }
    void OnDestroy() { DoDestroy(); }
    void OnDisable() { DoDisable(); }
    void OnEnable() { DoEnable(); }

    public virtual void DoStart() { }
    public virtual void DoUpdate() { }
    public virtual void DoAwake() { }
    public virtual void DoLateUpdate() { }
    public virtual void DoFixedUpdate() { }
    public virtual void DoDestroy() { }
    public virtual void DoDisable() { }
    public virtual void DoEnable() { }

    /// <summary>
    /// No lifecycle message here calls this, so it runs only when invoked directly.
    /// </summary>
    public virtual void DoLogicToPerform() { }
}
