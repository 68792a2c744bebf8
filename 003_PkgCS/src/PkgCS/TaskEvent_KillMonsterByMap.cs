/*
 * Serializes a three-byte record, a one-byte bMonsterLevel followed by a two-byte wKillCnt,
 * through the tsf4g_csharp_interface methods. The byte[] overloads of pack, unpack and load
 * validate the array, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer
 * overloads. Those overloads normalize cutVer, then write or read the two fields in that fixed
 * order. visualize prints them as text, construct supplies defaults, and getSizeInfo is not
 * supported.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class TaskEvent_KillMonsterByMap:tsf4g_csharp_interface
{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1 ;

		public byte bMonsterLevel;

		/// <summary>
		/// Two bytes on the wire, so counts run from 0 to 65535.
		/// </summary>
		public ushort wKillCnt;

        public TaskEvent_KillMonsterByMap()
		{
		}

		public TdrError.ErrorType construct(){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			// The constructor does not call this, so until construct runs wKillCnt stays at the
			// language default 0 rather than 1.
			bMonsterLevel = 0;
			wKillCnt = 1;
			return iRet;
		}

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			// Null, empty or too-short arrays return the parameter error before any buffer is
			// made, and usedSize is left untouched.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref hostBuf, cutVer);

			// buffer and usedSize change only after a successful pack.
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}

			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			// 0 or anything above CURRVERSION is treated as CURRVERSION, so a cutVer of 3 packs as
			// version 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_LOWER_VERSION;
			}

			// Breaking out of the do/while(false) on the first failure stops wKillCnt from being
			// written after bMonsterLevel fails, and that error is returned.
			do
			{ 
				iRet = destBuf.writeUInt8(bMonsterLevel) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				iRet = destBuf.writeUInt16(wKillCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

			} while (false);

			return iRet;
		}

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref hostBuf, cutVer);

			// Set even when unpack failed.
			usedSize = hostBuf.getUsedSize();
			return ret;
        }

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_LOWER_VERSION;
			}

			do
			{ 
				iRet = srcBuf.readUInt8(ref bMonsterLevel) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				iRet = srcBuf.readUInt16(ref wKillCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

			} while (false);

			return iRet;
		}

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref hostBuf, cutVer);

			usedSize = hostBuf.getUsedSize();
			return ret;

        }

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            // disableEndian on srcBuf is the only step that sets load apart from unpack; both read
            // bMonsterLevel and then wKillCnt.
            srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_LOWER_VERSION;
			}

			do
			{ 
				iRet = srcBuf.readUInt8(ref bMonsterLevel) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				iRet = srcBuf.readUInt16(ref wKillCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

			} while (false);

			return iRet;
		}

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();

             return ret;
        }

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			do
			{ 
				// bMonsterLevel prints as two hex digits (level 12 shows 0x0c), while wKillCnt
				// below prints in decimal.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bMonsterLevel]" , "0x{0:x2}", new object[]{
																																														bMonsterLevel }); 						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wKillCnt]" , "{0:d}", new object[]{
																																														wKillCnt }); 						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

			} while (false);

			return iRet;
		}

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);

			return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            // Always returns the not-set code and never writes sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
} ;
}
