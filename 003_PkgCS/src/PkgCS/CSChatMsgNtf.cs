/*
 * Serializes a notification whose whole content is one nested ChatData object, and hands every
 * field-level step to that object. The byte[] overloads of pack, unpack and load validate the
 * array, wrap it in a TDR write or read buffer, and call the buffer overloads. Those overloads
 * normalize the cut version and pass it to stChatData, so the nested object serializes at the same
 * version. load differs from unpack only by calling disableEndian on the reader first. visualize
 * prints a label and then the nested object one indent level deeper.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
  public  class CSChatMsgNtf : tsf4g_csharp_interface
    {
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Holds all of the notification's content. The constructor allocates it, and unpack and
		/// load fill this existing instance rather than creating a new one. A null value here makes
		/// pack, unpack, load and visualize throw a NullReferenceException.
		/// </summary>
		public ChatData stChatData;
		public CSChatMsgNtf()
		{
			stChatData = new ChatData();
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			// A size over the array length is rejected, so the writer is never given a limit past
			// the array's end.
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Only a successful pack replaces the caller's buffer reference and usedSize.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer )
			{
				// The normalized version is what reaches ChatData, so a cutVer of 0 arrives there
				// as CURRVERSION, here 1.
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_USED_FOR_IO_CUTVER_NOT_MATCH;
			}
			iRet = stChatData.pack(ref destBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Assigned even after a failed unpack, so the caller sees the bytes consumed up to the
			// failure.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_USED_FOR_IO_CUTVER_NOT_MATCH;
			}
			iRet = stChatData.unpack(ref srcBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called once on the reader that stChatData.load then reads from, before the version
			// checks and the nested load.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_USED_FOR_IO_CUTVER_NOT_MATCH;
			}
			iRet = stChatData.load(ref srcBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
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
			// Writes the [stChatData] label before the nested fields are printed.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChatData]", true );
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// A negative indent is passed through unchanged, while a non-negative one grows by one
			// for the nested fields. For example, indent 2 prints ChatData at 3, and indent -1
			// stays -1.
			if ( 0 > indent )
			{
				iRet = stChatData.visualize(ref destBuf, indent, separator);
			} else {
				iRet = stChatData.visualize(ref destBuf, indent+1, separator);
			}
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns this error code and leaves sizeInfo untouched, whatever the reader
			// holds.
			return TdrError.ErrorType.TDR_ERR_USER_INVALID_PAREMETER;
		}
	}
}
