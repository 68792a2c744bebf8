/*
 * Holds a tagged union of detailed world-map data. A caller-supplied selector chooses which of
 * three member records is active: values 1 to 5 pick the resource record, 6 the monster record and
 * 7 the player record. Each operation (construct, pack, unpack, load, visualize) runs the same
 * selector dispatch and hands off to the chosen member's method of the same name, returning its
 * error code. The byte-array overloads check the buffer, wrap it in a TDR buffer and call the
 * buffer overloads. The selector is never stored here, so callers must pass the same value to
 * every call on one object.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class WorldMapDetailedData
    {
        //! 地图上npc的描述信息
        public WorldMapResDataDetailed stWorldMapResDataDetailed;
        //! 地图上monster的描述信息
        public WorldMapMonsterDataDetailed stWorldMapMonsterDataDetailed;
        //! 地图上其他player的描述信息
        public WorldMapPlayerDataDetailed stWorldMapPlayerDataDetailed;

        /// <summary>
        /// Leaves all three members null. Construct, unpack or load allocates only the member its
        /// selector picks, so the others stay null, and pack or visualize with their selector then
        /// returns TDR_ERR_PTR_IS_NULL.
        /// </summary>
        public WorldMapDetailedData()
        {
            stWorldMapResDataDetailed = null;
            stWorldMapMonsterDataDetailed = null;
            stWorldMapPlayerDataDetailed = null;
        }

        /// <summary>
        /// Prepares only the member the selector picks: it allocates the member if it is null,
        /// reuses an existing instance otherwise, and then calls its construct. A selector outside
        /// 1 to 7, such as 0 or 8, touches no member and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct(Int64 selector)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Five selector values share one member, so selector 3 takes this branch exactly as 1
            // or 5 would.
            if (1 <= selector && 5 >= selector)
            {
                if (null == this.stWorldMapResDataDetailed)
                {
                    this.stWorldMapResDataDetailed = new WorldMapResDataDetailed();
                }
                iRet = stWorldMapResDataDetailed.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == this.stWorldMapMonsterDataDetailed)
                {
                    this.stWorldMapMonsterDataDetailed = new WorldMapMonsterDataDetailed();
                }
                iRet = stWorldMapMonsterDataDetailed.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                if (null == this.stWorldMapPlayerDataDetailed)
                {
                    this.stWorldMapPlayerDataDetailed = new WorldMapPlayerDataDetailed();
                }
                iRet = stWorldMapPlayerDataDetailed.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Rejects an empty array, or a size larger than the array (size 64 with a 32-byte array),
        /// before anything is written.
        /// </summary>
        public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(selector, ref hostBuf, cutVer);

            // usedSize and buffer are assigned only on success, so after a failure both keep the
            // caller's values.
            if ((TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                // Takes the array back from the write buffer through the ref parameter, so the
                // caller ends up holding whatever array the write buffer reports as its start.
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;

        }

        public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
        {
            // Clamps the requested version. Zero or anything above CURRVERSION becomes
            // CURRVERSION, so cutVer 0 and cutVer 9 both become 1 with the current constants.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // With BASEVERSION and CURRVERSION both 1, every cutVer reaching this point is already
            // 1, so this return cannot happen while the constants stay equal.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A selector outside 1 to 7 writes no bytes and still returns TDR_NO_ERROR.
            if (1 <= selector && 5 >= selector)
            {
                // Unlike unpack and load, pack never allocates a missing member. The member must
                // already exist through construct, unpack or load with the same selector.
                if (null == this.stWorldMapResDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                iRet = stWorldMapResDataDetailed.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == this.stWorldMapMonsterDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                iRet = stWorldMapMonsterDataDetailed.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                if (null == this.stWorldMapPlayerDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                iRet = stWorldMapPlayerDataDetailed.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        //net order
        public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Uses the same argument checks as the pack wrapper.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);

            // usedSize is set even when unpacking fails, so it reports how far the read buffer had
            // advanced before the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the selected member in network byte order, using the same version clamp as pack.
        /// </summary>
        public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (1 <= selector && 5 >= selector)
            {
                // Allocating here lets a freshly built object be filled directly without calling
                // construct first. An existing instance is reused rather than replaced.
                if (null == this.stWorldMapResDataDetailed)
                {
                    this.stWorldMapResDataDetailed = new WorldMapResDataDetailed();
                }
                iRet = stWorldMapResDataDetailed.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == this.stWorldMapMonsterDataDetailed)
                {
                    this.stWorldMapMonsterDataDetailed = new WorldMapMonsterDataDetailed();
                }
                iRet = stWorldMapMonsterDataDetailed.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                if (null == this.stWorldMapPlayerDataDetailed)
                {
                    this.stWorldMapPlayerDataDetailed = new WorldMapPlayerDataDetailed();
                }
                iRet = stWorldMapPlayerDataDetailed.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        //host order
        public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Mirrors the unpack wrapper, including setting usedSize whether or not the load
            // succeeds.
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches the read buffer to host byte order before anything else, so the switch runs
            // even when the version check below fails.
            srcBuf.disableEndian();

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Allocates and dispatches exactly as unpack does. The only difference is the member's
            // load, which reads with the byte-order switch above in effect.
            if (1 <= selector && 5 >= selector)
            {
                if (null == this.stWorldMapResDataDetailed)
                {
                    this.stWorldMapResDataDetailed = new WorldMapResDataDetailed();
                }
                iRet = stWorldMapResDataDetailed.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == this.stWorldMapMonsterDataDetailed)
                {
                    this.stWorldMapMonsterDataDetailed = new WorldMapMonsterDataDetailed();
                }
                iRet = stWorldMapMonsterDataDetailed.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                if (null == this.stWorldMapPlayerDataDetailed)
                {
                    this.stWorldMapPlayerDataDetailed = new WorldMapPlayerDataDetailed();
                }
                iRet = stWorldMapPlayerDataDetailed.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Has no access modifier, so only this class can call it. It builds a fresh visual buffer
        /// and copies that buffer's text out even when visualize fails, so buffer then holds
        /// whatever was written before the error.
        /// </summary>
        TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualbuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(selector, ref visualbuf, indent, separator);
            buffer = visualbuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Requires the active member to exist, as pack does. It writes a bracketed label naming
        /// that member and then lets the member print its own fields.
        /// </summary>
        public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (1 <= selector && 5 >= selector)
            {
                if (null == this.stWorldMapResDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                // The label is printed at the caller's indent, while the member's fields go one
                // level deeper.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWorldMapResDataDetailed]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged instead of incremented. Indent -1
                // stays -1 for the nested fields, while indent 2 becomes 3.
                if (0 > indent)
                {
                    iRet = stWorldMapResDataDetailed.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stWorldMapResDataDetailed.visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (6 == selector)
            {
                if (null == this.stWorldMapMonsterDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                // Same label-then-fields sequence as the resource branch, applied to the monster
                // record.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWorldMapMonsterDataDetailed]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = stWorldMapMonsterDataDetailed.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stWorldMapMonsterDataDetailed.visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else if (7 == selector)
            {
                if (null == this.stWorldMapPlayerDataDetailed)
                {
                    return TdrError.ErrorType.TDR_ERR_PTR_IS_NULL;
                }
                // Same sequence again for the player record, under its own label.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWorldMapPlayerDataDetailed]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                if (0 > indent)
                {
                    iRet = stWorldMapPlayerDataDetailed.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = stWorldMapPlayerDataDetailed.visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // A selector outside 1 to 7 prints nothing and returns TDR_NO_ERROR.
            return iRet;
        }

        /// <summary>
        /// These two bounds drive the version clamp in pack, unpack and load. With both at 1, every
        /// accepted cutVer is passed to the members as 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    }
}
