/*
 * Stores an invite count and two count-plus-array lists of award values, with each array holding
 * 16 slots. The lists are moved through TDR buffers and printed as text. The byte[] overloads
 * validate the array, wrap it and delegate to the buffer overloads. pack and unpack write or read
 * each count and then only that many elements, rejecting counts outside 0 to 16. load instead
 * reads all 16 slots of each array regardless of the count. visualize prints the scalar fields and
 * the used part of each array. getSizeInfo only returns an error code.
 */
namespace PkgCS
{
    /// <summary>
    /// The constructor's 16-slot arrays are what the range checks and the fixed loops in load rely
    /// on.
    /// </summary>
    public class friendinvitedata : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// This is a plain scalar with no array tied to it; it is written, read and printed as one
        /// Int32.
        /// </summary>
        public int iFriendInviteCount;
        /// <summary>
        /// This is the number of leading AwardGet slots in use. pack, unpack and visualize accept
        /// only 0 to 16.
        /// </summary>
        public int iAwardGetCount;
    	/// <summary>
    	/// Allocated with 16 slots in the constructor; only the first iAwardGetCount slots are
    	/// serialized by pack and unpack.
    	/// </summary>
    	public int[] AwardGet;
    	/// <summary>
    	/// This is the number of leading AwardWaitGet slots in use, held to the same 0 to 16 range
    	/// as iAwardGetCount.
    	/// </summary>
    	public int iAwardWaitGetCount;
    	public int[] AwardWaitGet;

        /// <summary>
        /// Both arrays must be 16 long before any pack, unpack, load or visualize call, because
        /// each of those indexes them directly.
        /// </summary>
        public friendinvitedata()
        {
        	AwardGet = new int[16];
        	AwardWaitGet = new int[16];
        }

        /// <summary>
        /// Allocates nothing and resets nothing; the counts and arrays keep their current contents.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
    
    	///
      	/// Pack userdefine struct to network stream
      	///
      	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                                          ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond its length, returns
            // TDR_ERR_INVALID_PARAMETER without building a writer.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

