/*
 * Holds one of six real-time PVP request bodies. It routes construct, pack, unpack, load and
 * visualize, through the private select switch, to whichever body a caller-supplied selector
 * picks. Selectors 1 to 6 map to the six fields in declaration order; any other value makes each
 * operation return TDR_NO_ERROR without touching a buffer. The serializing calls create the chosen
 * field on demand, while visualize prints only a field that already exists. The selector is not
 * stored here, so the caller supplies it to every call.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>The action carried by a real-time PVP action request or notice, chosen by its iActiontype (CSRTPvpActionType, equal to PVPEVENT).</summary>
    public class CSRTPvpActionData
    {
        /// <summary>
        /// Each field stays null until a serializing call or construct selects it. Choosing another
        /// selector leaves the other fields holding whatever they already had.
        /// </summary>
        public CSRTPvpPutTowerReq stCSRTPvpPutTowerReq;
        public CSRTPvpTowerSkillReq stCSRTPvpTowerSkillReq;
        public CSRTPvpSummonFlagReq stCSRTPvpSummonFlagReq;
        public CSRTPvpCallMonsterReq stCSRTPvpCallMonsterReq;
        public CSRTPvpHurtReq stCSRTPvpHurtReq;
        public CSRTPvpBigSkillReq stCSRTPvpBigSkillReq;

        /// <summary>
        /// pack, unpack and load check cutVer against these values; construct and visualize do not.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>The member that selector names, created first when create is set; null for an unknown selector.</summary>
        private tsf4g_csharp_interface select(long selector, bool create, out string name)
        {
            switch (selector)
            {
                // A missing member is created with its constructor alone, without a call to
                // construct(). So packing a member that was never set packs a freshly built
                // instance.
                case 1: name = "[stCSRTPvpPutTowerReq]"; if (create && null == stCSRTPvpPutTowerReq) stCSRTPvpPutTowerReq = new CSRTPvpPutTowerReq(); return stCSRTPvpPutTowerReq;
                case 2: name = "[stCSRTPvpTowerSkillReq]"; if (create && null == stCSRTPvpTowerSkillReq) stCSRTPvpTowerSkillReq = new CSRTPvpTowerSkillReq(); return stCSRTPvpTowerSkillReq;
                case 3: name = "[stCSRTPvpSummonFlagReq]"; if (create && null == stCSRTPvpSummonFlagReq) stCSRTPvpSummonFlagReq = new CSRTPvpSummonFlagReq(); return stCSRTPvpSummonFlagReq;
                case 4: name = "[stCSRTPvpCallMonsterReq]"; if (create && null == stCSRTPvpCallMonsterReq) stCSRTPvpCallMonsterReq = new CSRTPvpCallMonsterReq(); return stCSRTPvpCallMonsterReq;
                case 5: name = "[stCSRTPvpHurtReq]"; if (create && null == stCSRTPvpHurtReq) stCSRTPvpHurtReq = new CSRTPvpHurtReq(); return stCSRTPvpHurtReq;
                case 6: name = "[stCSRTPvpBigSkillReq]"; if (create && null == stCSRTPvpBigSkillReq) stCSRTPvpBigSkillReq = new CSRTPvpBigSkillReq(); return stCSRTPvpBigSkillReq;
                // An unknown selector yields a null member and a null name, and each caller treats
                // that as having nothing to do.
                default: name = null; return null;
            }
        }

        public TdrError.ErrorType construct(long selector)
        {
            string name;
            tsf4g_csharp_interface member = select(selector, true, out name);
            // construct takes no cutVer, so here the selected member is built and constructed
            // without any version check.
            return null == member ? TdrError.ErrorType.TDR_NO_ERROR : member.construct();
        }

        public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            string name;
            // create is true, so packing selector 3 while stCSRTPvpSummonFlagReq is null first
            // allocates that member and then packs it.
            tsf4g_csharp_interface member = select(selector, true, out name);
            return null == member ? TdrError.ErrorType.TDR_NO_ERROR : member.pack(ref destBuf, cutVer);
        }

        public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            string name;
            // The member is filled in place, and allocated first if needed. The normalized cutVer
            // is what the member receives; for example, cutVer 0 reaches it as 1.
            tsf4g_csharp_interface member = select(selector, true, out name);
            return null == member ? TdrError.ErrorType.TDR_NO_ERROR : member.unpack(ref srcBuf, cutVer);
        }

        public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called before the version check and before the selector is
            // examined, so it runs even for an unknown selector.
            srcBuf.disableEndian();
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            string name;
            tsf4g_csharp_interface member = select(selector, true, out name);
            return null == member ? TdrError.ErrorType.TDR_NO_ERROR : member.load(ref srcBuf, cutVer);
        }

        public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            string name;
            // create is false here, so a member that was never set is handled like an unknown
            // selector and nothing is printed.
            tsf4g_csharp_interface member = select(selector, false, out name);
            if (null == member) return TdrError.ErrorType.TDR_NO_ERROR;
            // The bracketed field name from select is printed before the member's own output.
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, name, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            // The member's output is indented one level deeper; for example, indent 2 becomes 3. A
            // negative indent is passed through unchanged, so -1 stays -1.
            return member.visualize(ref destBuf, 0 > indent ? indent : indent + 1, separator);
        }
    }
}
