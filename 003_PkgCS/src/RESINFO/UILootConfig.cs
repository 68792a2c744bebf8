/*
 * Holds a level value and three UIDifficultyInfo2 groups and converts them to and from the TDR
 * byte format. The byte-array overloads validate their arguments, wrap the array in a read or
 * write buffer and delegate to the buffer overloads. Those overloads clamp the version, then
 * process dwLevel as a UInt32 followed by each group in index order on one shared buffer. Each
 * group holds three UILootInfo records, so one record lays out dwLevel and then nine UILootInfo
 * encodings back to back. visualize prints dwLevel and then each group indented beneath its index
 * header.
 */
using System;
using tsf4g_tdr_csharp;


namespace RESINFO
{
    public class UILootConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// dwLevel is the first value in the encoding, written and read before any element of
        /// astInfo.
        /// </summary>
        public UInt32 dwLevel;
        /// <summary>
        /// There are exactly three groups. The loops below index 0 to 2 directly, so the array
        /// needs at least three non-null entries, and extra entries are never serialized.
        /// </summary>
        public UIDifficultyInfo2[] astInfo;
        public UILootConfig()
        {
            astInfo= new UIDifficultyInfo2[3];
            for(int i = 0; i < 3; i++)
            {
                 // The groups are built ahead of time so unpack and load fill existing objects,
                 // and each group builds its own three UILootInfo entries.
                 astInfo[i] = new UIDifficultyInfo2();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond the array's length, fails with the
            // invalid-parameter code before any buffer is created.
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrWriteBuf hsOutBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.pack(ref hsOutBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Only a successful pack replaces buffer and sets usedSize.
                buffer = hsOutBuf.getBeginPtr();
                usedSize = hsOutBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Version clamp: 0 or anything above CURRVERSION becomes CURRVERSION. With both
            // constants at 1, a call with cutVer 3 packs as version 1 and passes 1 to every group.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_BAD_VERSION;
            }
            
            // dwLevel is written first, and if that write fails no group is attempted.
            iRet = destBuf.writeUInt32(this.dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            for(int i1=0; i1 < 3; i1++)
            {
                
                // The groups append to the same destBuf in order 0, 1, 2, and the first group that
                // fails ends the pack with its error code.
                iRet = this.astInfo[i1].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }
            

            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf hsInBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = this.unpack(ref hsInBuf, cutVer);
            // usedSize reports the bytes consumed even after a failure, such as a buffer that runs
            // out partway through the third group.
            usedSize = hsInBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_BAD_VERSION;
            }
            
            // The read order must mirror pack: dwLevel first, then groups 0 to 2. If reading
            // dwLevel fails, the groups are not touched.
            iRet = srcBuf.readUInt32(ref this.dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            for(int i1=0; i1 < 3; i1++)
            {
                
                // After an error here, dwLevel and the earlier groups already hold new values
                // while the later groups keep their old ones.
                iRet = this.astInfo[i1].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }
            

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf hsInBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = this.load(ref hsInBuf, cutVer);
            usedSize = hsInBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is the only step load adds over unpack. The rest reads the same fields in the
            // same order, and the nested group loads run on this same buffer.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_BAD_VERSION;
            }
            
            iRet = srcBuf.readUInt32(ref this.dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            for(int i1=0; i1 < 3; i1++)
            {
                
                iRet = this.astInfo[i1].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            }
        
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hsVisualBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = this.visualize(ref hsVisualBuf, indent, separator);
            // The text is assigned whether or not visualize succeeded.
            buffer = hsVisualBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // dwLevel is printed as a decimal number at the caller's indent, before any group.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevel]", "{0:d}", this.dwLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            for(int i1=0; i1 < 3; i1++)
            {
                // A null group is skipped entirely, with no index header.
                if (null == this.astInfo[i1]) { continue; }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInfo]", i1, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                // A negative indent is kept as it is for the nested output. Otherwise, indent 0
                // prints group headers at 0, group contents at 1, and their UILootInfo contents
                // one level deeper again.
                if (0 > indent)
                {
                    iRet = this.astInfo[i1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astInfo[i1].visualize(ref destBuf, indent+1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
            } 
            

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only the array length is checked against size, and the answer comes from the
            // overload below.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf hsInBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = this.getSizeInfo(hsInBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This reports the unsupported error code without reading srcBuf or setting sizeInfo.
            return TdrError.ErrorType.TDR_ERR_UNSUPPORT_TAGSETCUTSAMETYPE_ERROR;
        }

    }
}
