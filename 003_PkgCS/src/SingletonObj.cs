/*
 * Generic singleton base: Get returns a static T created when the type initializes, and DoAwake
 * keeps it across scene loads.
 */
using UnityEngine;

//要求T必须是Component
public abstract class SingletonObj<T> : UBehaviorEx where T : MonoBehaviour
{
    public static T Get()
    {
        return GObj;
    }

    /// <summary>
    /// 继承此类的子类没法自定义Awake，但又想处理自己需要Awake的内容，则用此函数代替
    /// </summary>
    public sealed override void DoAwake()
    {
        DontDestroyOnLoad(this);//场景中保存
    }

    public virtual bool IsInit()//是否初始化
    {
        return false;
    }

    protected SingletonObj() { }
    //伪静态，将内存泄露自动转化为程序崩溃
    protected static readonly T GObj = Util.CreateUObj<T>();
}
