/*
 * Holds one PvP fight log entry and converts it to and from the tsf4g TDR binary form, and also to
 * a readable text dump. The entry has a combat type, a rank type, two rankings, three
 * zero-terminated byte strings, a uint, two levels and a 64-bit create time. The array-based pack,
 * unpack and load overloads check the caller's buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * call the buffer-based overload, which walks the fields in one fixed order and returns the first
 * error code it meets. pack and unpack share a layout where each string is preceded by a uint32
 * used-size and ends in a zero byte, while load reads each string as a fixed block of its full
 * array capacity. Bytes produced by pack must therefore be read back with unpack. construct resets
 * the scalar fields but leaves the three byte arrays as the constructor allocated them.
 */
namespace PkgCS
{
    public class PvpFightLogBaseInfo :  tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer argument of every pack, unpack and load
        /// call: 0 or anything above CURRVERSION is clamped to CURRVERSION, and a result below
        /// BASEVERSION is refused as TDR_ERROR_VRESION_TOO_OLD. With both set to 1, every accepted
        /// call works at version 1 and no field depends on the version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// 对战类型.
        /// </summary>
        public byte bCombatType;
        /// <summary>
        /// 排名类型,参见RANK_TYPE.
        /// </summary>
        public byte bRankType;
        /// <summary>
        /// 排名.
        /// </summary>
        public int iRanking;
        /// <summary>
        /// 当前排名.
        /// </summary>
        public int iNowRanking;
        /// <summary>
        /// Zero-terminated byte string with a 64-byte capacity set by the constructor. pack accepts
        /// at most 63 bytes before the first zero, so the text plus its terminator fits the array,
        /// and unpack and load write into this same array.
        /// </summary>
        public byte[] szFindUID;
        /// <summary>
        /// Same scheme as szFindUID: 64-byte array, at most 63 bytes of text accepted by pack.
        /// </summary>
        public byte[] szRankerName;
        /// <summary>
        /// Same scheme as the other two strings but with 258 bytes, so pack allows up to 257 bytes
        /// of text before the terminator.
        /// </summary>
        public byte[] szRankerUrl;
        /// <summary>
        /// Written as an unsigned 32-bit value right after the three strings and shown in decimal
        /// by visualize; construct sets it to 0.
        /// </summary>
        public uint dwCombatBum;
        /// <summary>
        /// 对战时等级.
        /// </summary>
        public byte bLevel;
        /// <summary>
        /// Defaults to 0 in construct; packed as one byte between bLevel and ullCreateTime and
        /// printed as two hex digits.
        /// </summary>
        public byte bVIPLevel;
        /// <summary>
        /// 战斗时间.
        /// </summary>
        public ulong ullCreateTime;

        /// <summary>
        /// default contstuctor
        /// </summary>
        public PvpFightLogBaseInfo()
        {
            // These array lengths are the maximum sizes that pack tests against with the fixed
            // numbers 64, 64 and 258, that unpack tests through GetLength, and that load reads as
            // fixed blocks; changing one length means changing those numbers too.
            szFindUID = new byte[64];
            szRankerName = new byte[64];
            szRankerUrl = new byte[258];
        }
        
        /// <summary>
        /// Resets the scalars to their defaults (bRankType 3, bLevel 1, every other scalar 0) and
        /// always returns TDR_NO_ERROR; the three string arrays are not touched, so any text
        /// already in them stays.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            bCombatType=(byte)0;
            bRankType=(byte)3;
            iRanking=(int)0;
            iNowRanking=(int)0;

