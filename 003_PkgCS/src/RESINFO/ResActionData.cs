/*
 * Reads and writes an action record: an ID, three 32-byte C-string buffers, and three integer
 * fields, in the TDR wire format. The byte-array overloads of pack, unpack, load and getSizeInfo
 * check the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer
 * overloads. pack and unpack share one layout, where each string carries a 4-byte length prefix.
 * load reads a fixed-width layout instead, with 32 bytes per string. visualize prints every field
 * as text, in the same order that pack writes them.
 */
namespace RESINFO {
  public class ResActionData : tsf4g_csharp_interface {
    /// <summary>
    /// Every entry point clamps cutVer the same way. A value of 0, or any value above CURRVERSION,
    /// becomes CURRVERSION. A result below BASEVERSION is rejected. With both constants at 1,
    /// cutVer 0 becomes 1 and cutVer 5 becomes 1, so every call runs at version 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
 	public uint dwActionId;
 	/// <summary>
 	/// The three string fields are zero-terminated byte buffers. pack accepts at most 31 content
 	/// bytes in each, so the terminator still fits in the 32-byte field.
 	/// </summary>
 	public byte[] szActionDescription;
 	public byte[] szMeshName;
 	public byte[] szActionName;
 	public int iActionLength;
 	/// <summary>
 	/// Packed and loaded as one signed byte. visualize prints it in hex.
 	/// </summary>
 	public sbyte chIsLoop;
 	public int iNextAction;
    /// <summary>
    /// unpack rejects any length prefix larger than the array it reads into. Replacing these arrays
    /// with shorter ones therefore lowers the string length that unpack will accept.
    /// </summary>
    public ResActionData() {
        szActionDescription = new byte[32];
        szMeshName = new byte[32];
        szActionName = new byte[32];
    }

    /// <summary>
    /// No fields are reset or allocated here. It always reports TDR_NO_ERROR.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
    	tsf4g_tdr_csharp.TdrError.ErrorType error_0 = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

    	return error_0;
    }

