/*
 * Serializes a two-field record, a hero ID and a troop count, both UInt16, to and from TDR
 * buffers, and formats it as text. The byte[] overloads validate the array and size, wrap it in a
 * read, write or visual buffer, and delegate to the buffer overloads. Those overloads normalize
 * cutVer and then handle wHeroID before wHeroTroopNum, returning the first error they meet. load
 * differs from unpack only in calling disableEndian on the source buffer before it reads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class HeroDetail : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Always the first field on the wire, followed by wHeroTroopNum. pack, unpack and load all
        /// depend on that order.
        /// </summary>
        public UInt16 wHeroID;
        public UInt16 wHeroTroopNum;
        public HeroDetail()
        {
        }

        /// <summary>
        /// Does nothing and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref  int usedSize, UInt32 cutVer)
        {
            // A null or empty array, or a size larger than the array, returns TDR_ERR_INDEX_WRONG
            // before any write; for example, a 4-byte array with size 8 fails here.
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_WRONG;
            }

            TdrWriteBuf hsb = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hsb,cutVer );

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize change only when pack succeeds; after a failed write the
                // caller's values are kept.
                buffer = hsb.getBeginPtr();
                usedSize = hsb.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            //check version
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                // cutVer 0, or any value above CURRVERSION, is replaced by CURRVERSION. Since both
                // versions are 1, inputs of 0, 1 and 7 all end as 1.
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LOWER_THAN_BASEVERSION;
            }
            {
                // The two fields are written in declaration order, and the first failure returns
                // immediately without writing wHeroTroopNum.
                iRet = destBuf.writeUInt16(wHeroID );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            {
                iRet = destBuf.writeUInt16(wHeroTroopNum );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_WRONG;
            }

            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hsb, cutVer);

            // usedSize is copied from the read buffer even when unpack returned an error.
            usedSize = hsb.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //check version
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LOWER_THAN_BASEVERSION;
            }

            {
                // If reading wHeroID fails, the method returns before wHeroTroopNum is read, so
                // that field keeps its earlier value.
                iRet = srcBuf.readUInt16(ref wHeroID );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//wHeroID

            {
                iRet = srcBuf.readUInt16(ref wHeroTroopNum );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//wHeroTroopNum


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_WRONG;
            }

            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref hsb,cutVer );
            usedSize = hsb.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // The only difference from unpack is this disableEndian call on the source buffer; the
            // field order and version handling are the same.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //check version
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LOWER_THAN_BASEVERSION;
            }

            {
                iRet = srcBuf.readUInt16(ref wHeroID );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//wHeroID

            {
                iRet = srcBuf.readUInt16(ref wHeroTroopNum );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//wHeroTroopNum


            return iRet;
        }

        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;//wHeroID-(UInt16)
            // Both fields print in decimal, so a wHeroTroopNum of 300 appears as 300 rather than
            // in hex.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroID]", "{0:d}",wHeroID);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //wHeroTroopNum-(UInt16)
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroTroopNum]", "{0:d}",wHeroTroopNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Never sets sizeInfo. An invalid size yields TDR_ERR_INDEX_WRONG, and anything else
            // reaches the overload below, which always returns TDR_ERR_SIZEINFO_IS_NULL.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_WRONG;
            }

            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(hsb, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            //no SIZEINFO

            return TdrError.ErrorType.TDR_ERR_SIZEINFO_IS_NULL;
        }
    }
}
