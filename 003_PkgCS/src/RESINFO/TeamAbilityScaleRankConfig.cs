/*
 * Converts a pair of integers, iDefenceAbility and iScaleIndex, between object fields and bytes
 * through the TDR interface. Each byte-array overload validates its buffer, wraps it in a read or
 * write buffer, and hands off to the stream overload. Each stream overload first normalises
 * cutVer, then handles the two fields strictly in declaration order. load differs from unpack only
 * in calling disableEndian first. visualize prints both fields, and getSizeInfo reports that no
 * size is available.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class TeamAbilityScaleRankConfig: tsf4g_csharp_interface 
{
public int iDefenceAbility;
public int iScaleIndex;
public static readonly uint BASEVERSION = 0x00000001;
public static readonly uint CURRVERSION = 0x00000001;

public TeamAbilityScaleRankConfig()
{
}

/// <summary>
/// Does nothing beyond returning TDR_NO_ERROR; both fields keep their current values.
/// </summary>
public TdrError.ErrorType construct()
{
TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
return iRet;
}

public TdrError.ErrorType pack(
ref byte[] buffer, //网络流
int  size, //网络流大小 
ref int usedSize, //使用网络流大小
uint cutVer
) 
{
// A null or empty array, or a size past the end of the array, returns the buffer-parameter error
// without writing.
if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}

TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

// The caller's buffer and usedSize are replaced only when packing succeeded; a complete record
// yields usedSize 8, from two 32-bit values.
if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
{
buffer = destBuf.getBeginPtr();
usedSize = destBuf.getUsedSize();
}
return iRet;
}

public TdrError.ErrorType pack(
ref TdrWriteBuf destBuf,  //内存流
uint cutVer
) 
{
TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

// cutVer 0, or any value greater than CURRVERSION such as 3, is clamped to CURRVERSION, which is
// 1.
if (0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION;
}

if (0 == TeamAbilityScaleRankConfig.BASEVERSION || BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}

// iDefenceAbility
iRet = destBuf.writeInt32(this.iDefenceAbility);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

// iScaleIndex
iRet = destBuf.writeInt32(this.iScaleIndex);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}


return iRet;
}

public TdrError.ErrorType unpack(
ref byte[] buffer,  //网络流
int  size,  //网络流大小
ref int usedSize,  //使用网络流大小
uint cutVer
) 
{
if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}

TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

// usedSize is filled whatever iRet is, so after a failed read it still shows the bytes consumed so
// far.
usedSize = srcBuf.getUsedSize();

return iRet;
}

public TdrError.ErrorType unpack(
ref TdrReadBuf srcBuf,  //内存流
uint cutVer
) 
{
TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

if (0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION;
}


if (0 == TeamAbilityScaleRankConfig.BASEVERSION || BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}



// iDefenceAbility
iRet = srcBuf.readInt32(ref this.iDefenceAbility);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

// iScaleIndex
iRet = srcBuf.readInt32(ref this.iScaleIndex);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}


return iRet;
}

public TdrError.ErrorType load(
ref byte[] buffer,  //内存流
int  size, 
ref int usedSize, //使用内存流大小
uint cutVer
) 
{
if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}

TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

usedSize = srcBuf.getUsedSize();

return iRet;
}

public TdrError.ErrorType load(
ref TdrReadBuf srcBuf,  //内存流
uint cutVer
) 
{
// This read path switches off endian handling before the first read; unpack does not, although
// both read the same two fields.
srcBuf.disableEndian();

TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

if (0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION;
}


if (0 == TeamAbilityScaleRankConfig.BASEVERSION || BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}



// iDefenceAbility
iRet = srcBuf.readInt32(ref this.iDefenceAbility);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

// iScaleIndex
iRet = srcBuf.readInt32(ref this.iScaleIndex);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}


return iRet;
}

public TdrError.ErrorType visualize(
ref string buffer,
int indent,
char separator
) 
{
TdrVisualBuf destBuf = new TdrVisualBuf();

TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

buffer = destBuf.getVisualBuf();

return iRet;
}

public TdrError.ErrorType visualize(
ref TdrVisualBuf destBuf,  //内存流
int indent,
char separator
) 
{
TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



// iDefenceAbility
iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDefenceAbility]", "{0:d}", this.iDefenceAbility);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

// iScaleIndex
iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScaleIndex]", "{0:d}", this.iScaleIndex);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}


return iRet;
}

public TdrError.ErrorType getSizeInfo(
byte[] buffer,  //内存流
int size,
ref uint sizeInfo
) 
{
if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}

TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

return iRet;
}

/// <summary>
/// Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is left untouched.
/// </summary>
public TdrError.ErrorType getSizeInfo(
 TdrReadBuf srcBuf,
ref uint sizeInfo
) 
{
return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
