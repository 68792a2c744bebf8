/*
 * Converts a record made of a 16-bit colour value and a 32-byte zero-terminated icon string to and
 * from TDR buffers, and can print it as text. The byte-array overloads of pack, unpack and load
 * check the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer
 * overloads, which do the field work. pack and unpack share one layout: the colour, then a 4-byte
 * byte count, then the string bytes and one closing zero. load calls disableEndian and reads the
 * string as a fixed 32-byte block with no count, so it does not read the layout that pack writes.
 */
using tsf4g_tdr_csharp;

namespace RESINFO 
{
    //enhance level font icon info
    public class ResTowerEnhanceLevelIconInfo: tsf4g_csharp_interface
    {
        public ushort wEnhanceLevelColor;	/* 敌塔强化显示颜色 */
        public byte[] szEnhanceLevelIcon;	/* 敌塔强化显示符号 */
        public ResTowerEnhanceLevelIconInfo()
        {
            // The 32-byte size is the limit pack and unpack enforce: the longest string that can
            // be packed is 31 bytes plus its zero. load fills all 32 bytes.
            szEnhanceLevelIcon = new byte[32];
        }
        /// <summary>
        /// Both versions are 1, so every pack, unpack or load runs with a cutVer of 1. For example,
        /// a cutVer of 0 or 7 is clamped to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Fails on a null or empty array, or when size is larger than the array. buffer and
        /// usedSize change only on success, so after a failure usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER_VALUE;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Returns the write buffer's array to the caller through the ref parameter.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }             
            return iRet;
        }    
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one newer than this type, means the current version.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VERION_OOV;
            }
                        
            iRet = destBuf.writeUInt16(wEnhanceLevelColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
            

            // Saves the position of the 4-byte length field and skips over it. The string is
            // written first, and its length is filled into this slot afterwards.
            int iUsedOld = destBuf.getUsedSize();   //tagTDRMetaEntry pstRefer
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            int iNewStart1 = destBuf.getUsedSize();

            int szEnhanceLevelIcon_count = TdrTypeUtil.cstrlen(szEnhanceLevelIcon);
			// The string must stay shorter than the 32-byte array so the zero written after it
			// still fits. A 31-byte string passes, and 32 is rejected.
			if (32 <= szEnhanceLevelIcon_count)
			{
                return TdrError.ErrorType.TDR_ERR_LIB_RESULT_ARRAY_SIZE_OOL;
			}
            iRet = destBuf.writeCString(szEnhanceLevelIcon, szEnhanceLevelIcon_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            // writeCString writes only count bytes, so the closing zero is appended here and
            // counted in the length.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The length covers the string and its zero. A 5-byte icon gives 6, which is written
            // into the slot reserved at iUsedOld.
            int iUsedDis = destBuf.getUsedSize() - iNewStart1;
            iRet = destBuf.writeUInt32((uint)iUsedDis, iUsedOld);  //write hton
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

                return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails, so it reports how far reading
        /// got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER_VALUE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)    
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VERION_OOV;
            }

            iRet = srcBuf.readUInt16(ref wEnhanceLevelColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } 
            

           //pstRefer	 
	        uint udwEnhanceLevelIconUseSize = 0;
            // Reads the count that pack wrote. The checks below require it to fit in the remaining
            // input and in the 32-byte array, and to be at least 1 so there is a byte for the
            // zero.
            iRet = srcBuf.readUInt32(ref udwEnhanceLevelIconUseSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }   
                 
            if ((int)udwEnhanceLevelIconUseSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_LEFT_LENGTH_LT_CUTED_SIZE;
            }

            if ((int)udwEnhanceLevelIconUseSize > szEnhanceLevelIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_LIB_RESULT_ARRAY_SIZE_OOL;
            }
            
            if (1 > udwEnhanceLevelIconUseSize)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SIZE_LT_ONE;
            }

            iRet = srcBuf.readCString(ref szEnhanceLevelIcon, (int)udwEnhanceLevelIconUseSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }   

                
            // The last byte read must be zero. The string must also end exactly there: a count of
            // 6 needs five non-zero bytes and then a zero, so an earlier zero fails the second
            // check.
            if (0 != szEnhanceLevelIcon[udwEnhanceLevelIconUseSize - 1])
            {
                return TdrError.ErrorType.TDR_ERR_LIB_RESULT_STRING_WITH_NO_TERMINATE;
            }

            int udwEnhanceLevelIconLen_strlenPlus1 = TdrTypeUtil.cstrlen(szEnhanceLevelIcon) + 1;
            if (udwEnhanceLevelIconUseSize != udwEnhanceLevelIconLen_strlenPlus1)
            {
                return TdrError.ErrorType.TDR_ERR_LIB_RESULT_STRING_WITH_NO_TERMINATE;
            }

		        return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER_VALUE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fixed-width form: the colour, then exactly 32 icon bytes, with no count and no
        /// check for a zero.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)    
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VERION_OOV;
            }

            iRet = srcBuf.readUInt16(ref wEnhanceLevelColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } 
            
            int udwEnhanceLevelIconLen = 32;
            iRet = srcBuf.readCString(ref szEnhanceLevelIcon, udwEnhanceLevelIconLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }   

		        return iRet;
        }

        /// <summary>
        /// The text is returned even when printing stops early on an error, so it then holds only
        /// the fields printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();            
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	    {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEnhanceLevelColor]", "{0:d}", wEnhanceLevelColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEnhanceLevelIcon]", szEnhanceLevelIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

		        return iRet;
        }

        /// <summary>
        /// Checks only the array and size. The buffer overload it calls always returns
        /// TDR_ERR_CONFIG_NO_KEYTYPE, so sizeInfo is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER_VALUE;
            }

            TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)    
        {
            return TdrError.ErrorType.TDR_ERR_CONFIG_NO_KEYTYPE;
        }
    }
}
