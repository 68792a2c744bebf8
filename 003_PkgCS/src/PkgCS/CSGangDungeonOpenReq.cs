/*
 * Writes and reads one dungeon id for a request to enter a gang dungeon. The byte-array overloads
 * validate the array, wrap it in a TDR write or read buffer and call the buffer overloads. These
 * clamp the version and then move dwDungeonId. load reads like unpack after calling disableEndian
 * on the source buffer; visualize turns the field into text, and size lookup is not supported.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	//enter gang dungeon;
	public class CSGangDungeonOpenReq:tsf4g_csharp_interface
	{
		/// <summary>
		/// Equal base and current versions mean cutVer always resolves to 1.
		/// </summary>
		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=1;
		public uint dwDungeonId;
		public CSGangDungeonOpenReq()
		{
		}
		/// <summary>
		/// Leaves dwDungeonId at its default of 0.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// A null or empty array, or a size over its length, returns TDR_ERR_INVALID_PARAMETER;
		/// only a successful pack replaces buffer with the writer's start buffer and sets usedSize.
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
			// Clamps 0 or any value above CURRVERSION to CURRVERSION; for example 4 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_SW_INNER_ERR;
			}

			// The id is the only field, so the payload is one 32-bit unsigned value.
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt32(dwDungeonId)))
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is set from the reader even if unpacking fails.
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
		/// Same reads as unpack, preceded by disableEndian on srcBuf.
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
			// Prints the id in decimal under the label [dwDungeonId].
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDungeonId]", "{0:d}", dwDungeonId)))
			{
				return iRet;
			}
			return iRet;
 		}
		/// <summary>
		/// Returns TDR_ERR_INVALID_PARAMETER for a bad array, otherwise TDR_ERR_NOT_SUPPORT_METHOD
		/// from the inner overload; sizeInfo is never set.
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
