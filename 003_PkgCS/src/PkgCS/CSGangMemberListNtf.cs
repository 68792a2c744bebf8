/*
 * Serializes one page of a member list: three unsigned 16-bit header fields, a 32-bit dwGangID,
 * and up to 100 GangMemberContext entries held in a fixed array. pack, unpack and visualize use
 * wCount to decide how many entries to handle and refuse a count above 100. load skips that check
 * and reads all 100 entries. The byte-array overloads validate the array, wrap it and delegate to
 * the wrapper overloads. Each step stops at the first error and returns it.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class CSGangMemberListNtf : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Carried through unchanged by every operation. No code in this class reads its value.
		/// </summary>
		public ushort wStartIndex;
		public ushort wTotalCount;
		/// <summary>
		/// Number of leading astMembers entries that are valid. pack writes it before the entries,
		/// and unpack reads it to know how many follow.
		/// </summary>
		public ushort wCount;
		public uint dwGangID;
		/// <summary>
		/// Always length 100 and filled in the constructor, so indexing up to wCount, or up to 100
		/// in load, finds an allocated entry.
		/// </summary>
		public GangMemberContext[] astMembers;
		public CSGangMemberListNtf()
		{
			astMembers = new GangMemberContext[100];
			for(int i = 0; i < 100; i++)
			{
				astMembers[i] = new GangMemberContext();
			}
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Returns TDR_ERR_INVALID_PARAMETER for a null or empty array, or when size is larger
			// than the array.
			if( buffer == null                             ||
			  buffer.GetLength(0) == 0                    ||
			  size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// buffer and usedSize are returned to the caller only on success. A wCount error
			// therefore leaves usedSize unchanged.
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || cutVer > CURRVERSION)
			{
			cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
			// A cutVer below BASEVERSION is reported as TDR_ERR_VERSION_MISMATCH. With both
			// constants at 1 the clamp above always gives 1, so this cannot happen now.
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
			//1. 写入基本变量(包括数组)wStartIndex
			iRet = destBuf.writeUInt16(wStartIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 写入基本变量(包括数组)wTotalCount
			iRet = destBuf.writeUInt16(wTotalCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 写入基本变量(包括数组)wCount
			iRet = destBuf.writeUInt16(wCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 写入基本变量(包括数组)dwGangID
			iRet = destBuf.writeUInt32(dwGangID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Checked only after the header fields are in destBuf, so a failing call has already
			// written 10 bytes. Example: wCount 101 fails here, while 100 packs every entry.
			if(100 < wCount)
			{
				return TdrError.ErrorType.TDR_ERR_SARR_REFER_TO_OFF_OVERFLOW;
			}
			// Only the first wCount entries are packed. Example: wCount 3 writes entries 0 to 2
			// and ignores the other 97.
			for(int i=0;i<wCount;i++)
			{
				//2. 写入结构体 astMembers
				iRet = astMembers[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null                             ||
			  buffer.GetLength(0) == 0                    ||
			  size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Assigned even after a failure, showing how many bytes were consumed before the
			// error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || cutVer > CURRVERSION)
			{
			cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
			//1. 设置基本变量(包括数组)wStartIndex
			iRet = srcBuf.readUInt16(ref wStartIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 设置基本变量(包括数组)wTotalCount
			iRet = srcBuf.readUInt16(ref wTotalCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 设置基本变量(包括数组)wCount
			iRet = srcBuf.readUInt16(ref wCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 设置基本变量(包括数组)dwGangID
			iRet = srcBuf.readUInt32(ref dwGangID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Rejects a declared count above 100 before any entry is read, so the loop below stays
			// inside the array.
			if(100 < wCount)
			{
				return TdrError.ErrorType.TDR_ERR_SARR_REFER_TO_OFF_OVERFLOW;
			}
			// Entries at wCount and beyond are not touched. After unpacking 5 members and then 2
			// from a later message, entries 2 to 4 still hold the older values.
			for(int i=0;i<wCount;i++)
			{
				//1. 设置结构体 astMembers
				iRet = astMembers[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null                             ||
			  buffer.GetLength(0) == 0                    ||
			  size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Changes the reader before the version check and before any field is read, and the
			// same reader is passed to every entry's load.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( cutVer == 0 || cutVer > CURRVERSION)
			{
			cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
			return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
			//1. 设置基本变量(包括数组)wStartIndex
			iRet = srcBuf.readUInt16(ref wStartIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 设置基本变量(包括数组)wTotalCount
			iRet = srcBuf.readUInt16(ref wTotalCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 设置基本变量(包括数组)wCount
			iRet = srcBuf.readUInt16(ref wCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 设置基本变量(包括数组)dwGangID
			iRet = srcBuf.readUInt32(ref dwGangID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Reads all 100 entries whatever wCount says, so load input must always hold a full
			// array.
			for(int i=0;i<100;i++)
			{
				//1. 设置结构体 astMembers
				iRet = astMembers[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			//1. 输出基本变量(包括数组)wStartIndex
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wStartIndex]","{0:d}",wStartIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 输出基本变量(包括数组)wTotalCount
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wTotalCount]","{0:d}",wTotalCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 输出基本变量(包括数组)wCount
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wCount]","{0:d}",wCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			//1. 输出基本变量(包括数组)dwGangID
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwGangID]","{0:d}",dwGangID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Errors only after the four header fields have already been printed into destBuf.
			if(100 < wCount)
			{
				return TdrError.ErrorType.TDR_ERR_SARR_REFER_TO_OFF_OVERFLOW;
			}
			for(int i=0;i<wCount;i++)
			{
				// The constructor fills every slot, so this skip happens only if an entry was
				// later set to null from outside.
				if(null == astMembers[i])
				{
					continue;
				}
				//3. 输出结构体 astMembers
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMembers]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// A negative indent is passed unchanged to each entry. Otherwise entries print one
				// level deeper.
				if(0 > indent)
				{
					iRet = astMembers[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astMembers[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( buffer.GetLength(0) == 0                    ||
			  size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_NOT_IMPLEMENTED_METALIB and never assigns sizeInfo.
			return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED_METALIB;
		}
	}
}
