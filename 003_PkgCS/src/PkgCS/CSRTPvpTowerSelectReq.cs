/*
 * Serializes a request holding a 16-bit state, a tower id and a start level, written and read in
 * that fixed order with no length prefixes, so pack produces 2+4+4 = 10 bytes. The byte-array
 * overloads check the array, wrap it in a tdr buffer and delegate to the buffer overloads. Load
 * reads the same layout as unpack, after first calling disableEndian on the buffer.
 */
using System;

using tsf4g_tdr_csharp;


namespace PkgCS
{
	public class CSRTPvpTowerSelectReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both are 1, so a cutVer of 0 or anything above 1 is clamped to 1 before use; the version
		/// errors here use TDR_ERR_VERSION_MISMATCH.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int16		nState;	//角色选择状态信息
		public UInt32		dwTowerId;	//选择地图
		public UInt32		dwStartLevel;	//选择难度
		public CSRTPvpTowerSelectReq()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		/// <summary>
		/// Bad arguments return TDR_ERR_INVALID_PARAMETER here, not the invalid-buffer code that
		/// CSRTPvpTowerSelectNtf uses, so callers that compare error codes must handle both. buffer
		/// and usedSize change only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
					
			return iRet;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			// The field order here must match unpack and load exactly, because nothing on the wire
			// marks where a field begins.
			iRet = destBuf.writeInt16(nState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt32(dwTowerId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeUInt32(dwStartLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set whether or not reading succeeded, so it shows how much input was
			// consumed.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			iRet = srcBuf.readInt16(ref nState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref dwTowerId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref dwStartLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;
			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;

			iRet = srcBuf.readInt16(ref nState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref dwTowerId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt32(ref dwStartLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}


		/// <summary>
		/// The text is assigned to buffer even when an error code is returned.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

			buffer = visualBuf.getVisualBuf();

			return iRet;

		}
		/// <summary>
		/// Each value is boxed into a one-element object array and printed in decimal, stopping at
		/// the first print that fails.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			object[] objs = null;

			objs = new object[] { nState };
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nState]", "{0:d}", objs);			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			objs = new object[] { dwTowerId };
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTowerId]", "{0:d}", objs);			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			objs = new object[] { dwStartLevel };
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartLevel]", "{0:d}", objs);			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}


		/// <summary>
		/// Never yields size info: it returns the invalid-parameter code for an empty array or an
		/// oversized size, and otherwise the not-supported code from the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0) ))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NOTSUPPORT_INFO_IN_CS;
		}

	}
}
