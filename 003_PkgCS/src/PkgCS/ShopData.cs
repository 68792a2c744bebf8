/*
 * ShopData is a fixed-layout record of two unsigned ids and five fixed-length Int32 arrays,
 * converted to and from bytes through the tsf4g_tdr_csharp buffer types. The byte-array overloads
 * of pack, unpack and load check their arguments, wrap the array in a TdrWriteBuf or TdrReadBuf,
 * and pass it to the buffer overloads. Those overloads clamp cutVer into the supported version
 * range, then process the fields in one fixed order: dwPurchaseId, dwItemId, Price, Achievement,
 * AchValue, Attribute, AttrValue. load reads the same order as unpack but calls disableEndian on
 * the read buffer first. visualize renders the same fields as text, and construct resets some of
 * them to default values.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public  class ShopData :tsf4g_csharp_interface
    {
        /// <summary>
        /// The array lengths here (3 for Price, 2 for the rest) must match the hard-coded loop
        /// bounds in construct, pack, unpack, load and visualize. If a shorter array is assigned to
        /// one of these public fields, those loops throw IndexOutOfRangeException.
        /// </summary>
        public ShopData()
        {
            Price = new int[3];
            Achievement = new int[2];
            AchValue = new int[2];
            Attribute = new int[2];
            AttrValue = new int[2];
        }
        /// <summary>
        /// Both versions are 1, so after the clamp in pack, unpack and load, cutVer is always 1.
        /// For example, 0 becomes 1, 5 becomes 1, and 1 stays 1. The BASEVERSION check therefore
        /// cannot fail with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Sets dwPurchaseId and dwItemId to 0 and every Achievement and Attribute entry to -1.
        /// Price, AchValue and AttrValue keep whatever values they already had. It always returns
        /// TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            dwPurchaseId = 0;
            dwItemId = 0;
            for (int i = 0; i < 2; ++i)
            {
            Achievement[i] = -1;
            }
            for (int i = 0; i < 2; ++i)
            {
            Attribute[i] = -1;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // This rejects a null or empty buffer, or a size larger than the array. For example,
            // size 50 on a 40-byte array returns TDR_ERR_INVALID_PARAM before any buffer is built.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf dstBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
            // buffer and usedSize are written only on success. On any error the caller's variables
            // keep their previous values.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = dstBuf.getBeginPtr();
                usedSize = dstBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// This writes thirteen 32-bit values in a fixed order: two unsigned ids, then 3 + 2 + 2 +
        /// 2 + 2 signed array entries. unpack and load must read in exactly this order, so adding,
        /// removing or reordering a field here means changing both of them too.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            

            // A cutVer of 0 means "current", and anything above CURRVERSION is lowered to it. Only
            // then is the lower bound checked.
            if ((0 == cutVer) || (ShopData.CURRVERSION < cutVer))
            {
                cutVer = ShopData.CURRVERSION;
            }

            if (ShopData.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_GT_CUR_VERSION;
            }

            // Each write returns at the first error. Values written before it stay in destBuf, so
            // a failed pack can leave a partly filled buffer.
            iRet = destBuf.writeUInt32(dwPurchaseId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    for (int i = 0; i < 3; ++i)
    {
            iRet = destBuf.writeInt32(Price[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = destBuf.writeInt32(Achievement[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = destBuf.writeInt32(AchValue[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = destBuf.writeInt32(Attribute[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = destBuf.writeInt32(AttrValue[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }


            return iRet;
        }
        /// <summary>
        /// Same argument checks as the byte-array pack. Unlike pack, usedSize is set even when
        /// unpacking fails, to whatever getUsedSize reports at the point reading stopped.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
        
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Fields are overwritten in place as they are read. If a read fails partway, the earlier
        /// fields already hold new values and the later ones keep their old values. Callers should
        /// not treat the object as consistent after an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            

            if ((0 == cutVer) || (ShopData.CURRVERSION < cutVer))
            {
                cutVer = ShopData.CURRVERSION;
            }

            if (ShopData.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_GT_CUR_VERSION;
            }

            // The read order mirrors the write order in pack. Any mismatch shifts every later
            // field.
            iRet = srcBuf.readUInt32(ref dwPurchaseId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    for (int i = 0; i < 3; ++i)
    {
            iRet = srcBuf.readInt32(ref Price[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = srcBuf.readInt32(ref Achievement[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = srcBuf.readInt32(ref AchValue[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = srcBuf.readInt32(ref Attribute[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = srcBuf.readInt32(ref AttrValue[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }

            return iRet;
        }

        /// <summary>
        /// Wraps the array exactly like the byte-array unpack, and likewise sets usedSize whether
        /// or not loading succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        
        /// <summary>
        /// This is the only difference from unpack. Because srcBuf is passed by ref, the
        /// disableEndian call also affects the caller's buffer after this method returns.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
        
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            

            if ((0 == cutVer) || (ShopData.CURRVERSION < cutVer))
            {
                cutVer = ShopData.CURRVERSION;
            }

            if (ShopData.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_GT_CUR_VERSION;
            }

            // Same field order and same stop-at-first-error behaviour as unpack. On failure the
            // fields are left partly updated.
            iRet = srcBuf.readUInt32(ref dwPurchaseId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    for (int i = 0; i < 3; ++i)
    {
            iRet = srcBuf.readInt32(ref Price[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = srcBuf.readInt32(ref Achievement[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = srcBuf.readInt32(ref AchValue[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = srcBuf.readInt32(ref Attribute[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }
    for (int i = 0; i < 2; ++i)
    {
            iRet = srcBuf.readInt32(ref AttrValue[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    }


            return iRet;
        }

        /// <summary>
        /// The text from the inner call is copied into buffer even on error, so a failed call still
        /// yields the text produced up to the failing field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
                
        /// <summary>
        /// Each scalar goes through printVariable. Each array goes through printArray with its
        /// fixed length, and then its elements are appended, each preceded by a space, followed by
        /// one separator character. For example, Price {10, 20, 30} appends " 10 20 30" and then
        /// the separator after whatever printArray wrote.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPurchaseId]", "{0:d}", dwPurchaseId);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemId]", "{0:d}", dwItemId);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count passed here has to match the loop bound below and the array length set in
            // the constructor.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Price]", 3);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            for (int i = 0; i < 3; ++i)
            {
                iRet = destBuf.sprintf(" {0:d}", Price[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                   return iRet;
                }
            }
            // This closes the Price line with the separator, because the elements were appended
            // after printArray had written its part.
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Achievement]", 2);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            for (int i = 0; i < 2; ++i)
            {
                iRet = destBuf.sprintf(" {0:d}", Achievement[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                   return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[AchValue]", 2);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            for (int i = 0; i < 2; ++i)
            {
                iRet = destBuf.sprintf(" {0:d}", AchValue[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                   return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Attribute]", 2);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            for (int i = 0; i < 2; ++i)
            {
                iRet = destBuf.sprintf(" {0:d}", Attribute[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                   return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[AttrValue]", 2);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            for (int i = 0; i < 2; ++i)
            {
                iRet = destBuf.sprintf(" {0:d}", AttrValue[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                   return iRet;
                }
            }
            // The last array also ends with a separator, so every field's output is terminated the
            // same way.
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        

            return iRet;
        }
        

        /// <summary>
        /// These public fields are what pack writes and what unpack and load fill. The arrays are
        /// expected to keep the lengths set in the constructor.
        /// </summary>
        public UInt32 dwPurchaseId;
        public UInt32 dwItemId;
        public Int32[] Price;
        public Int32[] Achievement;
        public Int32[] AchValue;
        public Int32[] Attribute;
        public Int32[] AttrValue;

        /// <summary>
        /// This checks size against the array, wraps it in a TdrReadBuf and delegates to the buffer
        /// overload. As a result it returns either TDR_ERR_INVALID_PARAM or that overload's fixed
        /// error, and sizeInfo is never assigned.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This returns TDR_ERR_REAR_WITHOUT_SIZE_ERROR without reading srcBuf or touching
        /// sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REAR_WITHOUT_SIZE_ERROR;
        }

    }
}
