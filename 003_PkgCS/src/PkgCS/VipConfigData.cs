/*
 * Holds four signed 32-bit settings, iLevel, iMoneyUp, iWXWoCardRewardMoney and iWXWoCardMoneyUp,
 * and converts them between objects and TDR buffers. The byte-array overloads of pack, unpack and
 * load check the array and size, wrap the array in a TdrWriteBuf or TdrReadBuf, and hand it to the
 * buffer overloads. Those clamp cutVer, then write or read the four fields in declaration order,
 * stopping at the first error the buffer reports. load calls disableEndian on the buffer before
 * reading and otherwise matches unpack. visualize renders the fields as decimal text, and
 * getSizeInfo always reports that there is no size field.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class VipConfigData : tsf4g_csharp_interface
    {
        /// <summary>
        /// cutVer is clamped into this range; with both at 1, every call packs or reads version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1; 
        public static readonly uint CURRVERSION = 1; 
        /// <summary>
        /// pack, unpack and load all read and write the four fields in this declaration order;
        /// changing one order without the others shifts every value after the change.
        /// </summary>
        public Int32 iLevel;
        public Int32 iMoneyUp;
        public Int32 iWXWoCardRewardMoney;
        public Int32 iWXWoCardMoneyUp;
        /// <summary>
        /// Nothing to set up, so this always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array and a size larger than the array before writing; buffer
        /// and usedSize are updated only on success, so a failed call leaves usedSize as passed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, (int)size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
           
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Zero or a too-high cutVer is replaced by CURRVERSION; for example, 0 and 4 both
            // become 1, which then passes the BASEVERSION check.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_MIN_VERSION;
            }

            // A write error ends the method at once, leaving earlier fields in the buffer and
            // later ones unwritten.
            iRet = destBuf.writeInt32((Int32)iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = destBuf.writeInt32((Int32)iMoneyUp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = destBuf.writeInt32((Int32)iWXWoCardRewardMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = destBuf.writeInt32((Int32)iWXWoCardMoneyUp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            return iRet;

        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
	    { 
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,(int)size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is copied from the read buffer even when unpack returns an error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_MIN_VERSION;
            }

            // Each field is overwritten as soon as it is read, so a failure partway through leaves
            // a mix of new and old values.
            iRet = srcBuf.readInt32(ref iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = srcBuf.readInt32(ref iMoneyUp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = srcBuf.readInt32(ref iWXWoCardRewardMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = srcBuf.readInt32(ref iWXWoCardMoneyUp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            return iRet;

        }
        public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
	    { 
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,(int)size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian runs on the caller's buffer before the version check; after that, the
            // reads match unpack field for field.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_MIN_VERSION;
            }

            iRet = srcBuf.readInt32(ref iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = srcBuf.readInt32(ref iMoneyUp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = srcBuf.readInt32(ref iWXWoCardRewardMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = srcBuf.readInt32(ref iWXWoCardMoneyUp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            return iRet;

        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hVisual = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hVisual, indent, separator);
            buffer = hVisual.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Each field is printed with its bracketed name at the given indent and separator, in
        /// packing order, and the first printing error is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyUp]", "{0:d}", iMoneyUp );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWXWoCardRewardMoney]", "{0:d}", iWXWoCardRewardMoney );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWXWoCardMoneyUp]", "{0:d}", iWXWoCardMoneyUp );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

       /// <summary>
       /// Checks only the array length and size before wrapping; the buffer overload below decides
       /// the result.
       /// </summary>
       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
	   {
            //检查输入参数  
            if ( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER; 
            }
  
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);  
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
		}
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
            // The type has no size field, so this always returns TDR_ERR_NO_SIZLE_FIELD and
            // sizeInfo keeps its incoming value.
            return TdrError.ErrorType.TDR_ERR_NO_SIZLE_FIELD;
		}

    }

}
