/*
 * Serializes a two-field request record, a one-byte value followed by a 64-bit value, to and from
 * byte buffers, and renders it as readable text. Each byte-array method checks the array, wraps it
 * in a TdrWriteBuf or TdrReadBuf and hands off to the overload of the same name that works on the
 * buffer object. visualize does the same with a TdrVisualBuf. The buffer overloads clamp the cut
 * version, then move the fields in declaration order and stop at the first error code. pack and
 * unpack use one field order, so a record packed here is read back by unpack field for field.
 */
namespace PkgCS {
    public class CSPetSummonReq: tsf4g_csharp_interface{
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Goes on the wire as one unsigned byte, first in the record, and is shown in hex by
        /// visualize.
        /// </summary>
        public byte bSummonType;
        /// <summary>
        /// Written as an unsigned 64-bit value right after bSummonType, so a packed record takes 1
        /// + 8 = 9 bytes.
        /// </summary>
        public ulong ullOrderID;

            public CSPetSummonReq ()
            {
                    }
            /// <summary>
            /// Returns success without touching either field, so values set before the call stay as
            /// they were.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType construct()
            {
                		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

/// <summary>
/// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or when size is larger
/// than the array; otherwise packs into the first size bytes.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 				
{
					if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               
					tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
					tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

					// The buffer reference and usedSize are only replaced on success; after an
					// error usedSize keeps whatever the caller had in it.
					if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					{
						buffer = destBuf.getBeginPtr();
						usedSize = destBuf.getUsedSize();
					}
					return iRet;
				}

						public tsf4g_tdr_csharp.TdrError.ErrorType  pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
						{
							tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

							  // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, so 0
							  // or 7 both become 1; a version below BASEVERSION then fails before
							  // any field is written.
							  if (cutVer == 0 || CURRVERSION < cutVer)  cutVer = CURRVERSION;
							  if (BASEVERSION > cutVer) return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                  
                           // Each write's result is checked at once, so the first failure, such as
                           // running out of room for the 9 bytes, is what the caller gets back.
                           result = destBuf.writeUInt8( bSummonType );
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
                           result = destBuf.writeUInt64( ullOrderID );
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
							return result;
						}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 				
{
					// Same checks as in pack, but here usedSize is taken from the read buffer even
					// when the read fails, showing how far reading got.
					if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

					tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

					tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

					usedSize = srcBuf.getUsedSize();
					return iRet;
					
				}

						/// <summary>
						/// Reads in the order pack writes; a failed read returns at once, so
						/// bSummonType may already hold a new value while ullOrderID keeps its old
						/// one.
						/// </summary>
						public tsf4g_tdr_csharp.TdrError.ErrorType  unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
						{
							tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

							  if (cutVer == 0 || CURRVERSION < cutVer)  cutVer = CURRVERSION;
							  if (BASEVERSION > cutVer) return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                  
                           result = srcBuf.readUInt8( ref bSummonType);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
                           result = srcBuf.readUInt64( ref ullOrderID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
							return result;
						}

public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 				
{
					if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

					tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

					tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

					usedSize = srcBuf.getUsedSize();
					return iRet;
					
				}

						/// <summary>
						/// Differs from unpack only in calling disableEndian on the read buffer
						/// first; the reads and their order are the same.
						/// </summary>
						public tsf4g_tdr_csharp.TdrError.ErrorType  load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
						{
							srcBuf.disableEndian();

							tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

							  if (cutVer == 0 || CURRVERSION < cutVer)  cutVer = CURRVERSION;
							  if (BASEVERSION > cutVer) return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                  
                           result = srcBuf.readUInt8( ref bSummonType);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
                           result = srcBuf.readUInt64( ref ullOrderID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
							return result;
						}


/// <summary>
/// The text is copied into buffer even when a field fails to print, so a partial dump can come back
/// together with an error code.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer , int indent, char separator)
{
					tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf ();
					tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);

					buffer = destBuf.getVisualBuf();

					return iRet;
				}

						public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf , int indent, char separator)
						{
								tsf4g_tdr_csharp.TdrError.ErrorType iRet  = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

                          // bSummonType prints as two hex digits, e.g. 10 as 0x0a, while
                          // ullOrderID below prints in decimal.
                          iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSummonType]", "0x{0:x2}",  bSummonType );
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                   return iRet;
                          iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullOrderID]", "{0:d}",  ullOrderID );
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                   return iRet;
							return iRet;
						}

/// <summary>
/// Checks only for an empty array or an oversized size before delegating; the outcome is decided by
/// the overload below.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
{
					if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

					tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

					tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

					return iRet;
				}

						public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
						{
								// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo
								// unchanged, so no size can be read from a buffer for this record.
								return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
							
						}

				}
}
