/*
 * Holds one military camp upgrade record and moves it between this object and TDR buffers. The
 * byte-array overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand off to the buffer overloads, which do the field-by-field work. pack and
 * unpack use the same order: three 16-bit fields, the counted army entries, the resource count,
 * the counted resource entries, then two 32-bit fields. load reads the same header fields but
 * always reads every fixed slot of both arrays, so its layout does not depend on the counts.
 * visualize writes the same fields as text, and every path clamps cutVer against BASEVERSION and
 * CURRVERSION first.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class MilitaryCampUpgradeConfig:tsf4g_csharp_interface
    {
        public ushort wID;
        public ushort wLevel;
        /// <summary>
        /// Number of leading astArmyDatas entries that pack, unpack and visualize handle; those
        /// paths reject any value above 2.
        /// </summary>
        public ushort wUnLockArmyNum;
        /// <summary>
        /// Always two slots, filled by the constructor; unpack and load write into the existing
        /// entries rather than replacing them.
        /// </summary>
        public MilitaryArmyData[] astArmyDatas;
        /// <summary>
        /// Number of leading astResDatas entries that pack, unpack and visualize handle; those
        /// paths reject any value above 4.
        /// </summary>
        public ushort wCostResNum;
        public ResConsume[] astResDatas;
        public uint dwUpgradeTime;
        public uint dwProsperity;
        /// <summary>
        /// Allocates every array slot up front so pack, unpack and load can call into entries
        /// without null checks. The lengths 2 and 4 match the count limits enforced elsewhere.
        /// </summary>
        public MilitaryCampUpgradeConfig()
        {
            astArmyDatas = new MilitaryArmyData[2];
            for (int i = 0; i < 2; ++i)
                astArmyDatas[i] = new MilitaryArmyData();
           
            astResDatas = new ResConsume[4];
            for (int i = 0; i < 4; ++i)
                astResDatas[i] = new ResConsume();
        
        }
        /// <summary>
        /// Does no work and returns no error, so the fields keep whatever values they already hold.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            return iRet;
        }
    
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
        /// assigned only on success, so after a failure usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
        {
            if ((buffer == null)        
                    ||(buffer.GetLength(0)== 0) 
                    ||(size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = dstBuf.getBeginPtr();
                usedSize = dstBuf.getUsedSize();
            }
            return iRet;

        }
    
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above the current version, means the current version. With
            // both version constants at 1, cutVer 0 or 7 becomes 1 and passes the next check.
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
        
           
            if(BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
            iRet = destBuf.writeUInt16(wID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
      
            iRet = destBuf.writeUInt16(wLevel);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
      
            iRet = destBuf.writeUInt16(wUnLockArmyNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The count has already been written when this check runs. A record with
            // wUnLockArmyNum 3 therefore leaves the three 16-bit header fields in the buffer
            // before the error is returned.
            if (wUnLockArmyNum > 2)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first wUnLockArmyNum entries are written. With a count of 1,
            // astArmyDatas[1] is not serialized, so its contents do not survive a pack/unpack
            // round trip.
            for (int i = 0;i<wUnLockArmyNum;++i)
            {
                iRet = astArmyDatas[i].pack(ref destBuf,cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
        
            iRet = destBuf.writeUInt16(wCostResNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Same as the army check: wCostResNum is already in the buffer when a value above 4 is
            // rejected.
            if (wCostResNum > 4)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0;i<wCostResNum;++i)
            {
                iRet = astResDatas[i].pack(ref destBuf,cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
        
            // The two 32-bit fields always come last and are written no matter what the counts
            // are.
            iRet = destBuf.writeUInt32(dwUpgradeTime);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
      
            iRet = destBuf.writeUInt32(dwProsperity);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
    
        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails. It then reports how far the
        /// reader got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize,uint cutVer)
        {
            if ((buffer == null)        
                    ||(buffer.GetLength(0)== 0) 
                    ||(size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;

        }
    
        /// <summary>
        /// Reads in exactly the order pack writes. Fields are overwritten in place as they are
        /// read, so an error partway through leaves the object partly updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
        
           
            if(BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
            iRet = srcBuf.readUInt16(ref wID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
      
            iRet = srcBuf.readUInt16(ref wLevel);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
      
            iRet = srcBuf.readUInt16(ref wUnLockArmyNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The count is stored in the field before this check. A rejected record therefore
            // leaves wUnLockArmyNum above 2 in the object.
            if (wUnLockArmyNum > 2)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Entries past the count are not touched and keep their earlier values.
            for (int i = 0;i<wUnLockArmyNum;++i)
            {
                iRet = astArmyDatas[i].unpack(ref srcBuf,cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
        
            iRet = srcBuf.readUInt16(ref wCostResNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Like the army count, wCostResNum already holds the out-of-range value when this
            // error is returned.
            if (wCostResNum > 4)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0;i<wCostResNum;++i)
            {
                iRet = astResDatas[i].unpack(ref srcBuf,cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
        
            iRet = srcBuf.readUInt32(ref dwUpgradeTime);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
      
            iRet = srcBuf.readUInt32(ref dwProsperity);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
    
        /// <summary>
        /// Same checks and usedSize handling as the unpack wrapper, but it delegates to the
        /// fixed-layout load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize,uint cutVer)
        {
            if ((buffer == null)        
                    ||(buffer.GetLength(0)== 0) 
                    ||(size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;

        }
    
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
        {
            // load differs from unpack in calling disableEndian on the source buffer before any
            // field is read.
            srcBuf.disableEndian();
        
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if( cutVer == 0 || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
        
           
            if(BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
            iRet = srcBuf.readUInt16(ref wID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
      
            iRet = srcBuf.readUInt16(ref wLevel);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
      
            iRet = srcBuf.readUInt16(ref wUnLockArmyNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Both army slots are read whatever wUnLockArmyNum says, and the count is not
            // range-checked here. A loaded count above 2 is accepted, but pack and visualize will
            // later reject it.
            for (int i = 0; i < 2; ++i)
            {
                iRet = astArmyDatas[i].load(ref srcBuf,cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readUInt16(ref wCostResNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // All four resource slots are read regardless of wCostResNum, which keeps the record a
            // fixed size.
            for (int i = 0; i < 4; ++i)
            {
                iRet = astResDatas[i].load(ref srcBuf,cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readUInt32(ref dwUpgradeTime);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
      
            iRet = srcBuf.readUInt32(ref dwProsperity);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
    
        /// <summary>
        /// buffer is assigned even when visualize fails. It then holds the text produced up to the
        /// failing field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,int indent ,char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints one line per field through TdrBufUtil.printVariable, in pack order, and stops at
        /// the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent ,char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                    "[wID]", "{0:d}", this.wID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                    "[wLevel]", "{0:d}", this.wLevel);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                    "[wUnLockArmyNum]", "{0:d}", this.wUnLockArmyNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The count line has already been printed when this check fails, so the text ends with
            // the rejected count.
            if (wUnLockArmyNum > 2)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < wUnLockArmyNum; ++i)
            {
                // A null slot is skipped without output, so its index line is missing from the
                // text.
                if(null == astArmyDatas[i])
                    continue;
                
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                       "[astArmyDatas]", i, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                
                // A negative indent is passed to the entries unchanged. Otherwise nested entries
                // go one level deeper, for example indent 0 becomes 1.
                if(0>indent)
                {
                    iRet = astArmyDatas[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                   iRet = astArmyDatas[i].visualize(ref destBuf, indent+1, separator);
                }
                
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
          
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                    "[wCostResNum]", "{0:d}", this.wCostResNum);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Checked only after the count line is printed, as with the army count.
            if (wCostResNum > 4)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < wCostResNum; ++i)
            {
                if(null == astResDatas[i])
                    continue;
                
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                       "[astResDatas]", i, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                
                // Same indent rule as the army entries: negative stays as is, otherwise it grows
                // by one.
                if(0>indent)
                {
                    iRet = astResDatas[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                   iRet = astResDatas[i].visualize(ref destBuf, indent+1, separator);
                }
                
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
          
            // The 32-bit fields are printed last, after both arrays, matching their position in
            // the binary form.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                    "[dwUpgradeTime]", "{0:d}", this.dwUpgradeTime);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                    "[dwProsperity]", "{0:d}", this.dwProsperity);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
            return iRet;
        }     

        /// <summary>
        /// After the length checks it delegates to the buffer overload. Whenever these checks pass,
        /// it returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer,int size, ref uint  sizeInfo)
        {
            if ((buffer.GetLength(0)== 0) 
                      ||(size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Reads nothing and never sets sizeInfo; this record type always reports that no size-info
        /// field is defined.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint  sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Lowest cutVer accepted by pack, unpack and load after clamping.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Version used when a caller passes 0 or a cutVer higher than this value.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

    }
}