            dwCombatBum=(uint)0;
            bLevel=(byte)1;
            bVIPLevel=(byte)0;
            ullCreateTime=(ulong)(0L);

            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_BUFF_OUT for a null or empty buffer or a size larger than its length,
        /// otherwise packs into the first size bytes. buffer and usedSize are updated only on
        /// success, so after a failure usedSize keeps the caller's value.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFF_OUT;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
              tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
                
            }
            
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps cutVer: 0 means the current version, and a request newer than this type
            // supports is served at CURRVERSION; for example cutVer 5 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // With both version constants at 1 and cutVer already clamped, cutVer is 1 here, so
            // this branch is taken only once BASEVERSION is raised above CURRVERSION's clamp
            // result.
            if (BASEVERSION > cutVer)
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_VRESION_TOO_OLD;
            }
            // Fields are written in a fixed order that unpack and load mirror: two bytes, two
            // int32 rankings, three size-prefixed strings, then dwCombatBum, bLevel, bVIPLevel and
            // ullCreateTime. Each write ends the method on the first error code it returns.
            iRet = destBuf.writeUInt8((byte)bCombatType);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = destBuf.writeUInt8((byte)bRankType);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = destBuf.writeInt32((int)iRanking);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = destBuf.writeInt32((int)iNowRanking);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            // The length prefix is not known until the string has been written, so its position is
            // recorded and the slot reserved now, and the real value is filled in afterwards with
            // the position-taking writeUInt32.
            int szFindUIDUsedSize_pos = destBuf.getUsedSize();
            iRet = destBuf.reserve(tsf4g_tdr_csharp.TdrSizeInfo.TDR_SIZEINFO_SIZE);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            int szFindUIDUsedSize_oldPos = destBuf.getUsedSize();

            // cstrlen counts bytes up to the first zero. Anything 64 or over is refused because
            // text plus terminator would not fit the 64-byte array that unpack reads into; 64
            // itself means no zero was found inside the array.
            int szFindUIDCStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFindUID);
            if (szFindUIDCStrLen >= 64)
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_ACTUALSIZE_OVER_MAXSIZE;
            }

            iRet = destBuf.writeCString(szFindUID, szFindUIDCStrLen);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

            // The terminator is written explicitly because writeCString is given only the counted
            // length; unpack requires this zero as the last byte of the stored run.
            iRet = destBuf.writeUInt8((byte)0);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

		    // The prefix counts the text and its terminator but not the prefix itself. For abc the
		    // used size moves 4 past oldPos, so 4 is stored at szFindUIDUsedSize_pos; an empty
		    // string stores 1.
		    uint szFindUIDActualSize = (uint)(destBuf.getUsedSize() - szFindUIDUsedSize_oldPos);
		    iRet = destBuf.writeUInt32((uint)szFindUIDActualSize, szFindUIDUsedSize_pos);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

            // szRankerName repeats the reserve, write, terminate and back-fill sequence used for
            // szFindUID, with the same 63-byte text limit.
            int szRankerNameUsedSize_pos = destBuf.getUsedSize();
            iRet = destBuf.reserve(tsf4g_tdr_csharp.TdrSizeInfo.TDR_SIZEINFO_SIZE);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            int szRankerNameUsedSize_oldPos = destBuf.getUsedSize();

            int szRankerNameCStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szRankerName);
            if (szRankerNameCStrLen >= 64)
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_ACTUALSIZE_OVER_MAXSIZE;
            }

            iRet = destBuf.writeCString(szRankerName, szRankerNameCStrLen);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

            iRet = destBuf.writeUInt8((byte)0);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

		    uint szRankerNameActualSize = (uint)(destBuf.getUsedSize() - szRankerNameUsedSize_oldPos);
		    iRet = destBuf.writeUInt32((uint)szRankerNameActualSize, szRankerNameUsedSize_pos);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

            // szRankerUrl follows the same sequence; its limit is 257 bytes of text so that the
            // terminator still fits the 258-byte array.
            int szRankerUrlUsedSize_pos = destBuf.getUsedSize();
            iRet = destBuf.reserve(tsf4g_tdr_csharp.TdrSizeInfo.TDR_SIZEINFO_SIZE);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            int szRankerUrlUsedSize_oldPos = destBuf.getUsedSize();

            int szRankerUrlCStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szRankerUrl);
            if (szRankerUrlCStrLen >= 258)
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_ACTUALSIZE_OVER_MAXSIZE;
            }

            iRet = destBuf.writeCString(szRankerUrl, szRankerUrlCStrLen);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

            iRet = destBuf.writeUInt8((byte)0);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

		    uint szRankerUrlActualSize = (uint)(destBuf.getUsedSize() - szRankerUrlUsedSize_oldPos);
		    iRet = destBuf.writeUInt32((uint)szRankerUrlActualSize, szRankerUrlUsedSize_pos);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }
            // The trailing scalars follow the strings; the final return carries TDR_NO_ERROR only
            // when every write above succeeded.
            iRet = destBuf.writeUInt32((uint)dwCombatBum);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = destBuf.writeUInt8((byte)bLevel);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = destBuf.writeUInt8((byte)bVIPLevel);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = destBuf.writeUInt64((ulong)ullCreateTime);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// Applies the same buffer checks as the array form of pack. usedSize is set whether or not
        /// unpacking succeeds, so on failure it shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFF_OUT;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
              tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Same version clamp as pack, so the stored layout is always read at version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_VRESION_TOO_OLD;
            }
            // Fields are read straight into the members in pack's order with no staging copy, so a
            // failure partway leaves this object partly updated.
            iRet = srcBuf.readUInt8(ref bCombatType);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readUInt8(ref bRankType);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readInt32(ref iRanking);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readInt32(ref iNowRanking);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            uint szFindUIDActualSize = 0;
            // Reads the uint32 prefix written by pack, which is the string's length including its
            // terminator.
            iRet = srcBuf.readUInt32(ref szFindUIDActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Three checks run before any string bytes are read: the prefix must fit in the
            // remaining input, must not exceed the 64-byte array, and must be at least 1. The last
            // test also keeps the szFindUIDActualSize - 1 index below from wrapping around when
            // the prefix is zero.
            if ((int)szFindUIDActualSize > srcBuf.getLeftSize())
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            }
            if ((int)szFindUIDActualSize > szFindUID.GetLength(0))
		    {
			    return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_ACTUALSIZE_OVER_MAXSIZE;
		    }

            if (1 > szFindUIDActualSize)
            {
			    return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_SIZE_INFO_INVALID;
            }

            // Reads the prefixed number of bytes, terminator included, into szFindUID.
            iRet = srcBuf.readCString(ref szFindUID, (int)szFindUIDActualSize);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

            // The last stored byte must be the terminator, and the cstrlen check below then
            // requires the first zero to be that same byte. For example, prefix 5 with bytes a b 0
            // c 0 passes this test, but cstrlen gives 2, and 2 + 1 = 3 differs from 5, so
            // TDR_ERR_INDIFFER_MAXSIZE_STRING is returned.
            if (0 != szFindUID[szFindUIDActualSize - 1])
            {
			    return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDIFFER_MAXSIZE_STRING;
            }

            int szFindUIDCStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFindUID) + 1;
            if (szFindUIDActualSize != szFindUIDCStrLen)
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDIFFER_MAXSIZE_STRING;
            }

            uint szRankerNameActualSize = 0;
            // szRankerName goes through the same prefix, bounds, terminator and embedded-zero
            // checks, bounded by its 64-byte array.
            iRet = srcBuf.readUInt32(ref szRankerNameActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ((int)szRankerNameActualSize > srcBuf.getLeftSize())
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            }
            if ((int)szRankerNameActualSize > szRankerName.GetLength(0))
		    {
			    return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_ACTUALSIZE_OVER_MAXSIZE;
		    }

            if (1 > szRankerNameActualSize)
            {
			    return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_SIZE_INFO_INVALID;
            }

            iRet = srcBuf.readCString(ref szRankerName, (int)szRankerNameActualSize);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

            if (0 != szRankerName[szRankerNameActualSize - 1])
            {
			    return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDIFFER_MAXSIZE_STRING;
            }

            int szRankerNameCStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szRankerName) + 1;
            if (szRankerNameActualSize != szRankerNameCStrLen)
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDIFFER_MAXSIZE_STRING;
            }

            uint szRankerUrlActualSize = 0;
            // szRankerUrl is checked the same way against its 258-byte array, so a prefix of up to
            // 258 is accepted.
            iRet = srcBuf.readUInt32(ref szRankerUrlActualSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ((int)szRankerUrlActualSize > srcBuf.getLeftSize())
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF;
            }
            if ((int)szRankerUrlActualSize > szRankerUrl.GetLength(0))
		    {
			    return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_ACTUALSIZE_OVER_MAXSIZE;
		    }

            if (1 > szRankerUrlActualSize)
            {
			    return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USED_SIZE_INFO_INVALID;
            }

            iRet = srcBuf.readCString(ref szRankerUrl, (int)szRankerUrlActualSize);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

            if (0 != szRankerUrl[szRankerUrlActualSize - 1])
            {
			    return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDIFFER_MAXSIZE_STRING;
            }

            int szRankerUrlCStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szRankerUrl) + 1;
            if (szRankerUrlActualSize != szRankerUrlCStrLen)
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDIFFER_MAXSIZE_STRING;
            }
            // The trailing scalars are read in pack's order once all three strings have passed
            // validation.
            iRet = srcBuf.readUInt32(ref dwCombatBum);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readUInt8(ref bLevel);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readUInt8(ref bVIPLevel);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readUInt64(ref ullCreateTime);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// Array form of load, with the same buffer checks and the same rule that usedSize is
        /// reported even on failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFF_OUT;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
              tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the read buffer before any field is read, which sets
            // load's handling of the numeric fields apart from unpack, which does not call it.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_VRESION_TOO_OLD;
            }
            iRet = srcBuf.readUInt8(ref bCombatType);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readUInt8(ref bRankType);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readInt32(ref iRanking);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readInt32(ref iNowRanking);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            // load expects no length prefixes. Each string is read as a fixed block of its full
            // capacity (64, 64 and 258 bytes) with no terminator or embedded-zero checks, so the
            // variable-length, prefixed strings that pack writes would be misread here.
            int  szFindUIDCStrLen = 64;
            iRet = srcBuf.readCString(ref szFindUID, szFindUIDCStrLen);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

            int  szRankerNameCStrLen = 64;
            iRet = srcBuf.readCString(ref szRankerName, szRankerNameCStrLen);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }

            int  szRankerUrlCStrLen = 258;
            iRet = srcBuf.readCString(ref szRankerUrl, szRankerUrlCStrLen);
		    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
			    return iRet;
            }
            // These are the same trailing scalars as in unpack, read in the same order after the
            // fixed string blocks.
            iRet = srcBuf.readUInt32(ref dwCombatBum);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readUInt8(ref bLevel);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readUInt8(ref bVIPLevel);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = srcBuf.readUInt64(ref ullCreateTime);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// Builds a fresh TdrVisualBuf and returns its text through buffer even when an error code
        /// is returned, so a partial dump may come back with a failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
              tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Byte fields are printed as 0x plus two hex digits and the 32- and 64-bit numbers in
            // decimal, one labelled entry per field in binary-layout order. Each print ends the
            // method on the first error it returns.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                "[bCombatType]", 
                                "0x{0:x2}", 
                                bCombatType );

            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                "[bRankType]", 
                                "0x{0:x2}", 
                                bRankType );

            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                "[iRanking]", 
                                "{0:d}", 
                                iRanking );

            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                "[iNowRanking]", 
                                "{0:d}", 
                                iNowRanking );

            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            // The string fields are passed to printString as whole byte arrays, without a separate
            // length.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szFindUID]", szFindUID );

            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szRankerName]", szRankerName );

            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szRankerUrl]", szRankerUrl );

            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                "[dwCombatBum]", 
                                "{0:d}", 
                                dwCombatBum );

            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                "[bLevel]", 
                                "0x{0:x2}", 
                                bLevel );

            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                "[bVIPLevel]", 
                                "0x{0:x2}", 
                                bVIPLevel );

            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                "[ullCreateTime]", 
                                "{0:d}", 
                                ullCreateTime );

            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Rejects an empty buffer or a size beyond its length with TDR_ERR_BUFF_OUT. Otherwise it
        /// wraps the first size bytes and returns whatever the reader overload returns.
        /// </summary>
        public 
        tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFF_OUT;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_NOT_IMPLEMENTED for every input without reading srcBuf or changing
        /// sizeInfo, so the array overload above can only return that code or TDR_ERR_BUFF_OUT.
        /// </summary>
        public 
        tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
        }
    }
}
