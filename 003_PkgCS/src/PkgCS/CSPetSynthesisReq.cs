/*
 * Serializes a request holding an owner id, a count and a 20-slot int array, and prints it as
 * text. pack writes the id, the count byte and the first bCount ints, and unpack reads them back
 * the same way; both reject a count above 20. load instead reads all 20 slots whatever the count,
 * so it expects a fixed-length layout. visualize prints the id, the count in hex and then the
 * first bCount ids on one array line. Byte-array overloads validate and wrap the array before
 * handing off to the buffer overloads.
 */
namespace PkgCS {
    public class CSPetSynthesisReq: tsf4g_csharp_interface{
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iOwnerPetID;
        /// <summary>
        /// Number of used entries in PetIDArry; travels as one unsigned byte, and a value above 20
        /// is rejected by pack, unpack and visualize.
        /// </summary>
        public byte bCount;
        /// <summary>
        /// The count checks compare bCount with the literal 20, not with this array's length, so
        /// the code relies on the array keeping the 20 slots the constructor gives it.
        /// </summary>
        public int[] PetIDArry;

            public CSPetSynthesisReq ()
            {
                             // Only the constructor allocates the array; construct below leaves it
                             // alone, so an instance made with new already has all 20 slots set to
                             // 0.
                             PetIDArry = new int[20 ];
                    }
            public tsf4g_tdr_csharp.TdrError.ErrorType construct()
            {
                		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

/// <summary>
/// Invalid arrays are refused up front; otherwise the array is wrapped and the buffer overload does
/// the writing.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 				
{
					if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               
					tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
					tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

					// usedSize changes only on success, e.g. to 17 for a record with three ids.
					if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					{
						buffer = destBuf.getBeginPtr();
						usedSize = destBuf.getUsedSize();
					}
					return iRet;
				}

						/// <summary>
						/// The packed size is 4 + 1 + 4 × bCount bytes: bCount 3 gives 17 bytes,
						/// bCount 20 gives 85.
						/// </summary>
						public tsf4g_tdr_csharp.TdrError.ErrorType  pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
						{
							tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

							  // Any cutVer of 0 or above 1 becomes 1; one below BASEVERSION stops
							  // here with an error.
							  if (cutVer == 0 || CURRVERSION < cutVer)  cutVer = CURRVERSION;
							  if (BASEVERSION > cutVer) return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                  
                           result = destBuf.writeInt32( iOwnerPetID );
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
                           result = destBuf.writeUInt8( bCount );
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
								// The count is checked only after iOwnerPetID and bCount are
								// written, so a bCount of 21 returns TDR_ERR_REFER_SURPASS_COUNT
								// with 5 bytes already written and usedSize not updated by the
								// wrapper.
								if (20 < bCount)
									return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
												// Only the first bCount slots go out; with bCount 0
												// nothing follows the count byte.
												for(int j = 0; j < bCount; j++) {
                           result = destBuf.writeInt32( PetIDArry[j] );
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
}
							return result;
						}

public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 				
{
					// usedSize is filled in below even when unpacking fails.
					if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

					tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

					tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

					usedSize = srcBuf.getUsedSize();
					return iRet;
					
				}

						public tsf4g_tdr_csharp.TdrError.ErrorType  unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
						{
							tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

							  if (cutVer == 0 || CURRVERSION < cutVer)  cutVer = CURRVERSION;
							  if (BASEVERSION > cutVer) return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                  
                           result = srcBuf.readInt32( ref iOwnerPetID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
                           result = srcBuf.readUInt8( ref bCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
								// Checked before the loop, so a count taken from the wire never
								// indexes past the 20 slots; slots from bCount onward keep their
								// previous values.
								if (20 < bCount)
									return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				for( int _i0 =0; _i0<bCount; _i0++ ){
                           result = srcBuf.readInt32( ref PetIDArry[_i0]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
}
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
						/// Calls disableEndian on the read buffer, then reads the id and count as
						/// unpack does.
						/// </summary>
						public tsf4g_tdr_csharp.TdrError.ErrorType  load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
						{
							srcBuf.disableEndian();

							tsf4g_tdr_csharp.TdrError.ErrorType result = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

							  if (cutVer == 0 || CURRVERSION < cutVer)  cutVer = CURRVERSION;
							  if (BASEVERSION > cutVer) return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL ;
                  
                           result = srcBuf.readInt32( ref iOwnerPetID);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
                           result = srcBuf.readUInt8( ref bCount);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
				// Reads all 20 slots whatever bCount says, and bCount is not compared with 20
				// here, so a successful load always consumes 4 + 1 + 80 = 85 bytes.
				for( int _i0 =0; _i0<20; _i0++ ){
 
                           result = srcBuf.readInt32( ref PetIDArry[_i0]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != result)
                   return result;
}
							return result;
						}


public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer , int indent, char separator)
{
					// The resulting text is handed back even after an error, so it may end part
					// way through the array.
					tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf ();
					tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);

					buffer = destBuf.getVisualBuf();

					return iRet;
				}

						public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf , int indent, char separator)
						{
								tsf4g_tdr_csharp.TdrError.ErrorType iRet  = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

                          iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOwnerPetID]", "{0:d}",  iOwnerPetID );
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                   return iRet;
                          // bCount prints as two hex digits, e.g. 12 as 0x0c, unlike the ids,
                          // which print in decimal.
                          iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}",  bCount );
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                   return iRet;
								// A count above 20 ends the dump after the id and count lines,
								// before any array output.
								if (20 < bCount)
									return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
// Writes the array's label together with bCount; the ids are then appended to the same line.
iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray( ref destBuf, indent, separator, "[PetIDArry]", bCount );
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                   return iRet;

				for (int i=0; i<bCount; i++) {
					// Each id is written as a space followed by its decimal value, so ids 7 and 9
					// give " 7 9".
					iRet = destBuf.sprintf(" {0:d}", PetIDArry[i]);
                             if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                                return iRet;
				}
					// Ends the array line with the separator, after the ids printed before it, each
					// written with a leading space.
					iRet = destBuf.sprintf("{0}", separator);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
										return iRet;
							return iRet;
						}

public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
{
					// Only an empty array or an oversized size is rejected here; any other array
					// reaches the overload below.
					if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

					tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);

					tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

					return iRet;
				}

						public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
						{
								// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo
								// as it was.
								return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
							
						}

				}
}
