/*
 * Serializes a record made of two nested parts, a CSLandBlock and a ComDtLogistics, with no scalar
 * fields of its own. Byte-array overloads of pack, unpack and load check the array, wrap it in a
 * TDR write or read buffer and delegate to the buffer overloads, which clamp cutVer and then pass
 * that one buffer and version to stLandBlock and then stTransferData. Any non-success code from a
 * nested call is returned at once, skipping the rest. visualize writes a header per nested part
 * and indents its contents one level deeper.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSLogisticsTransData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both constants are 1, so after clamping every pack, unpack or load call runs at version
        /// 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1; 
        public static readonly uint CURRVERSION = 1; 

        public CSLandBlock stLandBlock; 

        public ComDtLogistics stTransferData; 

        /// <summary>
        /// Both nested parts are allocated here so the serialization methods can call into them
        /// directly; construct does not set them.
        /// </summary>
        public CSLogisticsTransData()
        {
            stLandBlock = new CSLandBlock();
            stTransferData = new ComDtLogistics();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
    
    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Null, zero length, or size beyond the array length, such as size 64 on a 32-byte
            // array, fail before any buffer is created.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            iRet = this.pack(ref destBuf, cutVer);
            // Only a successful pack reassigns buffer and usedSize; on failure the caller's
            // usedSize is left as it was.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
    
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            {
                // Example: cutVer 0 or 3 becomes CURRVERSION (1); cutVer 1 is kept.
                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }
                // Reached only when BASEVERSION is larger than a cutVer in 1..CURRVERSION; with
                // both constants at 1 this return does not happen.
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }
                // Wire order is stLandBlock then stTransferData; unpack, load and visualize follow
                // the same order, and changing it on one side misaligns the other.
                iRet = stLandBlock.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // Writes continue in the same destBuf after the land block, with the already
                // clamped cutVer.
                iRet = stTransferData.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;    
        }
    
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
              
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);
            iRet = this.unpack(ref srcBuf, cutVer);
            // Assigned regardless of the result, so usedSize is set after a failed read too,
            // whereas pack skips it on failure.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
    
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            {
                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }

                // Both parts are decoded into the existing objects created by the constructor; a
                // failure in stTransferData returns after stLandBlock has already been read into
                // this instance.
                iRet = stLandBlock.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = stTransferData.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;    
        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
              
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);
            iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is applied to srcBuf before either nested load runs, and both receive
            // this same buffer; unpack makes no such call.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            {
                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }

                iRet = stLandBlock.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = stTransferData.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;    
        }
    
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
 			TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
            // buffer receives the collected text even when the nested visualize returned an error.
            buffer = destBuf.getVisualBuf();	           

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLandBlock]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A non-negative indent gives nested fields one more level (1 becomes 2), while a
            // negative indent is forwarded unchanged.
            if (indent < 0)
            {
                iRet = stLandBlock.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stLandBlock.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTransferData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same indent rule as for stLandBlock, applied after the "[stTransferData]" header
            // line has been printed.
            if (indent < 0)
            {
                iRet = stTransferData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stTransferData.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;    
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);
            // Because the buffer overload returns a fixed error, this wrapper never fills
            // sizeInfo; the array check only decides which error code comes back.
            iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {    
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally; neither srcBuf nor sizeInfo
            // is used.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
