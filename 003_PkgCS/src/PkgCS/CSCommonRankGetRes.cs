/*
 * Serializes a rank response holding a signed result code and a one-byte rank type. Each
 * byte-array overload of pack, unpack and load wraps the caller's array in a TDR buffer and hands
 * off to the buffer overload of the same name. That overload clamps the cutoff version, then
 * writes or reads iResult followed by bRankType. load differs from unpack only in calling
 * disableEndian on the source buffer before reading, and visualize prints both fields as text.
 */
using System;
namespace PkgCS
{
	public class CSCommonRankGetRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// There are no arrays to allocate, so both fields keep their default of zero.
		/// </summary>
		public CSCommonRankGetRes()
		{
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		/// <summary>
		/// A null or empty array, or a size larger than the array length, returns a write-buffer
		/// error. buffer and usedSize change only if packing succeeds, so callers must check the
		/// result before using them.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer , int size , ref int usedSize , uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf,cutVer);
			if(ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		/// <summary>
		/// Field order is iResult then bRankType, and unpack and load read in that order; adding or
		/// reordering a field means changing all three methods together.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf , uint cutVer )
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and with both versions at 1
            // every cutoff ends up as 1. No field here depends on the version, so the value only
            // feeds the check below.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BIND_META_VERSION_FAILURE;
            }
            

			
			ret = destBuf.writeInt32(this.iResult);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(this.bRankType);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}

	
		/// <summary>
		/// usedSize is assigned after the inner call whatever its result, so it is also set on
		/// failure.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer , int size , ref int usedSize , uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reads directly into the fields; if the byte read fails, iResult has already been
		/// replaced by the new value.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer )
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BIND_META_VERSION_FAILURE;
            }
            

			
			ret = srcBuf.readInt32(ref this.iResult);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bRankType);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}
		
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer , int size , ref int usedSize , uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf,cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reads the same field sequence as unpack, but first calls disableEndian on the source
		/// buffer.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf , uint cutVer )
		{
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BIND_META_VERSION_FAILURE;
            }


			ret = srcBuf.readInt32(ref this.iResult);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bRankType);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}
		

		
		/// <summary>
		/// The string is copied out of the visual buffer even when the walk returns an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer , int indent , char separator )
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref visualBuf, indent , separator );
			
			buffer = visualBuf.getVisualBuf();
			
			return ret;
		}

		/// <summary>
		/// iResult prints in decimal and bRankType as two hex digits, so a rank type of 10 shows as
		/// 0x0a.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf , int indent , char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult );
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankType]", "0x{0:x2}", bRankType );
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}			
			
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer , int size , ref uint sizeInfo )
		{
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRITEBUF_NOT_ENOUGH_FOR_NEW_ELEMENT;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf , ref uint sizeInfo )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENT; 
		}
		
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Signed result code, written and read as an Int32.
		/// </summary>
		public System.Int32 iResult;
		/// <summary>
		/// Single unsigned byte, so its values run from 0 to 255.
		/// </summary>
		public System.Byte bRankType;

	}
}
