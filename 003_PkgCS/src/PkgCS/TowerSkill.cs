/*
 * Serializes and formats a record of two ushort fields, wSkillType and wSkillLevel, through the
 * tsf4g_tdr_csharp buffer types. The byte-array wrappers for pack, unpack and load validate the
 * caller's array and delegate to buffer-level overloads. Those overloads clamp cutVer and then
 * transfer wSkillType followed by wSkillLevel. Because BASEVERSION and CURRVERSION are both 1 and
 * no field is version-gated, every accepted cutVer produces the same layout. visualize prints both
 * fields, and getSizeInfo only reports an error.
 */
using System;

namespace PkgCS
{
public class TowerSkill : tsf4g_csharp_interface
{
public static readonly uint BASEVERSION = 1 ;
/// <summary>
/// With CURRVERSION at 1, any cutVer other than 1 (0 or above) is clamped to 1.
/// </summary>
public static readonly uint CURRVERSION = 1 ;
public ushort	wSkillType;
public ushort	wSkillLevel;

/// <summary>
/// Nothing needs allocating here; both fields start at 0.
/// </summary>
public TowerSkill()
{
}

public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	return iRet;
}

#region  ------------------------------------Pack & unpack & load------------------  

/// <summary>
/// Returns TDR_ERR_USER_BUF_NOT_ENOUGH for a null or empty buffer, or when size exceeds its length.
/// buffer and usedSize are assigned only on success.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType pack(
	ref byte[] buffer,
	int size,
	ref int usedSize,
	UInt32 cutVer) 
{
	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
	}

	tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
	{
		buffer = destBuf.getBeginPtr() ;
		usedSize = destBuf.getUsedSize() ;        
	}

	return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType pack(
	ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
	UInt32 cutVer) 
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if(BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERION_BEFORE_PACK;
	}

    // wSkillType is written before wSkillLevel, and unpack and load read them in that same order,
    // so swapping either side corrupts both values.
    iRet = destBuf.writeUInt16( wSkillType );
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	} 

    iRet = destBuf.writeUInt16( wSkillLevel );
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	} 

	return iRet;
}

/// <summary>
/// usedSize is taken from the read buffer even when unpacking fails, so it then reflects only what
/// was consumed before the error.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
	ref Byte[] buffer,
	int size,
	ref int usedSize,
	UInt32 cutVer)
{

	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

	usedSize = srcBuf.getUsedSize();

	return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
	ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
	UInt32 cutVer) 
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERION_BEFORE_UNPACK;
	}

    // If this read fails, the method returns before wSkillLevel is touched, leaving that field at
    // its previous value.
    iRet = srcBuf.readUInt16( ref wSkillType );
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	} 

    iRet = srcBuf.readUInt16( ref wSkillLevel );
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	} 

	return iRet;
}

public tsf4g_tdr_csharp.TdrError.ErrorType load(
	ref byte[] buffer,
	int size,
	ref int usedSize,
	UInt32 cutVer) 
{
	if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

	usedSize = srcBuf.getUsedSize();

	return iRet;
}

/// <summary>
/// Identical to unpack apart from calling disableEndian on the caller's srcBuf first, a change that
/// stays on the ref buffer after the call.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType load(
	ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
	UInt32 cutVer)
{
	srcBuf.disableEndian();

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

	if (0 == cutVer || CURRVERSION < cutVer)
	{
		cutVer = CURRVERSION;
	}

	if (BASEVERSION > cutVer)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERION_BEFORE_UNPACK;
	}

    iRet = srcBuf.readUInt16( ref wSkillType );
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	} 

    iRet = srcBuf.readUInt16( ref wSkillLevel );
	if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	} 

	return iRet;
}

#endregion  -------------------------------------------------------------------------

/// <summary>
/// Returns the text gathered so far through buffer even if formatting stopped on an error.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf() ;

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator) ;
	buffer = destBuf.getVisualBuf() ;

	return iRet ;
}

/// <summary>
/// Each field is printed in decimal through printVariable, with the bracketed field name as its
/// label.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
								ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
								int indent,
								char separator)
{
	tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ;

    //变量wSkillType
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent , separator, "[wSkillType]", "{0:d}", wSkillType);
	if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}

    //变量wSkillLevel
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent , separator, "[wSkillLevel]", "{0:d}", wSkillLevel);
	if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	{
		return iRet;
	}

	return iRet;

}

#region  -----------------------------Get info & hash--------------------------------- 

/// <summary>
/// Performs no null test before GetLength, then builds a read buffer and returns whatever the
/// overload below reports.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
	byte[] buffer,
	int size,
	ref UInt32 sizeInfo)
{
	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUF_NOT_ENOUGH;
	}

	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

	tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

	return iRet;
}

/// <summary>
/// Always returns TDR_ERR_SEL_UNION_BASE_TYPE, leaving sizeInfo unchanged.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
			tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			ref UInt32 sizeInfo)
{
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SEL_UNION_BASE_TYPE;
}

#endregion
};


} // namespace PkgCS