    /// <summary>
    /// Fails with TDR_ERR_WRONG_PARAM for a null or empty array, or when size exceeds the array
    /// length. buffer and usedSize are updated only on success. On any error both keep their
    /// incoming values.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;
        }
        tsf4g_tdr_csharp.TdrWriteBuf destBuf_0 = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size); 
        tsf4g_tdr_csharp.TdrError.ErrorType ret_1 = pack(ref destBuf_0, cutVer);
        if (ret_1 == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = destBuf_0.getBeginPtr();
            usedSize = destBuf_0.getUsedSize();
        } 
        return ret_1;
    }

    /// <summary>
    /// Writes, in order: dwActionId (4 bytes), then for each string a 4-byte length followed by its
    /// bytes and a zero, then iActionLength (4), chIsLoop (1) and iNextAction (4). The first error
    /// stops packing and is returned, leaving a partly written buffer.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
        tsf4g_tdr_csharp.TdrError.ErrorType error_2 = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;

        if (BASEVERSION > cutVer)
        {
            return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VERSION;
        }

        error_2 = destBuf.writeUInt32(this.dwActionId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;

        // The offset is taken before reserving 4 bytes. Once the string is written, its length is
        // written back into this slot. The length prefix cannot be written first, because the
        // string's size is only known after it is written.
        int szActionDescription_ref_pos_3 = destBuf.getUsedSize();
        error_2 = destBuf.reserve(4);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;


        int  szActionDescription_begin_pos_4 = destBuf.getUsedSize();
        // A length of 32 or more is rejected. That leaves room for 31 bytes plus the terminator
        // inside the 32-byte field.
        if (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szActionDescription) >= 32) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
        }
        // Only the counted content bytes are copied. The terminating zero is written separately
        // right after, so it is present even if the array had none.
        error_2 = destBuf.writeCString(szActionDescription, tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szActionDescription));
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;

        error_2 = destBuf.writeUInt8(0);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;

        // The length counts from the end of the reserved slot, so it covers the string bytes plus
        // the terminator but not the prefix itself. For "run", 3 bytes plus 1 zero gives 4.
        int r1 = destBuf.getUsedSize() - szActionDescription_begin_pos_4;
        error_2 = destBuf.writeUInt32((uint)r1, szActionDescription_ref_pos_3);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
            return error_2;


        // Same reserve, write, back-fill sequence as szActionDescription, applied to szMeshName.
        int szMeshName_ref_pos_5 = destBuf.getUsedSize();
        error_2 = destBuf.reserve(4);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;


        int  szMeshName_begin_pos_6 = destBuf.getUsedSize();
        if (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMeshName) >= 32) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
        }
        error_2 = destBuf.writeCString(szMeshName, tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMeshName));
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;

        error_2 = destBuf.writeUInt8(0);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;

        int r2 = destBuf.getUsedSize() - szMeshName_begin_pos_6;
        error_2 = destBuf.writeUInt32((uint)r2, szMeshName_ref_pos_5);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
            return error_2;


        // Same reserve, write, back-fill sequence, applied to szActionName.
        int szActionName_ref_pos_7 = destBuf.getUsedSize();
        error_2 = destBuf.reserve(4);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;


        int  szActionName_begin_pos_8 = destBuf.getUsedSize();
        if (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szActionName) >= 32) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
        }
        error_2 = destBuf.writeCString(szActionName, tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szActionName));
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;

        error_2 = destBuf.writeUInt8(0);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;

        int r3 = destBuf.getUsedSize() - szActionName_begin_pos_8;
        error_2 = destBuf.writeUInt32((uint)r3, szActionName_ref_pos_7);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
            return error_2;

        // The fixed-width fields follow the three strings, in the order unpack and load read them
        // back.
        error_2 = destBuf.writeInt32(this.iActionLength);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;

        error_2 = destBuf.writeInt8(this.chIsLoop);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;

        error_2 = destBuf.writeInt32(this.iNextAction);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_2)
     	  return error_2;

        return error_2;
    }

    /// <summary>
    /// usedSize is set even when unpacking fails. It then reports how many bytes were consumed
    /// before the error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf_8 = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret_9 = unpack(ref srcBuf_8, cutVer);
        usedSize = srcBuf_8.getUsedSize();
        return ret_9;
    }

    /// <summary>
    /// Reads the layout that pack writes, in the same field order. Fields already read before an
    /// error keep their new values, so a failed call can leave the object partly overwritten.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
        tsf4g_tdr_csharp.TdrError.ErrorType error_10 = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;

        if (BASEVERSION > cutVer)
        {
            return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VERSION;
        }

        error_10 = srcBuf.readUInt32(ref this.dwActionId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_10)
     	  return  error_10;


        uint szActionDescription_size_11 = 0;
        error_10 = srcBuf.readUInt32(ref szActionDescription_size_11);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_10)
            return error_10;


        // Three checks run before any string bytes are read. The declared length must fit in the
        // unread input, must fit in the destination array, and must be at least 1 so a terminator
        // can exist.
        if ( (int)szActionDescription_size_11 > srcBuf.getLeftSize())
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MACRO_VALUE_SIZEINFO_ERROR;

        if ( (int)szActionDescription_size_11 > szActionDescription.GetLength(0))
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;

        // A length of zero is refused, because pack always writes at least the terminating zero.
        if (1 > szActionDescription_size_11)
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INCOMPLETE_REFER_BUF;

        error_10 = srcBuf.readCString(ref this.szActionDescription, (int)szActionDescription_size_11);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_10)
            return error_10;

        // The last byte covered by the length must be zero. Otherwise the string was not
        // terminated where the prefix says it ends.
        if(0 != szActionDescription[szActionDescription_size_11 - 1]) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO;
        }

        // The declared length must equal the string's counted length plus one. The terminator that
        // cstrlen finds must therefore be the final byte read, so a zero earlier in the data fails
        // here.
        int szActionDescription_len_12 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szActionDescription) + 1;
         if (szActionDescription_size_11 != szActionDescription_len_12) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO;


        // szMeshName goes through the same prefix read, range checks and terminator checks as
        // szActionDescription.
        uint szMeshName_size_13 = 0;
        error_10 = srcBuf.readUInt32(ref szMeshName_size_13);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_10)
            return error_10;


        if ( (int)szMeshName_size_13 > srcBuf.getLeftSize())
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MACRO_VALUE_SIZEINFO_ERROR;

        if ( (int)szMeshName_size_13 > szMeshName.GetLength(0))
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;

        if (1 > szMeshName_size_13)
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INCOMPLETE_REFER_BUF;

        error_10 = srcBuf.readCString(ref this.szMeshName, (int)szMeshName_size_13);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_10)
            return error_10;

        if(0 != szMeshName[szMeshName_size_13 - 1]) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO;
        }

        int szMeshName_len_14 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMeshName) + 1;
         if (szMeshName_size_13 != szMeshName_len_14) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO;


        // szActionName goes through the same prefix read, range checks and terminator checks.
        uint szActionName_size_15 = 0;
        error_10 = srcBuf.readUInt32(ref szActionName_size_15);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_10)
            return error_10;


        if ( (int)szActionName_size_15 > srcBuf.getLeftSize())
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MACRO_VALUE_SIZEINFO_ERROR;

        if ( (int)szActionName_size_15 > szActionName.GetLength(0))
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;

        if (1 > szActionName_size_15)
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INCOMPLETE_REFER_BUF;

        error_10 = srcBuf.readCString(ref this.szActionName, (int)szActionName_size_15);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_10)
            return error_10;

        if(0 != szActionName[szActionName_size_15 - 1]) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO;
        }

        int szActionName_len_16 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szActionName) + 1;
         if (szActionName_size_15 != szActionName_len_16) return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_ENDING_ZERO;

        // After the strings come the three fixed fields, with no size checks beyond what the read
        // buffer does.
        error_10 = srcBuf.readInt32(ref this.iActionLength);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_10)
     	  return  error_10;

        error_10 = srcBuf.readInt8(ref this.chIsLoop);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_10)
     	  return  error_10;

        error_10 = srcBuf.readInt32(ref this.iNextAction);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_10)
     	  return  error_10;

        return error_10;
    }

    /// <summary>
    /// Same argument checks as unpack. usedSize is likewise filled whether or not load succeeds.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf_17 = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret_18 = load(ref srcBuf_17, cutVer);
        usedSize = srcBuf_17.getUsedSize();
        return ret_18;
    }

    /// <summary>
    /// Reads a fixed layout with no length prefixes. It reads 4 bytes of ID, then exactly 32 bytes
    /// per string, then 4 + 1 + 4 bytes, for 109 bytes in all. None of the zero-terminator checks
    /// that unpack performs are applied here.
    /// </summary>
    public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called on the read buffer before anything else. It runs even when the
        // version check below returns early.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType error_19 = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
            cutVer = CURRVERSION;

        if (BASEVERSION > cutVer)
        {
            return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_VERSION;
        }

        error_19 = srcBuf.readUInt32(ref this.dwActionId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_19)
     	  return  error_19;


        // The full 32 bytes are consumed no matter where the string's terminator falls. This keeps
        // every later field at a fixed offset.
        int szActionDescription_size_20 = 32;
        error_19 = srcBuf.readCString(ref this.szActionDescription, szActionDescription_size_20);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_19)
            return error_19;


        // szMeshName also takes its full 32 bytes.
        int szMeshName_size_21 = 32;
        error_19 = srcBuf.readCString(ref this.szMeshName, szMeshName_size_21);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_19)
            return error_19;


        // szActionName also takes its full 32 bytes. The integers follow at offset 100.
        int szActionName_size_22 = 32;
        error_19 = srcBuf.readCString(ref this.szActionName, szActionName_size_22);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_19)
            return error_19;

        error_19 = srcBuf.readInt32(ref this.iActionLength);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_19)
     	  return  error_19;

        error_19 = srcBuf.readInt8(ref this.chIsLoop);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_19)
     	  return  error_19;

        error_19 = srcBuf.readInt32(ref this.iNextAction);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_19)
     	  return  error_19;

        return error_19;
    }

    /// <summary>
    /// A fresh TdrVisualBuf is built for each call. Its text is copied into buffer even when an
    /// error occurs, so buffer may hold only the fields printed before the failure.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType ret_23 = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret_23;
    }

    /// <summary>
    /// Each field is printed under its name in brackets, at the given indent and separated by
    /// separator. Printing stops at the first field that fails.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
        tsf4g_tdr_csharp.TdrError.ErrorType error_24 = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        error_24 = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwActionId]", "{0:d}", dwActionId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_24)
     	  return  error_24;


        // The string fields go through printString rather than printVariable. They are printed
        // from their byte buffers instead of through a numeric format.
        error_24 = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szActionDescription]", szActionDescription);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_24)
          return error_24;

        error_24 = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMeshName]", szMeshName);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_24)
          return error_24;

        error_24 = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szActionName]", szActionName);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_24)
          return error_24;

        error_24 = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iActionLength]", "{0:d}", iActionLength);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_24)
     	  return  error_24;

        // Printed with the two-digit hex format "0x{0:x2}", while the other numeric fields use
        // decimal.
        error_24 = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[chIsLoop]", "0x{0:x2}", chIsLoop);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_24)
     	  return  error_24;

        error_24 = tsf4g_tdr_csharp.TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iNextAction]", "{0:d}", iNextAction);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error_24)
     	  return  error_24;

        return error_24;
    }

	/// <summary>
	/// Rejects an empty array, or a size larger than the array, with TDR_ERR_WRONG_PARAM. Otherwise
	/// it wraps the array and defers to the buffer overload.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
        {
           return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf_30 = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType ret_31 = getSizeInfo( srcBuf_30, ref sizeInfo);
        return ret_31;
	}

    /// <summary>
    /// Always returns TDR_ERR_IS_VARIABLE and never writes sizeInfo. Callers get no size value from
    /// this record and must check the error code.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_IS_VARIABLE;
    }	}
}
