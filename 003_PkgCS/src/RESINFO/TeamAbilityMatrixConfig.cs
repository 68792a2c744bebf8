/*
 * Converts one record, an integer plus a six-slot integer array, between object fields and bytes
 * through the TDR interface. The byte-array overloads of pack, unpack and load check the buffer,
 * wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the stream overloads. Those overloads
 * first normalise cutVer, then write or read iAbilityDelta followed by OriginRatio[0] to
 * OriginRatio[5] in that fixed order. unpack and load read the same layout, and only load calls
 * disableEndian on the read buffer first. visualize renders the same fields as text, and
 * getSizeInfo never produces a size.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class TeamAbilityMatrixConfig: tsf4g_csharp_interface 
{
public int iAbilityDelta;
/// <summary>
/// The constructor allocates this with six elements, and every serialising and printing loop
/// indexes 0 to 5, so a shorter array assigned here makes them throw IndexOutOfRangeException,
/// while elements past index 5 are ignored.
/// </summary>
public int[] OriginRatio;
public static readonly uint BASEVERSION = 0x00000001;
public static readonly uint CURRVERSION = 0x00000001;

public TeamAbilityMatrixConfig()
{
OriginRatio = new int[6];
}

/// <summary>
/// Returns TDR_NO_ERROR and leaves every field as it is.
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
// A null or empty array, or a size larger than the array, is rejected before anything is written.
if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}

TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

// buffer and usedSize change only on success, so after a failed write they keep the caller's
// values; a full record gives usedSize 28, from seven 32-bit values.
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

// A cutVer of 0 or anything above CURRVERSION is treated as the current version, so 0 and 5 both
// become 1.
if (0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION;
}

if (0 == TeamAbilityMatrixConfig.BASEVERSION || BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}

// iAbilityDelta
iRet = destBuf.writeInt32(this.iAbilityDelta);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

// The ratios must follow iAbilityDelta in the same order that unpack and load read them. The first
// failed write returns at once, and values already written stay in destBuf.
for (int i = 0; i < 6; ++i)
{
iRet = destBuf.writeInt32(this.OriginRatio[i]);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}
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

// usedSize is set even when reading failed, so it reports how far srcBuf got before the error.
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


if (0 == TeamAbilityMatrixConfig.BASEVERSION || BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}



// iAbilityDelta
iRet = srcBuf.readInt32(ref this.iAbilityDelta);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

for (int i = 0; i < 6; i++)
{
iRet = srcBuf.readInt32(ref this.OriginRatio[i]);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}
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
// Only this read path calls disableEndian before reading; unpack reads the same layout without it.
srcBuf.disableEndian();

TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

if (0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION;
}


if (0 == TeamAbilityMatrixConfig.BASEVERSION || BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}



// iAbilityDelta
iRet = srcBuf.readInt32(ref this.iAbilityDelta);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

for (int i = 0; i < 6; i++)
{
iRet = srcBuf.readInt32(ref this.OriginRatio[i]);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}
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



// iAbilityDelta
iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAbilityDelta]", "{0:d}", this.iAbilityDelta);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

// printArray receives only the label and the count 6. The loop below appends each value with a
// leading space, and a separator follows the last value, for example " 1 2 3 4 5 6" then
// separator.
iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[OriginRatio]", 6);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

for (int i = 0; i < 6; ++i)
{
iRet = destBuf.sprintf(" {0:d}", this.OriginRatio[i]);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}
}

iRet = destBuf.sprintf("{0}", separator);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}


return iRet;
}

/// <summary>
/// Returns the buffer-parameter error for an empty array or a size larger than the array; otherwise
/// it returns whatever the stream overload below returns.
/// </summary>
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
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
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
