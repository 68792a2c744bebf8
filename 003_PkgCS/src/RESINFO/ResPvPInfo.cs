/*
 * Holds one PvP configuration record and converts it between its fields and byte buffers in two
 * layouts. pack and unpack use a variable layout: each string is preceded by a 4-byte length that
 * counts its terminating zero, and the numbers follow at fixed widths. load reads a fixed layout
 * with a 32-byte slot per string and no length prefix, after calling disableEndian on the buffer.
 * visualize prints each field with a label, and getSizeInfo reports that size lookup is
 * unsupported. Each byte-array overload wraps the array in a TdrWriteBuf or TdrReadBuf and
 * delegates to the buffer-object overload, so the field order in pack, unpack and load must stay
 * identical.
 */
using UnityEngine;
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
public class ResPvPInfo : tsf4g_csharp_interface {
 //Attr START
 public static readonly uint BASEVERSION = 1;
 /// <summary>
 /// With both versions at 1, the clamping in pack, unpack and load turns any cutVer (0, 1 or
 /// larger) into 1. The BASEVERSION check therefore cannot fail with these values.
 /// </summary>
 public static readonly uint CURRVERSION = 1;
 /// <summary>
 /// These arrays are 32 bytes and zero-terminated. pack accepts at most 31 text bytes, and unpack
 /// accepts a prefixed length of at most 32, terminator included.
 /// </summary>
 public byte[] szValidTimeStart;//[[formated:TimeSpan]] // 来源cfg:[ValidTimeSt],必须是[yyyy-MM-dd h:m:s]
 public byte[] szValidTimeEnd;//[[formated:TimeSpan]] // 来源cfg:[ValidTimeEd],必须是[yyyy-MM-dd h:m:s]
 public byte bLevel;	// 等级
 public byte bStar;	// 星级 0/1
 public Int16 nBattle;	// 打斗名额
 public Int16 nDefenceHeroBattAbility;	// 英雄布阵能力值
 public Int32 iCoin;	// 金币
 public Int32 iCoin2;	// 正义点数
 /// <summary>
 /// Follows the same 32-byte zero-terminated rule as the two time strings above and is encoded the
 /// same way.
 /// </summary>
 public byte[] szRankText;
 public Int16 nRankAward;	// 排名奖励数
 public Int16 nDailyAward;	// 每日竞技场奖励数
 //Attr END
 //Struct Construct START
 public ResPvPInfo()
 {
  // The 32-byte sizes matter elsewhere: unpack rejects a length prefix larger than the array, and
  // load reads exactly 32 bytes into each array.
  szValidTimeStart = new byte[32];
  szValidTimeEnd = new byte[32];
  szRankText = new byte[32];
 }


