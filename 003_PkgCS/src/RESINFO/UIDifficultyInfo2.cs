/*
 * Holds a fixed set of three UILootInfo records and moves them between memory and the TDR byte
 * format. Each byte-array overload of pack, unpack and load checks its arguments, wraps the array
 * in a TdrWriteBuf or TdrReadBuf and calls the buffer overload. That overload clamps the version,
 * then hands the same buffer to each element in index order, so the elements' encodings sit back
 * to back with no count between them. Reading and writing stop at the first element that reports
 * an error. visualize walks the same three elements to build indented text.
 */
using tsf4g_tdr_csharp;


namespace RESINFO
{
    public class UIDifficultyInfo2 : tsf4g_csharp_interface
    {
        /// <summary>
        /// The loops below index 0 to 2 directly, so the array must keep at least three non-null
        /// entries. pack, unpack and load ignore any element past the third.
        /// </summary>
        public UILootInfo[] astDifficultyInfo;
        public UIDifficultyInfo2()
        {
            // Each slot is filled at construction, so unpack and load read into existing objects
            // instead of allocating them.
            astDifficultyInfo= new UILootInfo[3];
            for(int i = 0; i < 3; i++)
            {
                 astDifficultyInfo[i] = new UILootInfo();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            // The constructor has already done all the setup, and this reports success without
            // doing anything.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer
            // object is built; usedSize is left untouched in that case.
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrWriteBuf hsOutBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.pack(ref hsOutBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are replaced only on success, so a failed pack leaves the
                // caller's values as they were.
                buffer = hsOutBuf.getBeginPtr();
                usedSize = hsOutBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, means the current version. With CURRVERSION
            // at 1, cutVer 0 becomes 1 and cutVer 7 becomes 1, and each element receives that
            // clamped value.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_BAD_VERSION;
            }
            
            for(int i1=0; i1 < 3; i1++)
            {
                
                // All three elements share destBuf, so each appends after the previous one's
                // bytes; the order 0, 1, 2 must match unpack and load.
                iRet = this.astDifficultyInfo[i1].pack(ref destBuf, cutVer);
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
            // usedSize is set even when unpacking fails, so it shows how far reading got before
            // the error.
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
            
            for(int i1=0; i1 < 3; i1++)
            {
                
                // Elements are read into the existing objects in the same order pack wrote them.
                // After an error, the earlier elements already hold new values and the later ones
                // keep their old values.
                iRet = this.astDifficultyInfo[i1].unpack(ref srcBuf, cutVer);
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
            // This call on the source buffer is the only difference from unpack, and the nested
            // element loads receive this same buffer.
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
            
            for(int i1=0; i1 < 3; i1++)
            {
                
                iRet = this.astDifficultyInfo[i1].load(ref srcBuf, cutVer);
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
            // The text is returned even when visualize fails, so it may hold only part of the
            // output.
            buffer = hsVisualBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            for(int i1=0; i1 < 3; i1++)
            {
                // A null slot is skipped and prints no header.
                if (null == this.astDifficultyInfo[i1]) { continue; }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDifficultyInfo]", i1, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                
                // A negative indent is passed down unchanged. Otherwise children go one level
                // deeper, so indent 2 prints the element header at 2 and its fields at 3.
                if (0 > indent)
                {
                    iRet = this.astDifficultyInfo[i1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astDifficultyInfo[i1].visualize(ref destBuf, indent+1, separator);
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
            // The result comes entirely from the overload below, whatever the buffer holds.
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
            // This type gives no size information: the buffer is never read, sizeInfo is left
            // unchanged and the unsupported error code is returned.
            return TdrError.ErrorType.TDR_ERR_UNSUPPORT_TAGSETCUTSAMETYPE_ERROR;
        }

    }
}
