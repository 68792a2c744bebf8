/*
 * Wraps a single 32-bit signed reserved field and converts it to and from a byte buffer and
 * readable text. The byte-array overloads check the buffer, wrap it in a TDR read or write buffer,
 * and call the buffer-level overloads. Those overloads clamp the version and then read or write
 * iReserve. With no array or count, pack, unpack and load all handle the same one field; load
 * differs only in switching off endian handling on the read buffer first.
 */
using System;
namespace PkgCS
{
    public class CSRankLeaderRes : tsf4g_csharp_interface
    {
        //定义与元数据描述一致的struct成员
        public Int32 iReserve;//保留

        /// <summary>
        /// Nothing to set up; iReserve starts at 0, the default for an int field.
        /// </summary>
        public CSRankLeaderRes()
        {
        }

        //构造函数
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Does no work and always reports success.
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return terr;
        }

        /// <summary>
        /// Both bounds are 1, so every call runs at version 1 after the clamp.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_CSHAEP_ERR_BUFF_INVALID;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.pack(ref destBuf, cutVer);
            
            if (terr == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {            
                // buffer and usedSize change only when packing succeeded.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return terr;
        }

        //打包函数
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

  
            // Requests of 0 or above 1, for example 0 or 4, are treated as version 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE_FOR_VARIABLE_ARRAY;
            }
                
            
            // This is the only field, so the result of this write is the result of the whole pack.
            terr = destBuf.writeInt32 (this.iReserve);
            if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            
            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            // Uses the same buffer checks as pack.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_CSHAEP_ERR_BUFF_INVALID;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even if the read failed.
            usedSize = srcBuf.getUsedSize();
            
            return terr;
        }
        
        //解包函数
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

  
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE_FOR_VARIABLE_ARRAY;
            }
                
            
            // Reads the single field back in the same position pack wrote it.
            terr = srcBuf.readInt32 (ref this.iReserve);
            if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            

            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_CSHAEP_ERR_BUFF_INVALID;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return terr;
        }

        //从网络序解包
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Switches off endian handling on srcBuf before the read; otherwise this path is the
            // same as unpack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE_FOR_VARIABLE_ARRAY;
            }


            // Reads the same single field as unpack.
            terr = srcBuf.readInt32(ref this.iReserve);
            if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.visualize(ref visualBuf, indent, separator);

            // The text is returned even if printing failed partway.
            buffer = visualBuf.getVisualBuf();

            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)
        {
                tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

                // The value is printed in decimal; for example, -5 prints as -5.
                terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", this.iReserve);
                if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }

                return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            // Makes only the length checks, then passes the request on.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_CSHAEP_ERR_BUFF_INVALID;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return terr;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns the not-supported code without reading srcBuf or setting sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_TO_GETSIZEINFO_FOR_VARIABLE_DATA;
        }
        
           
    }//CSRankLeaderRes
}
