/*
 * Converts a three-field request, iFlag, iKeyword and dwValue, to and from the TDR binary form,
 * always in that fixed order. pack writes the fields with writeInt32, writeInt32 and writeUInt32.
 * unpack and load read them back in the same order and stop at the first field that fails. load
 * also calls disableEndian on the read buffer first. The byte-array overloads check the array,
 * wrap it and delegate, and visualize prints the three fields as separate labelled lines.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSSetAchievementByKeywordReq:tsf4g_csharp_interface
    {
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iFlag;
		public Int32 iKeyword;
		/// <summary>
		/// dwValue is unsigned, so it goes through writeUInt32 and readUInt32 instead of the Int32
		/// calls used for the other two fields.
		/// </summary>
		public UInt32 dwValue;
		public CSSetAchievementByKeywordReq()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// size caps how much of buffer the writer may use; a size above the array length, or a
			// null or empty array, is rejected before anything is written.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();

				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// After clamping, cutVer is 1 for any input: 0 becomes 1, 9 becomes 1, and 1 stays 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
            {
				return  TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
			}
			// The order of these three writes is the wire layout; reordering or inserting a field
			// here must be mirrored in unpack and load, or every later field is read from the
			// wrong offset.
			iRet = destBuf.writeInt32( this.iFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32( this.iKeyword);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32( this.dwValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet= this.unpack(ref srcBuf,cutVer);
			// usedSize is assigned even when the read fails, unlike pack, which leaves it alone on
			// error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
            {
				return  TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
			}
			// Reads stop at the first error, so fields before the failing one already hold new
			// values while fields after it keep their old ones. For example, if reading iKeyword
			// fails, iFlag is updated and dwValue is not.
			iRet = srcBuf.readInt32(ref this.iFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iKeyword);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet= this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load reads the same three fields in the same order as unpack; the only difference is
			// this disableEndian call, which runs even if the version check below fails.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
            {
				return  TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_VERSION;
			}
			iRet = srcBuf.readInt32(ref this.iFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iKeyword);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref this.dwValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		

		
		public TdrError.ErrorType visualize(ref string buffer, int indent , char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			// A fresh TdrVisualBuf is used each time, so the returned string holds only this
			// object's lines.
			TdrError.ErrorType iRet = this.visualize(ref destBuf,indent , separator);
			buffer = destBuf.getVisualBuf();
			return iRet ;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf , indent ,separator, "[iFlag]", "{0:d}", this.iFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf , indent ,separator, "[iKeyword]", "{0:d}", this.iKeyword);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// dwValue uses the same "{0:d}" format as the two signed fields.
			iRet = TdrBufUtil.printVariable(ref destBuf , indent ,separator, "[dwValue]", "{0:d}", this.dwValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{

			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			// Wraps the first size bytes in a read buffer and hands it to the overload below.
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_NULL_POINTER;
		}

    }		
}
