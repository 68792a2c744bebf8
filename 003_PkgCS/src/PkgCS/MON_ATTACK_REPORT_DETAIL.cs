/*
 * Reads, writes and prints a record made of one MON_ATTACK_REPORT followed by two FIGHT_DETAIL
 * values, using the tsf4g TDR buffer types. Every operation handles the three members in the same
 * order, stFightReport, stAttDetail, then stDefDetail, and stops at the first result other than
 * TDR_NO_ERROR. The byte-array overloads check their arguments, wrap the array in a TdrWriteBuf or
 * TdrReadBuf, and forward to the buffer overloads. Those overloads clamp the version and pass it
 * down to each member. Because this order is the order on the wire, the write path and the read
 * paths must keep it identical.
 */
namespace PkgCS
{
    public class MON_ATTACK_REPORT_DETAIL : tsf4g_csharp_interface
    {
        /// <summary>
        /// Together with CURRVERSION this sets the accepted version range, 1 to 40, that the pack,
        /// unpack and load overloads check cutVer against.
        /// </summary>
        public static readonly uint BASEVERSION=1;
        public static readonly uint CURRVERSION=40;

         public MON_ATTACK_REPORT stFightReport;
         public FIGHT_DETAIL stAttDetail;
         public FIGHT_DETAIL stDefDetail;
        /// <summary>
        /// All three members are allocated here and are never null-checked afterwards, so every
        /// other method relies on this constructor having run.
        /// </summary>
        public MON_ATTACK_REPORT_DETAIL()
        {
             stFightReport = new MON_ATTACK_REPORT(); 
             stAttDetail = new FIGHT_DETAIL(); 
             stDefDetail = new FIGHT_DETAIL(); 
        }

        /// <summary>
        /// Members are constructed in field order; if one fails, its error is returned and any
        /// later members are not constructed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct(){
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = this.stFightReport.construct();
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = this.stAttDetail.construct();
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            iRet = this.stDefDetail.construct();
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            return iRet;
        }

        /// <summary>
        /// A null array, an empty array, or a size larger than the array returns
        /// TDR_ERR_INVALID_PARAMETER before any buffer is created; for example, a 100-byte array
        /// with size 120 is rejected. On success, buffer is replaced by the write buffer's begin
        /// pointer and usedSize is set; on failure, both keep the values the caller passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf (ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
                 buffer = destBuf.getBeginPtr();
                 usedSize = destBuf.getUsedSize();            
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer){
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Zero or any value above CURRVERSION means the newest layout. For example, 0 and 55
            // both become 40, while 12 stays 12 and is handed unchanged to every member.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_CHECK;
            }
            // Members are appended to destBuf one after another. If a later member fails, bytes
            // already written by earlier members are not removed here.
            iRet = this.stFightReport.pack(ref destBuf,  cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = this.stAttDetail.pack(ref destBuf,  cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = this.stDefDetail.pack(ref destBuf,  cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when decoding fails, so the caller can see how far
        /// the read advanced before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Uses the same clamp and member order as pack, and overwrites the fields in place. On
        /// failure, members read before the error keep their new values, while later members keep
        /// their old ones.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_CHECK;
            }
            iRet = this.stFightReport.unpack(ref srcBuf,  cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = this.stAttDetail.unpack(ref srcBuf,  cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = this.stDefDetail.unpack(ref srcBuf,  cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Same argument checks and wrapping as unpack, but forwards to load; usedSize is likewise
        /// set whether or not loading succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf , cutVer);
            usedSize = srcBuf.getUsedSize();            

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Endian handling on srcBuf is switched off before the version check, so it stays off
            // even if the check rejects cutVer.
            srcBuf.disableEndian();
            if ( 0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_CHECK;
            }
            iRet = this.stFightReport.load(ref srcBuf,  cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = this.stAttDetail.load(ref srcBuf,  cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = this.stDefDetail.load(ref srcBuf,  cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Always builds a fresh TdrVisualBuf and copies its text into buffer, even on error, in
        /// which case buffer holds only the output written before the failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
	        tsf4g_tdr_csharp.TdrVisualBuf buf =new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref buf, indent, separator);
	        buffer = buf.getVisualBuf();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Each member is printed as a bracketed label at the current indent, followed by its
            // own content one level deeper. A negative indent is passed through unchanged: indent
            // 2 puts the labels at 2 and the contents at 3, while indent -1 keeps both at -1.
            iRet = tsf4g_tdr_csharp.TdrBufUtil .printVariable(ref destBuf, indent, separator, "["+"stFightReport"+"]", true);
           if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
           }
         
            if (0 > indent)
            {
                iRet = this.stFightReport.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stFightReport.visualize(ref destBuf, (indent+1), separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil .printVariable(ref destBuf, indent, separator, "["+"stAttDetail"+"]", true);
           if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
           }
         
            if (0 > indent)
            {
                iRet = this.stAttDetail.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stAttDetail.visualize(ref destBuf, (indent+1), separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil .printVariable(ref destBuf, indent, separator, "["+"stDefDetail"+"]", true);
           if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
           }
         
            if (0 > indent)
            {
                iRet = this.stDefDetail.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stDefDetail.visualize(ref destBuf, (indent+1), separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Rejects an empty array or a size larger than the array, then wraps the array and
        /// forwards to the buffer overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf (ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_MAX_CUST_ERROR without reading srcBuf or changing sizeInfo,
            // so this record gives callers no size information.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_CUST_ERROR;
        }

    };
}
