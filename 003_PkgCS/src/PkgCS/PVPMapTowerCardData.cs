/*
 * Serializes a record of six numeric fields (wID, wLevel, bStar, wStrengLevel, wEquipmentState,
 * bEquipmentLv) to and from TDR binary buffers, and renders it as labelled text. Each byte-array
 * entry point checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the
 * matching buffer overload, which does the field-by-field work. The three binary paths (pack,
 * unpack, load) first clamp cutVer to CURRVERSION. They then handle the fields in one fixed order,
 * and the last two fields are present only when cutVer reaches 120. Writer and reader must use the
 * same cutVer, or they disagree on where the record ends.
 */
using tsf4g_tdr_csharp;



namespace PkgCS{
	public class PVPMapTowerCardData : tsf4g_csharp_interface 
{
	//construct
	public PVPMapTowerCardData() 
	{
	}

	/// <summary>
	/// Sets no fields and returns TDR_NO_ERROR.
	/// </summary>
	public  TdrError.ErrorType construct() 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
	{
		// Rejects a null or empty array, or a size larger than the array; a size of 0 on a
		// non-empty array passes this check.
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer , size);
		
		TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
		
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// The caller's array reference and usedSize change only on success; on any error both
			// keep the values they had before the call.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}
	//pack interface
	public  TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer ) 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 means current, and anything above 120 is also lowered to 120, e.g. 200
		// becomes 120, while 119 stays 119 and drops the two optional fields below.
		if ( 0 == cutVer  || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer)
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The four base fields always go out in this order, which unpack and load must mirror
		// exactly; the first failing write ends the method with that error.
		iRet = destBuf.writeUInt16(wID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = destBuf.writeUInt16(wLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = destBuf.writeUInt8(bStar);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = destBuf.writeUInt16(wStrengLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		// With cutVer 120 the record carries both extra fields; with any cutVer from 1 to 119 they
		// are left out and the record ends after wStrengLevel.
		if(VERSION_wEquipmentState <= cutVer)
		{
			iRet = destBuf.writeUInt16(wEquipmentState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		if(VERSION_bEquipmentLv <= cutVer)
		{
			iRet = destBuf.writeUInt8(bEquipmentLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}
		return iRet;
	}


	//unpack  interface
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer , size );
		
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer );
		
		// usedSize is assigned whether or not unpack succeeded.
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}
	public  TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ( 0 == cutVer  || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer)
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Reads mirror the pack order; a failing read returns at once, leaving every later field
		// with the value it held before this call.
		iRet = srcBuf.readUInt16(ref wID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = srcBuf.readUInt16(ref wLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = srcBuf.readUInt8(ref bStar);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = srcBuf.readUInt16(ref wStrengLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		// A field beyond cutVer is zeroed rather than left holding a value from an earlier unpack
		// into this same object.
		if(VERSION_wEquipmentState <= cutVer)
		{
			iRet = srcBuf.readUInt16(ref wEquipmentState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}	else
		{
				wEquipmentState = 0;
		}
		if(VERSION_bEquipmentLv <= cutVer)
		{
			iRet = srcBuf.readUInt8(ref bEquipmentLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}	else
		{
				bEquipmentLv = 0;
		}
		return iRet;
	}

	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
	{
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer , size );
		
		TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
		
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

	public  TdrError.ErrorType load( ref  TdrReadBuf srcBuf, uint cutVer ) 
	{
		// load follows unpack field for field; the only difference is this call on the read buffer
		// before any read.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if ( 0 == cutVer  || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		
		if ( BASEVERSION > cutVer)
		{
			return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt16(ref wID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = srcBuf.readUInt16(ref wLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = srcBuf.readUInt8(ref bStar);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = srcBuf.readUInt16(ref wStrengLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		// The same version guards as unpack, so a cutVer of 1 to 119 leaves both equipment fields
		// at 0.
		if(VERSION_wEquipmentState <= cutVer)
		{
			iRet = srcBuf.readUInt16(ref wEquipmentState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}	else
		{
				wEquipmentState = 0;
		}
		if(VERSION_bEquipmentLv <= cutVer)
		{
			iRet = srcBuf.readUInt8(ref bEquipmentLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		}	else
		{
				bEquipmentLv = 0;
		}
		return iRet;
	}


	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator );

		buffer = destBuf.getVisualBuf();

		return iRet;
	}
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator ) 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints in pack order; bStar and bEquipmentLv use two-digit hex (a bStar of 5 shows as
		// 0x05), the others decimal. The two optional fields are printed whatever cutVer they were
		// read with.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStar]", "0x{0:x2}", bStar);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStrengLevel]", "{0:d}", wStrengLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEquipmentState]", "{0:d}", wEquipmentState);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEquipmentLv]", "0x{0:x2}", bEquipmentLv);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[]  buffer, int size, ref uint sizeInfo)
	{
		
		// Checks only emptiness and size before building the read buffer.
		if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer , size );
		
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
		
		return iRet;
	}
	
	public  TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint  sizeInfo ) 
	{
		// Returns this error in every case and leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Raising CURRVERSION alone changes no layout; a new field also needs its own VERSION_
	/// constant and a guarded branch in pack, unpack and load.
	/// </summary>
	public static readonly uint CURRVERSION = 120;
	public static readonly uint VERSION_wEquipmentState = 120;
	public static readonly uint VERSION_bEquipmentLv = 120;

	public ushort    wID;
	public ushort    wLevel;
	public byte    bStar;
	public ushort    wStrengLevel;
	public ushort    wEquipmentState;
	public byte    bEquipmentLv;


}

}
