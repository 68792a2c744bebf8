/*
 * Defines a message record holding one player's PVP battle summary, and converts it between
 * objects, binary buffers and a readable text dump. The byte-array overloads of pack, unpack and
 * load check the array, wrap it in a TDR buffer and hand off to the buffer overloads. Those
 * overloads write or read the fields in one fixed order. A version number, cutVer, picks which
 * later fields take part: 0 or anything above CURRVERSION is treated as CURRVERSION, and each
 * field added after BASEVERSION is handled only when its VERSION_ constant is at most cutVer. The
 * writer and both readers must keep the same field order and version gates, or bytes land in the
 * wrong fields. The astAtkNodes array is allocated once in the constructor, and wAtkNodeCnt says
 * how many of its entries pack, unpack and visualize use.
 */
namespace PkgCS {
    using tsf4g_tdr_csharp;


    public class CSDotaPVPBtlInfoRes: tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates all ten node slots up front, so every reader and writer can index astAtkNodes
        /// directly. No method here resizes the array, so ten is the hard cap that the count checks
        /// below enforce.
        /// </summary>
        public CSDotaPVPBtlInfoRes()
    {
        astAtkNodes = new DotaPVPMatchNode[10];
        for ( int i=0; i < 10; i++ )
        {
            astAtkNodes[i] = new DotaPVPMatchNode();
        }
    }


