/*
 * Serializes a record holding a counted list of up to thirty privilege entries followed by three
 * nested records, and prints it as indented text. The byte-array overloads check the array, wrap
 * it in a TDR buffer and call the buffer overloads. Those write or read iUsedPrivilegeNum, then
 * hand the same buffer and version to each child's own method in a fixed order, so the children's
 * data follow one another in the stream. pack, unpack and visualize use only the first
 * iUsedPrivilegeNum entries, whereas load reads all thirty. Each step returns the first
 * non-success code.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class VIPData: tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so any cutVer is turned into 1 before use and passed on to the
        /// children as 1.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;

        /// <summary>
        /// Count of leading used entries in astUsedPrivilege; pack, unpack and visualize accept
        /// only 0 to 30, so a negative value is refused as well as one that is too large.
        /// </summary>
        public Int32 iUsedPrivilegeNum;    /* linked field=iUsedPrivilegeNum */
        /// <summary>
        /// All thirty slots are filled by the constructor, so entries past the count still exist,
        /// keep their contents through pack and unpack, and are still read by load.
        /// </summary>
        public PrivilegeInfo[] astUsedPrivilege; /* 高度:30 */
        public EliteLevPrivilege stEliteLevPrivilege;
        public EndlessInfo stEndlessInfo;
        public MonkeyPvpInfo stMonkeyPvpInfo;

        /// <summary>
        /// Every array slot and nested record is created up front; pack, unpack and load call into
        /// them without null checks, so they rely on these references staying non-null.
        /// </summary>
        public VIPData()
        {
            astUsedPrivilege = new PrivilegeInfo[30];
            for ( int i = 0; i < 30; ++i)
            {
                astUsedPrivilege[i] = new PrivilegeInfo();
            }
                    stEliteLevPrivilege = new EliteLevPrivilege();
                    stEndlessInfo = new EndlessInfo();
                    stMonkeyPvpInfo = new MonkeyPvpInfo();
        }
    
        public TdrError.ErrorType construct()
        {
            // Always reports success without changing any field, and the nested records' construct
            // methods are not called.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                
            return iRet;
        }

        /// <summary>
        /// An invalid array, or a size larger than the array, returns TDR_ERR_INVALID_BUF with
        /// nothing written; buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF;
            }
            
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            
            return iRet;
        }

        /// <summary>
        /// Order in the stream: the Int32 count, count PrivilegeInfo entries, then
        /// stEliteLevPrivilege, stEndlessInfo and stMonkeyPvpInfo. Example: a count of 3 packs
        /// entries 0 to 2 and skips 3 to 29. The cutVer passed to each child is the one already
        /// normalized here.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                    
            //handle version cut
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                // 0 or any value above CURRVERSION selects CURRVERSION; for example 0 becomes 1
                // and 4 becomes 1.
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION;
            }
            

            iRet = destBuf.writeInt32(iUsedPrivilegeNum);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                
            //write arrays and pointers

            //HOSTLIB_VECTOR_NUM_CHECK
            if (0 > iUsedPrivilegeNum)
            {
                // A negative Int32 count and one over 30 are rejected with different error codes;
                // either way the count has already been written to destBuf.
                return TdrError.ErrorType.TDR_ERR_BUSINESS_VECNUM_BELOW_LOW_LIMIT ;
            }
            else if (30 < iUsedPrivilegeNum)
            {
                return TdrError.ErrorType.TDR_ERR_BUSINESS_VECNUM_OVER_MAX_LIMIT;
            }
            for( int i0 = 0; i0 < iUsedPrivilegeNum; ++i0)
            {
                iRet = astUsedPrivilege[i0].pack(ref destBuf,cutVer);
                if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }

            // The three nested records are always written, whatever the count, and after the list,
            // in the order unpack and load read them back.
            iRet = stEliteLevPrivilege.pack(ref destBuf,cutVer);
            if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            iRet = stEndlessInfo.pack(ref destBuf,cutVer);
            if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            iRet = stMonkeyPvpInfo.pack(ref destBuf,cutVer);
            if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is set whether or not unpacking succeeds, reporting how far reading went.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF;
            }
            
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads in pack's order. A failure leaves the fields read so far overwritten, including an
        /// out-of-range iUsedPrivilegeNum, because the range check runs after the count is stored.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            //handle version cut
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION;
            }
            

            iRet = srcBuf.readInt32(ref iUsedPrivilegeNum);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                
            //read arrays and pointers

            //HOSTLIB_VECTOR_NUM_CHECK
            if (0 > iUsedPrivilegeNum)
            {
                return TdrError.ErrorType.TDR_ERR_BUSINESS_VECNUM_BELOW_LOW_LIMIT ;
            }
            else if (30 < iUsedPrivilegeNum)
            {
                return TdrError.ErrorType.TDR_ERR_BUSINESS_VECNUM_OVER_MAX_LIMIT;
            }
            // Entries from the count up to index 29 keep the contents they had before this call.
            for( int i0 = 0; i0 < iUsedPrivilegeNum; ++i0)
            {
                iRet = astUsedPrivilege[i0].unpack(ref srcBuf,cutVer);
                if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }

            iRet = stEliteLevPrivilege.unpack(ref srcBuf,cutVer);
            if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            iRet = stEndlessInfo.unpack(ref srcBuf,cutVer);
            if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            iRet = stMonkeyPvpInfo.unpack(ref srcBuf,cutVer);
            if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF;
            }
            
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads a fixed layout: the count, all thirty entries regardless of it, then the three
        /// nested records, each through its own load. disableEndian is called on the shared buffer
        /// first. The count is not range-checked here, so it is stored as read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            //handle version cut
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION;
            }
            
            iRet = srcBuf.readInt32(ref iUsedPrivilegeNum);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                
            //read arrays and pointers
            for( int i0 = 0; i0 < 30; ++i0)
            {
                iRet = astUsedPrivilege[i0].load(ref srcBuf,cutVer);
                if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }

            iRet = stEliteLevPrivilege.load(ref srcBuf,cutVer);
            if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            iRet = stEndlessInfo.load(ref srcBuf,cutVer);
            if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            iRet = stMonkeyPvpInfo.load(ref srcBuf,cutVer);
            if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// The text is copied out even when visualizing fails, so buffer may hold a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf strFormat = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref strFormat, indent, separator);
            buffer = strFormat.getVisualBuf();
            return iRet;
        }

	    /// <summary>
	    /// Prints the count, then each used entry under an [astUsedPrivilege] heading that carries
	    /// its index, then each nested record under its own heading. A count outside 0 to 30
	    /// returns an error after the count line is already in destBuf.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUsedPrivilegeNum]", "{0:d}", iUsedPrivilegeNum);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                
            //print arrays and pointers

            //HOSTLIB_VECTOR_NUM_CHECK
            if (0 > iUsedPrivilegeNum)
            {
                return TdrError.ErrorType.TDR_ERR_BUSINESS_VECNUM_BELOW_LOW_LIMIT ;
            }
            else if (30 < iUsedPrivilegeNum)
            {
                return TdrError.ErrorType.TDR_ERR_BUSINESS_VECNUM_OVER_MAX_LIMIT;
            }
            for(int i0 = 0; i0 < iUsedPrivilegeNum; ++i0)
            {
                // A null entry is skipped without a heading; the constructor fills every slot, so
                // this only applies if a slot was later set to null.
                if (null == astUsedPrivilege[i0]){
                    continue;
                } 
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astUsedPrivilege]", i0, true);
                if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
                // Nested records are printed one level deeper unless indent is negative, in which
                // case it is passed through unchanged. Example: indent 0 gives children indent 1,
                // while indent -1 stays -1.
                if( 0 > indent)
                {
                    iRet = astUsedPrivilege[i0].visualize(ref destBuf,indent, separator);
                }
                else
                {
                    iRet = astUsedPrivilege[i0].visualize(ref destBuf,indent + 1, separator);
                }
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            // The three nested records are printed after the list, in the same order pack writes
            // them, each heading followed by the record's own fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEliteLevPrivilege]", true);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            if( 0 > indent)
            {
                iRet = stEliteLevPrivilege.visualize(ref destBuf,indent, separator);
            }
            else
            {
                iRet = stEliteLevPrivilege.visualize(ref destBuf,indent + 1, separator);
            }
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEndlessInfo]", true);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            if( 0 > indent)
            {
                iRet = stEndlessInfo.visualize(ref destBuf,indent, separator);
            }
            else
            {
                iRet = stEndlessInfo.visualize(ref destBuf,indent + 1, separator);
            }
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMonkeyPvpInfo]", true);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            if( 0 > indent)
            {
                iRet = stMonkeyPvpInfo.visualize(ref destBuf,indent, separator);
            }
            else
            {
                iRet = stMonkeyPvpInfo.visualize(ref destBuf,indent + 1, separator);
            }
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Fails with TDR_ERR_INVALID_BUF for an empty array or a size larger than it; otherwise
        /// passes on the result of the overload below, which always reports
        /// TDR_ERR_CSHARP_CAN_NOT_USE_GETSIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUF;
            }
            
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);
            
            return iRet;
        }

        /// <summary>
        /// Not supported: sizeInfo is never set and this error is the only result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_CSHARP_CAN_NOT_USE_GETSIZEINFO;
        }
    }
}
