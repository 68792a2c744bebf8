/*
 * Converts a three-field record (a 16-bit batch, a 16-bit award status and a 64-bit update time)
 * to and from TDR byte buffers with version cutting, and renders it as text. The byte-array
 * overloads of pack, unpack and load check the array, wrap it in a TDR buffer and call the
 * buffer-object overloads. Those overloads clamp cutVer to CURRVERSION, reject values below
 * BASEVERSION, then handle the fields in a fixed order, writing or reading the last two only if
 * cutVer reaches their version constants. unpack and load read the same layout, and load also
 * calls disableEndian on the read buffer first. Fields above the cut version are skipped on write
 * and set to 0 on read.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class EndlessDailyAward : tsf4g_csharp_interface
    {
        /// <summary>
        /// Handled at every accepted cut version and always first in the byte layout.
        /// </summary>
        public UInt16 wBatch;
        /// <summary>
        /// Handled only when the effective cut version is at least VERSION_wAwardStatus (203);
        /// otherwise unpack and load set it to 0.
        /// </summary>
        public UInt16 wAwardStatus;
        /// <summary>
        /// Handled only when the effective cut version is at least VERSION_ullUpdateTime (204);
        /// otherwise unpack and load set it to 0.
        /// </summary>
        public UInt64 ullUpdateTime;

        public EndlessDailyAward()
        {
        }
        /// <summary>
        /// Changes no fields and returns success, so the fields keep whatever values they already
        /// hold.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_ERR_SUCCESS;
            return nRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref  int usedSize, UInt32 cutVer )
        {
            // Rejects null, empty arrays and a size larger than the array. A size smaller than the
            // array is accepted and limits the region handed to the write buffer.
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF_INPUT;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );
            TdrError.ErrorType ret = pack(ref destBuf,cutVer);
            if( ret == TdrError.ErrorType.TDR_ERR_SUCCESS )
            {
                // buffer and usedSize are updated only on success, so after a failed write
                // usedSize keeps the caller's value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,UInt32 cutVer )
        {
        	TdrError.ErrorType nRet = TdrError.ErrorType.TDR_ERR_SUCCESS;

            // A cutVer of 0, or one above CURRVERSION, selects the full current layout. For
            // example, 0 becomes 204 and writes all three fields (2+2+8 = 12 bytes), 203 writes
            // wBatch and wAwardStatus (4 bytes), and 202 writes only wBatch (2 bytes).
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VERION_SMALL_THAN_BASE_VERSION;
            }

            // This field order must match the read order in unpack and load, because the reader
            // takes values by position.
            nRet = destBuf.writeUInt16(this.wBatch);
            if( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
            {
                return nRet;
            }if( VERSION_wAwardStatus <= cutVer )
            {
                nRet = destBuf.writeUInt16(this.wAwardStatus);
                if( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
                {
                    return nRet;
                }
            }if( VERSION_ullUpdateTime <= cutVer )
            {
                nRet = destBuf.writeUInt64(this.ullUpdateTime);
                if( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
                {
                    return nRet;
                }
            }            return nRet;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref  int usedSize, UInt32 cutVer )
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF_INPUT;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
            // usedSize is set even when unpacking fails, so it reports how far reading got before
            // the error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,UInt32 cutVer )
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_ERR_SUCCESS;

            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VERION_SMALL_THAN_BASE_VERSION;
            }

            // The reader must use the same effective cut version as the writer. Otherwise it
            // expects a different number of bytes, and later fields would be missing or
            // misaligned.
            nRet = srcBuf.readUInt16(ref this.wBatch);
            if( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
            {
                return nRet;
            }
            if( VERSION_wAwardStatus <= cutVer )
            {
                nRet = srcBuf.readUInt16(ref this.wAwardStatus);
                if( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
                {
                    return nRet;
                }
            }
            else
            {
                // Resets the field so that an instance reused across reads does not keep a value
                // from an earlier, longer record.
                this.wAwardStatus = 0;
            }            if( VERSION_ullUpdateTime <= cutVer )
            {
                nRet = srcBuf.readUInt64(ref this.ullUpdateTime);
                if( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
                {
                    return nRet;
                }
            }
            else
            {
                this.ullUpdateTime = 0;
            }              return nRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, UInt32 cutVer )
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF_INPUT;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType ret = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,UInt32 cutVer )
        {
            // Turns off the read buffer's endian handling before any read. After that, load reads
            // the same fields in the same order as unpack.
            srcBuf.disableEndian();

            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_ERR_SUCCESS;

            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUT_VERION_SMALL_THAN_BASE_VERSION;
            }

            nRet = srcBuf.readUInt16(ref this.wBatch);
            if( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
            {
                return nRet;
            }
            if( VERSION_wAwardStatus <= cutVer )
            {
                nRet = srcBuf.readUInt16(ref this.wAwardStatus);
                if( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
                {
                    return nRet;
                }
            }
            else
            {
                this.wAwardStatus = 0;
            }            if( VERSION_ullUpdateTime <= cutVer )
            {
                nRet = srcBuf.readUInt64(ref this.ullUpdateTime);
                if( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
                {
                    return nRet;
                }
            }
            else
            {
                this.ullUpdateTime = 0;
            }              return nRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh visual buffer is built on each call, and its text is assigned to buffer even
            // on error, so partial output can come back with a failure code.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_ERR_SUCCESS;

            // All three fields are printed whatever version the data came from, and each stops the
            // output at the first failure.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBatch]", "{0:d}", this.wBatch);
            if ( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
            {
                return nRet;
            }nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAwardStatus]", "{0:d}", this.wAwardStatus);
            if ( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
            {
                return nRet;
            }nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUpdateTime]", "{0:d}", this.ullUpdateTime);
            if ( nRet != TdrError.ErrorType.TDR_ERR_SUCCESS )
            {
                return nRet;
            }            return nRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF_INPUT;
            }

            // The delegate returns TDR_ERR_NOT_SUPPORT_GET_SIZEINFO without reading, so sizeInfo
            // stays unchanged even for a valid buffer.
            TdrReadBuf srcBufTemp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBufTemp, ref sizeInfo);
            return ret;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // EndlessDailyAward只是一个结构，不是最终的消息或表定义，不需要sizeInfo   
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_GET_SIZEINFO;
        }
      
        public readonly static UInt32 BASEVERSION = 1;
        /// <summary>
        /// CURRVERSION equals the highest field version, so the default cut includes every field.
        /// </summary>
        public readonly static UInt32 CURRVERSION = 204;
        public readonly static UInt32 VERSION_wAwardStatus = 203;
        public readonly static UInt32 VERSION_ullUpdateTime = 204;              
    }
}
