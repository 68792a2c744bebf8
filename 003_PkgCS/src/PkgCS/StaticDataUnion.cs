/*
 * Holds one of five record types, chosen by a selector the caller supplies: 3 ShopData, 9
 * DailyLoginData, 11 ShopDiamondData, 22 VipDailyLoginData and 40 StaticDataVersion. Each
 * operation works only on the matching member and ignores the other four. A selector outside those
 * values does nothing and returns TDR_NO_ERROR. The union writes no tag of its own, so the reader
 * must supply the same selector the writer used; CSStaticDataNtf passes its iType for this.
 * construct, unpack and load create the chosen member if it is null, while pack and visualize
 * instead return TDR_ERR_INVALID_UNION_ENTRY.
 */
using System;
using tsf4g_tdr_csharp;


namespace PkgCS
{
    /// <summary>
    /// Does not implement tsf4g_csharp_interface, because every method needs the selector from
    /// outside. More than one member can be non-null at once, since a call with a new selector
    /// never clears the member used by an earlier one.
    /// </summary>
    public class StaticDataUnion
    {
        /// <summary>
        /// One field per selector value. All start null, and a given call reads or writes only the
        /// field its selector names.
        /// </summary>
        public ShopData stShopData;
        public DailyLoginData stDailyLoginData;
        public ShopDiamondData stShopDiamondData;
        public VipDailyLoginData stVipDailyLoginData;
        public StaticDataVersion stStaticDataVersion;
        public StaticDataUnion()
        {
            stShopData = null;
            stDailyLoginData = null;
            stShopDiamondData = null;
            stVipDailyLoginData = null;
            stStaticDataVersion = null;
        }

