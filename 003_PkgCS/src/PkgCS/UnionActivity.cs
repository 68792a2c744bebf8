/*
 * Holds one variant of a union of activity records, where a caller-supplied selector from 0 to 6
 * picks which of seven reference fields is live. The object never stores the selector, so every
 * call must pass the one used to fill it. construct, unpack and load create the chosen member when
 * it is null and delegate to that member's method of the same name, while pack and visualize
 * require the member to exist already. The byte-array overloads check the array, wrap it in a
 * tsf4g_tdr_csharp buffer and forward to the buffer overloads, which clamp cutVer between
 * BASEVERSION and CURRVERSION before dispatching.
 */
namespace PkgCS
{
    using tsf4g_tdr_csharp;
    
    
    /// <summary>
    ///@brief 平台活动信息
    ///</summary>
    public class UnionActivity
    {
        /// <summary>
        ///道具商店
        ///</summary>
        public RedPurchaseDiscount stItemShop;
        /// <summary>
        ///钻石商店
        ///</summary>
        public RedPurchaseDiscount stDiamondShop;
        /// <summary>
        ///体力领取
        ///</summary>
        public RedHeartRecover stHeartRecover;
        /// <summary>
        ///登录奖励
        ///</summary>
        public RedLoginReward stLoginReward;
        /// <summary>
        ///游戏奖励
        ///</summary>
        public RedGameReward stGameReward;
        /// <summary>
        ///体力领取cd
        ///</summary>
        public RedHeartRecover stHeartRecoverCD;
        /// <summary>
        ///首次充值返回
        ///</summary>
        public FirstRecharge stFirstRecharge;
        
