/*
 * Serializes a record made of an army level, an army count and up to 20 TOWER_INFO entries to and
 * from TDR byte buffers, and renders it as text. Each byte[] entry point checks the array and
 * size, wraps the array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and hands it to the matching
 * buffer overload. That overload normalizes cutVer, handles the header fields in declaration
 * order, and then calls the same method on each TOWER_INFO. Processing stops at the first call
 * that does not return TDR_NO_ERROR, and that error is returned. astTowers is allocated once and
 * then overwritten in place by every unpack or load.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class ArmyLeadBYTowers_Info : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bArmyLevel;
        public UInt32 dwArmyNum;
        /// <summary>
        /// Count of leading astTowers entries handled by pack, unpack and visualize, each of which
        /// rejects values above 20; load reads it but does not use it to bound the array.
        /// </summary>
        public byte bTowerNum;
        public TOWER_INFO[] astTowers;
        public ArmyLeadBYTowers_Info()
        {
            // All 20 slots are filled here, so the serializers can call astTowers[i] without null
            // checks. unpack with bTowerNum 3 rewrites only entries 0 to 2 and leaves 3 to 19 as
            // they were.
            astTowers = new TOWER_INFO[20];
            for (int i = 0; i < (int)20; ++i)
            {
                astTowers[i] = new TOWER_INFO();
            }
        }

        public TdrError.ErrorType construct()
        {
            // Does nothing and always reports success.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref  int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before anything is
            // written. For example, a 10-byte array with size 16 returns TDR_ERR_INDEX_WRONG.
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_WRONG;
            }

            TdrWriteBuf hsb = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hsb,cutVer );

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are replaced only on success; on any error the caller's
                // values stay untouched.
                buffer = hsb.getBeginPtr();
                usedSize = hsb.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            //check version
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. With both versions
                // set to 1, an input of 0 becomes 1 and an input of 5 also becomes 1.
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LOWER_THAN_BASEVERSION;
            }
            {
                // Fields go out as bArmyLevel, dwArmyNum, bTowerNum and then the towers, and
                // unpack and load read them back in that same order. Reordering any of them breaks
                // both readers.
                iRet = destBuf.writeUInt8(bArmyLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            {
                iRet = destBuf.writeUInt32(dwArmyNum );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            {
                iRet = destBuf.writeUInt8(bTowerNum );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // The count is checked only after the three header fields have been written. With
            // bTowerNum 21, those fields are already in destBuf when the error returns.
            if  ((int)20 < (int)bTowerNum)
            {
                return TdrError.ErrorType.TDR_ERR_LOAD_ARRAY_INVALID_COUNT_NUM;
            }

            for (int i = 0; i < (int)bTowerNum; ++i)
            {
                // Each tower is packed through its own pack with the already normalized cutVer;
                // with bTowerNum 3, only entries 0 to 2 are written.
                iRet = astTowers[i].pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_WRONG;
            }

            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hsb, cutVer);

            // usedSize is taken from the read buffer whether or not unpack succeeded.
            usedSize = hsb.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //check version
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LOWER_THAN_BASEVERSION;
            }

            {
                iRet = srcBuf.readUInt8(ref bArmyLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//bArmyLevel

            {
                iRet = srcBuf.readUInt32(ref dwArmyNum );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//dwArmyNum

            {
                iRet = srcBuf.readUInt8(ref bTowerNum );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//bTowerNum

            // A count above 20 read from the data would index past astTowers, so it is rejected
            // here. By that point bTowerNum already holds the bad value.
            if  ((int)20 < (int)bTowerNum)
            {
                return TdrError.ErrorType.TDR_ERR_LOAD_ARRAY_INVALID_COUNT_NUM;
            }

            for (int i = 0; i < (int)bTowerNum; ++i)
            {
                iRet = astTowers[i].unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_WRONG;
            }

            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref hsb,cutVer );
            usedSize = hsb.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Unlike unpack, load first calls disableEndian on the source buffer, and that setting
            // is in place for every read below, including the nested tower loads.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //check version
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LOWER_THAN_BASEVERSION;
            }

            {
                iRet = srcBuf.readUInt8(ref bArmyLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//bArmyLevel

            {
                iRet = srcBuf.readUInt32(ref dwArmyNum );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//dwArmyNum

            {
                iRet = srcBuf.readUInt8(ref bTowerNum );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//bTowerNum

            // load reads all 20 tower records whatever bTowerNum says and never range-checks the
            // count. With bTowerNum 3 it still consumes entries 0 to 19, so the input must contain
            // all 20.
            for (int i = 0; i < (int)20; ++i)
            {
                iRet = astTowers[i].load(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;//bArmyLevel-(byte)
            // Byte fields print as two-digit hex and dwArmyNum prints as decimal; for example,
            // bArmyLevel 10 appears as 0x0a.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bArmyLevel]", "0x{0:x2}",bArmyLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //dwArmyNum-(UInt32)
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwArmyNum]", "{0:d}",dwArmyNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //bTowerNum-(byte)
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTowerNum]", "0x{0:x2}",bTowerNum);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if  ((int)20 < (int)bTowerNum)
            {
                return TdrError.ErrorType.TDR_ERR_LOAD_ARRAY_INVALID_COUNT_NUM;
            }

            for (int i = 0; i < (int)bTowerNum; ++i)
            {
                // Only an entry that a caller has set to null can be skipped here, since the
                // constructor fills every slot; a skipped entry produces no output.
                if (null == astTowers[i])
                {
                    //do nothing
                    continue;
                }

                // Prints an [astTowers] line carrying index i, then the tower's fields one indent
                // level deeper. A negative indent is passed through unchanged instead of being
                // incremented.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTowers]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                if (0 > indent)
                {
                    iRet = astTowers[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astTowers[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // sizeInfo is never written. An invalid size gives TDR_ERR_INDEX_WRONG; otherwise the
            // overload below returns TDR_ERR_SIZEINFO_IS_NULL for any input.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_WRONG;
            }

            TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(hsb, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            //no SIZEINFO

            return TdrError.ErrorType.TDR_ERR_SIZEINFO_IS_NULL;
        }
    }
}
