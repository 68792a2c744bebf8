/*
 * Serializes a record made of an id, a degree byte, a count and up to six detailinfo entries to
 * and from TDR buffers, and renders it as text. The byte[] overloads of pack, unpack and load
 * check the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf and delegate to the buffer
 * overloads. Those overloads write or read the fields in declaration order and return the first
 * non-success code they meet. pack and unpack carry only the first wCount entries, while load
 * always reads all six slots. The entries are created once in the constructor and filled in place,
 * so one instance can be reused across reads.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS{

public class CSRankLeaderDetail : tsf4g_csharp_interface 
{ 
	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer argument; since both are 1, every accepted
	/// cutVer ends up as 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public UInt16 wId;
	public byte bDegree;
	public UInt16 wCount;
	/// <summary>
	/// Fixed capacity of six; wCount says how many leading entries pack, unpack and visualize treat
	/// as meaningful.
	/// </summary>
	public detailinfo[] astDetailinfo;

	public CSRankLeaderDetail()
	{
		// Every slot is allocated up front so the serializers can call into astDetailinfo[i]
		// without null checks.
		astDetailinfo = new detailinfo[6];
		for (int i = 0;i < 6;i++)
		{
			astDetailinfo[i] = new detailinfo();
		}
	}

	/// <summary>
	/// Reports success without touching any field, so it does not reset a reused instance.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		return (TdrError.ErrorType) ret;
	}
	
	public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref int usedSize, UInt32 cutVer)
	{
		// Rejects a null or empty array, and a size larger than the array, such as size 100
		// against a 64-byte array.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// The caller's array and usedSize are updated only on success; after a failure
			// usedSize keeps its old value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return (TdrError.ErrorType)ret;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{ 
		
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one newer than this type knows, is clamped to CURRVERSION, so 0 and 7
		// both become 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
        {
		  cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		// Wire order is wId (2 bytes), bDegree (1 byte), wCount (2 bytes), so the header takes 5
		// bytes before the entries.
		ret = destBuf.writeUInt16(wId);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		ret = destBuf.writeUInt8(bDegree);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		ret = destBuf.writeUInt16(wCount);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		
		// The count is checked only after it has been written, so a wCount above 6 returns
		// TDR_ERR_REFER_SURPASS_COUNT with the 5 header bytes already in destBuf.
		if (6 < wCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		
		// Only the first wCount entries are packed; with wCount 2, slots 2 to 5 are not written at
		// all.
		for (int i=0; i<wCount; i++)
		{
			ret = astDetailinfo[i].pack(ref destBuf, cutVer);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
	
	return ret;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// usedSize is set even on failure, telling the caller how far reading got.
		usedSize = srcBuf.getUsedSize();
	 	return ret;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{ 
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
        {
		  cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		ret = srcBuf.readUInt16(ref wId);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		ret = srcBuf.readUInt8(ref bDegree);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		ret = srcBuf.readUInt16(ref wCount);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		// A count above 6 is refused before any entry is read, which keeps the loop inside the
		// array.
		if (6 < wCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		for (int i=0; i<wCount; i++)
		{
			ret = astDetailinfo[i].unpack(ref srcBuf, cutVer);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
	
	return ret;
	}
	
	
	public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
	 	return ret;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{ 
		// Unlike unpack, load calls disableEndian on the reader first and never checks wCount.
		srcBuf.disableEndian();
		 
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
        {
		  cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		ret = srcBuf.readUInt16(ref wId);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		ret = srcBuf.readUInt8(ref bDegree);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		ret = srcBuf.readUInt16(ref wCount);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		// Reads all six entries regardless of wCount, so the input must hold six encoded
		// detailinfo records.
		for (int i=0; i<6; i++)
		{
			ret = astDetailinfo[i].load(ref srcBuf, cutVer);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
	
	return ret;
	}
	
	
	public TdrError.ErrorType visualize(ref string buffer,  Int32 indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
 		return ret;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  Int32 indent, char separator)
	{ 
		
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Each field goes through TdrBufUtil.printVariable at the same indent; bDegree is shown as
		// two hex digits, so 10 prints as 0x0a.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wId]", "{0:d}", wId);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDegree]", "0x{0:x2}", bDegree);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]", "{0:d}", wCount);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
		
		// As in pack, the count is checked only after the header fields have already been printed.
		if (6 < wCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}
		for (int i=0; i<wCount; i++)
		{
			
			if (null == astDetailinfo[i])
			{
				continue;
			}
		
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDetailinfo]", i, true);
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
			// A negative indent is passed to the entries unchanged; otherwise each entry is
			// printed one level deeper.
			if (0 > indent)
			{
				ret = astDetailinfo[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = astDetailinfo[i].visualize(ref destBuf, indent + 1, separator);
			}
			if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
			{
				return ret;
			}
		}
	
	return ret;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		// The buffer overload it calls always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so this
		// method never fills sizeInfo.
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
	 	return ret;
	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}}
