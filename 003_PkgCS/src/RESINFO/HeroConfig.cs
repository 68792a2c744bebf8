/*
 * Holds one hero record of numbers, a four-entry int list and zero-terminated byte strings, and
 * converts it between fields and bytes in two layouts, plus a labelled text dump. pack writes
 * every field in a fixed order, putting a 4-byte length before each string; unpack reads that same
 * order back and checks every length. load reads a second layout with no length prefixes, where
 * each string takes its full array width and endian conversion is turned off. Each public method
 * has a byte-array form that checks the buffer, wraps it and calls the buffer-object form. All
 * paths normalise cutVer against BASEVERSION and CURRVERSION before touching data, and stop at the
 * first non-success code.
 */
namespace RESINFO{
using System;
using tsf4g_tdr_csharp;

public class HeroConfig : tsf4g_csharp_interface
{
/// <summary>
/// Gives each array the fixed size that pack, unpack and load rely on: 32 bytes for the name and
/// the four picture strings, 128 for the description and 4 ints for SkillList. All other fields
/// start at zero. Replacing an array with a shorter one makes the loops over 4 entries throw an
/// index exception, and it lowers the length limits unpack checks against.
/// </summary>
public HeroConfig()
{
	szName = new byte[32];
	SkillList = new int[4];
	szDesc = new byte[128];
	szIconBig = new byte[32];
	szIconSmall = new byte[32];
	szIconInGame = new byte[32];
	szAvatarOutGame = new byte[32];
}
/// <summary>
/// Returns success without touching any field, so calling it does not reset a record that already
/// holds values.
/// </summary>
public TdrError.ErrorType construct()
{
	TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

	return Ret;
}
/// <summary>
/// A null buffer, an empty buffer, or a size larger than the array is rejected before any writing
/// starts. The caller's buffer reference and usedSize are assigned only when packing succeeds, so
/// after a failure usedSize keeps whatever the caller passed in.
/// </summary>
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size ) ;
	TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

	if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
		// Points the caller's variable at the array the write buffer reports as its start, then
		// reports how many bytes the record took.
		buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
	}

	return iRet;
}


