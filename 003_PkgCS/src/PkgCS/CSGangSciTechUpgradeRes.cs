/*
 * Holds a response made of a 32-bit time, a 16-bit index and a signed 8-bit result, and converts
 * it to and from TDR buffers. pack writes the three fields in that order, 4 + 2 + 1 = 7 bytes, and
 * unpack and load read them back in the same order, so reordering a field in one method breaks the
 * others. The byte[] overloads check the array, wrap it and call the buffer overloads. visualize
 * prints each field, and getSizeInfo always reports that the type has no size reference.
 */
namespace PkgCS
{
	/// <summary>
	/// CSGangSciTechUpgradeRes
	/// </summary>
	public class CSGangSciTechUpgradeRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both are 1, so the clamp turns any cutVer into 1, and the version error cannot fire
		/// while the two match.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint dwTime;
		public ushort wIndex;
		public sbyte chResult;

		public CSGangSciTechUpgradeRes()
		{
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			// A null or empty array, or a size above its length, is rejected before any buffer is
			// built.
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUFFER_SIZ;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret =  pack(ref destBuf,cutVer);

		 	// On success, starting from an empty buffer, usedSize reports the 7 bytes written; on
		 	// failure the caller's buffer and usedSize stay as they were.
		 	if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if( 0==cutVer || CURRVERSION<cutVer )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED;
			}

			/* [dwTime] */
			ret = destBuf.writeUInt32(dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			/* [wIndex] */
			ret = destBuf.writeUInt16(wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			/* [chResult] */
			ret = destBuf.writeInt8(chResult);
			// chResult is written as a signed byte and read back with readInt8, so negative
			// results keep their sign through a round trip.
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUFFER_SIZ;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret =  unpack(ref srcBuf, cutVer);

			// usedSize is set even when unpack fails, showing how many of the 7 bytes were read
			// before the error.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if( 0==cutVer || CURRVERSION<cutVer )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED;
			}

			/* [dwTime] */
			ret = srcBuf.readUInt32(ref dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			/* [wIndex] */
			ret = srcBuf.readUInt16(ref wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			/* [chResult] */
			ret = srcBuf.readInt8(ref chResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUFFER_SIZ;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret =  load(ref srcBuf,cutVer);

			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
		{
			// Turns off the buffer's endian handling before reading; apart from this, load reads
			// the same three fields as unpack.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if( 0==cutVer || CURRVERSION<cutVer )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED;
			}

			/* [dwTime] */
			ret = srcBuf.readUInt32(ref dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			/* [wIndex] */
			ret = srcBuf.readUInt16(ref wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			/* [chResult] */
			ret = srcBuf.readInt8(ref chResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualBuf,indent,separator);

			buffer = visualBuf.getVisualBuf();

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			/* [dwTime] */
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwTime]","{0:d}", dwTime);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			/* [wIndex] */
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wIndex]","{0:d}", wIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			/* [chResult] */
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[chResult]","0x{0:x2}", chResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			// The array is checked only for emptiness and size; if it passes, the result is the
			// fixed error from the overload below.
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUFFER_SIZ;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret =  getSizeInfo(srcBuf,ref sizeInfo);
			return ret;
		}
	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Always fails with TDR_ERR_HAVE_NONE_REFER_FOR_VARIABLE and leaves sizeInfo
			// unchanged.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NONE_REFER_FOR_VARIABLE;
		}
	}
}
