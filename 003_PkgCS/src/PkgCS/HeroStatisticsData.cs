/*
 * Serializes two unsigned 16-bit statistics fields through the TDR buffer library: pack writes
 * them to a TdrWriteBuf, unpack and load read them back, and visualize renders them as text. Each
 * byte-array overload validates the buffer, wraps it in a reader or writer, and hands off to the
 * buffer overload. The buffer overload sets the requested cut version and then handles the fields
 * in declaration order. The read order must match the write order, so a new field has to go in the
 * same position in pack, unpack and load.
 */
namespace PkgCS
{
    using System;

    using tsf4g_tdr_csharp;
    public class HeroStatisticsData : tsf4g_csharp_interface
    {
        public System.UInt16 wMoveMaxSpeed;
        public System.UInt16 wAtkMinTimeGap;

        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cut version the buffer overloads accept; with both
        /// at 1, every accepted cut version ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1 ;

        public static readonly uint CURRVERSION = 1 ;

        public HeroStatisticsData()
        {
        }

        /// <summary>
        /// There is no state to reset, so this only reports success; it leaves wMoveMaxSpeed and
        /// wAtkMinTimeGap as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet ;
        }

        // pack for c#
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects an empty array, or a size larger than the array, before any writer is built;
            // size is how many bytes of buffer the writer may use.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // The caller's buffer and usedSize are overwritten only on success, so a failed pack
            // leaves usedSize as it was even if some bytes were already written.
            if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
            
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Sets the cut version: 0 and anything above CURRVERSION mean the current layout, so a
            // cutVer of 0 or of 7 both become 1 here.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION ;
            }

            // Versions older than the first layout are rejected before any byte is written.
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // This write order is the wire order that unpack and load read back; any write error
            // stops the pack and is returned as is.
            iRet = destBuf.writeUInt16(wMoveMaxSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt16(wAtkMinTimeGap);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        // unpack for c#
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not the read succeeded, so after a failure it shows how
            // far the reader got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
            
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION ;
            }

            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads straight into the public fields one at a time, so when the second read fails
            // the first field has already been replaced.
            iRet = srcBuf.readUInt16(ref wMoveMaxSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref wAtkMinTimeGap);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
    
        // load for c#
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Load differs from unpack only in this disableEndian call on the reader before
            // reading; version handling and field order are the same.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION ;
            }

            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt16(ref wMoveMaxSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref wAtkMinTimeGap);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
    
        // visualize for c#
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The rendered text is copied out even when rendering failed, so buffer may hold a
            // partial listing.
            buffer = destBuf.getVisualBuf();

            return iRet ;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[wMoveMaxSpeed]", "{0:d}", wMoveMaxSpeed);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[wAtkMinTimeGap]", "{0:d}", wAtkMinTimeGap);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet ;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,
            ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf,
            ref UInt32 sizeInfo)
        {
            // No size information is defined for this type, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged. The byte-array overload
            // returns TDR_ERR_INVALID_BUFFER_PARAMETER first when the array is empty or shorter
            // than size.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

}