/// <summary>
/// Writes fields in declaration order. Any failed write returns at once, and bytes already written
/// stay in the buffer. unpack must read in exactly this order, so adding or moving a field here
/// needs the same change there.
/// </summary>
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
{
	TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
	int iCur;
	int iMetaSize;
	int iCurBak;

	// A cutVer of 0 or above CURRVERSION becomes CURRVERSION. With both constants at 1, every
	// input ends as 1 before the lower-bound check.
	if (0 == cutVer || cutVer > CURRVERSION) {
		cutVer = CURRVERSION;
	}

	if (cutVer < BASEVERSION){
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}


	{
		Ret = destBuf.writeUInt32(dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}

	// Records where the 4-byte length of szName goes and skips over it. iCurBak marks where the
	// string bytes begin, so the length can be filled in once the string has been written.
	iCur = destBuf.getUsedSize();
	Ret = destBuf.reserve(4);

	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}

	iCurBak = destBuf.getUsedSize();

	{
        int nIndex ;
        nIndex = TdrTypeUtil.cstrlen(szName);
		// cstrlen counts the bytes before the first zero. The 32-byte array must therefore hold at
		// most 31 characters, leaving room for the terminator written below. For "Hero", nIndex is
		// 4.
		if (nIndex >= 32){
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

        Ret = destBuf.writeCString(szName, nIndex) ;
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
		// The terminator is written on its own, because writeCString is given only nIndex bytes.
		// unpack rejects a string whose last counted byte is not zero.
		Ret = destBuf.writeUInt8((byte)0 );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	};


	// The length counts the string plus its terminator: for "Hero" that is 4 + 1 = 5. It is
	// written into the reserved slot at offset iCur, not at the current end.
	iMetaSize = destBuf.getUsedSize() - iCurBak;
		Ret = destBuf.writeUInt32( (uint)iMetaSize, iCur);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}



	{
		Ret = destBuf.writeUInt32(dwPropertyType);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwMaxLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwMaxStarLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwLife);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwAtk);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	// Always writes exactly four signed entries, with no count prefix, so readers depend on the
	// fixed count of 4.
	for (int i0 = 0; i0 < 4; i0++){
		Ret = destBuf.writeInt32(SkillList[i0]);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeInt32(iChargeSkill);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeInt32(iFeverSkill);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeInt32(iEntrySkill);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	// Same reserve-then-fill length pattern as for szName, now for the description.
	iCur = destBuf.getUsedSize();
	Ret = destBuf.reserve(4);

	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}

	iCurBak = destBuf.getUsedSize();

	{
        int nIndex ;
        nIndex = TdrTypeUtil.cstrlen(szDesc);
		// szDesc holds 128 bytes, so at most 127 characters fit before the terminator.
		if (nIndex >= 128){
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

        Ret = destBuf.writeCString(szDesc, nIndex) ;
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
		Ret = destBuf.writeUInt8((byte)0 );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	};


	iMetaSize = destBuf.getUsedSize() - iCurBak;
		Ret = destBuf.writeUInt32( (uint)iMetaSize, iCur);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}



	{
		Ret = destBuf.writeUInt32(dwCostType);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwCost);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwBuyChipCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwInitLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwInitStarLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	// Length-prefixed, like szName, with the 32-byte limit. szIconSmall and szIconInGame follow
	// right after in the same form.
	iCur = destBuf.getUsedSize();
	Ret = destBuf.reserve(4);

	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}

	iCurBak = destBuf.getUsedSize();

	{
        int nIndex ;
        nIndex = TdrTypeUtil.cstrlen(szIconBig);
		if (nIndex >= 32){
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

        Ret = destBuf.writeCString(szIconBig, nIndex) ;
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
		Ret = destBuf.writeUInt8((byte)0 );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	};


	iMetaSize = destBuf.getUsedSize() - iCurBak;
		Ret = destBuf.writeUInt32( (uint)iMetaSize, iCur);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}




	iCur = destBuf.getUsedSize();
	Ret = destBuf.reserve(4);

	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}

	iCurBak = destBuf.getUsedSize();

	{
        int nIndex ;
        nIndex = TdrTypeUtil.cstrlen(szIconSmall);
		if (nIndex >= 32){
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

        Ret = destBuf.writeCString(szIconSmall, nIndex) ;
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
		Ret = destBuf.writeUInt8((byte)0 );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	};


	iMetaSize = destBuf.getUsedSize() - iCurBak;
		Ret = destBuf.writeUInt32( (uint)iMetaSize, iCur);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}




	iCur = destBuf.getUsedSize();
	Ret = destBuf.reserve(4);

	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}

	iCurBak = destBuf.getUsedSize();

	{
        int nIndex ;
        nIndex = TdrTypeUtil.cstrlen(szIconInGame);
		if (nIndex >= 32){
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

        Ret = destBuf.writeCString(szIconInGame, nIndex) ;
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
		Ret = destBuf.writeUInt8((byte)0 );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	};


	iMetaSize = destBuf.getUsedSize() - iCurBak;
		Ret = destBuf.writeUInt32( (uint)iMetaSize, iCur);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}



	{
		// dwPrefabIndex sits between szIconInGame and szAvatarOutGame in every layout, including
		// load and visualize.
		Ret = destBuf.writeUInt32(dwPrefabIndex);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	// Last length-prefixed string; also limited to 31 characters plus its terminator.
	iCur = destBuf.getUsedSize();
	Ret = destBuf.reserve(4);

	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}

	iCurBak = destBuf.getUsedSize();

	{
        int nIndex ;
        nIndex = TdrTypeUtil.cstrlen(szAvatarOutGame);
		if (nIndex >= 32){
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

        Ret = destBuf.writeCString(szAvatarOutGame, nIndex) ;
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
		Ret = destBuf.writeUInt8((byte)0 );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	};


	iMetaSize = destBuf.getUsedSize() - iCurBak;
		Ret = destBuf.writeUInt32( (uint)iMetaSize, iCur);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}



	{
		Ret = destBuf.writeUInt32(dwBuyUnlockLevelID);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwWayToGetMask);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwBaseBattleAbt);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwBaseAtkForShow);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeUInt32(dwBaseHPForShow);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		// The two floats close the record, in the same position in pack, unpack, load and
		// visualize.
		Ret = destBuf.writeFloat(fAtkFactorForShow);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	{
		Ret = destBuf.writeFloat(fHPFactorForShow);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


	// Reaching this point means every write succeeded, so Ret holds the success code.
	return Ret;
}



