/*
 * Packs and unpacks one fight report as a fixed run of scalar fields and three nested records, two
 * of the fields depending on the version. The wire order is bType, bResult, dwMapId, bWave, then
 * bPunish from version 40 only, then stPos, then wKillScale from version 36 only, then
 * dwKillEnemyAmount, stAttLAA and stDefLAA. pack, unpack and load walk this same order and pass
 * their clamped cutVer to each nested record. Writer and reader must agree on cutVer: a report
 * packed at 40 and unpacked at 36 has its bPunish byte read as the start of stPos. Every step
 * stops at the first error and returns it.
 */
namespace PkgCS
{
	///<summary>
	///关卡攻击战报内容
	///@see tagMONAttackReport_t
	///</summary>
	public class MON_ATTACK_REPORT : tsf4g_csharp_interface
	{
		///<summary>
		///战报类型 MON_ATTACK_REPORT
		///</summary>
		public byte bType;
		///<summary>
		///战斗结果 MON_ATTACK_REPORT_WIN,MON_ATTACK_REPORT_LOSS
		///</summary>
		public byte bResult;
		///<summary>
		///战报所属地图ID
		///</summary>
		public uint dwMapId;
		///<summary>
		///当前波数,1～3
		///</summary>
		public byte bWave;
		///<summary>
		///是否惩罚标记   1 - 受到惩罚   0 - 没有收到惩罚
		///</summary>
		public byte bPunish;
		///<summary>
		///被攻击方的阵营 生命和位置 0-上方 1-下方
		///</summary>
		public PosData stPos;
		///<summary>
		///歼灭比例取值0-10000
		///</summary>
		public ushort wKillScale;
		///<summary>
		///击退敌军总血量
		///</summary>
		public uint dwKillEnemyAmount;
		///<summary>
		///变化信息 进攻方
		///</summary>
		public PLAYER_LOSS_AND_ATTR stAttLAA;
		///<summary>
		///变化信息 防守方
		///</summary>
		public PLAYER_LOSS_AND_ATTR stDefLAA;
		/// <summary>
		/// Creates the three nested records up front, because construct, the codecs and visualize
		/// all call into them directly.
		/// </summary>
		public MON_ATTACK_REPORT()
		{
			stPos = new PosData();
			stAttLAA = new PLAYER_LOSS_AND_ATTR();
			stDefLAA = new PLAYER_LOSS_AND_ATTR();
		}
		
		///VERSION_bPunish 40
		
		public static readonly uint VERSION_bPunish = 40;
		
		///VERSION_wKillScale 36
		
		public static readonly uint VERSION_wKillScale = 36;
		/// <summary>
		/// cutVer is clamped into BASEVERSION..CURRVERSION. CURRVERSION equals VERSION_bPunish, so
		/// bPunish is only carried at the newest version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 40;
		/// <summary>
		/// Zeroes the scalars and constructs the nested records in field order. If a nested
		/// construct fails, the fields after it keep their old values; for example, a failing stPos
		/// leaves wKillScale and every later field untouched.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			bType = 0;
			bResult = 0;
			dwMapId = 0;
			bWave = 0;
			bPunish = 0;
			iRet = stPos.construct();
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			wKillScale = 0;
			dwKillEnemyAmount = 0;
			iRet = stAttLAA.construct();
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stDefLAA.construct();
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, then packs into a
			// TdrWriteBuf over size bytes. buffer and usedSize change only when packing succeeds.
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above 40 means 40; a value below 1 is an error.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The first seven bytes are always bType, bResult, the 4-byte dwMapId and bWave.
			iRet = destBuf.writeUInt8(bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwMapId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bWave);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Version gate: with cutVer 36 to 39, bPunish is skipped but wKillScale is still
			// written, and below 36 both are skipped. At 40 the scalars before stPos take 8 bytes;
			// at 36 to 39 they take 7.
			if (VERSION_bPunish <= cutVer)
			{
				iRet = destBuf.writeUInt8(bPunish);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// Nested records get the same cutVer, so each can apply its own version rules.
			iRet = stPos.pack( ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// wKillScale is a 2-byte field that is present from version 36.
			if (VERSION_wKillScale <= cutVer)
			{
				iRet = destBuf.writeUInt16(wKillScale);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// dwKillEnemyAmount is written at every version, so it always comes straight after
			// stPos or wKillScale.
			iRet = destBuf.writeUInt32(dwKillEnemyAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stAttLAA.pack( ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stDefLAA.pack( ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer)
		{
			// usedSize is set whether or not unpacking succeeds, so after a failure it shows how
			// far reading got.
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads in exactly the order pack writes. A change to either one must be matched in the
		/// other and in load.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8( ref bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8( ref bResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32( ref dwMapId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8( ref bWave);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Uses the same gate as pack; if the stream was packed with a different cutVer, every
			// field after this point is read from shifted bytes.
			if (VERSION_bPunish <= cutVer)
			{
				iRet = srcBuf.readUInt8( ref bPunish);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				// An older stream has no bPunish byte, so the field is reset to 0 instead of
				// keeping a value from an earlier unpack.
				bPunish = 0;
			}
			iRet = stPos.unpack( ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (VERSION_wKillScale <= cutVer)
			{
				iRet = srcBuf.readUInt16( ref wKillScale);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				// Reset to 0 in the same way when the stream is older than version 36.
				wKillScale = 0;
			}
			iRet = srcBuf.readUInt32( ref dwKillEnemyAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// stAttLAA is read before stDefLAA, the same order pack writes them in.
			iRet = stAttLAA.unpack( ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stDefLAA.unpack( ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Same field order and version gates as unpack. The differences are that disableEndian is
		/// called on srcBuf before any read, and each nested record is read with its load instead
		/// of unpack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8( ref bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8( ref bResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32( ref dwMapId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8( ref bWave);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (VERSION_bPunish <= cutVer)
			{
				iRet = srcBuf.readUInt8( ref bPunish);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				bPunish = 0;
			}
			// Nested loads receive the clamped cutVer, just as the nested unpacks do.
			iRet = stPos.load( ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (VERSION_wKillScale <= cutVer)
			{
				iRet = srcBuf.readUInt16( ref wKillScale);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				wKillScale = 0;
			}
			iRet = srcBuf.readUInt32( ref dwKillEnemyAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stAttLAA.load( ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stDefLAA.load( ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, 
			int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// The text is copied out even when visualize fails, so a partial dump can come back
			// together with an error.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Byte fields are printed as two-digit hex such as 0x03; the wider numbers are printed
			// in decimal.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bResult]", "0x{0:x2}", bResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwMapId]", "{0:d}", dwMapId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bWave]", "0x{0:x2}", bWave);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bPunish]", "0x{0:x2}", bPunish);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Each nested record gets a labelled header line and is then printed one indent level
			// deeper. A negative indent is passed through unchanged instead of being increased.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPos]", true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = stPos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stPos.visualize(ref destBuf, indent + 1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wKillScale]", "{0:d}", wKillScale);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwKillEnemyAmount]", "{0:d}", dwKillEnemyAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttLAA]", true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = stAttLAA.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stAttLAA.visualize(ref destBuf, indent + 1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDefLAA]", true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = stDefLAA.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stDefLAA.visualize(ref destBuf, indent + 1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			// Wraps the array in a TdrReadBuf and delegates; the overload below decides the
			// result.
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
