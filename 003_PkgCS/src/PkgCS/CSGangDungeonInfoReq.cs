/*
 * Encodes and decodes a request holding one unsigned 32-bit dungeon id through TDR read and write
 * buffers. The byte-array overloads of pack, unpack and load check the array, wrap it in a buffer
 * and hand off to the buffer overload, then report how many bytes were used. Each buffer overload
 * first clamps cutVer to CURRVERSION and rejects versions below BASEVERSION, then moves the field.
 * load differs from unpack only in switching off endian conversion before reading. visualize
 * prints the field as text, and the buffer overload of getSizeInfo returns an unimplemented error
 * without computing anything.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{


public class CSGangDungeonInfoReq : tsf4g_csharp_interface
{

/// <summary>
/// The only field carried on the wire, written and read as four bytes by writeUInt32 and
/// readUInt32.
/// </summary>
public uint dwDungeonId;

public CSGangDungeonInfoReq()
{
}
public TdrError.ErrorType construct()
{
TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
return iRet;
}

public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
     // size is how many bytes of the array the buffer may use, so it cannot exceed the array
     // length; for example, size 8 on a 4-byte array returns the argument error before any buffer
     // is built.
     if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
     {
     return TdrError.ErrorType.TDR_ERR_ARGUMENT_INVALID;
     }

    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

    TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
    {
       // buffer and usedSize are updated only on success, so after a failed write the caller's
       // values stay as they were passed in.
       buffer = destBuf.getBeginPtr(); 
       usedSize = destBuf.getUsedSize();
    }

return iRet;
}


public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    //Check the cutVer valid
    if (0 == cutVer || CSGangDungeonInfoReq.CURRVERSION < cutVer)
    {
        cutVer = CSGangDungeonInfoReq.CURRVERSION;
    }

    if (CSGangDungeonInfoReq.BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_NO_METALIB_VERSION_RESTRICT;
    }

    // The do/while(false) lets a failed write break out to the single return, with iRet carrying
    // the error.
    do
    {
iRet = destBuf.writeUInt32(this.dwDungeonId );
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
    break;
}

     }while(false);

    return iRet;
}


public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
     if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
     {
     return TdrError.ErrorType.TDR_ERR_ARGUMENT_INVALID;
     }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

    // Unlike pack, usedSize is set even when unpacking fails, giving how far the read got.
    usedSize = srcBuf.getUsedSize();

    return iRet;
}


public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    //Check the cutVer valid
    if (0 == cutVer || CSGangDungeonInfoReq.CURRVERSION < cutVer)
    {
        cutVer = CSGangDungeonInfoReq.CURRVERSION;
    }

    if (CSGangDungeonInfoReq.BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_NO_METALIB_VERSION_RESTRICT;
    }

    do
    {
iRet = srcBuf.readUInt32(ref this.dwDungeonId );
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
    break;
}

     }while(false);

    return iRet;
}


public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
     if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
     {
     return TdrError.ErrorType.TDR_ERR_ARGUMENT_INVALID;
     }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

    usedSize = srcBuf.getUsedSize();

    return iRet;
}


public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
{
// Endian conversion is switched off before any read, which is the only thing separating load from
// unpack.
srcBuf.disableEndian();
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    //Check the cutVer valid
    if (0 == cutVer || CSGangDungeonInfoReq.CURRVERSION < cutVer)
    {
        cutVer = CSGangDungeonInfoReq.CURRVERSION;
    }

    if (CSGangDungeonInfoReq.BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_NO_METALIB_VERSION_RESTRICT;
    }

    do
    {
iRet = srcBuf.readUInt32(ref this.dwDungeonId );
if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
{
    break;
}

     }while(false);

    return iRet;
}






public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
    TdrVisualBuf destBuf = new TdrVisualBuf();
    
    TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

    // buffer receives whatever text was rendered, even if printing the field failed.
    buffer = destBuf.getVisualBuf();

    return iRet;
}

public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDungeonId]",  "{0:d}", this.dwDungeonId);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }



    return iRet;
}

public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
     if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
     {
     return TdrError.ErrorType.TDR_ERR_ARGUMENT_INVALID;
     }

    TdrReadBuf srcBuf=new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

    return iRet;
}

/// <summary>
/// sizeInfo is left untouched and the unimplemented error comes back for any input.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
{
    // Uri can't calculate the size of variable length data without buffer
    return TdrError.ErrorType.TDR_ERR_SERVICE_UNIMPLITEMTED;
}


/// <summary>
/// pack, unpack and load use these bounds to clamp and check the cutVer they are given.
/// </summary>
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
};
}