/// <summary>
/// The buffer checks match pack. Unlike pack, usedSize is set even when reading fails, and then
/// tells how far reading got before the failing field.
/// </summary>
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size ) ;
	TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	usedSize = srcBuf.getUsedSize();

	return iRet;
}


/// <summary>
/// Reads fields in the order pack wrote them and overwrites each field as it goes. On failure, the
/// fields already read keep their new values and the rest keep their old ones.
/// </summary>
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
	TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;
	uint  nSizeInfo;
	uint dwMetaSize;

	if (0 == cutVer || cutVer > CURRVERSION) {
		cutVer = CURRVERSION;
	}

	if (cutVer < BASEVERSION){
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}


	{
		Ret = srcBuf.readUInt32( ref dwID );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


    // Cleared before each read so a failed read never leaves a length from an earlier string in
    // place.
    nSizeInfo = 0;
	Ret = srcBuf.readUInt32( ref nSizeInfo );
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	dwMetaSize = nSizeInfo;
	// Three checks run before any string bytes are read. The length may not exceed the bytes left,
	// may not exceed the 32-byte array, and must be at least 1 for the terminator. A prefix of 0
	// gives TOO_SMALL, 33 gives TOO_BIG, and 5 is accepted if at least 5 bytes remain.
	if (dwMetaSize > srcBuf.getLeftSize()) {
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	}

	if (dwMetaSize > szName.GetLength(0)){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}

	if (1 > dwMetaSize){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	}

	Ret = srcBuf.readCString( ref szName, (int)dwMetaSize);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	// The last counted byte must be zero, and the first zero must be that last byte. With prefix
	// 5, "Hero\0" passes: cstrlen is 4, and 4 + 1 = 5. "He\0o\0" fails even though it ends in
	// zero: cstrlen is 2, and 3 does not equal 5.
	if (0 != szName[dwMetaSize-1]) {
		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}
	else
	{
		int iLen = TdrTypeUtil.cstrlen(szName) + 1;
		if (dwMetaSize != iLen) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwPropertyType );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwMaxLevel );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwMaxStarLevel );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwLife );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwAtk );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}




	// Reads exactly four int32 entries into the existing array, matching the count pack writes.
	for (int i0 = 0; i0 < 4; i0++){
		Ret = srcBuf.readInt32( ref SkillList[i0] );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readInt32( ref iChargeSkill );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readInt32( ref iFeverSkill );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readInt32( ref iEntrySkill );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


    // Same length checks as for szName, but the capacity limit is szDesc's 128 bytes.
    nSizeInfo = 0;
	Ret = srcBuf.readUInt32( ref nSizeInfo );
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	dwMetaSize = nSizeInfo;
	if (dwMetaSize > srcBuf.getLeftSize()) {
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	}

	if (dwMetaSize > szDesc.GetLength(0)){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}

	if (1 > dwMetaSize){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	}

	Ret = srcBuf.readCString( ref szDesc, (int)dwMetaSize);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	if (0 != szDesc[dwMetaSize-1]) {
		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}
	else
	{
		int iLen = TdrTypeUtil.cstrlen(szDesc) + 1;
		if (dwMetaSize != iLen) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwCostType );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwCost );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwBuyChipCount );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwInitLevel );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwInitStarLevel );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


    // The three picture strings that follow each repeat the same prefix, capacity, terminator and
    // first-zero checks against their own 32-byte arrays.
    nSizeInfo = 0;
	Ret = srcBuf.readUInt32( ref nSizeInfo );
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	dwMetaSize = nSizeInfo;
	if (dwMetaSize > srcBuf.getLeftSize()) {
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	}

	if (dwMetaSize > szIconBig.GetLength(0)){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}

	if (1 > dwMetaSize){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	}

	Ret = srcBuf.readCString( ref szIconBig, (int)dwMetaSize);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	if (0 != szIconBig[dwMetaSize-1]) {
		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}
	else
	{
		int iLen = TdrTypeUtil.cstrlen(szIconBig) + 1;
		if (dwMetaSize != iLen) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	}


    nSizeInfo = 0;
	Ret = srcBuf.readUInt32( ref nSizeInfo );
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	dwMetaSize = nSizeInfo;
	if (dwMetaSize > srcBuf.getLeftSize()) {
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	}

	if (dwMetaSize > szIconSmall.GetLength(0)){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}

	if (1 > dwMetaSize){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	}

	Ret = srcBuf.readCString( ref szIconSmall, (int)dwMetaSize);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	if (0 != szIconSmall[dwMetaSize-1]) {
		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}
	else
	{
		int iLen = TdrTypeUtil.cstrlen(szIconSmall) + 1;
		if (dwMetaSize != iLen) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	}


    nSizeInfo = 0;
	Ret = srcBuf.readUInt32( ref nSizeInfo );
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	dwMetaSize = nSizeInfo;
	if (dwMetaSize > srcBuf.getLeftSize()) {
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	}

	if (dwMetaSize > szIconInGame.GetLength(0)){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}

	if (1 > dwMetaSize){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	}

	Ret = srcBuf.readCString( ref szIconInGame, (int)dwMetaSize);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	if (0 != szIconInGame[dwMetaSize-1]) {
		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}
	else
	{
		int iLen = TdrTypeUtil.cstrlen(szIconInGame) + 1;
		if (dwMetaSize != iLen) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwPrefabIndex );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


    // szAvatarOutGame is checked the same way, after dwPrefabIndex has been read.
    nSizeInfo = 0;
	Ret = srcBuf.readUInt32( ref nSizeInfo );
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	dwMetaSize = nSizeInfo;
	if (dwMetaSize > srcBuf.getLeftSize()) {
		return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	}

	if (dwMetaSize > szAvatarOutGame.GetLength(0)){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}

	if (1 > dwMetaSize){
		return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	}

	Ret = srcBuf.readCString( ref szAvatarOutGame, (int)dwMetaSize);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}
	if (0 != szAvatarOutGame[dwMetaSize-1]) {
		return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}
	else
	{
		int iLen = TdrTypeUtil.cstrlen(szAvatarOutGame) + 1;
		if (dwMetaSize != iLen) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwBuyUnlockLevelID );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwWayToGetMask );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwBaseBattleAbt );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwBaseAtkForShow );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwBaseHPForShow );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readFloat( ref fAtkFactorForShow );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readFloat( ref fHPFactorForShow );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	// Every field has been read and checked, so the success code is returned.
	return Ret;
}





