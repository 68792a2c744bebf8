/*
 * Serializes a two-field response record, two signed 32-bit integers, to and from byte buffers and
 * prints it as text. The byte-array overloads validate the array, wrap it in a TdrWriteBuf,
 * TdrReadBuf or TdrVisualBuf and delegate to the buffer overloads, which clamp the cut version and
 * then handle iResult and then iPetID. unpack and load read the same two fields in the same order,
 * load first calling disableEndian on the read buffer. Every step checks its error code and
 * returns the first failure unchanged.
 */
namespace PkgCS {
    public class CSPetSummonRes: tsf4g_csharp_interface{
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Signed 32-bit value written first; in a packed record it fills bytes 0 to 3.
        /// </summary>
        public int iResult;
        /// <summary>
        /// Signed 32-bit value following iResult, so the whole record packs into 8 bytes.
        /// </summary>
        public int iPetID;

            public CSPetSummonRes ()
            {
                    }
            /// <summary>
            /// Leaves both fields as they are and reports success.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType construct()
            {
                		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

/// <summary>
/// A null or empty array, or a size beyond the array's length, returns
/// TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 				
{
					if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               
					tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
					tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

					// Only a successful pack replaces the caller's buffer reference and sets
					// usedSize, for example to 8 here.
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

							  // Clamps the requested version: 0, or any value above CURRVERSION,
							  // becomes CURRVERSION, which is 1; a version under BASEVERSION is
							  // rejected with TDR_ERR_CUTVER_TOO_SMALL.
							  if (cutVer == 0 || CURRVERSION < cutVer)  cutVer = CURRVERSION;
							  if (BASEVERSION > cutVer) return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                  
                           // If this write fails, iPetID is never written and the write error is
                           // returned.
                           result = destBuf.writeInt32( iResult );
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
                           result = destBuf.writeInt32( iPetID );
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
							return result;
						}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 				
{
					// usedSize is set below whether or not reading succeeded, so after a failure
					// it tells how many bytes were consumed.
					if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

					tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

					tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

					usedSize = srcBuf.getUsedSize();
					return iRet;
					
				}

						/// <summary>
						/// Reads back in pack's order; if the second read fails, iResult has
						/// already been overwritten while iPetID keeps its earlier value.
						/// </summary>
						public tsf4g_tdr_csharp.TdrError.ErrorType  unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
						{
							tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

							  if (cutVer == 0 || CURRVERSION < cutVer)  cutVer = CURRVERSION;
							  if (BASEVERSION > cutVer) return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                  
                           result = srcBuf.readInt32( ref iResult);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
                           result = srcBuf.readInt32( ref iPetID);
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
						/// Calls disableEndian on the read buffer before reading, which is the only
						/// difference from unpack; this changes the state of the buffer object that
						/// was passed in.
						/// </summary>
						public tsf4g_tdr_csharp.TdrError.ErrorType  load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
						{
							srcBuf.disableEndian();

							tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

							  if (cutVer == 0 || CURRVERSION < cutVer)  cutVer = CURRVERSION;
							  if (BASEVERSION > cutVer) return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                  
                           result = srcBuf.readInt32( ref iResult);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
                           result = srcBuf.readInt32( ref iPetID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
							return result;
						}


/// <summary>
/// The string is filled from destBuf even when printing failed part way, so it may hold only the
/// first field.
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

                          // Both fields print in decimal through {0:d}, e.g. -1 as -1, each with
                          // the given indent and separator.
                          iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}",  iResult );
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                   return iRet;
                          iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPetID]", "{0:d}",  iPetID );
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                   return iRet;
							return iRet;
						}

/// <summary>
/// Rejects an empty array or a size past its end; for any other array the overload below decides
/// the result.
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
								// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes
								// sizeInfo.
								return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
							
						}

				}
}
