/*
 * Serializes a single tower entry, a UInt16 ID and three byte-sized levels, to and from TDR
 * buffers, and formats it as text. ArmyLeadBYTowers_Info calls its buffer overloads once per array
 * slot and passes its own buffer and normalized cutVer. The byte[] overloads validate the array
 * and size, wrap it and delegate to those buffer overloads. Every method handles the fields in
 * declaration order and returns the first error it meets, so pack, unpack and load must keep the
 * same sequence.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class TOWER_INFO : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Written first as a UInt16, ahead of the three byte fields.
        /// </summary>
        public UInt16 wTowerId;
        public byte bTowerLevel;
        public byte bTowerStarLevel;
        public byte bTowerEnhancelLevel;
        /// <summary>
        /// Leaves every field at zero; ArmyLeadBYTowers_Info builds 20 of these up front, so
        /// unpacking fills existing objects rather than new ones.
        /// </summary>
        public TOWER_INFO()
        {
        }

        /// <summary>
        /// Does nothing and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref  int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size beyond the array's length, with
            // TDR_ERR_INDEX_WRONG before any write; for example, a 3-byte array with size 5 fails
            // here.
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_WRONG;
            }

            TdrWriteBuf hsb = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hsb,cutVer );

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Only on success are buffer and usedSize taken from the write buffer; on failure
                // the caller's values stay.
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
                // A cutVer of 0, or any value greater than CURRVERSION, becomes CURRVERSION. With
                // both versions equal to 1, inputs of 0 and 9 both end as 1.
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LOWER_THAN_BASEVERSION;
            }
            {
                // Writes wTowerId, bTowerLevel, bTowerStarLevel and bTowerEnhancelLevel in that
                // order, and the readers below expect exactly this sequence.
                iRet = destBuf.writeUInt16(wTowerId );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            {
                iRet = destBuf.writeUInt8(bTowerLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            {
                iRet = destBuf.writeUInt8(bTowerStarLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            {
                iRet = destBuf.writeUInt8(bTowerEnhancelLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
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

            // usedSize is copied from the read buffer whether or not unpack succeeded.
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
                // A failed read returns at once, so the fields after it keep whatever values they
                // held before the call.
                iRet = srcBuf.readUInt16(ref wTowerId );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//wTowerId

            {
                iRet = srcBuf.readUInt8(ref bTowerLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//bTowerLevel

            {
                iRet = srcBuf.readUInt8(ref bTowerStarLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//bTowerStarLevel

            {
                iRet = srcBuf.readUInt8(ref bTowerEnhancelLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//bTowerEnhancelLevel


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
            // Differs from unpack only in calling disableEndian on the source buffer first. When
            // called from ArmyLeadBYTowers_Info.load, the buffer has already had the same call.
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
                iRet = srcBuf.readUInt16(ref wTowerId );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//wTowerId

            {
                iRet = srcBuf.readUInt8(ref bTowerLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//bTowerLevel

            {
                iRet = srcBuf.readUInt8(ref bTowerStarLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//bTowerStarLevel

            {
                iRet = srcBuf.readUInt8(ref bTowerEnhancelLevel );
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }//bTowerEnhancelLevel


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
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;//wTowerId-(UInt16)
            // wTowerId prints in decimal, while the three level bytes print as two-digit hex, so a
            // bTowerLevel of 15 appears as 0x0f.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTowerId]", "{0:d}",wTowerId);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //bTowerLevel-(byte)
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTowerLevel]", "0x{0:x2}",bTowerLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //bTowerStarLevel-(byte)
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTowerStarLevel]", "0x{0:x2}",bTowerStarLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //bTowerEnhancelLevel-(byte)
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTowerEnhancelLevel]", "0x{0:x2}",bTowerEnhancelLevel);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // sizeInfo is never written. An out-of-range size returns TDR_ERR_INDEX_WRONG, and
            // every other input reaches the overload below, which always returns
            // TDR_ERR_SIZEINFO_IS_NULL.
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