/// <summary>
/// Same buffer checks and usedSize behaviour as the unpack wrapper, but it reads the fixed-width
/// layout through load.
/// </summary>
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
	if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size ) ;
	TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	usedSize = srcBuf.getUsedSize();

	return iRet;
}


/// <summary>
/// Reads a layout with no length prefixes, where each string takes its full array width. Counting
/// 4-byte integers and floats, one record is 392 bytes: 4 + 32 + 5×4 + 4×4 + 3×4 + 128 + 5×4 + 3×32
/// + 4 + 32 + 5×4 + 2×4.
/// </summary>
public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
{
	// Turns off byte-order conversion on the caller's read buffer before any field is read. The
	// change is made on the object passed in and is not undone here.
	srcBuf.disableEndian();
	TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

	if (0 == cutVer || cutVer > CURRVERSION) {
		cutVer = CURRVERSION;
	}

	if (cutVer < BASEVERSION){
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}


	{
		Ret = srcBuf.readUInt32( ref dwID );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


    {
        // Always consumes all 32 bytes. No terminator or first-zero check is done here, unlike
        // unpack, so the array holds whatever bytes the source has.
        int dwIndex = 32 ;
        Ret = srcBuf.readCString( ref szName, dwIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
            return Ret;
        }
    }



	{
		Ret = srcBuf.readUInt32( ref dwPropertyType );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwMaxLevel );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwMaxStarLevel );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwLife );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwAtk );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}




	for (int i0 = 0; i0 < 4; i0++){
		Ret = srcBuf.readInt32( ref SkillList[i0] );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readInt32( ref iChargeSkill );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readInt32( ref iFeverSkill );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readInt32( ref iEntrySkill );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


    {
        // The description always takes its full 128 bytes, whatever its text length.
        int dwIndex = 128 ;
        Ret = srcBuf.readCString( ref szDesc, dwIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
            return Ret;
        }
    }



	{
		Ret = srcBuf.readUInt32( ref dwCostType );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwCost );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwBuyChipCount );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwInitLevel );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwInitStarLevel );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


    {
        // The three 32-byte picture strings sit back to back, 96 bytes in all, before
        // dwPrefabIndex.
        int dwIndex = 32 ;
        Ret = srcBuf.readCString( ref szIconBig, dwIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
            return Ret;
        }
    }
    {
        int dwIndex = 32 ;
        Ret = srcBuf.readCString( ref szIconSmall, dwIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
            return Ret;
        }
    }
    {
        int dwIndex = 32 ;
        Ret = srcBuf.readCString( ref szIconInGame, dwIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
            return Ret;
        }
    }



	{
		Ret = srcBuf.readUInt32( ref dwPrefabIndex );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}


    {
        int dwIndex = 32 ;
        Ret = srcBuf.readCString( ref szAvatarOutGame, dwIndex);
        if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
            return Ret;
        }
    }



	{
		Ret = srcBuf.readUInt32( ref dwBuyUnlockLevelID );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwWayToGetMask );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwBaseBattleAbt );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwBaseAtkForShow );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readUInt32( ref dwBaseHPForShow );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readFloat( ref fAtkFactorForShow );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	{
		Ret = srcBuf.readFloat( ref fHPFactorForShow );
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}



	// All fixed-width fields have been read, so the success code is returned.
	return Ret;
}



