/*
 * Serializes a gang dungeon list response made of a signed result code, a 32-bit latest id, an
 * entry count and up to two dungeon brief records held in a fixed two-slot array. The array
 * overloads check and wrap the byte array, then hand off to the buffer overloads, which clamp the
 * cut version and process the fields in that order. pack, unpack and visualize treat bCount as the
 * number of used slots and refuse counts above 2, while load always reads both slots. The count is
 * written or read before the entries because it decides how many of them follow.
 */
using System;

namespace PkgCS
{
public class CSGangDungeonListRes: tsf4g_csharp_interface
{
        public SByte chResult;
        /// <summary>
        /// Handled right after the result byte, and printed in decimal rather than hex.
        /// </summary>
        public UInt32 dwLatestId;
        /// <summary>
        /// Number of valid entries in astDungeons; only values 0 to 2 pass pack, unpack and
        /// visualize.
        /// </summary>
        public byte bCount;
        /// <summary>
        /// Fixed storage with two slots; pack and unpack touch only the slots below bCount.
        /// </summary>
        public CSGangDungeonBrief[] astDungeons;
        
	/// <summary>
	/// Fills both slots up front, so pack, unpack and load can index either slot without creating
	/// records.
	/// </summary>
	public CSGangDungeonListRes()
        {
            astDungeons = new CSGangDungeonBrief[2];
            for (int i = 0; i < 2; i++ )
            {
                astDungeons[i] = new CSGangDungeonBrief();
            }
        }

        /// <summary>
        /// Always returns TDR_NO_ERROR; the nested briefs are not constructed here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
              tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
		// A null or empty array, or a size larger than the array, is refused before a buffer is
		// made.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
                tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// Only a successful pack replaces buffer and sets usedSize.
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
        }
        
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or any value above CURRVERSION becomes CURRVERSION. Since CURRVERSION
            // equals BASEVERSION, every accepted request ends up as version 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
            
            iRet = destBuf.writeInt8(chResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = destBuf.writeUInt32(dwLatestId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = destBuf.writeUInt8(bCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // The count is checked after it has already been written to destBuf. A count of 3
            // therefore returns TDR_ERR_INDEX_CONFLICT_HOSTVER_INVALID with the result, id and
            // count already written, and the array overload then leaves buffer and usedSize
            // untouched.
            if (2 < bCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_CONFLICT_HOSTVER_INVALID;
            }
            
            // Only the first bCount slots are written. For example, bCount 1 writes astDungeons[0]
            // and skips astDungeons[1], and bCount 0 writes no entries.
            for (int i = 0; i < bCount; i++)
            {
                iRet = astDungeons[i].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            
            return iRet;
        }
	
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set even if unpacking stopped at an error.
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
        }
        
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
            
            
            iRet = srcBuf.readInt8(ref chResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt32(ref dwLatestId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // bCount is stored in the field before its range check, so after a rejected count of 3
            // the object holds 3.
            iRet = srcBuf.readUInt8(ref bCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            if (2 < bCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_CONFLICT_HOSTVER_INVALID;
            }
            
            // Decodes into the existing slot objects, so slots at or past bCount keep whatever
            // they held before.
            for (int i = 0; i < bCount; i++)
            {
                iRet = astDungeons[i].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }
        
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
		// Calls disableEndian on the buffer before reading anything; the version clamp that
		// follows matches unpack.
		srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
            
            
            iRet = srcBuf.readInt8(ref chResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt32(ref dwLatestId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt8(ref bCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // Unlike unpack, load reads both slots whatever bCount says and never checks the
            // count. bCount only records how many slots are in use, and input with fewer than two
            // entries ends with the error from the slot load that fails.
            for (int i = 0; i < 2; i++)
            {
                iRet = astDungeons[i].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }
	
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
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}",
    chResult);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // The id is printed in decimal, unlike the hex bytes around it.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLatestId]", "{0:d}",
    dwLatestId);
    
    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}",
    bCount);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // Uses the same 0 to 2 rule as pack; a larger count stops output after the result, id
            // and count have been printed.
            if (2 < bCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_CONFLICT_HOSTVER_INVALID;
            }
            
            for (int i = 0; i < bCount; i++)
            {
                // Slots set to null are skipped rather than printed.
                if (null == astDungeons[i])
                {
                    continue;
                }
                
                // Each entry gets a heading with its index, and its fields follow one level deeper
                // unless indent is negative.
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDungeons]",
                    i, true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                if (0 > indent)
                {
                    iRet = astDungeons[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astDungeons[i].visualize(ref destBuf, indent + 1, separator);
                }
                
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		// Only the array length and size are checked before handing off to the buffer overload.
		if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		// Always returns TDR_ERR_LIB_UNKOWN, so no size is reported and sizeInfo is left as passed
		// in.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LIB_UNKOWN;
	}
	
	/// <summary>
	/// Both versions are 1, so every accepted cutVer is handled as version 1.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
};

}