        /// <summary>
        /// Creates the selected member if needed, then resets it through its own construct and
        /// returns that result. For example, selector 9 with stDailyLoginData null allocates and
        /// constructs a DailyLoginData. Selector 0 matches no branch, so nothing is allocated and
        /// the result is TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct(Int64 selector)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (((Int64)(3) == selector))
            {
                // An existing member is reused rather than replaced, so its own construct resets
                // it in place.
                if (null == stShopData)
                {
                    stShopData = new ShopData();
                }
                iRet = stShopData.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(9) == selector))
            {
                if (null == stDailyLoginData)
                {
                    stDailyLoginData = new DailyLoginData();
                }
                iRet = stDailyLoginData.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(11) == selector))
            {
                if (null == stShopDiamondData)
                {
                    stShopDiamondData = new ShopDiamondData();
                }
                iRet = stShopDiamondData.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(22) == selector))
            {
                if (null == stVipDailyLoginData)
                {
                    stVipDailyLoginData = new VipDailyLoginData();
                }
                iRet = stVipDailyLoginData.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(40) == selector))
            {
                if (null == stStaticDataVersion)
                {
                    stStaticDataVersion = new StaticDataVersion();
                }
                iRet = stStaticDataVersion.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }

        /// <summary>
        /// Rejects an empty array or a size larger than the array. buffer and usedSize are updated
        /// only when the nested pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (0 == (buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;    
            }
            
            TdrWriteBuf refWriteBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(selector, ref refWriteBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = refWriteBuf.getBeginPtr(); 
                usedSize = refWriteBuf.getUsedSize();
            }
            
            return iRet;
        }

        /// <summary>
        /// Writes only the selected member's bytes, with no selector or length in front of them, so
        /// the reader must already know the selector.
        /// </summary>
        public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            // Clamps 0, or anything above CURRVERSION, to CURRVERSION. Anything still below
            // BASEVERSION is refused before a byte is written.
            if (0 == (cutVer) || CURRVERSION < (cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                 return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;   
            }
       
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((Int64)(3) == selector))
            {
                // A null selected member is reported as TDR_ERR_INVALID_UNION_ENTRY and nothing is
                // written. Unlike unpack and load, pack never allocates a missing member.
                if (null == stShopData)
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_UNION_ENTRY;
                }
                iRet = stShopData.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(9) == selector))
            {
                if (null == stDailyLoginData)
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_UNION_ENTRY;
                }
                iRet = stDailyLoginData.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(11) == selector))
            {
                if (null == stShopDiamondData)
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_UNION_ENTRY;
                }
                iRet = stShopDiamondData.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(22) == selector))
            {
                if (null == stVipDailyLoginData)
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_UNION_ENTRY;
                }
                iRet = stVipDailyLoginData.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(40) == selector))
            {
                if (null == stStaticDataVersion)
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_UNION_ENTRY;
                }
                iRet = stStaticDataVersion.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            // When the selector matches none of the five branches, this returns TDR_NO_ERROR with
            // zero bytes written.
            return iRet;
        }

        /// <summary>
        /// usedSize is taken from the reader whether unpack succeeds or fails.
        /// </summary>
        public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {   
           
            if (0 == (buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;    
            }
        
            TdrReadBuf refReadBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(selector, ref refReadBuf, cutVer);
            usedSize = refReadBuf.getUsedSize();
            
            return iRet;
        }

        /// <summary>
        /// Reads the selected member from srcBuf. A null member is allocated first, so a freshly
        /// created union can be filled straight from the input.
        /// </summary>
        public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
        {    
            
            if (0 == (cutVer) || CURRVERSION < (cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;   
            }
            
        
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((Int64)(3) == selector))
            {
                // An existing member is reused and overwritten by its own unpack. Members for
                // other selectors keep whatever they held.
                if (null == stShopData)
                {
                    stShopData = new ShopData();
                }
                iRet = stShopData.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(9) == selector))
            {
                if (null == stDailyLoginData)
                {
                    stDailyLoginData = new DailyLoginData();
                }
                iRet = stDailyLoginData.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(11) == selector))
            {
                if (null == stShopDiamondData)
                {
                    stShopDiamondData = new ShopDiamondData();
                }
                iRet = stShopDiamondData.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(22) == selector))
            {
                if (null == stVipDailyLoginData)
                {
                    stVipDailyLoginData = new VipDailyLoginData();
                }
                iRet = stVipDailyLoginData.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(40) == selector))
            {
                if (null == stStaticDataVersion)
                {
                    stStaticDataVersion = new StaticDataVersion();
                }
                iRet = stStaticDataVersion.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            // When the selector matches no branch, this is reached with TDR_NO_ERROR and nothing
            // consumed from srcBuf.
            return iRet;
        }

        /// <summary>
        /// Uses the same array checks and usedSize handling as the unpack wrapper, but delegates to
        /// load.
        /// </summary>
        public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (0 == (buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;    
            }
        
            TdrReadBuf refReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(selector, ref refReadBuf, cutVer);    
            usedSize = refReadBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Has the same shape as unpack, except that disableEndian is called on srcBuf and each
        /// member is read through its own load method.
        /// </summary>
        public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
        {    
            // Runs before the version check, so srcBuf is changed even when this call returns
            // TDR_ERR_VERSION_MISSMATCH.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == (cutVer) || CURRVERSION < (cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                 return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;   
            }
        
            if (((Int64)(3) == selector))
            {
                // A missing member is allocated here just as in unpack, so load can fill a fresh
                // union.
                if (null == stShopData)
                {
                    stShopData = new ShopData();
                }
                iRet = stShopData.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(9) == selector))
            {
                if (null == stDailyLoginData)
                {
                    stDailyLoginData = new DailyLoginData();
                }
                iRet = stDailyLoginData.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(11) == selector))
            {
                if (null == stShopDiamondData)
                {
                    stShopDiamondData = new ShopDiamondData();
                }
                iRet = stShopDiamondData.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(22) == selector))
            {
                if (null == stVipDailyLoginData)
                {
                    stVipDailyLoginData = new VipDailyLoginData();
                }
                iRet = stVipDailyLoginData.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (((Int64)(40) == selector))
            {
                if (null == stStaticDataVersion)
                {
                    stStaticDataVersion = new StaticDataVersion();
                }
                iRet = stStaticDataVersion.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
        
            return iRet;
        }

        /// <summary>
        /// Private string form. It renders into a new TdrVisualBuf and returns the text, including
        /// any partial output left when an error stops rendering.
        /// </summary>
        private TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
        {
            TdrVisualBuf refVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(selector, ref refVisualBuf, indent, separator);
            buffer = refVisualBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints a [name] label for the selected member, then the member's own fields one level
        /// deeper. Nothing is printed for an unknown selector.
        /// </summary>
        public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (((Int64)(3) == selector))
            {
                // Unlike unpack and load, visualize never allocates. A null selected member
                // returns TDR_ERR_INVALID_UNION_ENTRY before any text is added.
                if (null == stShopData)
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_UNION_ENTRY;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stShopData]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                // A negative indent is passed to the member unchanged. A non-negative indent is
                // raised by one, so indent 1 becomes 2 and the member's fields print nested under
                // the label.
                if (0 > indent)
                {
                    iRet = stShopData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stShopData.visualize(ref destBuf, indent + 1, separator);
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                } 
            }
            else if (((Int64)(9) == selector))
            {
                if (null == stDailyLoginData)
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_UNION_ENTRY;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDailyLoginData]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                if (0 > indent)
                {
                    iRet = stDailyLoginData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stDailyLoginData.visualize(ref destBuf, indent + 1, separator);
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                } 
            }
            else if (((Int64)(11) == selector))
            {
                if (null == stShopDiamondData)
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_UNION_ENTRY;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stShopDiamondData]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                if (0 > indent)
                {
                    iRet = stShopDiamondData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stShopDiamondData.visualize(ref destBuf, indent + 1, separator);
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                } 
            }
            else if (((Int64)(22) == selector))
            {
                if (null == stVipDailyLoginData)
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_UNION_ENTRY;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVipDailyLoginData]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                if (0 > indent)
                {
                    iRet = stVipDailyLoginData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stVipDailyLoginData.visualize(ref destBuf, indent + 1, separator);
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                } 
            }
            else if (((Int64)(40) == selector))
            {
                if (null == stStaticDataVersion)
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_UNION_ENTRY;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStaticDataVersion]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                if (0 > indent)
                {
                    iRet = stStaticDataVersion.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stStaticDataVersion.visualize(ref destBuf, indent + 1, separator);
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                } 
            }
        
            return iRet;
        }

        /// <summary>
        /// Version bounds for the cutVer clamp in pack, unpack and load. With both at 1, cutVer is
        /// 1 after clamping whatever the caller passes.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    }
}
