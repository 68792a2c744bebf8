/*
 * Writes and reads one dungeon id for a request to leave a gang dungeon. Each byte-array overload
 * checks the array, wraps it in a TDR write or read buffer and passes it to its buffer overload.
 * That overload settles the version and then moves dwDungeonId through the buffer. load reads the
 * same layout as unpack but first calls disableEndian on the source buffer; visualize renders the
 * field as text, and size lookup returns not-supported.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	//leave gang dungeon;
	public class CSGangDungeonCloseReq:tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so after clamping every call works at version 1.
		/// </summary>
		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=1;
		public uint dwDungeonId;
		public CSGangDungeonCloseReq()
		{
		}
		/// <summary>
		/// Sets nothing, so dwDungeonId keeps its default of 0 until it is assigned or read in.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array; on success it hands back
		/// the writer's start buffer and the byte count written, and on failure buffer and usedSize
		/// stay untouched.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf bufTmp = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref bufTmp, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet ) 
			{
				buffer = bufTmp.getBeginPtr();
				usedSize = bufTmp.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION is clamped to it: 0 becomes 1, and so does 7.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_SW_INNER_ERR;
			}

			// The whole payload is this one 32-bit unsigned value, and a write error is returned
			// as is.
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt32(dwDungeonId)))
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Unlike pack, this sets usedSize from the reader whether or not the read succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf bufTmp = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref bufTmp, cutVer);
			usedSize = bufTmp.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || CURRVERSION  < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_SW_INNER_ERR;
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwDungeonId)))
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf bufTmp = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref bufTmp, cutVer);
			usedSize = bufTmp.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// The read steps match unpack; only the disableEndian call on srcBuf comes first.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION  < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_SW_INNER_ERR;
			}
			
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readUInt32(ref dwDungeonId)))
			{
				return iRet;
			}

			return iRet;
		}
		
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
			// Writes the field under the label [dwDungeonId] in decimal, using the given indent
			// and separator.
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDungeonId]", "{0:d}", dwDungeonId)))
			{
				return iRet;
			}
			return iRet;
 		}
		/// <summary>
		/// Gives TDR_ERR_INVALID_PARAMETER for a bad array and otherwise the inner overload's
		/// TDR_ERR_NOT_SUPPORT_METHOD, so sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_METHOD;
		}
	};			


}
