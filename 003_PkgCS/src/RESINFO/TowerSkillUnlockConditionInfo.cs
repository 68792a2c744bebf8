/*
 * Converts a record made of a 32-bit condition id, a 32-byte zero-terminated colour prefix string
 * and a 32-bit strength level to and from TDR buffers, and can print it as text. The byte-array
 * overloads of pack, unpack and load check the caller's array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand off to the buffer overloads. pack and unpack write and read the id, a
 * 4-byte byte count, the string with its closing zero, and then the strength level. load calls
 * disableEndian and reads the string as a fixed 32-byte block with no count, so it does not read
 * pack's layout. Every step stops at the first non-success error code.
 */
using tsf4g_tdr_csharp;

namespace RESINFO 
{
    public class TowerSkillUnlockConditionInfo: tsf4g_csharp_interface
    {
        public uint dwConditionId;	/* 敌塔技能解锁条件ID */
        public byte[] szColorPrefix;	/* 敌塔技能强化符号 */
        public uint dwStrengthLevel; //敌塔技能强化等级
        public TowerSkillUnlockConditionInfo()
        {
            // The 32-byte size caps the string: pack accepts at most 31 bytes plus the zero,
            // unpack rejects counts above 32, and load fills all 32 bytes.
            szColorPrefix = new byte[32];
        }
        /// <summary>
        /// Both versions are 1, so every pack, unpack or load is clamped to a cutVer of 1. For
        /// example, 0 or 9 both become 1.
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
        /// usedSize are updated only when packing succeeds.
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

            // A cutVer of 0, or one above the current version, means the current version.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VERION_OOV;
            }
                        
            iRet = destBuf.writeUInt32(dwConditionId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
            

            // Saves where the 4-byte string length goes and reserves it. The count is only known
            // after the string is written, so it is filled in later at iUsedOld.
            int iUsedOld = destBuf.getUsedSize();   //tagTDRMetaEntry pstRefer
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            int iNewStart1 = destBuf.getUsedSize();

            int szColorPrefix_count = TdrTypeUtil.cstrlen(szColorPrefix);
			// The string must be shorter than the array so its closing zero fits. A 31-byte prefix
			// passes, and 32 is rejected.
			if (32 <= szColorPrefix_count)
			{
                return TdrError.ErrorType.TDR_ERR_LIB_RESULT_ARRAY_SIZE_OOL;
			}
            iRet = destBuf.writeCString(szColorPrefix, szColorPrefix_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            // The closing zero is written separately from the counted bytes and is included in the
            // length.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The distance from iNewStart1 covers the string and its zero. A 3-byte prefix gives
            // 4, which goes into the reserved slot.
            int iUsedDis = destBuf.getUsedSize() - iNewStart1;
            iRet = destBuf.writeUInt32((uint)iUsedDis, iUsedOld);  //write hton
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // The strength level is written after the length slot is filled in, so the count
            // covers only the string.
            iRet = destBuf.writeUInt32(dwStrengthLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
		        return iRet;
        }

        /// <summary>
        /// usedSize is set even when unpacking fails, so it reports how far reading got.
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

            iRet = srcBuf.readUInt32(ref dwConditionId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } 
            

           //pstRefer	 
	        uint udwColorPrefixUseSize = 0;
            // Reads pack's count. It must fit in the remaining input and in the 32-byte array, and
            // be at least 1 so there is room for the zero.
            iRet = srcBuf.readUInt32(ref udwColorPrefixUseSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }   
                 
            if ((int)udwColorPrefixUseSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_LEFT_LENGTH_LT_CUTED_SIZE;
            }

            if ((int)udwColorPrefixUseSize > szColorPrefix.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_LIB_RESULT_ARRAY_SIZE_OOL;
            }
            
            if (1 > udwColorPrefixUseSize)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SIZE_LT_ONE;
            }

            iRet = srcBuf.readCString(ref szColorPrefix, (int)udwColorPrefixUseSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }   

                
            // The last byte read must be zero, and it must be the first zero. A count of 4 needs
            // three non-zero bytes and then a zero, and an earlier zero fails the check that
            // follows.
            if (0 != szColorPrefix[udwColorPrefixUseSize - 1])
            {
                return TdrError.ErrorType.TDR_ERR_LIB_RESULT_STRING_WITH_NO_TERMINATE;
            }

            int udwColorPrefixLen_strlenPlus1 = TdrTypeUtil.cstrlen(szColorPrefix) + 1;
            if (udwColorPrefixUseSize != udwColorPrefixLen_strlenPlus1)
            {
                return TdrError.ErrorType.TDR_ERR_LIB_RESULT_STRING_WITH_NO_TERMINATE;
            }
            
            // Read only after the string has been checked, matching the order in which pack writes
            // the fields.
            iRet = srcBuf.readUInt32(ref dwStrengthLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
        /// Reads the fixed-width form: the id, exactly 32 prefix bytes with no count and no zero
        /// check, then the strength level.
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

            iRet = srcBuf.readUInt32(ref dwConditionId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } 
            
            int udwColorPrefixLen = 32;
            iRet = srcBuf.readCString(ref szColorPrefix, udwColorPrefixLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }   
                
             
            iRet = srcBuf.readUInt32(ref dwStrengthLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } 
		        return iRet;
        }

        /// <summary>
        /// The text is returned even if printing stops on an error, so it then holds only the
        /// fields printed before the failure.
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
            // Fields are printed in pack order, and printing stops at the first field that fails.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwConditionId]", "{0:d}", dwConditionId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szColorPrefix]", szColorPrefix);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStrengthLevel]", "{0:d}", dwStrengthLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

		        return iRet;
        }

        /// <summary>
        /// Checks only the array and size. The buffer overload always returns
        /// TDR_ERR_CONFIG_NO_KEYTYPE, so sizeInfo is never written.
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
