/*
 * Encodes a three-field response, wIndex, chResult and bState, to and from TDR buffers as two
 * bytes, then one signed byte, then one unsigned byte. Byte-array overloads check their arguments,
 * wrap the array in a reader or writer and delegate to the buffer overloads, which clamp cutVer
 * and then handle the fields in declaration order, returning at the first failure. load matches
 * unpack apart from calling disableEndian on the reader first, and visualize prints one labelled
 * line per field.
 */
namespace PkgCS
{
	/// <summary>
	/// CSRoleDonateInfoRes
	/// </summary>
	public class CSRoleDonateInfoRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Encoded first, as an unsigned 16-bit value, 0 to 65535.
		/// </summary>
		public ushort wIndex;
		/// <summary>
		/// Signed, -128 to 127, and written with writeInt8, unlike bState.
		/// </summary>
		public sbyte chResult;
		public byte bState;

		public CSRoleDonateInfoRes()
		{
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct ()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_ARG_INVALID_BUFFER_SIZ for a null or empty array or a size past its end;
		/// buffer and usedSize are replaced only after a successful pack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUFFER_SIZ;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret =  pack(ref destBuf,cutVer);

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

			// 0 or a value above CURRVERSION becomes CURRVERSION; with both constants at 1 every
			// cutVer ends as 1, so TDR_ERR_VERSION_NOT_SUPPORTED is unreachable until the
			// constants differ.
			if( 0==cutVer || CURRVERSION<cutVer )
			{
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED;
			}

			/* [wIndex] */
			ret = destBuf.writeUInt16(wIndex);
			// Each field's result is checked before the next is written, and the order wIndex,
			// chResult, bState must match the reads in unpack and load.
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			/* [chResult] */
			ret = destBuf.writeInt8(chResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			/* [bState] */
			ret = destBuf.writeUInt8(bState);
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

			// Assigned regardless of ret, so a failed unpack still reports the bytes consumed up
			// to the error.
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
			/* [bState] */
			ret = srcBuf.readUInt8(ref bState);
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
			// The caller's reader has disableEndian applied before the version check, and it is
			// not undone on any return path.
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

			/* [wIndex] */
			ret = srcBuf.readUInt16(ref wIndex);
			// From here on the reads are identical to unpack, in the same field order.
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
			/* [bState] */
			ret = srcBuf.readUInt8(ref bState);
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

		/// <summary>
		/// Emits wIndex in decimal and chResult and bState as two hex digits; with the composite
		/// format 0x{0:x2}, a chResult of -1 prints as 0xff because hex shows a negative sbyte's
		/// two's-complement byte.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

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
			/* [bState] */
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bState]","0x{0:x2}", bState);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}
		/// <summary>
		/// After the length check this only wraps the array and returns whatever the overload below
		/// does.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUFFER_SIZ;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret =  getSizeInfo(srcBuf,ref sizeInfo);
			return ret;
		}
	    /// <summary>
	    /// Returns TDR_ERR_HAVE_NONE_REFER_FOR_VARIABLE unconditionally; sizeInfo is never written.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NONE_REFER_FOR_VARIABLE;
		}
	}
}
