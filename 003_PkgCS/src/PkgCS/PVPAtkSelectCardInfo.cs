/*
 * Serializes a record made of a stage level, a count with up to three card IDs, and a rank card
 * ID, to and from TDR buffers, and prints it as text. The byte-array overloads of pack, unpack,
 * load and getSizeInfo check the array, wrap it in a TDR read or write buffer and delegate to the
 * buffer overloads, which do the field-by-field work. pack and unpack write or read only
 * wCardIDCnt IDs, while load always reads all three slots, so the two read paths expect different
 * layouts. Every method stops at the first non-success code and returns it.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class PVPAtkSelectCardInfo: tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are
        /// 1, so every call is handled at version 1.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;

        public UInt16 wStageLevel;       
        /// <summary>
        /// Number of used entries at the front of CardIDs; pack, unpack and visualize reject any
        /// value above 3, the array's length.
        /// </summary>
        public UInt16 wCardIDCnt;    /* linked field=wCardIDCnt */
        /// <summary>
        /// Fixed three slots; entries at or beyond wCardIDCnt are ignored by pack and visualize but
        /// still read by load.
        /// </summary>
        public UInt16[] CardIDs; /* 高度:3 */
        public UInt16 wRankCardID;       

        public PVPAtkSelectCardInfo()
        {
            // Allocated once here so unpack and load can read into the slots by ref without
            // allocating; the slots start at 0.
            CardIDs = new UInt16[3];
        }

        /// <summary>
        /// Leaves every field untouched and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written. buffer and usedSize are replaced only when packing succeeds, so on failure the
        /// caller's values stay as they were.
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
                // Assigned back through ref so the caller ends up holding whatever array the write
                // buffer reports as its start.
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes, in order, wStageLevel, wCardIDCnt, the first wCardIDCnt card IDs and
        /// wRankCardID, all as UInt16. Example: with wCardIDCnt 2 and CardIDs {11, 12, 13}, five
        /// values go out: stage level, 2, 11, 12, rank ID; 13 is not written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                    
            //handle version cut
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                // cutVer 0 or above CURRVERSION means current: with CURRVERSION 1, both 0 and 7
                // become 1.
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION;
            }
            

            iRet = destBuf.writeUInt16(wStageLevel);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                

            iRet = destBuf.writeUInt16(wCardIDCnt);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                
            //write arrays and pointers

            //HOSTLIB_VECTOR_NUM_CHECK
            if (3 < wCardIDCnt)
            {
                return TdrError.ErrorType.TDR_ERR_BUSINESS_VECNUM_OVER_MAX_LIMIT;
            }
            // The count was written before the limit check above, so a count over 3 fails with
            // TDR_ERR_BUSINESS_VECNUM_OVER_MAX_LIMIT after the first two values are already in
            // destBuf.
            for( int i0 = 0; i0 < wCardIDCnt; ++i0)
            {
                iRet = destBuf.writeUInt16((UInt16)CardIDs[i0]);
                if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }

            iRet = destBuf.writeUInt16(wRankCardID);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails, reporting how far reading got.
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
        /// Mirrors pack: reads stage level, count, exactly count IDs, then rank ID. On the first
        /// error it returns with the fields read so far already overwritten.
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
            

            iRet = srcBuf.readUInt16(ref wStageLevel);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                

            iRet = srcBuf.readUInt16(ref wCardIDCnt);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                
            //read arrays and pointers

            //HOSTLIB_VECTOR_NUM_CHECK
            if (3 < wCardIDCnt)
            {
                return TdrError.ErrorType.TDR_ERR_BUSINESS_VECNUM_OVER_MAX_LIMIT;
            }
            // The count is stored in wCardIDCnt before the limit check above, so on
            // TDR_ERR_BUSINESS_VECNUM_OVER_MAX_LIMIT the object keeps the out-of-range count
            // alongside its older CardIDs.
            for( int i0 = 0; i0 < wCardIDCnt; ++i0)
            {
                iRet = srcBuf.readUInt16(ref CardIDs[i0]);
                if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }

            iRet = srcBuf.readUInt16(ref wRankCardID);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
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
        /// Reads a fixed layout: stage level, count, all three CardIDs slots regardless of the
        /// count, then rank ID, so it consumes six UInt16 values where unpack with a count of 1
        /// consumes four. disableEndian is called on the buffer before anything is read, a setting
        /// unpack does not make.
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
            

            iRet = srcBuf.readUInt16(ref wStageLevel);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                

            iRet = srcBuf.readUInt16(ref wCardIDCnt);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                
            //read arrays and pointers
            for( int i0 = 0; i0 < 3; ++i0)
            {
                iRet = srcBuf.readUInt16(ref CardIDs[i0]);
                if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }

            iRet = srcBuf.readUInt16(ref wRankCardID);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Renders into a fresh visual buffer and copies its text out even when visualizing fails
        /// partway, so buffer may hold a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf strFormat = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref strFormat, indent, separator);
            buffer = strFormat.getVisualBuf();
            return iRet;
        }

	    /// <summary>
	    /// Prints the two scalars, then the card list, then wRankCardID. A count over 3 returns an
	    /// error after the two scalar lines are already in destBuf.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStageLevel]", "{0:d}", wStageLevel);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCardIDCnt]", "{0:d}", wCardIDCnt);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                
            //print arrays and pointers

            //HOSTLIB_VECTOR_NUM_CHECK
            if (3 < wCardIDCnt)
            {
                return TdrError.ErrorType.TDR_ERR_BUSINESS_VECNUM_OVER_MAX_LIMIT;
            }
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[CardIDs]", wCardIDCnt );
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // Only the used entries are printed, each preceded by a space, and the separator
            // written after the loop ends the list. Example: count 2 with IDs 11 and 12 gives the
            // printArray header, then " 11 12", then the separator character.
            for(int i0 = 0; i0 < wCardIDCnt; ++i0)
            {
                iRet = destBuf.sprintf(" {0:d}",CardIDs[i0]);
                if(!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wRankCardID]", "{0:d}", wRankCardID);
            if (!(TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Returns TDR_ERR_INVALID_BUF for an empty array or a size larger than it; otherwise
        /// returns the overload below, which for this class is always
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
        /// Size info is not supported here: every call returns this error and sizeInfo is left
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_CSHARP_CAN_NOT_USE_GETSIZEINFO;
        }
    }
}
