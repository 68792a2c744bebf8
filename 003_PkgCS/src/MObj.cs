using System;

/// <summary>
/// 自定义C#对象的基底类, 主要是奠定对象的销毁模式
/// </summary>
/// 此处的 Mobj 并非指代 magic object
public class MObj : IDisposable
{
    ~MObj()
    {
        // On the finalizer path other managed objects may already be collected, so only the
        // unmanaged hook runs.
        Dispose(false);
    }

    public virtual void Dispose()
    {
        Dispose(true);

        /// 此C#释放模式中无需Finalize(析构函数), 故禁止
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool _disposing)
    {
        /// 已经销毁过了, 直接返回
        if (mIsDisposed) return;

        /// 销毁C#层对象
        if (_disposing) DisposeManaged();

        /// 销毁Unity层对象
        DisposeUnmanaged();

        /// 表明被销毁过了
        mIsDisposed = true;
    }

    /// <summary>
    /// 销毁C#层对象
    /// </summary>
    protected virtual void DisposeManaged()
    {

    }

    /// <summary>
    /// 销毁Unity层对象
    /// </summary>
    protected virtual void DisposeUnmanaged()
    {

    }

    private bool mIsDisposed = false;
}
