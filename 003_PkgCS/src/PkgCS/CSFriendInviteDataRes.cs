/*
 * Carries a result code, an invite count and two lists of up to 16 integers, each list preceded by
 * its own count, and converts them to and from TDR buffers. pack and unpack use a compact layout:
 * the three leading integers, then only the first iAwardGetCount entries of AwardGet, then
 * iAwardWaitGetCount followed by its first entries of AwardWaitGet, with both counts checked
 * against 16. load reads a fixed layout that always holds all 16 entries of each array and does
 * not check the counts. visualize prints the fields in wire order, each array after its count.
 * Inside the methods the local iRet holds the error code, while this.iRet is the field.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    // /CSFriendInviteDataRes {
    //    i32	iRet;			/* required  */
    //    i32	iFriendInviteCount;	/* required  */
    //    i32	iAwardGetCount;		/* required  */
    //    i32	AwardGet[16];		/* refer=iAwardGetCount */
    //    i32	iAwardWaitGetCount;	/* required  */
    //    i32	AwardWaitGet[16];	/* refer=iAwardWaitGetCount */
    //};
    
    public class CSFriendInviteDataRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// The result field, sent first. Inside the methods it is shadowed by the local status
        /// variable of the same name, so it is always reached as this.iRet.
        /// </summary>
        public int iRet;
        public int iFriendInviteCount;
        /// <summary>
        /// Number of leading AwardGet entries in use; pack, unpack and visualize accept 0 to 16.
        /// </summary>
        public int iAwardGetCount;
        /// <summary>
        /// Fixed 16-slot storage allocated by the constructor. pack writes, and unpack fills, only
        /// indices below the count, so slots past it keep their earlier values after unpack.
        /// </summary>
        public int[] AwardGet;
        /// <summary>
        /// Number of leading AwardWaitGet entries in use, limited to 0..16 in the same way.
        /// </summary>
        public int iAwardWaitGetCount;
        public int[] AwardWaitGet;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Both arrays are sized 16 here, matching the upper bound of the count checks and the
        /// number of entries load reads.
        /// </summary>
        public CSFriendInviteDataRes()
        {
            AwardGet = new int[16];
            AwardWaitGet = new int[16];
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond its length, returns the raw code -19 without
            // touching buffer or usedSize.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType)(-19);
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. With both versions at
            // 1, the raw code -9 below is not reached.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType)(-9);
            }

            // The do/while(false) is a block that break exits, so the first failed write ends
            // packing and its code is returned.
            do
            {

                // Writes the field this.iRet and stores the write status in the local iRet.
                iRet = destBuf.writeInt32(this.iRet);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                


                iRet = destBuf.writeInt32(this.iFriendInviteCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                


                // Worked size: with iAwardGetCount 2 and iAwardWaitGetCount 0, pack writes 4 + 4 +
                // 4 + 2 × 4 + 4 = 24 bytes.
                iRet = destBuf.writeInt32(this.iAwardGetCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // A negative count returns the raw code -6 and a count above 16 returns -7,
                // keeping the loop inside the 16-slot array.
                if (0 > this.iAwardGetCount)
                {
                    return (TdrError.ErrorType)(-6);
                }

                if (16 < this.iAwardGetCount)
                {
                    return (TdrError.ErrorType)(-7);
                }

                
                for (int i = 0; i < this.iAwardGetCount; ++i)
                {
                    iRet = destBuf.writeInt32(this.AwardGet[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        // This break leaves only the for loop; the check right after it carries
                        // the failure out of the do block.
                        break;
                    }
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                


                // The second list follows the same pattern: its count, the range check, then its
                // first count entries.
                iRet = destBuf.writeInt32(this.iAwardWaitGetCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                if (0 > this.iAwardWaitGetCount)
                {
                    return (TdrError.ErrorType)(-6);
                }

                if (16 < this.iAwardWaitGetCount)
                {
                    return (TdrError.ErrorType)(-7);
                }

                
                for (int i = 0; i < this.iAwardWaitGetCount; ++i)
                {
                    iRet = destBuf.writeInt32(this.AwardWaitGet[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }


            } while(false);

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType)(-19);
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is taken from the reader even when unpack fails part way.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType)(-9);
            }

            do
            {

                // Reads into the field this.iRet, while the local iRet receives the status.
                iRet = srcBuf.readInt32(ref this.iRet);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                


                iRet = srcBuf.readInt32(ref this.iFriendInviteCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                


                iRet = srcBuf.readInt32(ref this.iAwardGetCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // The count is checked after it has been stored in the field, so on -6 or -7 the
                // field already holds the out-of-range value.
                if (0 > this.iAwardGetCount)
                {
                    return (TdrError.ErrorType)(-6);
                }

                if (16 < this.iAwardGetCount)
                {
                    return (TdrError.ErrorType)(-7);
                }

                
                for (int i = 0; i < this.iAwardGetCount; ++i)
                {
                    // Only the first iAwardGetCount slots are overwritten. For a count of 3,
                    // indices 0..2 are read and 3..15 keep what they held.
                    iRet = srcBuf.readInt32(ref this.AwardGet[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                


                iRet = srcBuf.readInt32(ref this.iAwardWaitGetCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // The waiting list's count gets the same 0..16 check before its entries are read.
                if (0 > this.iAwardWaitGetCount)
                {
                    return (TdrError.ErrorType)(-6);
                }

                if (16 < this.iAwardWaitGetCount)
                {
                    return (TdrError.ErrorType)(-7);
                }

                
                for (int i = 0; i < this.iAwardWaitGetCount; ++i)
                {
                    iRet = srcBuf.readInt32(ref this.AwardWaitGet[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }


            } while(false);

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType)(-19);
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian on the reader before reading the fixed layout.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType)(-9);
            }

            do
            {
                
                iRet = srcBuf.readInt32( ref this.iRet);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                

                iRet = srcBuf.readInt32( ref this.iFriendInviteCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                

                // In load the count is read but not range checked, and it does not limit the array
                // read that follows.
                iRet = srcBuf.readInt32( ref this.iAwardGetCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                
                
                // All 16 entries are read whatever the count says. A successful load therefore
                // consumes 3 × 4 + 16 × 4 + 4 + 16 × 4 = 144 bytes.
                for (int i = 0; i < 16; ++i)
                {
                    iRet = srcBuf.readInt32(ref this.AwardGet[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }


                iRet = srcBuf.readInt32( ref this.iAwardWaitGetCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                
                
                // AwardWaitGet is likewise read as a full 16 entries, independent of
                // iAwardWaitGetCount.
                for (int i = 0; i < 16; ++i)
                {
                    iRet = srcBuf.readInt32(ref this.AwardWaitGet[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }


            } while(false);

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
            do
            {
                // The scalar fields are printed as labelled decimals in the same order as on the
                // wire.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", 	((int)this.iRet));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendInviteCount]", "{0:d}", 	((int)this.iFriendInviteCount));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardGetCount]", "{0:d}", 	((int)this.iAwardGetCount));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // An out-of-range count stops the output right after its own line, with the raw
                // code -6 or -7.
                if (0 > this.iAwardGetCount)
                {
                    return (TdrError.ErrorType)(-6);
                }

                if (16 < this.iAwardGetCount)
                {
                    return (TdrError.ErrorType)(-7);
                }

                // printArray receives the label and the count; each element is then appended with
                // the format {0:d}.
                iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[AwardGet]", this.iAwardGetCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                
                for (int i = 0; i < this.iAwardGetCount; ++i)
                {
                    iRet = destBuf.sprintf("{0:d}", 	(int)this.AwardGet[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                // After each array's elements the separator character is appended.
                iRet = destBuf.sprintf("{0}", separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardWaitGetCount]", "{0:d}", 	((int)this.iAwardWaitGetCount));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                if (0 > this.iAwardWaitGetCount)
                {
                    return (TdrError.ErrorType)(-6);
                }

                if (16 < this.iAwardWaitGetCount)
                {
                    return (TdrError.ErrorType)(-7);
                }

                iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[AwardWaitGet]", this.iAwardWaitGetCount);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                
                for (int i = 0; i < this.iAwardWaitGetCount; ++i)
                {
                    iRet = destBuf.sprintf("{0:d}", 	(int)this.AwardWaitGet[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        break;
                    }
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }

                iRet = destBuf.sprintf("{0}", separator);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                
            } while (false);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // An empty array, or a size past its end, returns the raw code -19 before a reader is
            // built.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType)(-19);
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns the raw code -25; sizeInfo is not set.
            return (TdrError.ErrorType)(-25);
        }
        
    }
}
