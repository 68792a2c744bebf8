/*
 * Serializes a notification that lists up to 60 personal-manor units as a 16-bit count wCount
 * followed by that many CSGangPersonalManorUnit records, each of which encodes itself. The
 * constructor allocates all 60 slots up front, so the methods can index astUnits without
 * allocating. construct resets the count and every slot. pack, unpack and visualize handle only
 * the first wCount slots and reject counts above 60, whereas load reads all 60 slots after calling
 * disableEndian on the reader.
 */
using System;
namespace PkgCS {
public class CSGangPersonalManorDataNtf : tsf4g_csharp_interface{
	/// <summary>
	/// Counts how many leading entries of astUnits are in use; pack, unpack and visualize accept
	/// values from 0 to 60.
	/// </summary>
	public ushort wCount;
	/// <summary>
	/// This array always has 60 slots. Entries at wCount and beyond are neither written by pack nor
	/// overwritten by unpack, so they can still hold values from an earlier decode.
	/// </summary>
	public CSGangPersonalManorUnit[] astUnits;

	public CSGangPersonalManorDataNtf()
	{
		// Every slot is filled here, so the unit calls in construct, pack, unpack and load never
		// meet a null element unless a caller replaces one.
		astUnits = new CSGangPersonalManorUnit[60];
		for(int i=0; i < 60; ++i) {
			astUnits[i] = new CSGangPersonalManorUnit();
		}
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// wCount is reset to 0 and each slot is constructed in turn. The loop stops at the first
		// unit that fails, leaving later slots as they were.
		wCount = 0;
		for( int i = 0; i < 60; i++ )
		{
			ret = astUnits[i].construct();
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// An unusable array returns TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize are
		// replaced only on success.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
		if( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Patch the Version field with the higher version which the current TDR contained.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The count is written before it is compared with 60. A wCount of 61 therefore returns
		// TDR_ERR_REFER_SURPASS_COUNT after two bytes are already in destBuf; the byte-array
		// overload then leaves buffer and usedSize unchanged.
		ret = destBuf.writeUInt16(wCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		if (60 < wCount)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Every unit is packed with the same normalized cutVer; with wCount 3, slots 0, 1 and 2
		// follow the count and the other 57 are skipped.
		for( int i = 0; i <wCount; i++ )
		{
			ret = astUnits[i].pack(ref destBuf,cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
		// usedSize is copied from the reader even when unpacking fails partway through the units.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Patch the Version field with the higher version which the current TDR contained.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt16(ref wCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// Checking the count before the loop keeps every index inside the 60-slot array; a decoded
		// count of 61 is refused before any unit is read.
		if (60 < wCount)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for( int i = 0; i <wCount; i++ )
		{
			ret = astUnits[i].unpack(ref srcBuf,cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Patch the Version field with the higher version which the current TDR contained.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Unlike unpack, load does not range-check the count, and the loop below always reads all
		// 60 unit records whatever wCount says.
		ret = srcBuf.readUInt16(ref wCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		for( int i = 0; i <60; i++ )
		{
			ret = astUnits[i].load(ref srcBuf,cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wCount]","{0:d}",wCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// The same bound as pack and unpack is applied, so visualization never indexes past the 60
		// slots.
		if (60 < wCount)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for( int i = 0; i <wCount; i++ )
		{
				// A null slot is skipped silently. This can happen only if a caller has replaced
				// an element, since the constructor fills them all.
				if (null == astUnits[i])
				{
					continue;
				}
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astUnits]",i,true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// A negative indent is passed to the units unchanged; otherwise each unit is
				// nested one level deeper, for example from 0 to 1.
				if (0 > indent)
				{
					ret = astUnits[i].visualize(ref destBuf,indent,separator);
				}
				else
				{
					ret = astUnits[i].visualize(ref destBuf,(indent + 1),separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
		}


		return ret;


	}
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// No size-info field is defined, so the call always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	/// <summary>
	/// These version bounds are checked by pack, unpack and load. Being static readonly fields,
	/// they are initialized with the type even though they are declared after the methods.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
};
}