            // buffer and usedSize are set only after a successful pack.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;

        }

        
        ///
        /// Pack userdefine struct to network stream
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Example: cutVer 0 or 9 is replaced by CURRVERSION, which is 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;   //base version is the min version
            }

                  
            // Field order here sets the stream layout: the invite count first, then each count
            // followed by its elements.
            ret = destBuf.writeInt32(iFriendInviteCount);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
        	} 
            // The count goes into the stream ahead of its elements, so unpack learns how many
            // values follow.
            ret = destBuf.writeInt32(iAwardGetCount);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
        	} 
            // Check whether the counter variable in range   
            if (0 > iAwardGetCount) 
            {   
                  // A negative count stops packing with an error code instead of running the loop.
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_UNDER_LOW_LIMIT;
            }   
            else if (16 < iAwardGetCount)
            {   
                  // A count above 16 would index past the array's last slot, so packing stops
                  // here.
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_OVER_HIGH_LIMIT;
            }   
            // Example: iAwardGetCount 3 writes AwardGet[0], [1] and [2], so this list takes 4
            // Int32 values with its count. Slots 3 to 15 are not written.
            for (int i0 = 0; i0 < iAwardGetCount; i0++)
            {   
                ret = destBuf.writeInt32(AwardGet[i0]);   
            	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            	{   
            		return ret; 
            	} 
            }

            // The second list follows the first in the stream and uses the same
            // count-then-elements form and 0 to 16 limit.
            ret = destBuf.writeInt32(iAwardWaitGetCount);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
        	} 
            // Check whether the counter variable in range   
            if (0 > iAwardWaitGetCount) 
            {   
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_UNDER_LOW_LIMIT;
            }   
            else if (16 < iAwardWaitGetCount)
            {   
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_OVER_HIGH_LIMIT;
            }   
            // A count of 0 writes only the count, with no elements after it.
            for (int i0 = 0; i0 < iAwardWaitGetCount; i0++)
            {   
                ret = destBuf.writeInt32(AwardWaitGet[i0]);   
            	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            	{   
            		return ret; 
            	} 
            }

            return ret;
        }

    	///
      	/// Unpack userdefine struct from network stream
      	///
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,
                                                            ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            // usedSize reflects the reader state after unpack, whether it succeeded or not.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;

        }

        ///
        /// Unpack userdefine struct from network stream
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;   //base version is the min version
            }

                
            // Reads fields in the exact order pack wrote them, which keeps each count aligned with
            // its elements.
            ret = srcBuf.readInt32(ref iFriendInviteCount);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
        	} 
            // The count is read and range-checked before any element. A stream count of 17 returns
            // OVER_HIGH_LIMIT before a single AwardGet slot is written.
            ret = srcBuf.readInt32(ref iAwardGetCount);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
        	} 
            // Check whether the counter variable in range   
            if (0 > iAwardGetCount) 
            {   
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_UNDER_LOW_LIMIT;
            }   
            else if (16 < iAwardGetCount)
            {   
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_OVER_HIGH_LIMIT;
            }   
            // Only the first iAwardGetCount slots are overwritten. With a count of 2, slots 2 to
            // 15 keep whatever they held before.
            for (int i0 = 0; i0 < iAwardGetCount; i0++)
            {   
                ret = srcBuf.readInt32(ref AwardGet[i0]);   
            	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            	{   
            		return ret; 
            	} 
            }

            // The second list is read only after the first finishes, and it is validated the same
            // way.
            ret = srcBuf.readInt32(ref iAwardWaitGetCount);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
        	} 
            // Check whether the counter variable in range   
            if (0 > iAwardWaitGetCount) 
            {   
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_UNDER_LOW_LIMIT;
            }   
            else if (16 < iAwardWaitGetCount)
            {   
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_OVER_HIGH_LIMIT;
            }   
            // As above, AwardWaitGet slots past the count are left with their earlier values.
            for (int i0 = 0; i0 < iAwardWaitGetCount; i0++)
            {   
                ret = srcBuf.readInt32(ref AwardWaitGet[i0]);   
            	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            	{   
            		return ret; 
            	} 
            }

            return ret;
        }


        ///
        /// Load uncompressed network stream from buffer
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,
                                                          ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            // The byte[] form checks the arguments the same way as unpack, then delegates to the
            // reader overload.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            // usedSize is copied from the reader on success and on failure.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        ///
        /// Load uncompressed network stream from buffer
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian runs on the reader before the version check, so it takes effect even
            // if load returns an error.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;   //base version is the min version
            }

                  
            ret = srcBuf.readInt32(ref iFriendInviteCount);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
        	} 
            // The count read here does not bound the loop that follows; it is stored as read.
            ret = srcBuf.readInt32(ref iAwardGetCount);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
        	} 
        	// All 16 slots are read whatever the count is, so this layout has a fixed length. It
        	// holds 1 + 1 + 16 + 1 + 16 = 35 Int32 values, unlike the count-dependent layout of
        	// unpack.
        	for (int i0 = 0; i0 < 16; i0++)
            {   
                ret = srcBuf.readInt32(ref AwardGet[i0]);   
            	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            	{   
            		return ret; 
            	} 
            }
            // The second count is also stored as read, followed by a fixed 16-slot read of
            // AwardWaitGet.
            ret = srcBuf.readInt32(ref iAwardWaitGetCount);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
        	} 
        	for (int i0 = 0; i0 < 16; i0++)
            {   
                ret = srcBuf.readInt32(ref AwardWaitGet[i0]);   
            	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            	{   
            		return ret; 
            	} 
            }

            return ret;
        }

        

        ///
        /// Add the values of member variables into a visual string
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Starts from an empty TdrVisualBuf on each call.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            // buffer receives whatever text was produced, including partial output after an error.
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        ///
        /// Add the values of member variables into a visual string
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, 
                                                             int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Each scalar is printed in decimal under its bracketed field name.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendInviteCount]", "{0:d}", iFriendInviteCount) ;   
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            {   
                return ret; 
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardGetCount]", "{0:d}", iAwardGetCount) ;   
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            {   
                return ret; 
            }
            // Check whether the counter variable in range   
            if (0 > iAwardGetCount) 
            {   
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_UNDER_LOW_LIMIT;
            }   
            else if (16 < iAwardGetCount)
            {   
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_OVER_HIGH_LIMIT;
            }   
            // The range check above keeps the element loop inside the 16 slots. printArray is
            // given the label and the count before the values are appended.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[AwardGet]", iAwardGetCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            {   
                return ret; 
            }   
            
            // Each element is appended as a space and its decimal value. Example: a count of 2
            // with values 5 and 9 adds " 5 9".
            for (int i0 = 0; i0 < iAwardGetCount; i0++)
            {   
                ret = destBuf.sprintf(" {0:d}", AwardGet[i0]) ;   
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
                {   
                    return ret; 
                }   
            }
            // The separator ends the array's output so the next field starts after it.
            ret = destBuf.sprintf("{0}", separator);   
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            {   
                return ret; 
            }

            // The second list repeats the same print, check, header, elements and separator
            // sequence.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardWaitGetCount]", "{0:d}", iAwardWaitGetCount) ;   
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            {   
                return ret; 
            }
            // Check whether the counter variable in range   
            if (0 > iAwardWaitGetCount) 
            {   
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_UNDER_LOW_LIMIT;
            }   
            else if (16 < iAwardWaitGetCount)
            {   
                  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRARY_REFER_ID_OVER_HIGH_LIMIT;
            }   
            ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[AwardWaitGet]", iAwardWaitGetCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            {   
                return ret; 
            }   
            
            // Only the first iAwardWaitGetCount slots are printed; unused slots do not appear.
            for (int i0 = 0; i0 < iAwardWaitGetCount; i0++)
            {   
                ret = destBuf.sprintf(" {0:d}", AwardWaitGet[i0]) ;   
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
                {   
                    return ret; 
                }   
            }
            // Closes the AwardWaitGet output with the separator, matching the first list.
            ret = destBuf.sprintf("{0}", separator);   
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
            {   
                return ret; 
            }

            return ret;
        }

        ///
        /// Get the size information according to a input host buffer
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size,
                                                                 ref uint sizeInfo)
        {
            
            // Checks length and size the way pack does, then calls the TdrReadBuf overload.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            // The result comes wholly from the overload below, which does not inspect hostBuf.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(hostBuf, ref sizeInfo);

            return ret;
        }

        ///
        /// Get the size information according to a input host buffer
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            
            // Returns this fixed error code for any input and leaves sizeInfo unassigned.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CAN_NOT_GET_SIZEINFO_FROM_VISUAL_DATA;
        }

    }

}
