/*
 * Holds one player-info response record and converts it between objects, a length-checked byte
 * stream, a fixed-width byte layout and indented text. The constructor allocates every nested
 * record, byte string and array at a fixed capacity, and construct resets the scalars and nested
 * records to their defaults. pack writes the fields in one fixed order to a TdrWriteBuf, unpack
 * reads that same order back with bounds and terminator checks, load reads a fixed-width form in
 * the same order, and visualize prints each field by name. Nested records are handled by calling
 * the matching method on them with the same buffer, and every method returns the first error it
 * meets, leaving the fields or the buffer partly processed.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// Implements tsf4g_csharp_interface through construct, pack, unpack, load, visualize and
    /// getSizeInfo. The field declaration order below is exactly the order pack writes and unpack
    /// and load read, so adding, removing or moving a field means changing all three methods in
    /// step. Otherwise a peer reads the bytes at the wrong offsets.
    /// </summary>
    public class CSGetPlayerInfoRes : tsf4g_csharp_interface
    {
        public AccountStatus stAccountStatus;
        /// <summary>
        /// Moved as a 4-byte signed integer by pack, unpack and load.
        /// </summary>
        public Int32 iTicketCD;
        public VipConfigData stVipConfigData;
        public COMDT_DUNGEON stDungeon;
        /// <summary>
        /// Null-terminated byte string whose 128-byte capacity is set by the constructor. pack
        /// accepts at most 127 content bytes so that the terminator still fits. unpack rejects a
        /// length prefix larger than this array, and load always reads a full 128 bytes into it.
        /// </summary>
        public byte[] szNickname;
        /// <summary>
        /// Same string rules as szNickname with a 256-byte capacity, so at most 255 content bytes
        /// are packed and load reads 256 bytes.
        /// </summary>
        public byte[] szPortraiturl;
        public Int32 iRankcleantime;
        public DBTutorialCompleteInfo stTutorialCompInfo;
        public CombatLogData stCombatLogData;
        /// <summary>
        /// Moved as an 8-byte unsigned integer.
        /// </summary>
        public UInt64 ullUniqueId;
        /// <summary>
        /// wPVPLevel and wPVPStar are each moved as 2 bytes; the dw fields that follow are moved as
        /// 4-byte unsigned integers and the i fields as 4-byte signed ones.
        /// </summary>
        public UInt16 wPVPLevel;
        public UInt16 wPVPStar;
        public UInt32 dwPVPStroe;
        public UInt32 dwPVPDailyPvpNum;
        public UInt32 dwPVPAllDailyPvpNum;
        public Int32 iBuyTicketCountLimit;
        public UInt32 dwBuyTicketCountLimitResetTime;
        public Int32 iBuyMoneyCountLimit;
        public UInt32 dwBuyMoneyCountLimitResetTime;
        public Int32 iVIPLevel;
        public VIPData stVIPData;
        public UInt16 wDefeatMonsterLevel;
        /// <summary>
        /// Count of the valid entries at the front of astGamemodeCanUseList. pack, unpack and
        /// visualize use only that many entries and fail with TDR_ERR_REFER_SURPASS_COUNT above 10.
        /// load reads all ten entries whatever this field holds.
        /// </summary>
        public UInt16 wGamemodeCanUseNum;
        /// <summary>
        /// Fixed ten-slot array filled by the constructor. Slots at or past wGamemodeCanUseNum keep
        /// their objects but are neither packed nor unpacked.
        /// </summary>
        public CSGameModeCanUse[] astGamemodeCanUseList;
        /// <summary>
        /// Null-terminated signature string with a 256-byte capacity, handled like szPortraiturl.
        /// </summary>
        public byte[] szSignature;
        /// <summary>
        /// Always ten values with no count on the wire. pack, unpack and load each move all ten as
        /// 4-byte unsigned integers, 40 bytes in all, so the array must keep exactly ten slots or
        /// indexing in those loops fails.
        /// </summary>
        public UInt32[] Tutorial;
        public Int32 iWorldChatCount;
        public UInt16 wChangeNameCnt;
        /// <summary>
        /// Null-terminated string with a 256-byte capacity, packed with a length prefix like the
        /// other strings.
        /// </summary>
        public byte[] szHttpUrl;
        public UInt32 dwMapUID;
        public PosData stMapCityPos;
        /// <summary>
        /// Allocates every nested record, byte string and array once, so the other methods can
        /// index and fill them without allocating. The capacities here (128, 256 and ten slots)
        /// match the literal limits that pack and load use and are the array lengths that unpack
        /// checks incoming lengths against. Changing one of them means changing those literals too.
        /// </summary>
        public CSGetPlayerInfoRes ()
        {
            stAccountStatus = new AccountStatus();
            stVipConfigData = new VipConfigData();
            stDungeon = new COMDT_DUNGEON();
            szNickname = new byte[128];
            szPortraiturl = new byte[256];
            stTutorialCompInfo = new DBTutorialCompleteInfo();
            stCombatLogData = new CombatLogData();
            stVIPData = new VIPData();
            // Each of the ten slots gets its own instance, so construct, pack, unpack and load can
            // call into any entry directly by index.
            astGamemodeCanUseList = new CSGameModeCanUse[10];
            for (int i=0; i<10; ++i)
            {
                astGamemodeCanUseList[i] = new CSGameModeCanUse();
            }
            szSignature = new byte[256];
            Tutorial = new UInt32[10];
            szHttpUrl = new byte[256];
            stMapCityPos = new PosData();
        }
        
        /// <summary>
        /// Lowest cut version accepted after clamping; pack, unpack and load return
        /// TDR_ERR_CUTVER_TOO_SMALL below it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Highest version this type knows. A requested cutVer of 0 or above this value is replaced
        /// by it before use.
        /// </summary>
        public static readonly uint CURRVERSION = 233;
       
        /// <summary>
        /// Resets to defaults in field order: scalars become 0 and each nested record runs its own
        /// construct. The first nested failure is returned at once, so the fields after it keep
        /// whatever values they had. The byte strings and the Tutorial array are not written here,
        /// so any earlier contents stay in place.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = stAccountStatus.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iTicketCD = 0;
            iRet = stVipConfigData.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stDungeon.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRankcleantime = 0;
            iRet = stTutorialCompInfo.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = stCombatLogData.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            ullUniqueId = 0;
            wPVPLevel = 0;
            wPVPStar = 0;
            dwPVPStroe = 0;
            dwPVPDailyPvpNum = 0;
            dwPVPAllDailyPvpNum = 0;
            iBuyTicketCountLimit = 0;
            dwBuyTicketCountLimitResetTime = 0;
            iBuyMoneyCountLimit = 0;
            dwBuyMoneyCountLimitResetTime = 0;
            iVIPLevel = 0;
            iRet = stVIPData.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            wDefeatMonsterLevel = 0;
            // The count is reset together with the list, so after construct nothing in
            // astGamemodeCanUseList is packed until a caller sets a new count.
            wGamemodeCanUseNum = 0;
            // All ten slots are reset, not only the first wGamemodeCanUseNum, so any slot is in
            // its default state when a caller later raises the count.
            for (int i=0; i<10; ++i)
            {
                iRet = astGamemodeCanUseList[i].construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iWorldChatCount = 0;
            wChangeNameCnt = 0;
            dwMapUID = 0;
            iRet = stMapCityPos.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Wraps a caller's byte array in a TdrWriteBuf limited to size bytes and packs into it. A
        /// null or empty array, or a size larger than the array, yields
        /// TDR_ERR_INVALID_BUFFER_PARAMETER before any write. buffer and usedSize are updated only
        /// when packing succeeds; on failure usedSize keeps its old value, and bytes already
        /// written are not reported.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Reassigns the caller's reference to the writer's start array and then reports
                // how many bytes were written, which is the length a sender should transmit.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
                
        /// <summary>
        /// Writes the fields in declaration order. Nested records receive the clamped cutVer and
        /// write themselves into the same destBuf. Strings go out as a 4-byte length followed by
        /// content and terminator, the game-mode list is governed by its count field, and Tutorial
        /// is written as ten fixed values.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Clamps before the lower-bound check. Example: a cutVer of 0 or 500 becomes 233,
            // while 120 stays 120 and is handed to every nested pack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            
            // Checked after clamping, so the value compared is the one passed down to nested
            // records.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = stAccountStatus.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Each scalar write is checked at once; the first failing write ends pack with that
            // write's error.
            iRet = destBuf.writeInt32((Int32)iTicketCD);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stVipConfigData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stDungeon.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            {
                // Length-prefixed string: remember where the 4-byte length goes, reserve it, write
                // the content and a 0 terminator, then fill in the length. Example: szNickname
                // holding "abc" gives szLen 3, so 3 bytes plus a 0 are written and size is 4; the
                // stream gets a 4-byte length of 4 followed by 'a','b','c',0, 8 bytes in all.
                int sizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int pointPos = destBuf.getUsedSize();
                // Counts the bytes before the first 0 in the array, so any bytes after an embedded
                // 0 are not sent.
                int szLen = TdrTypeUtil.cstrlen(szNickname);
                // 128 is the nickname capacity. A length of 128 or more would leave no room for
                // the terminator, so the largest accepted content is 127 bytes, sent with a length
                // prefix of 128.
                if (128 <= szLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                
                iRet = destBuf.writeCString(szNickname, szLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                // The terminator is written explicitly and counted in the length, which is why
                // unpack requires a length of at least 1 and a 0 in the last byte.
                iRet = destBuf.writeUInt8((byte)0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                // Measured from just after the reserved slot, so the prefix counts the content and
                // the terminator but not its own 4 bytes.
                int size = destBuf.getUsedSize() - pointPos;
                // Back-fills the slot reserved at sizePos with the measured length.
                iRet = destBuf.writeUInt32((UInt32)size, sizePos);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            {
                // Same length-prefixed layout as szNickname with a 256-byte limit: at most 255
                // content bytes, so the prefix is at most 256.
                int sizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int pointPos = destBuf.getUsedSize();
                int szLen = TdrTypeUtil.cstrlen(szPortraiturl);
                if (256 <= szLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                
                iRet = destBuf.writeCString(szPortraiturl, szLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                iRet = destBuf.writeUInt8((byte)0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                int size = destBuf.getUsedSize() - pointPos;
                iRet = destBuf.writeUInt32((UInt32)size, sizePos);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            iRet = destBuf.writeInt32((Int32)iRankcleantime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Nested records are packed in place in the same stream, so their own layouts sit
            // between the surrounding scalars.
            iRet = stTutorialCompInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stCombatLogData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt64((UInt64)ullUniqueId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt16((UInt16)wPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt16((UInt16)wPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32((UInt32)dwPVPStroe);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32((UInt32)dwPVPDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32((UInt32)dwPVPAllDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32((Int32)iBuyTicketCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32((UInt32)dwBuyTicketCountLimitResetTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32((Int32)iBuyMoneyCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt32((UInt32)dwBuyMoneyCountLimitResetTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32((Int32)iVIPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stVIPData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt16((UInt16)wDefeatMonsterLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The count is written before it is range-checked, so when TDR_ERR_REFER_SURPASS_COUNT
            // is returned its two bytes are already in destBuf.
            iRet = destBuf.writeUInt16((UInt16)wGamemodeCanUseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // 10 is the slot count of astGamemodeCanUseList; the check keeps the loop below from
            // indexing past the array.
            if (10 < wGamemodeCanUseNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            Int32 iGamemodeCanUseListNum = (Int32)wGamemodeCanUseNum;
            // Only the first wGamemodeCanUseNum entries are written. For example, a count of 3
            // sends slots 0 to 2 and skips slots 3 to 9, which is why unpack must read the count
            // before the entries.
            for (int i=0; i < iGamemodeCanUseListNum; ++i)
            {
                iRet = astGamemodeCanUseList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            {
                // Same length-prefixed layout as szNickname with the 256-byte signature limit.
                int sizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int pointPos = destBuf.getUsedSize();
                int szLen = TdrTypeUtil.cstrlen(szSignature);
                if (256 <= szLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                
                iRet = destBuf.writeCString(szSignature, szLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                iRet = destBuf.writeUInt8((byte)0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                int size = destBuf.getUsedSize() - pointPos;
                iRet = destBuf.writeUInt32((UInt32)size, sizePos);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            // All ten entries are written with no count before them, so the reader must know the
            // fixed length of 10.
            for (int i=0; i < 10; ++i)
            {
                iRet = destBuf.writeUInt32((UInt32)Tutorial[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            iRet = destBuf.writeInt32((Int32)iWorldChatCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt16((UInt16)wChangeNameCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            {
                // Same length-prefixed layout as the other strings with the 256-byte limit.
                int sizePos = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                int pointPos = destBuf.getUsedSize();
                int szLen = TdrTypeUtil.cstrlen(szHttpUrl);
                if (256 <= szLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                
                iRet = destBuf.writeCString(szHttpUrl, szLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                iRet = destBuf.writeUInt8((byte)0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                int size = destBuf.getUsedSize() - pointPos;
                iRet = destBuf.writeUInt32((UInt32)size, sizePos);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            iRet = destBuf.writeUInt32((UInt32)dwMapUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stMapCityPos.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Reaching here means every step returned TDR_NO_ERROR, so iRet is success.
            return iRet;
        }
        /// <summary>
        /// Wraps a caller's byte array in a TdrReadBuf limited to size bytes and unpacks from it,
        /// with the same buffer checks as the pack wrapper. Unlike the pack wrapper, usedSize is
        /// set whatever the result, so on failure it reports how many bytes were consumed before
        /// the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads in exactly pack's order and field widths, using the same version clamping. Fields
        /// already read keep their new values if a later step fails, so on error the object can be
        /// partly overwritten and should not be trusted as a whole.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                        
            iRet = stAccountStatus.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iTicketCD);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stVipConfigData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stDungeon.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            {
                // Reads the 4-byte length written by pack and checks it before touching the array:
                // it must fit in the bytes left in the reader, must not exceed the 128-byte
                // nickname array, and must be at least 1, because even an empty string carries its
                // terminator. Those checks come first so that readCString is never asked to read
                // more than the reader holds or the array can take.
                UInt32 size = 0;
                iRet = srcBuf.readUInt32(ref size);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if ((int)size > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if ((int)size > szNickname.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > size)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                
                iRet = srcBuf.readCString(ref szNickname, (int)size);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // The last byte read must be the terminator that pack wrote.
                if (0 != szNickname[(int)size-1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                // The first 0 must also be that last byte. Example: size 4 with 'a','b','c',0
                // gives cstrlen 3, and 3+1 equals 4, so it passes; 'a',0,'c',0 gives cstrlen 1,
                // 1+1 is not 4, so TDR_ERR_STR_LEN_CONFLICT is returned.
                int szNicknameLen = TdrTypeUtil.cstrlen(szNickname)+1;
                if (size != szNicknameLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            {
                // Same checks as szNickname, with the 256-byte szPortraiturl array as the upper
                // bound.
                UInt32 size = 0;
                iRet = srcBuf.readUInt32(ref size);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if ((int)size > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if ((int)size > szPortraiturl.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > size)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                
                iRet = srcBuf.readCString(ref szPortraiturl, (int)size);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 != szPortraiturl[(int)size-1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int szPortraiturlLen = TdrTypeUtil.cstrlen(szPortraiturl)+1;
                if (size != szPortraiturlLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            // Back to fixed-width scalars, read in pack's order and width.
            iRet = srcBuf.readInt32(ref iRankcleantime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stTutorialCompInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stCombatLogData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt64(ref ullUniqueId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwPVPStroe);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwPVPDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwPVPAllDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBuyTicketCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwBuyTicketCountLimitResetTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBuyMoneyCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwBuyMoneyCountLimitResetTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iVIPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stVIPData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wDefeatMonsterLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wGamemodeCanUseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Checked before the loop, so an oversized count is rejected before any slot is
            // indexed; the out-of-range count is already stored in wGamemodeCanUseNum when this
            // error returns.
            if (10 < wGamemodeCanUseNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            Int32 iGamemodeCanUseListNum = (Int32)wGamemodeCanUseNum;
            // Only the entries that pack sent are read; slots at or past the count keep their
            // previous contents.
            for (int i=0; i < iGamemodeCanUseListNum; ++i)
            {
                iRet = astGamemodeCanUseList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            {
                // Same checks as szNickname, with the 256-byte szSignature array as the upper
                // bound.
                UInt32 size = 0;
                iRet = srcBuf.readUInt32(ref size);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if ((int)size > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if ((int)size > szSignature.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > size)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                
                iRet = srcBuf.readCString(ref szSignature, (int)size);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 != szSignature[(int)size-1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int szSignatureLen = TdrTypeUtil.cstrlen(szSignature)+1;
                if (size != szSignatureLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            
            // Reads the ten fixed values pack writes, with no count on the wire.
            for (int i=0; i < 10; ++i)
            {
                iRet = srcBuf.readUInt32(ref Tutorial[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            iRet = srcBuf.readInt32(ref iWorldChatCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref wChangeNameCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            {
                // Same checks as szNickname, with the 256-byte szHttpUrl array as the upper bound.
                UInt32 size = 0;
                iRet = srcBuf.readUInt32(ref size);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if ((int)size > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if ((int)size > szHttpUrl.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > size)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                
                iRet = srcBuf.readCString(ref szHttpUrl, (int)size);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 != szHttpUrl[(int)size-1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int szHttpUrlLen = TdrTypeUtil.cstrlen(szHttpUrl)+1;
                if (size != szHttpUrlLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            
            // The last two reads mirror the last two writes in pack, so the reader ends just after
            // stMapCityPos.
            iRet = srcBuf.readUInt32(ref dwMapUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stMapCityPos.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Same wrapper shape as the unpack wrapper, with usedSize set whatever the result, but it
        /// reads the fixed-width layout through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Reads a fixed-width layout instead of pack's stream. Strings take their full capacity
        /// (128 or 256 bytes) with no length prefix or terminator check, and all ten game-mode
        /// entries are read whatever wGamemodeCanUseNum says. Field order matches pack, and nested
        /// records use their own load, so every part of the record is in the same layout.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before any read. The reader is passed by reference to every nested load, so
            // the mode set here applies to the whole record.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = stAccountStatus.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                
            iRet = srcBuf.readInt32(ref iTicketCD);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stVipConfigData.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stDungeon.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reads a full 128 bytes with no length prefix; unlike unpack, no terminator or length
            // consistency is checked.
            int szNicknameSize = 128;
            iRet = srcBuf.readCString(ref szNickname, szNicknameSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reads a full 256 bytes, as the constructor's capacity for szPortraiturl.
            int szPortraiturlSize = 256;
            iRet = srcBuf.readCString(ref szPortraiturl, szPortraiturlSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iRankcleantime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stTutorialCompInfo.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stCombatLogData.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt64(ref ullUniqueId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwPVPStroe);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwPVPDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwPVPAllDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBuyTicketCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwBuyTicketCountLimitResetTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBuyMoneyCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwBuyMoneyCountLimitResetTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iVIPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stVIPData.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wDefeatMonsterLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is read and stored but does not bound the loop below.
            iRet = srcBuf.readUInt16(ref wGamemodeCanUseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // All ten slots are read so that every load record has the same size whatever count it
            // holds.
            Int32 iGamemodeCanUseListNum = (Int32)10;
            for (int i=0; i < iGamemodeCanUseListNum; ++i)
            {
                iRet = astGamemodeCanUseList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Reads a full 256 bytes, as for szPortraiturl.
            int szSignatureSize = 256;
            iRet = srcBuf.readCString(ref szSignature, szSignatureSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            for (int i=0; i < 10; ++i)
            {
                iRet = srcBuf.readUInt32(ref Tutorial[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            iRet = srcBuf.readInt32(ref iWorldChatCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref wChangeNameCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reads a full 256 bytes, as for the other 256-byte strings.
            int szHttpUrlSize = 256;
            iRet = srcBuf.readCString(ref szHttpUrl, szHttpUrlSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwMapUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = stMapCityPos.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Renders into a fresh TdrVisualBuf and hands back its text. buffer is assigned even when
        /// an error stopped rendering, so it may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
        
            return iRet;
        }
        
        /// <summary>
        /// Prints each field in declaration order through one TdrBufUtil call per field. A nested
        /// record gets a header line and then prints itself with a deeper indent. The first failed
        /// print ends rendering with that error, and the text already printed stays in destBuf.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAccountStatus]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed down unchanged, so nesting adds no depth. Otherwise the
            // child gets indent+1: for example, with indent 2 the header is printed with 2 and the
            // nested visualize receives 3.
            if (0 > indent)
            {
                iRet = stAccountStatus.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stAccountStatus.visualize(ref destBuf, indent+1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTicketCD]", "{0:d}", iTicketCD);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVipConfigData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stVipConfigData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stVipConfigData.visualize(ref destBuf, indent+1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDungeon]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stDungeon.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stDungeon.visualize(ref destBuf, indent+1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The byte array is handed to printString whole; what it prints depends on that
            // helper.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickname]", szNickname);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPortraiturl]", szPortraiturl);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankcleantime]", "{0:d}", iRankcleantime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTutorialCompInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stTutorialCompInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stTutorialCompInfo.visualize(ref destBuf, indent+1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCombatLogData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stCombatLogData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stCombatLogData.visualize(ref destBuf, indent+1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUniqueId]", "{0:d}", ullUniqueId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPVPLevel]", "{0:d}", wPVPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPVPStar]", "{0:d}", wPVPStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPVPStroe]", "{0:d}", dwPVPStroe);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPVPDailyPvpNum]", "{0:d}", dwPVPDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPVPAllDailyPvpNum]", "{0:d}", dwPVPAllDailyPvpNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyTicketCountLimit]", "{0:d}", iBuyTicketCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuyTicketCountLimitResetTime]", "{0:d}", dwBuyTicketCountLimitResetTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyMoneyCountLimit]", "{0:d}", iBuyMoneyCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBuyMoneyCountLimitResetTime]", "{0:d}", dwBuyMoneyCountLimitResetTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIPLevel]", "{0:d}", iVIPLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVIPData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stVIPData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stVIPData.visualize(ref destBuf, indent+1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDefeatMonsterLevel]", "{0:d}", wDefeatMonsterLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGamemodeCanUseNum]", "{0:d}", wGamemodeCanUseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same bound as pack and unpack; visualize fails rather than index past the ten slots.
            if (10 < wGamemodeCanUseNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            Int32 iGamemodeCanUseListNum = (Int32)wGamemodeCanUseNum;
            for (int i=0; i < iGamemodeCanUseListNum; ++i)
            {
                // Slots are public and may have been replaced with null; such slots are skipped
                // while the index keeps counting.
                if (null == astGamemodeCanUseList[i])
                {
                    continue;
                }
                    
                // Passes the index i, so each entry's header carries its slot position.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astGamemodeCanUseList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = astGamemodeCanUseList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astGamemodeCanUseList[i].visualize(ref destBuf, indent+1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSignature]", szSignature);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Prints the array header with the fixed count 10 before the values are appended
            // below.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Tutorial]", 10);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The ten values are appended after the array header, each after a space. A single
            // separator follows the last value.
            for (int i=0; i < 10; ++i)
            {
                iRet = destBuf.sprintf(" {0:d}", Tutorial[i]);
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
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldChatCount]", "{0:d}", iWorldChatCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wChangeNameCnt]", "{0:d}", wChangeNameCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHttpUrl]", szHttpUrl);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapUID]", "{0:d}", dwMapUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapCityPos]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = stMapCityPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stMapCityPos.visualize(ref destBuf, indent+1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        /// <summary>
        /// Checks the buffer and then delegates. With the delegate below, the result is
        /// TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversized size and
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO otherwise, and sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input without reading srcBuf or setting
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }
}
