/*
 * Writes and reads the reply to a gang-dungeon enter request: an 8-bit signed result code
 * chResult, then a 32-bit unsigned dungeon id. The byte-array overloads validate the array and
 * delegate to the buffer overloads. Those clamp cutVer and move both fields in this fixed order.
 * load is unpack with disableEndian called on the source buffer first. visualize renders both
 * fields, and size lookup is not supported.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	//go to gang dungeon;
	public class CSGangDungeonOpenRes:tsf4g_csharp_interface
	{
		/// <summary>
		/// Both are 1, so cutVer always resolves to 1 whatever the caller passes.
		/// </summary>
		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=1;
		public sbyte chResult;/** 结果 0 – 成功 其他失败 */
		public uint dwDungeonId;
		public CSGangDungeonOpenRes()
		{
		}
		/// <summary>
		/// Nothing is assigned; both fields start at 0.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Checks for a null or empty array or an oversized size first; buffer and usedSize are
		/// written back only on success.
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
			// Example: a cutVer of 0 or 3 is treated as 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_SW_INNER_ERR;
			}

			// chResult must precede dwDungeonId, matching the read order in unpack and load;
			// changing the order on one side only would shift the id by a byte.
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeInt8(chResult)))
			{
				return iRet;
			}

			// A failure here returns after chResult has already been written.
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = destBuf.writeUInt32(dwDungeonId)))
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf bufTmp = new TdrReadBuf(ref buffer, size);

			// usedSize is reported from the reader whether or not the read succeeded.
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

			// The first failing read ends the method, so a failed id read leaves chResult updated
			// and dwDungeonId unchanged.
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readInt8(ref chResult)))
			{
				return iRet;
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
		/// Reads in the same order as unpack, after disableEndian is called on srcBuf.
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
			
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = srcBuf.readInt8(ref chResult)))
			{
				return iRet;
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
			// chResult appears as 0x and two hex digits, such as 0x03 for 3; dwDungeonId follows
			// in decimal.
			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", chResult)))
			{
				return iRet;
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != (iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDungeonId]", "{0:d}", dwDungeonId)))
			{
				return iRet;
			}
			return iRet;
 		}
		/// <summary>
		/// The only outcomes are TDR_ERR_INVALID_PARAMETER for a bad array or
		/// TDR_ERR_NOT_SUPPORT_METHOD; sizeInfo is never written.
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
