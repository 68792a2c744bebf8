/*
 * Encodes and decodes a response record made of a result code, an award type, a diamond count, a
 * counted list of daily drop awards, and fields added in later versions: two history lists, an
 * extended drop list and a second result code. The constructor fills every array slot up front, so
 * pack, unpack, load and visualize index slots without allocating them. pack and unpack handle
 * only as many elements as each count field says, while load walks every slot of each fixed-size
 * array. A field added after the base version is handled only when the cut version reaches its
 * VERSION_ constant; otherwise unpack and load zero it or reset its slots.
 */
using tsf4g_tdr_csharp;
namespace PkgCS{
public class CSPVPRankAwardRes:tsf4g_csharp_interface{
public short nResult;
/// <summary>
/// Each VERSION_ constant is the lowest cut version at which the matching field is written or read.
/// CURRVERSION is the value a cut version of 0, or one above it, is replaced with, and BASEVERSION
/// is the lowest cut version accepted.
/// </summary>
public static readonly uint VERSION_wHisDailyAwardCount = 120;
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 213;
public static readonly uint VERSION_astHisDailyAwardList = 120;
public static readonly uint VERSION_wHisAwardCount = 120;
public static readonly uint VERSION_astHisAwardList = 120;
public static readonly uint VERSION_bDailyDropNumEx = 144;
public static readonly uint VERSION_astDailyDropAwardEx = 144;
public static readonly uint VERSION_nGetAwardResult = 213;
public byte bAwardType;
public uint dwAwardDiamondNum;
/// <summary>
/// dwDailyDropNum is the number of used slots in astDailyDropAward; pack, unpack and visualize
/// reject values above 10, the array's length.
/// </summary>
public uint dwDailyDropNum;
public BattleDropAward[] astDailyDropAward;
/// <summary>
/// wHisDailyAwardCount counts used slots in astHisDailyAwardList, with a limit of 30;
/// wHisAwardCount pairs with astHisAwardList the same way, with a limit of 12.
/// </summary>
public ushort wHisDailyAwardCount;
public CSPVPHisDailyAward[] astHisDailyAwardList;
public ushort wHisAwardCount;
public CSPVPHisAward[] astHisAwardList;
/// <summary>
/// bDailyDropNumEx is a byte and can hold up to 255, but the bound checks allow at most 128, the
/// length of astDailyDropAwardEx.
/// </summary>
public byte bDailyDropNumEx;
public BattleDropAward[] astDailyDropAwardEx;
public short nGetAwardResult;
/// <summary>
/// Every slot of the four arrays gets an object here, and the lengths (10, 30, 12, 128) are the
/// limits the count checks enforce, so calls on astDailyDropAward[i] and the other arrays never
/// meet an empty slot for an index under the limit.
/// </summary>
public CSPVPRankAwardRes()
{
astDailyDropAward = new BattleDropAward[10];
for (int i = 0; i < 10; i++)
{
		astDailyDropAward[i] = new BattleDropAward();
}
astHisDailyAwardList = new CSPVPHisDailyAward[30];
for (int i = 0; i < 30; i++)
{
		astHisDailyAwardList[i] = new CSPVPHisDailyAward();
}
astHisAwardList = new CSPVPHisAward[12];
for (int i = 0; i < 12; i++)
{
		astHisAwardList[i] = new CSPVPHisAward();
}
astDailyDropAwardEx = new BattleDropAward[128];
for (int i = 0; i < 128; i++)
{
		astDailyDropAwardEx[i] = new BattleDropAward();
}
}
/// <summary>
/// Does no work and reports success; unpack and load call it on list elements to reset slots that
/// an older cut version leaves out.
/// </summary>
public TdrError.ErrorType construct()
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
return ret;
}
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
// A null or empty buffer, or a size larger than the buffer, is refused before any writing starts.
if (( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ))
{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
TdrError.ErrorType ret = pack(ref destBuf,cutVer);
if(TdrError.ErrorType.TDR_NO_ERROR== ret)
{
		// buffer and usedSize are updated only on success, so after a failed pack the caller's
		// usedSize keeps its old value.
		buffer=destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
}
return ret;
}
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
// A cut version of 0 means the newest layout: 0 or 500 both become 213, while 130 stays 130 and
// selects an older layout.
if(( (0==cutVer) || (CURRVERSION<cutVer) ))
    {
cutVer=CURRVERSION;
}
if(BASEVERSION > cutVer)
{
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
ret = destBuf.writeInt16(this.nResult);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = destBuf.writeUInt8(this.bAwardType);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = destBuf.writeUInt32(this.dwAwardDiamondNum);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = destBuf.writeUInt32(this.dwDailyDropNum);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
// The count is written before this check runs, so a count of 11 leaves the earlier fields in the
// write buffer and returns TDR_ERR_REFER_SURPASS_COUNT.
if (10 < this.dwDailyDropNum)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
// Only the first dwDailyDropNum slots are encoded; with a count of 3, slots 3 to 9 are not
// written.
for(int i=0;i<this.dwDailyDropNum;i++)
{
ret = this.astDailyDropAward[i].pack(ref destBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
// Fields are appended in version order. With cutVer 130, the two history counts and lists are
// written (130 >= 120), but bDailyDropNumEx, astDailyDropAwardEx (144) and nGetAwardResult (213)
// are left out.
if( cutVer>= VERSION_wHisDailyAwardCount)
{
ret = destBuf.writeUInt16(this.wHisDailyAwardCount);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
if( cutVer>= VERSION_astHisDailyAwardList)
{
if (30 < this.wHisDailyAwardCount)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.wHisDailyAwardCount;i++)
{
ret = this.astHisDailyAwardList[i].pack(ref destBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
if( cutVer>= VERSION_wHisAwardCount)
{
ret = destBuf.writeUInt16(this.wHisAwardCount);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
if( cutVer>= VERSION_astHisAwardList)
{
if (12 < this.wHisAwardCount)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.wHisAwardCount;i++)
{
ret = this.astHisAwardList[i].pack(ref destBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
if( cutVer>= VERSION_bDailyDropNumEx)
{
ret = destBuf.writeUInt8(this.bDailyDropNumEx);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
if( cutVer>= VERSION_astDailyDropAwardEx)
{
if (128 < this.bDailyDropNumEx)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.bDailyDropNumEx;i++)
{
ret = this.astDailyDropAwardEx[i].pack(ref destBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
// nGetAwardResult is the last field, so only a cut version of 213 or the clamped default includes
// it.
if( cutVer>= VERSION_nGetAwardResult)
{
ret = destBuf.writeInt16(this.nGetAwardResult);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
// Reaching here means every write succeeded, and ret holds TDR_NO_ERROR.
return ret;
}
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,  uint cutVer)
{
if (( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ))
{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
// usedSize is set even when decoding fails, which tells the caller how far reading got before the
// error.
usedSize = srcBuf.getUsedSize();
return ret;

}
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
// The reader must use the same cut version as the writer, since the field order and presence
// depend on it.
if(( (0==cutVer) || (CURRVERSION<cutVer) ))
    {
cutVer=CURRVERSION;
}
if(BASEVERSION > cutVer)
{
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
ret = srcBuf.readInt16(	ref this.nResult);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = srcBuf.readUInt8(	ref this.bAwardType);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = srcBuf.readUInt32(	ref this.dwAwardDiamondNum);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = srcBuf.readUInt32(	ref this.dwDailyDropNum);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
// A count read from the stream above 10 stops decoding before any element is read, so
// astDailyDropAward is never indexed past its end.
if (10 < this.dwDailyDropNum)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.dwDailyDropNum;i++)
{
ret = this.astDailyDropAward[i].unpack(ref srcBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
if( cutVer>=VERSION_wHisDailyAwardCount)
{
ret = srcBuf.readUInt16(    ref this.wHisDailyAwardCount);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
else 
{
				// A stream cut below version 120 has no count, so the count is set to 0 and
				// earlier values on this object are cleared.
				this.wHisDailyAwardCount = 0;
}
if( cutVer>=VERSION_astHisDailyAwardList)
{
if (30 < this.wHisDailyAwardCount)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.wHisDailyAwardCount;i++)
{
ret = this.astHisDailyAwardList[i].unpack(ref srcBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
else 
{
// Both history constants are 120, so this branch runs only when the count was just zeroed above,
// and the check and construct loop do nothing.
if (30 < this.wHisDailyAwardCount)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.wHisDailyAwardCount;i++)
{
ret = this.astHisDailyAwardList[i].construct();
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
if( cutVer>=VERSION_wHisAwardCount)
{
ret = srcBuf.readUInt16(    ref this.wHisAwardCount);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
else 
{
				this.wHisAwardCount = 0;
}
if( cutVer>=VERSION_astHisAwardList)
{
if (12 < this.wHisAwardCount)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.wHisAwardCount;i++)
{
ret = this.astHisAwardList[i].unpack(ref srcBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
else 
{
if (12 < this.wHisAwardCount)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.wHisAwardCount;i++)
{
ret = this.astHisAwardList[i].construct();
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
// For cutVer 130, bDailyDropNumEx is set to 0 and nGetAwardResult below is also set to 0, giving
// defaults for fields the writer left out.
if( cutVer>=VERSION_bDailyDropNumEx)
{
ret = srcBuf.readUInt8(	ref this.bDailyDropNumEx);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
else 
{
				this.bDailyDropNumEx = 0;
}
if( cutVer>=VERSION_astDailyDropAwardEx)
{
// Once a byte count is read, this check rejects values from 129 to 255.
if (128 < this.bDailyDropNumEx)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.bDailyDropNumEx;i++)
{
ret = this.astDailyDropAwardEx[i].unpack(ref srcBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
else 
{
if (128 < this.bDailyDropNumEx)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.bDailyDropNumEx;i++)
{
ret = this.astDailyDropAwardEx[i].construct();
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
if( cutVer>=VERSION_nGetAwardResult)
{
ret = srcBuf.readInt16(	ref this.nGetAwardResult);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
else 
{
				this.nGetAwardResult = 0;
}
return ret;
}
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  uint cutVer)
{
if (( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ))
{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
TdrError.ErrorType ret = load(ref srcBuf,cutVer);
usedSize = srcBuf.getUsedSize();
return ret;
}
public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
{
// load reads the fixed-slot layout; disableEndian switches off the byte-order handling that
// unpack's reads use.
srcBuf.disableEndian();
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if(( (0==cutVer) || (CURRVERSION<cutVer) ))
    {
cutVer=CURRVERSION;
}
if(BASEVERSION > cutVer)
{
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
ret = srcBuf.readInt16(	ref this.nResult);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = srcBuf.readUInt8(	ref this.bAwardType);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = srcBuf.readUInt32(	ref this.dwAwardDiamondNum);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = srcBuf.readUInt32(	ref this.dwDailyDropNum);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
// Unlike unpack, load reads all 10 slots whatever dwDailyDropNum says, and it does not check the
// count against 10.
for(int i=0;i<10;i++)
{
ret = this.astDailyDropAward[i].load(ref srcBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
if( cutVer>=VERSION_wHisDailyAwardCount)
{
ret = srcBuf.readUInt16(    ref this.wHisDailyAwardCount);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
else 
{
				this.wHisDailyAwardCount = 0;
}
// All 30 history slots are read here, and for older cut versions every slot is reset through
// construct.
if( cutVer>=VERSION_astHisDailyAwardList)
{
for(int i=0;i<30;i++)
{
ret = this.astHisDailyAwardList[i].load(ref srcBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
else 
{
// The 30 slots are reset whether or not the count is zero, because this loop uses the array length
// and not the count.
for(int i=0;i<30;i++)
{
ret = this.astHisDailyAwardList[i].construct();
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
if( cutVer>=VERSION_wHisAwardCount)
{
ret = srcBuf.readUInt16(    ref this.wHisAwardCount);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
else 
{
				this.wHisAwardCount = 0;
}
if( cutVer>=VERSION_astHisAwardList)
{
for(int i=0;i<12;i++)
{
ret = this.astHisAwardList[i].load(ref srcBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
else 
{
for(int i=0;i<12;i++)
{
ret = this.astHisAwardList[i].construct();
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
if( cutVer>=VERSION_bDailyDropNumEx)
{
ret = srcBuf.readUInt8(	ref this.bDailyDropNumEx);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
else 
{
				this.bDailyDropNumEx = 0;
}
// All 128 extended slots are read when the version allows, so the input must hold all of them even
// if bDailyDropNumEx is small.
if( cutVer>=VERSION_astDailyDropAwardEx)
{
for(int i=0;i<128;i++)
{
ret = this.astDailyDropAwardEx[i].load(ref srcBuf,cutVer);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
else 
{
for(int i=0;i<128;i++)
{
ret = this.astDailyDropAwardEx[i].construct();
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
}
if( cutVer>=VERSION_nGetAwardResult)
{
ret = srcBuf.readInt16(	ref this.nGetAwardResult);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
else 
{
				this.nGetAwardResult = 0;
}
return ret;
}
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
TdrVisualBuf destBuf = new TdrVisualBuf();
TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
buffer = destBuf.getVisualBuf();
return ret;
}
/// <summary>
/// Every field is printed whatever the version, including fields a given cut version would leave
/// out.
/// </summary>
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", this.nResult);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardType]", "0x{0:x2}", this.bAwardType);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardDiamondNum]", "{0:d}", this.dwAwardDiamondNum);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDailyDropNum]", "{0:d}", this.dwDailyDropNum);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
// The count is printed before this check, so an out-of-range count appears in the output just
// before the error is returned.
if (10 < this.dwDailyDropNum)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.dwDailyDropNum;i++)
{
	// Empty slots are skipped without output, and their index is not printed.
	if(null==this.astDailyDropAward[i])
	{
	continue;
	}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDailyDropAward]", i, true);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
 // A negative indent is passed unchanged to nested elements; otherwise each nested level is
 // indented one step further, so an indent of 2 gives elements indent 3.
 if (0 > indent)
{
ret = this.astDailyDropAward[i].visualize(ref destBuf,indent,separator);
}
else
{
ret = this.astDailyDropAward[i].visualize(ref destBuf,indent+1,separator);
}
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHisDailyAwardCount]", "{0:d}", this.wHisDailyAwardCount);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
if (30 < this.wHisDailyAwardCount)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.wHisDailyAwardCount;i++)
{
	if(null==this.astHisDailyAwardList[i])
	{
	continue;
	}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHisDailyAwardList]", i, true);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
 if (0 > indent)
{
ret = this.astHisDailyAwardList[i].visualize(ref destBuf,indent,separator);
}
else
{
ret = this.astHisDailyAwardList[i].visualize(ref destBuf,indent+1,separator);
}
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHisAwardCount]", "{0:d}", this.wHisAwardCount);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
if (12 < this.wHisAwardCount)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.wHisAwardCount;i++)
{
	if(null==this.astHisAwardList[i])
	{
	continue;
	}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHisAwardList]", i, true);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
 if (0 > indent)
{
ret = this.astHisAwardList[i].visualize(ref destBuf,indent,separator);
}
else
{
ret = this.astHisAwardList[i].visualize(ref destBuf,indent+1,separator);
}
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
// bAwardType and bDailyDropNumEx use the two-digit hex format; a count of 20 prints as 0x14.
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDailyDropNumEx]", "0x{0:x2}", this.bDailyDropNumEx);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
if (128 < this.bDailyDropNumEx)
{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
}
for(int i=0;i<this.bDailyDropNumEx;i++)
{
	if(null==this.astDailyDropAwardEx[i])
	{
	continue;
	}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDailyDropAwardEx]", i, true);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
 if (0 > indent)
{
ret = this.astDailyDropAwardEx[i].visualize(ref destBuf,indent,separator);
}
else
{
ret = this.astDailyDropAwardEx[i].visualize(ref destBuf,indent+1,separator);
}
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nGetAwardResult]", "{0:d}", this.nGetAwardResult);
if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
{
		return ret;
}
return ret;
}
public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
// Only an empty buffer or a size larger than the buffer is rejected here, and the inner overload
// never reads the buffer.
if (( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ))
{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}
TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
return ret;
}
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
{
	// This record has no size information, so this overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
	// and leaves sizeInfo unchanged.
	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
