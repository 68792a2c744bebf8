/*
 * Converts a record of a game-mode integer and a ten-slot integer array between object fields and
 * bytes through the TDR interface. The byte-array overloads guard the buffer, wrap it, and
 * delegate to the stream overloads. Those overloads clamp cutVer, then process iGameMode followed
 * by CreateCostRatio[0] to CreateCostRatio[9]. Reading exists twice with identical layout, unpack
 * and load, and only load calls disableEndian before it starts. visualize prints the same fields,
 * and getSizeInfo never yields a size.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class TowerCreateCostConfig: tsf4g_csharp_interface 
{
public int iGameMode;
/// <summary>
/// Created with ten elements in the constructor; all loops run i from 0 to 9, so a replacement
/// array shorter than ten throws IndexOutOfRangeException and any extra elements are never written,
/// read or printed.
/// </summary>
public int[] CreateCostRatio;
public static readonly uint BASEVERSION = 0x00000001;
public static readonly uint CURRVERSION = 0x00000001;

public TowerCreateCostConfig()
{
CreateCostRatio = new int[10];
}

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
// The call fails with the buffer-parameter error if buffer is null or empty or size exceeds its
// length.
if ((null == buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}

TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

// On success buffer and usedSize are updated; a full record is eleven 32-bit values, so usedSize
// is 44. On failure both keep the caller's values.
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

// Zero or a cutVer above CURRVERSION, for example 7, becomes CURRVERSION, which is 1.
if (0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION;
}

if (0 == TowerCreateCostConfig.BASEVERSION || BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}

// iGameMode
iRet = destBuf.writeInt32(this.iGameMode);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

// The ten ratios follow iGameMode in a fixed order that both read paths mirror. A failed write
// returns immediately and leaves the partial output in destBuf.
for (int i = 0; i < 10; ++i)
{
iRet = destBuf.writeInt32(this.CreateCostRatio[i]);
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

// usedSize is assigned even after an error, showing how many bytes were consumed before the read
// stopped.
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


if (0 == TowerCreateCostConfig.BASEVERSION || BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}



// iGameMode
iRet = srcBuf.readInt32(ref this.iGameMode);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

for (int i = 0; i < 10; i++)
{
iRet = srcBuf.readInt32(ref this.CreateCostRatio[i]);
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
// Unlike unpack, this path calls disableEndian on srcBuf before reading the identical layout.
srcBuf.disableEndian();

TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

if (0 == cutVer || CURRVERSION < cutVer)
{
cutVer = CURRVERSION;
}


if (0 == TowerCreateCostConfig.BASEVERSION || BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}



// iGameMode
iRet = srcBuf.readInt32(ref this.iGameMode);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

for (int i = 0; i < 10; i++)
{
iRet = srcBuf.readInt32(ref this.CreateCostRatio[i]);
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



// iGameMode
iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGameMode]", "{0:d}", this.iGameMode);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

// Only the label and the count 10 go through printArray. The values are appended by the loop
// below, each after a space, with the separator written last, for example " 5 5 5 5 5 5 5 5 5 5"
// then separator.
iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[CreateCostRatio]", 10);
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
return iRet;
}

for (int i = 0; i < 10; ++i)
{
iRet = destBuf.sprintf(" {0:d}", this.CreateCostRatio[i]);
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
/// An empty array or an oversized size returns the buffer-parameter error; otherwise the result
/// comes from the stream overload.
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
/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time, without touching srcBuf or sizeInfo.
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