        /// <summary>
        /// Reports success without touching any field. The readers below call the node type's own
        /// construct on entries when cutVer is older than the node array.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Packs into a caller-owned array. size is how many bytes the writer may use and must not
        /// exceed the array length, and null or empty arrays are rejected before any write. On
        /// success, buffer is reassigned from the write buffer's start and usedSize gets the byte
        /// count. On failure, both are left as they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( (null == buffer) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes fields in declaration order and stops at the first failing write, returning that
        /// write's error code.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Normalises the requested version: 0 means current, and anything newer than this type
            // knows is capped. Example: cutVer 0 or 500 becomes 198, while cutVer 140 stays 140.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            // Rejects versions below the oldest layout this type supports.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The first ten fields exist in every version and are written whatever cutVer is.
            iRet = destBuf.writeInt16(nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32(iMyDotaPVPRankValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32(iHistoryRankValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt8(bDailyBtlNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt8(bDailyBtlTotalNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt8(bDailyResetNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt8(bDailyResetTotalNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt32(dwNextBtlIntervalTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeInt8(chIsCanAwardHis);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt8(bHaveNew);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            // Fields added in later versions are gated one by one. Example: with cutVer 120, only
            // dwServertime is appended after the fixed fields. With cutVer 140, the node count and
            // nodes follow as well, but chIsCanAwardHisDaily (142) and iMyRankLastDaliyValue (151)
            // are left out.
            if ( VERSION_dwServertime <= cutVer )
            {
                iRet = destBuf.writeUInt32(dwServertime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            

            // The count is written before the nodes so a reader knows how many node records
            // follow. Both share version 133, so a count never appears without its nodes.
            if ( VERSION_wAtkNodeCnt <= cutVer )
            {
                iRet = destBuf.writeUInt16(wAtkNodeCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            

            if ( VERSION_astAtkNodes <= cutVer )
            {
                // A count above the ten allocated slots would index past the array, so the call
                // fails with TDR_ERR_REFER_SURPASS_COUNT after the earlier fields have already
                // been written.
                if (10 < wAtkNodeCnt)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                
                
                 // Only the first wAtkNodeCnt entries are written, each by the node's own pack
                 // with the same cutVer, so the packed length varies with the count. Example: a
                 // count of 3 emits entries 0 to 2 and ignores slots 3 to 9.
                 for (int i0=0; i0 < (int)wAtkNodeCnt; i0++)
                {
                    iRet = astAtkNodes[i0].pack(ref destBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                    {
                        return iRet;
                    }
                }
            }


            if ( VERSION_chIsCanAwardHisDaily <= cutVer )
            {
                iRet = destBuf.writeInt8(chIsCanAwardHisDaily);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            if ( VERSION_iMyRankLastDaliyValue <= cutVer )
            {
                iRet = destBuf.writeInt32(iMyRankLastDaliyValue);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // Reaching here means every write succeeded, so iRet is TDR_NO_ERROR.
            return iRet;
        }
        /// <summary>
        /// Same buffer checks as pack. usedSize is set whether or not the read succeeds, so after a
        /// failure it shows how far the reader got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( (null == buffer) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads fields in the order pack writes them, with the same version clamp. Fields that
        /// cutVer predates are set to zero, so they never keep values from an earlier read into
        /// this object.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A read failure returns at once: fields read so far keep their new values and later
            // ones are untouched.
            iRet = srcBuf.readInt16(ref nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMyDotaPVPRankValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHistoryRankValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDailyBtlNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDailyBtlTotalNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDailyResetNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDailyResetTotalNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwNextBtlIntervalTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt8(ref chIsCanAwardHis);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bHaveNew);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            if ( VERSION_dwServertime <= cutVer )
            {
                iRet = srcBuf.readUInt32(ref dwServertime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                dwServertime = 0 ;
            }
            
            
            if ( VERSION_wAtkNodeCnt <= cutVer )
            {
                iRet = srcBuf.readUInt16(ref wAtkNodeCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                // An old layout has no count field, so the count becomes 0. That also makes the
                // construct loop further down run zero times.
                wAtkNodeCnt = 0 ;
            }
            
            
            {
                int i0;

                
                if ( VERSION_astAtkNodes <= cutVer )
                {
                    // The count comes from the input bytes, so it is checked against the ten slots
                    // before indexing. A value such as 11 fails here instead of reaching
                    // astAtkNodes[10].
                    if (10 < wAtkNodeCnt)
                    {
                        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    
                    for (i0 = 0; i0 < (int)wAtkNodeCnt; i0++)
                    {
                        iRet = astAtkNodes[i0].unpack(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
                }
                else
                {
                    
                    // Reached only when cutVer is below 133, where wAtkNodeCnt was just set to 0,
                    // so this check passes and the loop does nothing.
                    if (10 < wAtkNodeCnt)
                    {
                        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    
                    for (i0 = 0; i0 < (int)wAtkNodeCnt; i0++)
                    {
                        iRet = astAtkNodes[i0].construct();
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
                }
            }
            
            
            // The later additions are read the same way: present from version 142 and 151
            // respectively, otherwise zeroed.
            if ( VERSION_chIsCanAwardHisDaily <= cutVer )
            {
                iRet = srcBuf.readInt8(ref chIsCanAwardHisDaily);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                chIsCanAwardHisDaily = 0 ;
            }
            
            
            if ( VERSION_iMyRankLastDaliyValue <= cutVer )
            {
                iRet = srcBuf.readInt32(ref iMyRankLastDaliyValue);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iMyRankLastDaliyValue = 0 ;
            }
            return iRet;
        }

        /// <summary>
        /// Same wrapper as unpack, but routed to load, the fixed-size reader.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( (null == buffer) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Differs from unpack in two ways. It calls disableEndian on the read buffer first. It
        /// also reads all ten node entries whatever wAtkNodeCnt holds, so it expects a layout where
        /// the node array always takes ten records, and it needs no count check before indexing.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before any read, so every field below, including the nested node loads that
            // share srcBuf, is read with this setting.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt16(ref nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMyDotaPVPRankValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHistoryRankValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDailyBtlNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDailyBtlTotalNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDailyResetNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDailyResetTotalNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwNextBtlIntervalTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt8(ref chIsCanAwardHis);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bHaveNew);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            if ( VERSION_dwServertime <= cutVer )
            {
                iRet = srcBuf.readUInt32(ref dwServertime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                dwServertime = 0 ;
            }
            
            
            if ( VERSION_wAtkNodeCnt <= cutVer )
            {
                iRet = srcBuf.readUInt16(ref wAtkNodeCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                wAtkNodeCnt = 0 ;
            }
            
            
            {
                int i0;

                
                if ( VERSION_astAtkNodes <= cutVer )
                {
                    // Every slot is loaded even when wAtkNodeCnt is smaller. Example: with a count
                    // of 2, slots 2 to 9 are still read from the input and overwrite what the
                    // array held.
                    for (i0 = 0; i0 < 10; i0++)
                    {
                        iRet = astAtkNodes[i0].load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
                }
                else
                {
                    // For layouts older than 133, all ten entries are reset through construct, not
                    // just wAtkNodeCnt of them (which is 0 here).
                    for (i0 = 0; i0 < 10; i0++)
                    {
                        iRet = astAtkNodes[i0].construct();
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
                }
            }
            
            
            // The trailing fields come after the ten node records and are read under the same
            // version gates as in unpack.
            if ( VERSION_chIsCanAwardHisDaily <= cutVer )
            {
                iRet = srcBuf.readInt8(ref chIsCanAwardHisDaily);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                chIsCanAwardHisDaily = 0 ;
            }
            
            
            if ( VERSION_iMyRankLastDaliyValue <= cutVer )
            {
                iRet = srcBuf.readInt32(ref iMyRankLastDaliyValue);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iMyRankLastDaliyValue = 0 ;
            }
            return iRet;
        }


        /// <summary>
        /// Builds the text dump in a fresh TdrVisualBuf and hands it out as a string. buffer is
        /// assigned even when a nested print fails, so it may then hold a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuffer = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref visualBuffer, indent, separator);
            buffer = visualBuffer.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints every field in declaration order, whatever version it belongs to, each under its
        /// bracketed name. indent and separator are passed through to TdrBufUtil.printVariable.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Signed and wide integers print as decimal ({0:d}). Single-byte fields print as two
            // hex digits with a 0x prefix; for example, bDailyBtlNum 10 shows as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMyDotaPVPRankValue]", "{0:d}", iMyDotaPVPRankValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHistoryRankValue]", "{0:d}", iHistoryRankValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDailyBtlNum]", "0x{0:x2}", bDailyBtlNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDailyBtlTotalNum]", "0x{0:x2}", bDailyBtlTotalNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDailyResetNum]", "0x{0:x2}", bDailyResetNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDailyResetTotalNum]", "0x{0:x2}", bDailyResetTotalNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNextBtlIntervalTime]", "{0:d}", dwNextBtlIntervalTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chIsCanAwardHis]", "0x{0:x2}", chIsCanAwardHis);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHaveNew]", "0x{0:x2}", bHaveNew);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwServertime]", "{0:d}", dwServertime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAtkNodeCnt]", "{0:d}", wAtkNodeCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is checked after it has been printed, so an out-of-range value still
            // appears in the dump before the call fails.
            if (10 < wAtkNodeCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            

            // Only used entries are listed. Each gets an [astAtkNodes] line carrying its index,
            // then the node's own visualize prints its contents.
            for (int i0 = 0; i0 < (int)wAtkNodeCnt; i0++)
            {
                // A null slot is skipped instead of failing. The constructor fills all ten, so a
                // null here means an entry was replaced after construction.
                if (null == astAtkNodes[i0]) continue;
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAtkNodes]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed on unchanged, while a non-negative one grows by one
                // so node fields sit one level deeper. Example: indent 2 becomes 3 for each node.
                if (0 > indent)
                {
                    iRet = astAtkNodes[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astAtkNodes[i0].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                {
                    return iRet;
                }
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chIsCanAwardHisDaily]", "0x{0:x2}", chIsCanAwardHisDaily);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMyRankLastDaliyValue]", "{0:d}", iMyRankLastDaliyValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Checks the array length against size, then hands off; the result always comes from the
        /// overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ( (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers
        /// cannot learn the packed length from a buffer header through this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        
        /// <summary>
        /// Bounds for cutVer. BASEVERSION is the oldest accepted layout and CURRVERSION the newest,
        /// and pack, unpack and load all clamp to this range.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 198U;
        /// <summary>
        /// Each VERSION_ value is the first cutVer at which its field is serialized. Fields without
        /// one exist from BASEVERSION on.
        /// </summary>
        public static readonly uint VERSION_dwServertime = 118U;
        public static readonly uint VERSION_wAtkNodeCnt = 133U;
        /// <summary>
        /// Must stay equal to VERSION_wAtkNodeCnt, because the node loops in pack and unpack rely
        /// on the count having been written, read or zeroed under the same condition.
        /// </summary>
        public static readonly uint VERSION_astAtkNodes = 133U;
        public static readonly uint VERSION_chIsCanAwardHisDaily = 142U;
        public static readonly uint VERSION_iMyRankLastDaliyValue = 151U;


        
        /// <summary>
        /// The public fields are the message content, and their declaration order matches the wire
        /// order used by pack, unpack and load.
        /// </summary>
        public short nResult;
        public int iMyDotaPVPRankValue;
        public int iHistoryRankValue;
        public byte bDailyBtlNum;
        public byte bDailyBtlTotalNum;
        public byte bDailyResetNum;
        public byte bDailyResetTotalNum;
        public uint dwNextBtlIntervalTime;
        public sbyte chIsCanAwardHis;
        public byte bHaveNew;
        public uint dwServertime;
        /// <summary>
        /// Number of used entries in astAtkNodes. pack, unpack and visualize accept 0 to 10 and
        /// reject anything larger.
        /// </summary>
        public ushort wAtkNodeCnt;
        /// <summary>
        /// Fixed array of ten nodes created by the constructor. The readers and writers index into
        /// it and never allocate a new one.
        /// </summary>
        public DotaPVPMatchNode[] astAtkNodes;
        public sbyte chIsCanAwardHisDaily;
        public int iMyRankLastDaliyValue;
    } /* end of class CSDotaPVPBtlInfoRes */
} /* end of namespace */
