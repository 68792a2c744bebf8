using tsf4g_tdr_csharp;

namespace PkgCS
{
public class TaskEvent_TimeCurrent:tsf4g_csharp_interface
{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1 ;

		public ulong ullNow;

        public TaskEvent_TimeCurrent()
		{
		}

		public TdrError.ErrorType construct(){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			return iRet;
		}

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			// Rejects a null or empty array, or a size larger than the array. A negative size is
			// not caught here.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref hostBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// buffer and usedSize are updated only on success; on failure the caller's
				// usedSize keeps its old value.
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}

			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			// A cutVer of zero or above CURRVERSION is clamped to CURRVERSION, so zero means
			// "newest". With both versions at 1, any cutVer becomes 1 and the check below never
			// fails.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// Only a cutVer below BASEVERSION is rejected; after the clamp above this cannot
			// happen while BASEVERSION is 1.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_LESS_THAN_LOWER_VERSION;
			}

			// The do/while(false) runs once; a failed write breaks out and returns that error,
			// leaving any bytes already written in destBuf.
			do
			{ 
				iRet = destBuf.writeUInt64(ullNow) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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

			// usedSize is set even when unpacking fails, so it then counts the bytes consumed
			// before the error.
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
				iRet = srcBuf.readUInt64(ref ullNow) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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

			// As with unpack, usedSize is reported whether or not the load succeeded.
			usedSize = hostBuf.getUsedSize();
			return ret;

        }

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            // load differs from unpack only in this call: it switches off byte-order conversion on
            // the read buffer before reading, so multi-byte fields are taken as they lie in
            // memory. The setting stays on the buffer after this method returns.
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
				iRet = srcBuf.readUInt64(ref ullNow) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
				// The timestamp is printed in decimal. A failed print stops the dump and returns
				// the error, so the string may be partial.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[ullNow]" , "{0:d}", new object[]{
																																														ullNow }); 						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

			} while (false);

			return iRet;
		}

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
			// Unlike pack and unpack, buffer is not checked for null, so a null array throws
			// rather than returning an error code.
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
            // Always reports that no size info is set; this record carries no length prefix to
            // read.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
} ;

/// <summary>
/// A monster level packed as one byte followed by a two-byte kill count, three bytes in all.
/// </summary>
public class TaskEvent_KillMonsterByMap:tsf4g_csharp_interface
{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1 ;

		public byte bMonsterLevel;

		public ushort wKillCnt;

        public TaskEvent_KillMonsterByMap()
		{
		}

		/// <summary>
		/// construct gives defaults of level 0 and kill count 1; the constructor leaves both at
		/// zero, so a record built without calling construct carries a kill count of 0.
		/// </summary>
		public TdrError.ErrorType construct(){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			bMonsterLevel = 0;
			wKillCnt = 1;
			return iRet;
		}

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref hostBuf, cutVer);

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
				// The level byte is written before the kill count, and both readers below expect
				// exactly this order.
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
            // Byte-order conversion is switched off here, so the level byte and the two-byte kill
            // count are read raw; the setting persists on srcBuf for later reads.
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
				// The level is shown in hex with two digits, e.g. 10 prints as 0x0a, while the
				// kill count below prints in decimal.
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
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
} ;

/// <summary>
/// A single two-byte help count. construct sets no default, so the count stays 0 until assigned.
/// </summary>
public class TaskEvent_GangHelp:tsf4g_csharp_interface
{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1 ;

		public ushort wHelpCnt;

        public TaskEvent_GangHelp()
		{
		}

		public TdrError.ErrorType construct(){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			return iRet;
		}

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref hostBuf, cutVer);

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
				iRet = destBuf.writeUInt16(wHelpCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
				iRet = srcBuf.readUInt16(ref wHelpCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
            // Byte-order conversion is switched off before reading the two-byte help count, and it
            // stays off on srcBuf after return.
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
				iRet = srcBuf.readUInt16(ref wHelpCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wHelpCnt]" , "{0:d}", new object[]{
																																														wHelpCnt }); 						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
} ;

/// <summary>
/// Holds the land block and a one-byte hero count, so the count can reach at most 255.
/// </summary>
public class TaskEvent_HeroStation:tsf4g_csharp_interface
{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1 ;

	    public CSLandBlock stCSLandBlock;

		public byte bHeroCnt;

        public TaskEvent_HeroStation()
		{
		    // The nested block is created here, since pack, unpack, load and visualize all call
		    // into it without a null check.
		    stCSLandBlock = new CSLandBlock();
		}

		/// <summary>
		/// construct does not forward to the nested block, so that block keeps whatever state its
		/// own constructor gives it.
		/// </summary>
		public TdrError.ErrorType construct(){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			return iRet;
		}

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_INUPT_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref hostBuf, cutVer);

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
				// The nested land block is packed before the hero count, and unpack and load read
				// it back in that same order; the byte layout depends on this sequence, so both
				// sides must change together.
				iRet = stCSLandBlock.pack(ref destBuf, cutVer) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				iRet = destBuf.writeUInt8(bHeroCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
				iRet = stCSLandBlock.unpack(ref srcBuf, cutVer) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				iRet = srcBuf.readUInt8(ref bHeroCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
            // Byte-order conversion is switched off before the nested block is loaded and stays
            // off on srcBuf after return.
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
				// load passes the same read buffer to the nested block, so the endian setting
				// switched off above also governs how the block's own fields are read.
				iRet = stCSLandBlock.load(ref srcBuf, cutVer) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				iRet = srcBuf.readUInt8(ref bHeroCnt) ; 		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
				// Only a header line for the nested block is printed here; its fields follow from
				// its own visualize call.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSLandBlock]" , true); 						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

				// A negative indent is passed through unchanged, while a non-negative one is
				// raised by one, so nested fields print one level deeper. For example, indent 2
				// prints the block's fields at 3.
				if (0 > indent)
				{
				    iRet = stCSLandBlock.visualize(ref destBuf, indent, separator);
				}
				else
				{
				    iRet = stCSLandBlock.visualize(ref destBuf, indent + 1, separator);
				}

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				    {	break;	}

				// The hero count prints in hex, e.g. 12 shows as 0x0c.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bHeroCnt]" , "0x{0:x2}", new object[]{
																																														bHeroCnt }); 						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)	{	break;	}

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
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
} ;
}
