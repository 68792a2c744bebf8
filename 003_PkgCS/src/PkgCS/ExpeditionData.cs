/*
 * Moves one 32-bit integer, iMoney, between this object and TDR byte buffers, and formats it as
 * readable text. Each byte[] overload of pack, unpack and load checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and passes it to the buffer overload. That overload settles the
 * version and then writes or reads the field. load behaves like unpack except that it first calls
 * disableEndian on the reader. The getSizeInfo pair only returns an error code.
 */
namespace PkgCS
{
    public class ExpeditionData : tsf4g_csharp_interface
    {
        /// <summary>
        /// These two bound the cutVer accepted by pack, unpack and load. Both are 1, so after
        /// clamping every accepted call works with version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// This is the only field in the stream, and each pack, unpack, load and visualize call
        /// handles it alone.
        /// </summary>
        public int iMoney;

        public ExpeditionData()
        {
        }

        /// <summary>
        /// Does no setup and reports success, so iMoney keeps whatever value it already held.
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
            // A null or empty array, or a size larger than the array, returns
            // TDR_ERR_INVALID_PARAMETER before any writer is built. buffer and usedSize are then
            // left as passed in.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

            // buffer and usedSize change only on success. After an error code, the caller's array
            // reference and usedSize stay as they were.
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

            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. With the values
            // above, both 0 and 7 become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // A version below BASEVERSION has no layout to write, so packing stops before destBuf
            // is touched.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;   //base version is the min version
            }


            // iMoney goes out as one Int32, and any error code from the writer is handed back
            // unchanged.
            ret = destBuf.writeInt32(iMoney);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
        	} 
            return ret;
        }


        ///
        /// Unpack userdefine struct from network stream
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,
                                                            ref int usedSize, uint cutVer)
        {

            // Runs the same argument checks as pack; on failure nothing is read and usedSize is
            // not set.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // Unlike pack, this copies usedSize from the reader whether or not unpack succeeded.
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


            // Reads one Int32 into iMoney. unpack must read fields in the order pack writes them,
            // or a round trip will not restore the value.
            ret = srcBuf.readInt32(ref iMoney);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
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

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        ///
        /// Load uncompressed network stream from buffer
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian runs before the version check, so the reader is changed even when load
            // then returns an error. This call is the only step that sets load apart from unpack
            // here.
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


            ret = srcBuf.readInt32(ref iMoney);   
        	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)   
        	{   
        		return ret; 
        	} 

            return ret;
        }



        ///
        /// Add the values of member variables into a visual string
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new TdrVisualBuf is made on each call, so the returned text holds only this
            // object's output.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            // buffer is replaced even when ret is an error, so the caller may receive partial
            // text.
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

            // Prints iMoney in decimal under the label [iMoney]; for example, -40 prints as -40.
            // Indent and separator are passed through to printVariable.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney]", "{0:d}", iMoney) ;   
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

            // Checks length and size as pack does, then hands off to the TdrReadBuf overload.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(hostBuf, ref sizeInfo);

            return ret;
        }

        ///
        /// Get the size information according to a input host buffer
        ///
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            // Returns this fixed error code for any input and never writes sizeInfo, so no size
            // can be taken from this type.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CAN_NOT_GET_SIZEINFO_FROM_VISUAL_DATA;
        }

    }

}