/// <summary>
/// Starts a new visual buffer on each call. The caller's string receives the text even when a field
/// fails to print, so it can hold a partial dump.
/// </summary>
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
	TdrVisualBuf destBuf = new TdrVisualBuf( );
	TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
	buffer = destBuf.getVisualBuf();

	return iRet;

}

/// <summary>
/// Prints fields in the same order pack writes them, each under its bracketed name, using the given
/// indent and separator. Strings go through printString, which takes the raw byte array.
/// </summary>
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
	TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

	// Integers use the "{0:d}" decimal format; the two floats further down use "{0:g}".
	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwID]",  "{0:d}", dwID);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	{
		Ret = TdrBufUtil.printString(ref destBuf,  indent, separator , "[szName]", szName);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
		{
			return Ret;
		}
	}



	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwPropertyType]",  "{0:d}", dwPropertyType);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwMaxLevel]",  "{0:d}", dwMaxLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwMaxStarLevel]",  "{0:d}", dwMaxStarLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwLife]",  "{0:d}", dwLife);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwAtk]",  "{0:d}", dwAtk);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


    // printArray writes the label and count 4, then each entry follows after a space, and one
    // separator closes the list.
    Ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillList]", (long)4);
    if (TdrError.ErrorType.TDR_NO_ERROR != Ret){
        return Ret ;
    }
    for (int i0=0; i0<4; ++i0)
    {
		Ret = destBuf.sprintf(" {0:d}", SkillList[i0]);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
			return Ret;
		}
	}
    Ret = destBuf.sprintf("{0}", separator) ;
    if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
        return Ret;
    }


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[iChargeSkill]",  "{0:d}", iChargeSkill);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[iFeverSkill]",  "{0:d}", iFeverSkill);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[iEntrySkill]",  "{0:d}", iEntrySkill);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	{
		Ret = TdrBufUtil.printString(ref destBuf,  indent, separator , "[szDesc]", szDesc);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
		{
			return Ret;
		}
	}



	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwCostType]",  "{0:d}", dwCostType);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwCost]",  "{0:d}", dwCost);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwBuyChipCount]",  "{0:d}", dwBuyChipCount);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwInitLevel]",  "{0:d}", dwInitLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwInitStarLevel]",  "{0:d}", dwInitStarLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	{
		Ret = TdrBufUtil.printString(ref destBuf,  indent, separator , "[szIconBig]", szIconBig);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
		{
			return Ret;
		}
	}


	{
		Ret = TdrBufUtil.printString(ref destBuf,  indent, separator , "[szIconSmall]", szIconSmall);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
		{
			return Ret;
		}
	}


	{
		Ret = TdrBufUtil.printString(ref destBuf,  indent, separator , "[szIconInGame]", szIconInGame);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
		{
			return Ret;
		}
	}



	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwPrefabIndex]",  "{0:d}", dwPrefabIndex);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	{
		Ret = TdrBufUtil.printString(ref destBuf,  indent, separator , "[szAvatarOutGame]", szAvatarOutGame);
		if (TdrError.ErrorType.TDR_NO_ERROR != Ret)
		{
			return Ret;
		}
	}



	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwBuyUnlockLevelID]",  "{0:d}", dwBuyUnlockLevelID);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwWayToGetMask]",  "{0:d}", dwWayToGetMask);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwBaseBattleAbt]",  "{0:d}", dwBaseBattleAbt);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwBaseAtkForShow]",  "{0:d}", dwBaseAtkForShow);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[dwBaseHPForShow]",  "{0:d}", dwBaseHPForShow);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	// "{0:g}" prints the float in general format, not as a fixed number of decimals.
	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[fAtkFactorForShow]",  "{0:g}", fAtkFactorForShow);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	Ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator , "[fHPFactorForShow]",  "{0:g}", fHPFactorForShow);
	if (TdrError.ErrorType.TDR_NO_ERROR != Ret) {
		return Ret;
	}


	// Reaching this point means every field was printed, so the success code is returned.
	return Ret;
}



