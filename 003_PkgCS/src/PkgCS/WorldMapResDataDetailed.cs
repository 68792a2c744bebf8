/*
 * Serializes a world-map resource record: a ushort ID, a 64-byte zero-terminated string, two
 * single-byte fields and up to five uint counts. pack and unpack use a variable-length wire form,
 * in which the string carries a four-byte length prefix and only bLastResCnt array entries are
 * sent. load reads a fixed layout instead, with the full 64-byte string field, all five entries
 * and no length prefix. The byte[] overloads validate the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf and delegate to the buffer overloads, and visualize renders every field as text.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class WorldMapResDataDetailed :tsf4g_csharp_interface
	{
		public ushort wCfgID;
		/// <summary>
		/// Fixed 64-byte storage for a zero-terminated string. pack accepts at most 63 characters
		/// before the terminator.
		/// </summary>
		public byte[] szUsedOpenid;
		public byte bLockState;
		/// <summary>
		/// Number of meaningful entries in LastResNum. pack, unpack and visualize reject values
		/// above 5.
		/// </summary>
		public byte bLastResCnt;
		/// <summary>
		/// Sized to 5 in the constructor. Only the first bLastResCnt entries are packed or
		/// unpacked, but load fills all five.
		/// </summary>
		public uint[] LastResNum;
		public WorldMapResDataDetailed()
		{
			szUsedOpenid=new byte[64];
			LastResNum=new uint[5];
		}
		public TdrError.ErrorType construct()
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet;
			iRet = this.pack(ref destBuf,cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt16(wCfgID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// Reserves four bytes for the string length and records where they start. They are
			// filled in once the string's size is known, because the length comes before the
			// string bytes on the wire.
			int havePos1 = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			int havePos2 = destBuf.getUsedSize();
			// cstrlen counts bytes up to the first zero, and requiring fewer than 64 leaves room
			// for the terminator.
			int szUsedOpenidCount = TdrTypeUtil.cstrlen(szUsedOpenid);
			if(szUsedOpenidCount >= 64)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			iRet = destBuf.writeCString(szUsedOpenid, szUsedOpenidCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// The terminator is written separately because writeCString gets only the characters,
			// so the prefix counts it. For "abc", three bytes plus the zero give destLen1 = 4,
			// which is written back at havePos1.
			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			int destLen1 = destBuf.getUsedSize() - havePos2;
			iRet = destBuf.writeUInt32((uint)destLen1, havePos1);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt8(bLockState);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt8(bLastResCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// The count byte is already written when this check runs. A count above 5 would index
			// past LastResNum, and on that error the byte[] overload leaves buffer and usedSize
			// unchanged.
			if(bLastResCnt > 5)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i=0;i<bLastResCnt;i++)
			{
				iRet = destBuf.writeUInt32(LastResNum[i]);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf destBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet;
			iRet = this.unpack(ref destBuf,cutVer);
			usedSize = destBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt16(ref wCfgID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			uint szUsedOpenidCount = 0;
			iRet = srcBuf.readUInt32(ref szUsedOpenidCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// The declared string length must fit both the remaining input and the 64-byte array,
			// and must be at least 1 to hold the terminator.
			if(szUsedOpenidCount > srcBuf.getLeftSize())
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if(szUsedOpenidCount > szUsedOpenid.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if(szUsedOpenidCount < 1)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			iRet = srcBuf.readCString(ref szUsedOpenid, (int)szUsedOpenidCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// The last declared byte must be the zero, and there must be no earlier zero. For a
			// count of 4 with bytes a, b, 0, 0, cstrlen gives 2, so 3 differs from 4 and the read
			// fails with TDR_ERR_STR_LEN_CONFLICT.
			if(szUsedOpenid[szUsedOpenidCount-1] != 0)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			int szUsedOpenidSzCalc = TdrTypeUtil.cstrlen(szUsedOpenid) + 1;
			if(szUsedOpenidCount != szUsedOpenidSzCalc)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			iRet = srcBuf.readUInt8(ref bLockState);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref bLastResCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// Checked before reading the entries, so the loop never indexes past the five-slot
			// array.
			if(bLastResCnt > 5)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i=0;i<bLastResCnt;i++)
			{
				iRet = srcBuf.readUInt32(ref LastResNum[i]);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf destBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet;
			iRet = this.load(ref destBuf,cutVer);
			usedSize = destBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			srcBuf.disableEndian();
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt16(ref wCfgID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// load has no length prefix, so it asks readCString for the whole 64-byte field.
			int szUsedOpenidCount = 64;
			iRet = srcBuf.readCString(ref szUsedOpenid, szUsedOpenidCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref bLockState);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = srcBuf.readUInt8(ref bLastResCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// All five entries are read whatever bLastResCnt holds, and the count itself is not
			// range-checked here.
			for(int i=0;i<5;i++)
			{
				iRet = srcBuf.readUInt32(ref LastResNum[i]);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet;
			iRet = this.visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wCfgID]","{0:d}",wCfgID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szUsedOpenid]",szUsedOpenid);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// Byte fields print as two hex digits; for example, a bLockState of 10 shows as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bLockState]","0x{0:x2}",bLockState);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bLastResCnt]","0x{0:x2}",bLastResCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// Same limit of 5 as pack, checked before printing so only existing array slots are
			// listed.
			if((long)bLastResCnt > (long)5)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			// printArray is given the label and the count. Each used entry is then appended in
			// decimal with a leading space, and one separator ends the output: entries 7 and 9
			// give " 7 9" followed by the separator.
			iRet = TdrBufUtil.printArray(ref destBuf,indent,separator,"[LastResNum]",(long)bLastResCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			for(int i=0;i<bLastResCnt;i++)
			{
				iRet = destBuf.sprintf(" {0:d}", LastResNum[i]);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			iRet = destBuf.sprintf("{0}",separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf destBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet;
			iRet = this.getSizeInfo(destBuf,ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}
}
