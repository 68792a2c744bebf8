/*
 * Wraps a single achievement so it can be packed, unpacked, loaded or printed as a message of its
 * own. Every operation clamps cutVer to version 1 and forwards the buffer to stAchievement. The
 * byte-array overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and call the
 * buffer-based versions, which report the used size back. Failures are reported as
 * TDR_ERR_INVALID_PARAMETER or TDR_ERR_CUTVER_LESS_THAN_BASE_VERSION, and the size-info query is
 * reported as unsupported.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSAchievementNtf : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates stAchievement, which every other method dereferences.
        /// </summary>
        public CSAchievementNtf()
        {
            stAchievement = new achievement() ;
        }

        /// <summary>
        /// Returns success without touching stAchievement, so its fields keep whatever values they
        /// already have.
        /// </summary>
        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty buffer, or a size beyond the array, yields TDR_ERR_INVALID_PARAMETER
            // before any write buffer is created.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size) ;

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer) ;
            // buffer and usedSize are updated only on success; on failure the caller's values stay
            // as they were passed in.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr() ;
                usedSize = destBuf.getUsedSize() ;
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Both versions are 1, so the cutVer that reaches stAchievement is always 1, whatever
            // the caller passes.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE_VERSION;
            }

            iRet = stAchievement.pack(ref destBuf, cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
	

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null== buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer) ;
            // usedSize is assigned even after a failed unpack, showing how far reading got.
            usedSize = srcBuf.getUsedSize() ;

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE_VERSION;
            }

            iRet = stAchievement.unpack(ref srcBuf, cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
	
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null== buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer) ;
            usedSize = srcBuf.getUsedSize() ;

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Calls disableEndian on the caller's srcBuf before delegating, so stAchievement.load
            // reads with that setting and the buffer keeps it afterwards.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASE_VERSION;
            }

            iRet = stAchievement.load(ref srcBuf, cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
	

		    return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                // Writes the stAchievement label first; the nested object then prints its own
                // fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAchievement]", true);
	            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
	            {
		            return iRet;
	            }

                // A negative indent is forwarded unchanged; otherwise the nested output is
                // indented one level deeper.
                if ( 0 > indent )
                {
                    iRet = stAchievement.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stAchievement.visualize(ref destBuf, indent + 1, separator);
                }
                
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }

	
	        return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects an empty buffer, or a size larger than the array, with
            // TDR_ERR_INVALID_PARAMETER, then forwards a read buffer over the array.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo) ;

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            // Always returns TDR_ERR_META_UNSUPPORT_GETSIZEINFO; srcBuf is not read.
            return TdrError.ErrorType.TDR_ERR_META_UNSUPPORT_GETSIZEINFO;
        }

        /// <summary>
        /// pack, unpack and load clamp cutVer between these bounds; with both at 1, version 1 is
        /// the only one.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public achievement stAchievement;
    }
}
