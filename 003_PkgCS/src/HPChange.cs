//!< 不能直接改血时的血量变化回调，参数为减少的血量（旧值减新值）
public delegate void HPChange(long changeValue);