/// <summary>
/// The buffer is validated and wrapped, but the result comes only from the method below.
/// </summary>
public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
{
	if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size ) ;
	TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

	return iRet;
}


/// <summary>
/// Ignores the buffer and leaves sizeInfo untouched. It always reports that no size information is
/// set, because this record carries no size field.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
{
	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}

/// <summary>
/// Lowest cutVer accepted by pack, unpack and load. Together with CURRVERSION it sets the range
/// that cutVer is normalised into.
/// </summary>
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
public uint	dwID;
/// <summary>
/// Zero-terminated name in a 32-byte array: at most 31 characters in pack and unpack, and a full
/// 32-byte read in load.
/// </summary>
public byte[]	szName;
public uint	dwPropertyType;
public uint	dwMaxLevel;
public uint	dwMaxStarLevel;
public uint	dwLife;
public uint	dwAtk;
/// <summary>
/// Always exactly 4 entries in every layout; the constructor allocates them.
/// </summary>
public int[]	SkillList;
public int	iChargeSkill;
public int	iFeverSkill;
public int	iEntrySkill;
/// <summary>
/// Zero-terminated, 128-byte array, so the text holds at most 127 characters.
/// </summary>
public byte[]	szDesc;
public uint	dwCostType;
public uint	dwCost;
public uint	dwBuyChipCount;
public uint	dwInitLevel;
public uint	dwInitStarLevel;
/// <summary>
/// This and the next two strings share the 32-byte size and the same length rules as szName.
/// </summary>
public byte[]	szIconBig;
public byte[]	szIconSmall;
public byte[]	szIconInGame;
public uint	dwPrefabIndex;
public byte[]	szAvatarOutGame;
public uint	dwBuyUnlockLevelID;
public uint	dwWayToGetMask;
public uint	dwBaseBattleAbt;
public uint	dwBaseAtkForShow;
public uint	dwBaseHPForShow;
public float	fAtkFactorForShow;
public float	fHPFactorForShow;
};
}