        /// <summary>
        /// Leaves all seven members null; only the selected one is ever created, by construct,
        /// unpack or load, so pack or visualize on a fresh instance returns
        /// TDR_ERR_INVALID_UNION_SELECTOR for selectors 0 to 6.
        /// </summary>
        public UnionActivity()
        {
            // Selectors 0 and 1 share the type RedPurchaseDiscount, and 2 and 5 share
            // RedHeartRecover, so the selector, not the member type, decides which field is filled
            // or read.
            stItemShop = null;
            stDiamondShop = null;
            stHeartRecover = null;
            stLoginReward = null;
            stGameReward = null;
            stHeartRecoverCD = null;
            stFirstRecharge = null;
        }
        /// <summary>
        ///@brief 将一个CS结构的变量值推入一个联合体对象.
        ///@param[in, out] selector 联合体对象的选择器联合体对象的选择器.
        ///@return 操作结果码, TdrError::ErrorType::TDR_NO_ERROR为成功, 非TdrError::ErrorType::TDR_NO_ERROR表示发生错误
        ///</summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct(long selector)
        {
            // Starts as success so that a selector outside 0 to 6, which matches none of the
            // branches, returns TDR_NO_ERROR without creating or resetting any member.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Each branch creates its member only when it is null, so an existing object is reused
            // and reset through its own construct; fields of other selectors are left untouched,
            // so earlier variants stay allocated after the caller switches selector.
            if (0 == selector)
            {
                if (null == stItemShop)
                {
                    this.stItemShop = new RedPurchaseDiscount();
                }
                ret = this.stItemShop.construct();
                // A failing member construct is returned at once, and the member created just
                // above stays assigned to the field even though its construct failed.
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (1 == selector)
            {
                if (null == stDiamondShop)
                {
                    this.stDiamondShop = new RedPurchaseDiscount();
                }
                ret = this.stDiamondShop.construct();
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (2 == selector)
            {
                if (null == stHeartRecover)
                {
                    this.stHeartRecover = new RedHeartRecover();
                }
                ret = this.stHeartRecover.construct();
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (3 == selector)
            {
                if (null == stLoginReward)
                {
                    this.stLoginReward = new RedLoginReward();
                }
                ret = this.stLoginReward.construct();
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (4 == selector)
            {
                if (null == stGameReward)
                {
                    this.stGameReward = new RedGameReward();
                }
                ret = this.stGameReward.construct();
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (5 == selector)
            {
                if (null == stHeartRecoverCD)
                {
                    this.stHeartRecoverCD = new RedHeartRecover();
                }
                ret = this.stHeartRecoverCD.construct();
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (6 == selector)
            {
                if (null == stFirstRecharge)
                {
                    this.stFirstRecharge = new FirstRecharge();
                }
                ret = this.stFirstRecharge.construct();
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // Reached after a successful member construct or when no branch matched; in both cases
            // ret is TDR_NO_ERROR.
            return ret;
        }
        /// <summary>
        ///@brief 将内存中的联合体对象对象变量打包到网络字节流里.
        ///@param[in] selector， 选择器.
        ///@param[in,out] buffer 缓存已分配的地址.
        ///@param[in] size 网络字节流长度, 字节单位.
        ///@param[in,out] usedSize 已经使用的网络字节流长度， 字节单位.
        ///@param[in] cutVer 版本号.
        ///@return 操作结果码, 若成功返回TdrError::ErrorType::TDR_NO_ERROR，否则失败.
        ///</summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a zero-length array or a size larger than the array. For example, size 64
            // with a 32-byte array returns TDR_ERR_INVALID_PARAMETER before anything is written. A
            // null array makes GetLength throw instead of returning an error code.
            if ((buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            // Hands both the caller's array and size to the library write buffer that the buffer
            // overload of pack writes through.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(selector, ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize change only on success; after a failure usedSize keeps
                // whatever value the caller had in it, so the result code must be checked first.
                // buffer is reassigned from getBeginPtr, so the caller's reference afterwards is
                // whatever the write buffer reports as its start.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        ///@brief 将内存中的联合体对象对象变量打包到网络字节流里.
        ///@param[in] selector， 选择器.
        ///@param[in,out] destBuf 存储网络数据流的内存块.
        ///@param[in] cutVer 版本号.
        ///@return 操作结果码, 若成功返回TdrError::ErrorType::TDR_NO_ERROR，否则失败.
        ///</summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            //checkversion
            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                // A cutVer of 0, or any value above CURRVERSION, is treated as CURRVERSION. For
                // example, 0 becomes 23 and 40 becomes 23, while 10 stays 10 and is passed on so
                // the member packs for version 10.
                cutVer = CURRVERSION;
            }
            // With BASEVERSION at 1, and cutVer now at least 1 after the clamp, this check passes
            // for every input. It rejects anything only once BASEVERSION is raised; at 5, for
            // example, cutVer 3 would return TDR_ERR_VERSION_SMALLER_THAN_BASE_VERSION.
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_SMALLER_THAN_BASE_VERSION;
            }
            // As in construct, a selector outside 0 to 6 leaves ret at success and no member is
            // packed, so the caller gets TDR_NO_ERROR with nothing written for the union.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == selector)
            {
                // Packing needs the selected member to exist. A null member yields
                // TDR_ERR_INVALID_UNION_SELECTOR even though the selector is in range, so the
                // field must first be set directly or through construct, unpack or load.
                if (null == stItemShop)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                // The member packs through the same destBuf passed by ref, and any error it
                // reports is returned to the caller unchanged.
                ret = this.stItemShop.pack(ref destBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (1 == selector)
            {
                // Selector 1 packs stDiamondShop with the same RedPurchaseDiscount pack method as
                // selector 0, so the layout alone does not tell the two variants apart; the
                // selector must travel with the data.
                if (null == stDiamondShop)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                ret = this.stDiamondShop.pack(ref destBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (2 == selector)
            {
                if (null == stHeartRecover)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                ret = this.stHeartRecover.pack(ref destBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (3 == selector)
            {
                if (null == stLoginReward)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                ret = this.stLoginReward.pack(ref destBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (4 == selector)
            {
                if (null == stGameReward)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                ret = this.stGameReward.pack(ref destBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (5 == selector)
            {
                // Selector 5 uses stHeartRecoverCD, a second RedHeartRecover field separate from
                // the selector 2 one, so filling either leaves the other null.
                if (null == stHeartRecoverCD)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                ret = this.stHeartRecoverCD.pack(ref destBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (6 == selector)
            {
                // Selector 6 is the last branch; a larger value such as 7 falls past it and
                // returns success with nothing written.
                if (null == stFirstRecharge)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                ret = this.stFirstRecharge.pack(ref destBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // Success here covers both a packed member and an unmatched selector; the caller
            // cannot tell them apart from the return value.
            return ret;
        }
        /// <summary>
        ///@brief 从一个字节数组中解包，获取结构对应的联合体对象的值
        ///@param[in] selector， 选择器.
        ///@param[in] buffer 包含网络数据流的内存区域.
        ///@param[in] size 内存区域的可用长度.
        ///@param[in,out] usedSize 解包操作完成后， 整数指针指向的变量存储解包操作所使用的内存长度.
        ///@param[in] cutVer 被解包操作数据的版本号.
        ///@return 操作结果码, 若成功返回TdrError::ErrorType::TDR_NO_ERROR，否则失败.
        ///</summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same argument check as pack: an empty array, or a size above its length, fails
            // before the read buffer is built.
            if ((buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(selector, ref srcBuf, cutVer);
            // Unlike pack, usedSize is written whatever the result, so after a failed unpack it
            // holds the read buffer's used size at the point of failure rather than a complete
            // length. buffer itself is not reassigned here.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        ///@brief 从一个字节数组中解包，获取结构对应的联合体对象的值
        ///@param[in] selector， 选择器.
        ///@param[in] srcBuf 包含网络数据流的内存区域.
        ///@param[in] cutVer 被解包操作数据的版本号.
        ///@return 操作结果码, 若成功返回TdrError::ErrorType::TDR_NO_ERROR，否则失败.
        ///</summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            //checkversion
            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                // Same clamp as pack: 0 or anything above 23 reads as CURRVERSION, otherwise the
                // member unpacks using the caller's version.
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_SMALLER_THAN_BASE_VERSION;
            }
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Unlike pack, a null member is created here rather than rejected, so unpack works on
            // a freshly constructed UnionActivity. An existing member is reused and overwritten
            // through its own unpack, and other selectors' fields are left as they were.
            if (0 == selector)
            {
                if (null == stItemShop)
                {
                    this.stItemShop = new RedPurchaseDiscount();
                }
                ret = this.stItemShop.unpack(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    // A failed member unpack returns at once, but the member allocated for it
                    // stays assigned to the field.
                    return ret;
                }
            }
            else if (1 == selector)
            {
                if (null == stDiamondShop)
                {
                    this.stDiamondShop = new RedPurchaseDiscount();
                }
                ret = this.stDiamondShop.unpack(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (2 == selector)
            {
                if (null == stHeartRecover)
                {
                    this.stHeartRecover = new RedHeartRecover();
                }
                ret = this.stHeartRecover.unpack(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (3 == selector)
            {
                if (null == stLoginReward)
                {
                    this.stLoginReward = new RedLoginReward();
                }
                ret = this.stLoginReward.unpack(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (4 == selector)
            {
                if (null == stGameReward)
                {
                    this.stGameReward = new RedGameReward();
                }
                ret = this.stGameReward.unpack(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (5 == selector)
            {
                if (null == stHeartRecoverCD)
                {
                    this.stHeartRecoverCD = new RedHeartRecover();
                }
                ret = this.stHeartRecoverCD.unpack(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (6 == selector)
            {
                if (null == stFirstRecharge)
                {
                    this.stFirstRecharge = new FirstRecharge();
                }
                ret = this.stFirstRecharge.unpack(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // Also returned when the selector matched nothing, in which case no member read from
            // srcBuf and TDR_NO_ERROR comes back.
            return ret;
        }
        /// <summary>
        ///@brief 从一个字节数组中load
        ///@param[in] selector， 选择器.
        ///@param[in] buffer 包含数据的内存区域.
        ///@param[in] size 内存区域的可用长度.
        ///@param[in,out] usedSize 操作完成后， 整数指针指向的变量存储操作所使用的内存长度.
        ///@param[in] cutVer 被操作数据的版本号.
        ///@return 操作结果码, 若成功返回TdrError::ErrorType::TDR_NO_ERROR，否则失败.
        ///</summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same validation as unpack; the read buffer is built over the caller's array and
            // size.
            if ((buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(selector, ref srcBuf, cutVer);
            // As with unpack, usedSize is set even when load fails.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        ///@brief 从一个字节数组中load
        ///@param[in] selector， 选择器.
        ///@param[in] srcBuf 包含数据的内存区域.
        ///@param[in] cutVer 被解包操作数据的版本号.
        ///@return 操作结果码, 若成功返回TdrError::ErrorType::TDR_NO_ERROR，否则失败.
        ///</summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian runs on the caller's read buffer before the version check. Because
            // srcBuf is passed by ref, the change is visible to the caller after return, even when
            // the version check then fails. Apart from calling each member's load, this call is
            // the only step that separates load from unpack.
            srcBuf.disableEndian();
            //checkversion
            if ((0 == cutVer || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_SMALLER_THAN_BASE_VERSION;
            }
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Members are created on demand and filled through their own load, with the same
            // selector-to-field mapping as unpack.
            if (0 == selector)
            {
                if (null == stItemShop)
                {
                    this.stItemShop = new RedPurchaseDiscount();
                }
                ret = this.stItemShop.load(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (1 == selector)
            {
                if (null == stDiamondShop)
                {
                    this.stDiamondShop = new RedPurchaseDiscount();
                }
                ret = this.stDiamondShop.load(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (2 == selector)
            {
                if (null == stHeartRecover)
                {
                    this.stHeartRecover = new RedHeartRecover();
                }
                ret = this.stHeartRecover.load(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (3 == selector)
            {
                if (null == stLoginReward)
                {
                    this.stLoginReward = new RedLoginReward();
                }
                ret = this.stLoginReward.load(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (4 == selector)
            {
                if (null == stGameReward)
                {
                    this.stGameReward = new RedGameReward();
                }
                ret = this.stGameReward.load(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (5 == selector)
            {
                if (null == stHeartRecoverCD)
                {
                    this.stHeartRecoverCD = new RedHeartRecover();
                }
                ret = this.stHeartRecoverCD.load(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (6 == selector)
            {
                if (null == stFirstRecharge)
                {
                    this.stFirstRecharge = new FirstRecharge();
                }
                ret = this.stFirstRecharge.load(ref srcBuf, cutVer);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // Final result of load; as with unpack, success also covers an unmatched selector for
            // which no member loaded anything.
            return ret;
        }
        /// <summary>
        ///@brief 将一个联合体对象的变量格式化输出到缓冲区
        ///@param[in,out] buffer 存储输出结果的字符串
        ///@param[in] indent 格式化输出是每行开头的空格数， 主要用于格式化对齐， 如果小于0， 将不进行格式化对齐. 
        ///@param[in] separator 各成员间的分隔符.
        ///@return 操作结果码, 若成功返回TdrError::ErrorType::TDR_NO_ERROR， 失败返回其他值
        ///</summary>
        private tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
        {
            // This private string form renders into a fresh TdrVisualBuf. It copies the text to
            // buffer even when visualize fails, so buffer receives whatever was produced before
            // the error.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(selector, ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        ///@brief 将一个联合体对象的变量格式化输出到缓冲区
        ///@param[in,out] destBuf 存储输出结果的缓冲区
        ///@param[in] indent 格式化输出是每行开头的空格数， 主要用于格式化对齐， 如果小于0， 将不进行格式化对齐. 
        ///@param[in] separator 各成员间的分隔符.
        ///@return 操作结果码, 若成功返回TdrError::ErrorType::TDR_NO_ERROR， 失败返回其他值
        ///</summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            // visualize does no version handling and only dispatches on the selector; an unmatched
            // selector produces no output and returns TDR_NO_ERROR.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == selector)
            {
                // As in pack, the selected member must be non-null; otherwise nothing is printed
                // and TDR_ERR_INVALID_UNION_SELECTOR is returned.
                if (null == stItemShop)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                // Prints the bracketed field name at the current indent before the member's own
                // fields. Because the header names the field, selectors 0 and 1 stay
                // distinguishable in the output even though both are RedPurchaseDiscount.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stItemShop]", true);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                // A negative indent turns off alignment and is passed through unchanged; otherwise
                // the member is nested one level deeper. For example, indent 2 prints the header
                // at 2 and the member's fields at 3.
                if ((0 > indent))
                {
                    ret = this.stItemShop.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stItemShop.visualize(ref destBuf, (indent + 1), separator);
                }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (1 == selector)
            {
                if (null == stDiamondShop)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stDiamondShop]", true);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                if ((0 > indent))
                {
                    ret = this.stDiamondShop.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stDiamondShop.visualize(ref destBuf, (indent + 1), separator);
                }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (2 == selector)
            {
                if (null == stHeartRecover)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                // Selector 2 and selector 5 print different headers, stHeartRecover and
                // stHeartRecoverCD, although both members are RedHeartRecover.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stHeartRecover]", true);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                if ((0 > indent))
                {
                    ret = this.stHeartRecover.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stHeartRecover.visualize(ref destBuf, (indent + 1), separator);
                }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (3 == selector)
            {
                if (null == stLoginReward)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stLoginReward]", true);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                if ((0 > indent))
                {
                    ret = this.stLoginReward.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stLoginReward.visualize(ref destBuf, (indent + 1), separator);
                }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (4 == selector)
            {
                if (null == stGameReward)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stGameReward]", true);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                if ((0 > indent))
                {
                    ret = this.stGameReward.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stGameReward.visualize(ref destBuf, (indent + 1), separator);
                }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (5 == selector)
            {
                if (null == stHeartRecoverCD)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stHeartRecoverCD]", true);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                if ((0 > indent))
                {
                    ret = this.stHeartRecoverCD.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stHeartRecoverCD.visualize(ref destBuf, (indent + 1), separator);
                }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else if (6 == selector)
            {
                if (null == stFirstRecharge)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_UNION_SELECTOR;
                }
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[stFirstRecharge]", true);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                if ((0 > indent))
                {
                    ret = this.stFirstRecharge.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stFirstRecharge.visualize(ref destBuf, (indent + 1), separator);
                }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // Success here means either that the chosen member was printed or that the selector
            // matched nothing.
            return ret;
        }
        /// <summary>
        /// Lowest accepted cutVer after clamping; pack, unpack and load reject anything smaller
        /// with TDR_ERR_VERSION_SMALLER_THAN_BASE_VERSION.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        /// <summary>
        /// Highest supported version; pack, unpack and load replace a cutVer of 0, or any value
        /// above this, with it before dispatching.
        /// </summary>
        public static readonly uint CURRVERSION = 23U;
    }
}