 /// <summary>
 /// Does no work and reports success, because the constructor already allocates the arrays and the
 /// numeric fields start at zero.
 /// </summary>
 public TdrError.ErrorType construct()
 {
  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
  return ret;
 }
 //Struct Construct END
 //API For Cut After START
 public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,uint cutVer) {
  // Rejects a null or empty array and a size larger than the array before any writing. On this
  // path buffer and usedSize are left unchanged.
  if (buffer == null
   || buffer.GetLength(0) == 0
   || size > buffer.GetLength(0))
   return TdrError.ErrorType.TDR_ERR_ARG_BUF_LEN_LT_VAR_SIZEINFO;
  TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
  TdrError.ErrorType result = pack(ref destBuf,cutVer);
  if (TdrError.ErrorType.TDR_NO_ERROR == result)
  {
    // buffer and usedSize are updated only on success. After an error usedSize still holds the
    // caller's value.
    buffer = destBuf.getBeginPtr();
    usedSize = destBuf.getUsedSize();
  }
  return result;
 }

 public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
 {
  TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

  if (0 == cutVer || CURRVERSION < cutVer) {
   cutVer = CURRVERSION;
  }

  if (BASEVERSION > cutVer) {
   return TdrError.ErrorType.TDR_ERR_IGNORE_CUTVER_RULE;
  }

  // Reserves a 4-byte placeholder for the string's length and fills it in after the string is
  // written. For example, "abc" writes 3 bytes plus a zero byte, so pkgLen = 4 is stored at pos1.
  int pos1 = destBuf.getUsedSize();
  result = destBuf.reserve(4);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  {{
   int strLen = TdrTypeUtil.cstrlen(szValidTimeStart);
   // A cstrlen of 32 means the array has no zero within its 32 bytes, so that string is rejected.
   // The longest string that can be written is 31 bytes plus the terminator.
   if (32 <= strLen) {
    return TdrError.ErrorType.TDR_ERR_INVALID_STRLEN;
   }


   result = destBuf.writeCString(szValidTimeStart,strLen);
   if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }


   result = destBuf.writeUInt8(0); // strEnd
   if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
   { // support dynamic cut  
   // Subtracting the 4-byte prefix itself leaves the count of string bytes plus terminator, which
   // is the value unpack checks against.
   int pkgLen = destBuf.getUsedSize() - pos1 - 4;
   result = destBuf.writeUInt32((UInt32)pkgLen,pos1);
   if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }

   } // support dynamic cut  
  }}
  int pos2 = destBuf.getUsedSize();
  result = destBuf.reserve(4);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  {{
   int strLen = TdrTypeUtil.cstrlen(szValidTimeEnd);
   if (32 <= strLen) {
    return TdrError.ErrorType.TDR_ERR_INVALID_STRLEN;
   }


   result = destBuf.writeCString(szValidTimeEnd,strLen);
   if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }


   result = destBuf.writeUInt8(0); // strEnd
   if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
   { // support dynamic cut  
   int pkgLen = destBuf.getUsedSize() - pos2 - 4;
   result = destBuf.writeUInt32((UInt32)pkgLen,pos2);
   if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }

   } // support dynamic cut  
  }}
  // These fixed-width numbers are written in declaration order between the time strings and the
  // rank text. unpack and load read them back in the same order.
  result = destBuf.writeUInt8(bLevel);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = destBuf.writeUInt8(bStar);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = destBuf.writeInt16(nBattle);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = destBuf.writeInt16(nDefenceHeroBattAbility);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = destBuf.writeInt32(iCoin);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = destBuf.writeInt32(iCoin2);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  // The rank text uses the same reserve-then-back-fill length prefix as the two time strings.
  int pos3 = destBuf.getUsedSize();
  result = destBuf.reserve(4);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  {{
   int strLen = TdrTypeUtil.cstrlen(szRankText);
   if (32 <= strLen) {
    return TdrError.ErrorType.TDR_ERR_INVALID_STRLEN;
   }


   result = destBuf.writeCString(szRankText,strLen);
   if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }


   result = destBuf.writeUInt8(0); // strEnd
   if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
   { // support dynamic cut  
   int pkgLen = destBuf.getUsedSize() - pos3 - 4;
   result = destBuf.writeUInt32((UInt32)pkgLen,pos3);
   if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }

   } // support dynamic cut  
  }}
  // The two award counts end the record, and nothing follows them.
  result = destBuf.writeInt16(nRankAward);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = destBuf.writeInt16(nDailyAward);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }

  return result;
 }


 public TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize,uint cutVer)
 {
  if (buffer == null
   || buffer.GetLength(0) == 0
   || size > buffer.GetLength(0))
   return TdrError.ErrorType.TDR_ERR_ARG_BUF_LEN_LT_VAR_SIZEINFO;
  TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
  TdrError.ErrorType result = unpack(ref srcBuf,cutVer);
  // usedSize is set even when unpacking fails, so it shows how many bytes were consumed before the
  // error.
  usedSize = srcBuf.getUsedSize();
  return result;
 }

 public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
 {
  TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

  if (0 == cutVer || CURRVERSION < cutVer) {
   cutVer = CURRVERSION;
  }

  if (BASEVERSION > cutVer) {
   return TdrError.ErrorType.TDR_ERR_IGNORE_CUTVER_RULE;
  }

  uint szValidTimeStart_pkgLen = 0;
  // Reads the 4-byte length written by pack, which includes the terminating zero.
  result = srcBuf.readUInt32(ref szValidTimeStart_pkgLen);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {
   return result;
  }
  // Checks the prefix in order: enough bytes must remain in the source, the string must fit the
  // 32-byte array, and there must be room for the terminator. For example, 0 and 33 are both
  // rejected.
  if (szValidTimeStart_pkgLen > srcBuf.getLeftSize()) {
   return TdrError.ErrorType.TDR_ERR_CSHARP_READ_BUFF_NOT_ENOUGH;
  }

  if (szValidTimeStart_pkgLen > szValidTimeStart.GetLength(0)){
   return TdrError.ErrorType.TDR_ERR_INVALID_STRLEN;
  }

  if (1 > szValidTimeStart_pkgLen){
   return TdrError.ErrorType.TDR_ERR_INVALID_DATA_LEN;
  }

  result = srcBuf.readCString(ref szValidTimeStart, (int)szValidTimeStart_pkgLen);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {
   return result;
  }

  // The last byte counted by the prefix must be the terminator.
  if (0 != szValidTimeStart[szValidTimeStart_pkgLen-1]){
   return TdrError.ErrorType.TDR_ERR_MISS_STR_END_ZERO;
  }

  {
   // No zero byte may appear earlier in the string either. With "ab\0c\0" and pkgLen 5, cstrlen
   // gives 2, so 3 ≠ 5 and the data is rejected.
   int tdr_cstr_len = TdrTypeUtil.cstrlen(szValidTimeStart) + 1;
   if (szValidTimeStart_pkgLen != tdr_cstr_len){
    return TdrError.ErrorType.TDR_ERR_MISS_STR_END_ZERO;
   }
  }
  uint szValidTimeEnd_pkgLen = 0;
  result = srcBuf.readUInt32(ref szValidTimeEnd_pkgLen);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {
   return result;
  }
  if (szValidTimeEnd_pkgLen > srcBuf.getLeftSize()) {
   return TdrError.ErrorType.TDR_ERR_CSHARP_READ_BUFF_NOT_ENOUGH;
  }

  if (szValidTimeEnd_pkgLen > szValidTimeEnd.GetLength(0)){
   return TdrError.ErrorType.TDR_ERR_INVALID_STRLEN;
  }

  if (1 > szValidTimeEnd_pkgLen){
   return TdrError.ErrorType.TDR_ERR_INVALID_DATA_LEN;
  }

  result = srcBuf.readCString(ref szValidTimeEnd, (int)szValidTimeEnd_pkgLen);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {
   return result;
  }

  if (0 != szValidTimeEnd[szValidTimeEnd_pkgLen-1]){
   return TdrError.ErrorType.TDR_ERR_MISS_STR_END_ZERO;
  }

  {
   int tdr_cstr_len = TdrTypeUtil.cstrlen(szValidTimeEnd) + 1;
   if (szValidTimeEnd_pkgLen != tdr_cstr_len){
    return TdrError.ErrorType.TDR_ERR_MISS_STR_END_ZERO;
   }
  }
  // The fixed-width fields are read in the same order pack wrote them.
  result = srcBuf.readUInt8(ref bLevel);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readUInt8(ref bStar);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readInt16(ref nBattle);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readInt16(ref nDefenceHeroBattAbility);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readInt32(ref iCoin);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readInt32(ref iCoin2);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  // The rank text goes through the same length, bounds and terminator checks as the two time
  // strings.
  uint szRankText_pkgLen = 0;
  result = srcBuf.readUInt32(ref szRankText_pkgLen);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {
   return result;
  }
  if (szRankText_pkgLen > srcBuf.getLeftSize()) {
   return TdrError.ErrorType.TDR_ERR_CSHARP_READ_BUFF_NOT_ENOUGH;
  }

  if (szRankText_pkgLen > szRankText.GetLength(0)){
   return TdrError.ErrorType.TDR_ERR_INVALID_STRLEN;
  }

  if (1 > szRankText_pkgLen){
   return TdrError.ErrorType.TDR_ERR_INVALID_DATA_LEN;
  }

  result = srcBuf.readCString(ref szRankText, (int)szRankText_pkgLen);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {
   return result;
  }

  if (0 != szRankText[szRankText_pkgLen-1]){
   return TdrError.ErrorType.TDR_ERR_MISS_STR_END_ZERO;
  }

  {
   int tdr_cstr_len = TdrTypeUtil.cstrlen(szRankText) + 1;
   if (szRankText_pkgLen != tdr_cstr_len){
    return TdrError.ErrorType.TDR_ERR_MISS_STR_END_ZERO;
   }
  }
  // The award counts are read last, as in pack.
  result = srcBuf.readInt16(ref nRankAward);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readInt16(ref nDailyAward);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }

  return result;
 }


 /// <summary>
 /// Like unpack, this sets usedSize even on failure.
 /// </summary>
 public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize,uint cutVer)
 {
  if (buffer == null
   || buffer.GetLength(0) == 0
   || size > buffer.GetLength(0))
   return TdrError.ErrorType.TDR_ERR_ARG_BUF_LEN_LT_VAR_SIZEINFO;
  TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
  TdrError.ErrorType result = load(ref srcBuf,cutVer);
  usedSize = srcBuf.getUsedSize();
  return result;
 }

 public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
 {
  // disableEndian is called before any field is read, so the whole fixed layout is read with that
  // setting.
  srcBuf.disableEndian();
  TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

  if (0 == cutVer || CURRVERSION < cutVer) {
   cutVer = CURRVERSION;
  }

  if (BASEVERSION > cutVer) {
   return TdrError.ErrorType.TDR_ERR_IGNORE_CUTVER_RULE;
  }

  // Unlike unpack, load has no length prefix. It always reads a full 32-byte slot and does not
  // check where the terminator falls.
  int szValidTimeStart_pkgLen = 32; // default var len
  result = srcBuf.readCString(ref szValidTimeStart, (int)szValidTimeStart_pkgLen);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {
   return result;
  }

  int szValidTimeEnd_pkgLen = 32; // default var len
  result = srcBuf.readCString(ref szValidTimeEnd, (int)szValidTimeEnd_pkgLen);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {
   return result;
  }

  // The numeric fields sit between the string slots in the same order as in the variable layout.
  result = srcBuf.readUInt8(ref bLevel);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readUInt8(ref bStar);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readInt16(ref nBattle);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readInt16(ref nDefenceHeroBattAbility);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readInt32(ref iCoin);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readInt32(ref iCoin2);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  // The rank text also takes a fixed 32-byte slot, so one record in this layout spans three
  // 32-byte slots plus 18 bytes of numbers.
  int szRankText_pkgLen = 32; // default var len
  result = srcBuf.readCString(ref szRankText, (int)szRankText_pkgLen);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {
   return result;
  }

  result = srcBuf.readInt16(ref nRankAward);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }
  result = srcBuf.readInt16(ref nDailyAward);
  if (TdrError.ErrorType.TDR_NO_ERROR != result) {  return result;  }

  return result;
 }

 /// <summary>
 /// buffer is assigned even when printing fails, so it can hold partial output.
 /// </summary>
 public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
 {
  TdrVisualBuf destBuf = new TdrVisualBuf();
  TdrError.ErrorType result = visualize(ref destBuf,indent,separator);
  buffer = destBuf.getVisualBuf();
  return result;
 }


 public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
 {
  TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

  // Strings are printed with printString and numbers with printVariable using "{0:d}", in
  // declaration order. Printing stops at the first error.
  result = TdrBufUtil.printString(ref destBuf, indent, separator, "[szValidTimeStart]", szValidTimeStart);
  if (TdrError.ErrorType.TDR_NO_ERROR != result)
  {
   return result;
  }

  result = TdrBufUtil.printString(ref destBuf, indent, separator, "[szValidTimeEnd]", szValidTimeEnd);
  if (TdrError.ErrorType.TDR_NO_ERROR != result)
  {
   return result;
  }

  result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]" ,"{0:d}", bLevel); 
  if (TdrError.ErrorType.TDR_NO_ERROR != result)
  {
   return result;
  }


  result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStar]" ,"{0:d}", bStar); 
  if (TdrError.ErrorType.TDR_NO_ERROR != result)
  {
   return result;
  }


  result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nBattle]" ,"{0:d}", nBattle); 
  if (TdrError.ErrorType.TDR_NO_ERROR != result)
  {
   return result;
  }


  result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nDefenceHeroBattAbility]" ,"{0:d}", nDefenceHeroBattAbility); 
  if (TdrError.ErrorType.TDR_NO_ERROR != result)
  {
   return result;
  }


  result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCoin]" ,"{0:d}", iCoin); 
  if (TdrError.ErrorType.TDR_NO_ERROR != result)
  {
   return result;
  }


  result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCoin2]" ,"{0:d}", iCoin2); 
  if (TdrError.ErrorType.TDR_NO_ERROR != result)
  {
   return result;
  }

  result = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRankText]", szRankText);
  if (TdrError.ErrorType.TDR_NO_ERROR != result)
  {
   return result;
  }

  result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nRankAward]" ,"{0:d}", nRankAward); 
  if (TdrError.ErrorType.TDR_NO_ERROR != result)
  {
   return result;
  }


  result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nDailyAward]" ,"{0:d}", nDailyAward); 
  if (TdrError.ErrorType.TDR_NO_ERROR != result)
  {
   return result;
  }

  return result;
 }

 //API For Cut After END





 //Total Size Get START
 public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo) { 
  // The same bounds check as the other wrappers: an empty array or a size past its end is
  // rejected.
  if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
   return TdrError.ErrorType.TDR_ERR_ARG_BUF_LEN_LT_VAR_SIZEINFO;
  TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
  TdrError.ErrorType result = getSizeInfo(srcBuf,ref sizeInfo);
  return result;
 }


 public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) { 
  // Always reports that size lookup is unsupported and never sets sizeInfo, whatever the buffer
  // holds.
  return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_GET_VARABLE_SIZE;
 }
 //Total Size Get END
}
}
