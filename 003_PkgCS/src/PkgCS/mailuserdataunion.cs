/*
 * Holds a mail's user-data payload as one of eight typed branches and routes construct, pack,
 * unpack, load and visualize to the branch a caller-supplied selector names. Selectors 0 through 7
 * map to the fields in declaration order, and any other value makes each method do nothing and
 * return TDR_NO_ERROR. The selector is not stored, so writer and reader must pass the same value.
 * Branches 5, 6 and 7 are gated by minimum versions: below them, pack writes nothing and unpack or
 * load build a default object instead of reading. Reading creates branch objects lazily and reuses
 * them afterwards.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class mailuserdataunion
    {
        /// <summary>
        /// Branch for selector 0. Like every branch field, it starts null and is set by the caller,
        /// by construct or by a read. Fields of other branches are not cleared when the selector
        /// changes, so several may be non-null at once.
        /// </summary>
        public  MailAccessory stMailAccessory;
        /// <summary>
        /// Selectors 1 to 4 map to this field, stMailHeartData, stMailAchievement and
        /// stMailNoticeData in that order, with no version gate on any of them.
        /// </summary>
        public  MailMessageData stMailMessageData;
        public  MailHeartData stMailHeartData;
        public  MailAchievement stMailAchievement;
        public  MailNoticeData stMailNoticeData;
        /// <summary>
        /// Selector 5. It is serialized only when cutVer is at least VERSION_stMailTipsData, which
        /// is 43.
        /// </summary>
        public  MailTipsData stMailTipsData;
        /// <summary>
        /// Selector 6. It is serialized only when cutVer is at least 76.
        /// </summary>
        public  MailUserDataNone stMailUserDataNone;
        /// <summary>
        /// Selector 7. Its gate of 88 equals CURRVERSION, so it is written only when cutVer is 88
        /// or is clamped to 88 from 0 or a larger value.
        /// </summary>
        public  MailModifyData stMailModifyData;
        /// <summary>
        /// Accepted cutVer range. pack, unpack and load clamp cutVer into 1..88 first; construct
        /// and visualize take no cutVer.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 88;
        /// <summary>
        /// Minimum cutVer at which each gated branch is on the wire. The test !(VERSION &gt;
        /// cutVer) means cutVer &gt;= VERSION, so cutVer 43 includes stMailTipsData and 42 does
        /// not.
        /// </summary>
        public static readonly uint VERSION_stMailTipsData = 43;
        public static readonly uint VERSION_stMailUserDataNone = 76;
        public static readonly uint VERSION_stMailModifyData = 88;

        /// <summary>
        /// Starts with every branch null. pack and visualize then return TDR_ERR_ARG_IS_NULL for
        /// any selector 0..7 until that branch is assigned or built by construct or a read. The
        /// exception is pack on a gated branch below its version, which skips the null check.
        /// </summary>
        public mailuserdataunion()
        {
            stMailAccessory = null;
            stMailMessageData = null;
            stMailHeartData = null;
            stMailAchievement = null;
            stMailNoticeData = null;
            stMailTipsData = null;
            stMailUserDataNone = null;
            stMailModifyData = null;
        }
        /// <summary>
        /// Makes sure the selected branch exists, creating it if null, then runs its construct. An
        /// existing object is reused rather than replaced, and other branches are left as they are.
        /// An unknown selector builds nothing and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct(long selector)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each branch below repeats this create-if-null-then-construct step for its own field
            // and returns the first error from that field's construct.
            if (0 == selector)
            {
                if (null == stMailAccessory) stMailAccessory = new MailAccessory();
                iRet = stMailAccessory.construct();
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (1 == selector)
            {
                if (null == stMailMessageData) stMailMessageData = new MailMessageData();
                iRet = stMailMessageData.construct();
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (2 == selector)
            {
                if (null == stMailHeartData) stMailHeartData = new MailHeartData();
                iRet = stMailHeartData.construct();
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (3 == selector)
            {
                if (null == stMailAchievement) stMailAchievement = new MailAchievement();
                iRet = stMailAchievement.construct();
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (4 == selector)
            {
                if (null == stMailNoticeData) stMailNoticeData = new MailNoticeData();
                iRet = stMailNoticeData.construct();
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (5 == selector)
            {
                if (null == stMailTipsData) stMailTipsData = new MailTipsData();
                iRet = stMailTipsData.construct();
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == stMailUserDataNone) stMailUserDataNone = new MailUserDataNone();
                iRet = stMailUserDataNone.construct();
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                if (null == stMailModifyData) stMailModifyData = new MailModifyData();
                iRet = stMailModifyData.construct();
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            // Reached with TDR_NO_ERROR either after the branch's construct succeeded or for a
            // selector outside 0..7.
            return iRet;
        }
        /// <summary>
        /// buffer is dereferenced without a null check, so it must be non-null. An empty array, or
        /// a size larger than the array, returns TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and
        /// usedSize are written back only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes only the selected branch's bytes and emits no selector of its own. MailUserData
        /// writes iType just before calling this.
        /// </summary>
        public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
        {
            // Clamped as in MailUserData, so 0 or anything above 88 becomes 88.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Ungated branches 0 to 4 are written for every cutVer in 1..88.
            if (0 == selector)
            {
                // The selected branch must already be assigned; if it is null, packing stops with
                // TDR_ERR_ARG_IS_NULL.
                if (null == stMailAccessory)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = stMailAccessory.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (1 == selector)
            {
                if (null == stMailMessageData)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = stMailMessageData.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (2 == selector)
            {
                if (null == stMailHeartData)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = stMailHeartData.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (3 == selector)
            {
                if (null == stMailAchievement)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = stMailAchievement.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (4 == selector)
            {
                if (null == stMailNoticeData)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = stMailNoticeData.pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (5 == selector)
            {
                // Version gate: for cutVer below 43 the branch is omitted and the method returns
                // TDR_NO_ERROR having written nothing, even if stMailTipsData is null. For
                // example, cutVer 40 with selector 5 produces an empty payload, and unpack with
                // the same cutVer matches it by constructing a default.
                if (!(VERSION_stMailTipsData > cutVer))
                {
                    if (null == stMailTipsData)
                    {
                        return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                    }
                    iRet = stMailTipsData.pack(ref destBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            else if (6 == selector)
            {
                // Same gate at 76, so cutVer 50 with selector 6 writes nothing and does not check
                // for null.
                if (!(VERSION_stMailUserDataNone > cutVer))
                {
                    if (null == stMailUserDataNone)
                    {
                        return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                    }
                    iRet = stMailUserDataNone.pack(ref destBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            else if (7 == selector)
            {
                // Gate at 88. Because 88 is also the clamp ceiling, this branch is written only
                // for cutVer 88, 0 or above 88; cutVer 87 writes nothing.
                if (!(VERSION_stMailModifyData > cutVer))
                {
                    if (null == stMailModifyData)
                    {
                        return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                    }
                    iRet = stMailModifyData.pack(ref destBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            // TDR_NO_ERROR here covers a written branch, a skipped gated branch and an unknown
            // selector alike, so the result alone does not show whether any bytes were written.
            return iRet;

        }
        /// <summary>
        /// Same buffer preconditions as the pack wrapper, including the non-null requirement.
        /// usedSize is set from the reader even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the selected branch from srcBuf. Nothing in this payload identifies the branch, so
        /// the selector must be the tag the caller read just before.
        /// </summary>
        public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == selector)
            {
                // A missing branch object is created before reading. An existing one is reused and
                // overwritten by its own unpack.
                if (null == stMailAccessory) stMailAccessory = new MailAccessory();
                iRet = stMailAccessory.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (1 == selector)
            {
                if (null == stMailMessageData) stMailMessageData = new MailMessageData();
                iRet = stMailMessageData.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (2 == selector)
            {
                if (null == stMailHeartData) stMailHeartData = new MailHeartData();
                iRet = stMailHeartData.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (3 == selector)
            {
                if (null == stMailAchievement) stMailAchievement = new MailAchievement();
                iRet = stMailAchievement.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (4 == selector)
            {
                if (null == stMailNoticeData) stMailNoticeData = new MailNoticeData();
                iRet = stMailNoticeData.unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (5 == selector)
            {
                // cutVer at or above 43 means the writer included the bytes, so they are read.
                if (!(VERSION_stMailTipsData > cutVer))
                {
                    if (null == stMailTipsData) stMailTipsData = new MailTipsData();
                    iRet = stMailTipsData.unpack(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
                else
                {
                    // Below 43 the writer emitted nothing, so no bytes are consumed. The branch is
                    // instead created if needed and passed through its construct, which leaves a
                    // non-null object that visualize can print.
                    if (null == stMailTipsData) stMailTipsData = new MailTipsData();
                    iRet = stMailTipsData.construct();
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            else if (6 == selector)
            {
                // Same pattern at 76: read the bytes when the version includes them, otherwise
                // construct without consuming input.
                if (!(VERSION_stMailUserDataNone > cutVer))
                {
                    if (null == stMailUserDataNone) stMailUserDataNone = new MailUserDataNone();
                    iRet = stMailUserDataNone.unpack(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
                else
                {
                    if (null == stMailUserDataNone) stMailUserDataNone = new MailUserDataNone();
                    iRet = stMailUserDataNone.construct();
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            else if (7 == selector)
            {
                // Gate at 88: only cutVer 88, or a value clamped to it, reads this branch. cutVer
                // 87, for example, takes the construct path.
                if (!(VERSION_stMailModifyData > cutVer))
                {
                    if (null == stMailModifyData) stMailModifyData = new MailModifyData();
                    iRet = stMailModifyData.unpack(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
                else
                {
                    if (null == stMailModifyData) stMailModifyData = new MailModifyData();
                    iRet = stMailModifyData.construct();
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            // An unknown selector arrives here with TDR_NO_ERROR and nothing read.
            return iRet;
        }
        /// <summary>
        /// Same checks as the unpack wrapper, with buffer required non-null; only the reading path
        /// differs.
        /// </summary>
        public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Mirrors unpack branch for branch, including the version gates and the construct
        /// fallback, but calls each branch's load instead of unpack.
        /// </summary>
        public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on srcBuf before any read in this method. MailUserData.load also calls it
            // before reading iType.
            srcBuf.disableEndian();
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Ungated branches 0 to 4 are created if null and loaded for every cutVer.
            if (0 == selector)
            {
                if (null == stMailAccessory) stMailAccessory = new MailAccessory();
                iRet = stMailAccessory.load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (1 == selector)
            {
                if (null == stMailMessageData) stMailMessageData = new MailMessageData();
                iRet = stMailMessageData.load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (2 == selector)
            {
                if (null == stMailHeartData) stMailHeartData = new MailHeartData();
                iRet = stMailHeartData.load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (3 == selector)
            {
                if (null == stMailAchievement) stMailAchievement = new MailAchievement();
                iRet = stMailAchievement.load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (4 == selector)
            {
                if (null == stMailNoticeData) stMailNoticeData = new MailNoticeData();
                iRet = stMailNoticeData.load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (5 == selector)
            {
                // Gate at 43, as in unpack: bytes that are present are loaded, otherwise the
                // branch is constructed.
                if (!(VERSION_stMailTipsData > cutVer))
                {
                    if (null == stMailTipsData) stMailTipsData = new MailTipsData();
                    iRet = stMailTipsData.load(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
                else
                {
                    if (null == stMailTipsData) stMailTipsData = new MailTipsData();
                    iRet = stMailTipsData.construct();
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            else if (6 == selector)
            {
                // Gate at 76 with the same load-or-construct choice.
                if (!(VERSION_stMailUserDataNone > cutVer))
                {
                    if (null == stMailUserDataNone) stMailUserDataNone = new MailUserDataNone();
                    iRet = stMailUserDataNone.load(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
                else
                {
                    if (null == stMailUserDataNone) stMailUserDataNone = new MailUserDataNone();
                    iRet = stMailUserDataNone.construct();
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            else if (7 == selector)
            {
                // Gate at 88; any cutVer below it constructs stMailModifyData instead of loading
                // it.
                if (!(VERSION_stMailModifyData > cutVer))
                {
                    if (null == stMailModifyData) stMailModifyData = new MailModifyData();
                    iRet = stMailModifyData.load(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
                else
                {
                    if (null == stMailModifyData) stMailModifyData = new MailModifyData();
                    iRet = stMailModifyData.construct();
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
            // Returns the branch's result, or TDR_NO_ERROR for an unknown selector.
            return iRet;
        }
        /// <summary>
        /// Has no access modifier, so it is private to this class. It wraps a new TdrVisualBuf and
        /// assigns its text to buffer whatever result the call returns.
        /// </summary>
        TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints a bracketed header naming the selected branch, then that branch's fields. It
        /// takes no cutVer and has no version gates, so a gated branch is printed whenever its
        /// object exists.
        /// </summary>
        public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == selector)
            {
                // A null selected branch returns TDR_ERR_ARG_IS_NULL before its header is printed.
                if (null == stMailAccessory)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                // Emits the branch's name as a header, and the branch's own visualize prints its
                // fields after it.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMailAccessory]", true);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // A negative indent is passed on unchanged; otherwise the branch's fields go one
                // level deeper than the header, so indent 1 becomes 2.
                if (0 > indent)
                {
                    iRet = stMailAccessory.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stMailAccessory.visualize(ref destBuf, indent + 1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (1 == selector)
            {
                if (null == stMailMessageData)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMailMessageData]", true);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = stMailMessageData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stMailMessageData.visualize(ref destBuf, indent + 1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (2 == selector)
            {
                if (null == stMailHeartData)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMailHeartData]", true);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = stMailHeartData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stMailHeartData.visualize(ref destBuf, indent + 1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (3 == selector)
            {
                if (null == stMailAchievement)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMailAchievement]", true);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = stMailAchievement.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stMailAchievement.visualize(ref destBuf, indent + 1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (4 == selector)
            {
                if (null == stMailNoticeData)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMailNoticeData]", true);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = stMailNoticeData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stMailNoticeData.visualize(ref destBuf, indent + 1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (5 == selector)
            {
                // There is no version check here. After an unpack or load below 43, stMailTipsData
                // holds the constructed default, so it prints instead of failing as null.
                if (null == stMailTipsData)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMailTipsData]", true);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = stMailTipsData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stMailTipsData.visualize(ref destBuf, indent + 1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == stMailUserDataNone)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMailUserDataNone]", true);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = stMailUserDataNone.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stMailUserDataNone.visualize(ref destBuf, indent + 1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                // Selector 7 follows the same null check, header and indent rule as the branches
                // above.
                if (null == stMailModifyData)
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMailModifyData]", true);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = stMailModifyData.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stMailModifyData.visualize(ref destBuf, indent + 1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            // An unknown selector prints nothing and returns TDR_NO_ERROR, although MailUserData
            // has already printed the union header by then.
            return iRet;
        }
    };
}
