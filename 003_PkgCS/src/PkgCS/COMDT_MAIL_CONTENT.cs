/*
 * Converts a mail record between its fields and a byte stream in three ways. pack writes each
 * sender and theme string after a 4-byte length that is patched in once the string is written, and
 * unpack reads that format back, checking each length against the bytes that follow. load reads a
 * layout where both strings take a fixed 64 bytes with no prefix. Every path handles bType before
 * stDetail and then gives bType to the union as its selector, so the union's encoding depends on
 * it.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class COMDT_MAIL_CONTENT : tsf4g_csharp_interface
{
	/// <summary>
	/// pack, unpack and load map a cutVer of 0, or any cutVer above CURRVERSION (40), to
	/// CURRVERSION, and return an error for values below BASEVERSION (1).
	/// </summary>
	public  static  readonly  uint    BASEVERSION	 =	       1;
	public  static  readonly  uint    CURRVERSION	 =	      40;
	public byte		bType;
	public byte		bPriority;
	public byte		bStatus;
	public uint		dwSeq;
	/// <summary>
	/// Fixed 64-byte buffers holding zero-terminated text. pack rejects text of 64 bytes or more so
	/// the terminator fits, and unpack rejects a length prefix larger than the array.
	/// </summary>
	public byte[]		szSender;
	public byte[]		szTheme;
	public uint		dwSendTime;
	public uint		dwExpire;
	/// <summary>
	/// Union whose active member is chosen by bType; every call into it passes bType widened to
	/// long as the selector.
	/// </summary>
	public MAIL_DETEAIL_UNION		stDetail;

	/// <summary>
	/// Allocates the string buffers and the union up front, because construct, pack and the readers
	/// dereference them without null checks.
	/// </summary>
	public COMDT_MAIL_CONTENT()
	{
		szSender = new byte[64];
		szTheme = new byte[64];
		stDetail = new MAIL_DETEAIL_UNION();
	}

	/// <summary>
	/// Resets the scalar fields to zero but leaves the contents of szSender and szTheme as they
	/// were, then constructs stDetail for selector 0, since bType was just cleared.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType		iRet = TdrError.ErrorType.TDR_NO_ERROR;

		bType =  0;
		bPriority =  0;
		bStatus =  0;
		dwSeq =  0;
		dwSendTime =  0;
		dwExpire =  0;
		long SOITMP_stDetail = bType;
		iRet = stDetail.construct(SOITMP_stDetail);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		return iRet;
	}

	/// <summary>
	/// On success the caller's buffer reference and usedSize are taken from the write buffer; on
	/// any error both are left unchanged.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = writeBuf.getBeginPtr();
			usedSize = writeBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Example: a cutVer of 0 or 55 becomes 40, while 12 is kept and passed on to stDetail.
		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		
		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		// Field order here is the wire order and must match unpack and load: three single bytes,
		// then dwSeq as 4 bytes.
		iRet = destBuf.writeUInt8((byte)bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
	
		iRet = destBuf.writeUInt8((byte)bPriority);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
	
		iRet = destBuf.writeUInt8((byte)bStatus);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
	
		iRet = destBuf.writeUInt32((uint)dwSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
	
		// Remembers where the 4-byte length prefix goes and reserves it, because the encoded
		// string length is only known after the string is written.
		int usedSizeHere = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		int beginUseSize = destBuf.getUsedSize();
		int iSOITMP_szSender	= TdrTypeUtil.cstrlen(szSender);

		// cstrlen counts the bytes before the first zero, so 63 is the longest text accepted,
		// leaving room for the terminator within the 64-byte field.
		if (!(iSOITMP_szSender < 64))
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		
		iRet = destBuf.writeCString(szSender, iSOITMP_szSender);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);  //补齐padding
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		// The back-patched length covers the text plus the terminator. For "abc", the 3 text bytes
		// and the zero byte give 4, which is written at the reserved offset.
		int usedSizeAfter  = destBuf.getUsedSize() - beginUseSize;
	
		iRet = destBuf.writeUInt32((uint)usedSizeAfter, usedSizeHere);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		int usedSizeHere2 = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		int beginUseSize2 = destBuf.getUsedSize();
		int iSOITMP_szTheme	= TdrTypeUtil.cstrlen(szTheme);

		if (!(iSOITMP_szTheme < 64))
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		
		iRet = destBuf.writeCString(szTheme, iSOITMP_szTheme);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt8(0);  //补齐padding
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		int usedSizeAfter2  = destBuf.getUsedSize() - beginUseSize2;
	
		iRet = destBuf.writeUInt32((uint)usedSizeAfter2, usedSizeHere2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		iRet = destBuf.writeUInt32((uint)dwSendTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
	
		iRet = destBuf.writeUInt32((uint)dwExpire);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
	
		// stDetail goes last and uses the bType already written above, so a reader has the
		// selector before it reaches the union bytes.
		long SOITMP_stDetail = bType;
		iRet = stDetail.pack(SOITMP_stDetail, ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	/// <summary>
	/// usedSize is set even when unpacking fails, reporting how many bytes were consumed before the
	/// error.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref readBuf, cutVer);
		usedSize = readBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		
		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		


		iRet = srcBuf.readUInt8(ref this.bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		


		iRet = srcBuf.readUInt8(ref this.bPriority);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		


		iRet = srcBuf.readUInt8(ref this.bStatus);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		


		iRet = srcBuf.readUInt32(ref this.dwSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

			
		// Reads the 4-byte length that pack wrote ahead of the sender text and checks it before
		// filling szSender.
		uint SOITMP_szSender = 0;		
		iRet = srcBuf.readUInt32(ref SOITMP_szSender);
		if (!((iRet == TdrError.ErrorType.TDR_NO_ERROR) ))
			return iRet;

		// Three bounds apply in turn: the length must fit in the unread input, must not exceed the
		// 64-byte array, and must be at least 1 so the index length - 1 below is valid.
		if (SOITMP_szSender > srcBuf.getLeftSize())
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		
		if (SOITMP_szSender > this.szSender.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		
		if (1 > SOITMP_szSender)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

		iRet = srcBuf.readCString(ref szSender, (int)SOITMP_szSender);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		// The last byte read must be zero, and cstrlen + 1 must equal the prefix, so an earlier
		// zero is rejected. With prefix 4 and bytes a,0,c,0, the check gives 1 + 1 = 2 and returns
		// TDR_ERR_STR_LEN_CONFLICT.
		if (0 != this.szSender[SOITMP_szSender - 1])
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

		int SIZEINFO_szSender = TdrTypeUtil.cstrlen(this.szSender) + 1;

		if (SOITMP_szSender != SIZEINFO_szSender)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

		
		uint SOITMP_szTheme = 0;		
		iRet = srcBuf.readUInt32(ref SOITMP_szTheme);
		if (!((iRet == TdrError.ErrorType.TDR_NO_ERROR) ))
			return iRet;

		if (SOITMP_szTheme > srcBuf.getLeftSize())
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		
		if (SOITMP_szTheme > this.szTheme.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		
		if (1 > SOITMP_szTheme)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

		iRet = srcBuf.readCString(ref szTheme, (int)SOITMP_szTheme);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		if (0 != this.szTheme[SOITMP_szTheme - 1])
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

		int SIZEINFO_szTheme = TdrTypeUtil.cstrlen(this.szTheme) + 1;

		if (SOITMP_szTheme != SIZEINFO_szTheme)
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

		


		iRet = srcBuf.readUInt32(ref this.dwSendTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		


		iRet = srcBuf.readUInt32(ref this.dwExpire);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		// bType was read first in this method, so the union is decoded with the selector from the
		// same input.
		long SOITMP_stDetail = bType;
		iRet = stDetail.unpack(SOITMP_stDetail, ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref readBuf, cutVer);
		usedSize = readBuf.getUsedSize();
		
		
		return iRet;
	}

	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Calls disableEndian on srcBuf before any read. Since srcBuf is passed by reference, the
		// caller's buffer keeps that setting after load returns, and stDetail reads with it too.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
			cutVer = CURRVERSION;
		
		if (BASEVERSION > cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		


		iRet = srcBuf.readUInt8(ref this.bType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		


		iRet = srcBuf.readUInt8(ref this.bPriority);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		


		iRet = srcBuf.readUInt8(ref this.bStatus);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		


		iRet = srcBuf.readUInt32(ref this.dwSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		
		// Unlike unpack, load expects no length prefix: each string takes a fixed 64 bytes read
		// straight into its array, with no terminator or length check.
		int SOITMP_szSender = 64;		

		iRet = srcBuf.readCString(ref szSender, SOITMP_szSender);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		int SOITMP_szTheme = 64;		

		iRet = srcBuf.readCString(ref szTheme, SOITMP_szTheme);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		


		iRet = srcBuf.readUInt32(ref this.dwSendTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		


		iRet = srcBuf.readUInt32(ref this.dwExpire);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		// The nested union is loaded with the same selector and cutVer, through the same srcBuf.
		long SOITMP_stDetail = bType;
		iRet = stDetail.load(SOITMP_stDetail, ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public TdrError.ErrorType visualize( ref string		buffer, int indent, char separator)
	{
		TdrVisualBuf visualbuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize( ref visualbuf, indent, separator);
		buffer = visualbuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Single-byte fields print as two hex digits and 32-bit fields in decimal; for example, a
		// bType of 5 prints as 0x05.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPriority]", "0x{0:x2}", bPriority);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "0x{0:x2}", bStatus);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSender]", szSender);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTheme]", szTheme);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSendTime]", "{0:d}", dwSendTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExpire]", "{0:d}", dwExpire);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;
		
		// Prints only the stDetail label; the union then prints its own fields, one indent level
		// deeper unless the indent is negative.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDetail]", true);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		long SOITMP_stDetail = bType;
		// A negative indent is passed to stDetail unchanged rather than incremented.
		if (0 > indent)
			iRet = stDetail.visualize(SOITMP_stDetail, ref destBuf, indent, separator);
		else
			iRet = stDetail.visualize(SOITMP_stDetail, ref destBuf, indent+1, separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			return iRet;

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(readBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf. The byte[] overload
		// only checks sizes and forwards here.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	
}
}
