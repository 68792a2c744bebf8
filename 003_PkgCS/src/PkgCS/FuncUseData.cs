/*
 * Holds a fixed 64-slot table of FuncUseOneData entries, a check time and an entry count, and
 * moves them to and from TDR buffers. Each byte-array overload wraps the array in a TdrWriteBuf or
 * TdrReadBuf and delegates to the buffer overload. The buffer overload handles iLastCheckTime,
 * then dwFuncUseDataCount, then the entries, calling the same method on each FuncUseOneData with
 * the same buffer and cutVer. pack and unpack handle only the first dwFuncUseDataCount entries,
 * while load reads all 64 slots. visualize prints the same fields as indented text, and
 * getSizeInfo reports that the type has no size field.
 */
using System;
using System.Runtime.InteropServices;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class FuncUseData : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the accepted cutVer; with both at 1, every call ends
        /// up using version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1; 
        public static readonly uint CURRVERSION = 1; 
        public Int32 iLastCheckTime;
        /// <summary>
        /// Number of leading slots of astFuncUseOneData in use; pack, unpack and visualize reject
        /// values above 64.
        /// </summary>
        public UInt32 dwFuncUseDataCount;
 /// <summary>
 /// SizeConst 64 matches the array allocated in the constructor, the 64 limit checked in pack,
 /// unpack and visualize, and the fixed loop in load.
 /// </summary>
 [MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
        public FuncUseOneData[] astFuncUseOneData;
        public FuncUseData()
        {
           // Every slot is filled with an object because unpack and load write into existing
           // entries by index instead of creating them.
           astFuncUseOneData = new FuncUseOneData[64];
            for (int i = 0;i < 64;++i)
            {
                astFuncUseOneData[i] = new FuncUseOneData();
            }
        }
        /// <summary>
        /// Does no work and reports success, since the constructor already set up the array.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// On success the buffer reference and usedSize are set from the write buffer; on failure
        /// usedSize is left as the caller passed it.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, (int)size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
           
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so 0 and 7 both pack as
            // version 1, and the BASEVERSION check below then passes for any input while both
            // constants are 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_MIN_VERSION;
            }

            iRet = destBuf.writeInt32((Int32)iLastCheckTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = destBuf.writeUInt32((UInt32)dwFuncUseDataCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            // The limit is checked after the count is written, so a count of 65 returns
            // TDR_ERR_INVALID_ARRAY_SIZE with both header fields already in the buffer and no
            // entries.
            if (64 < dwFuncUseDataCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ARRAY_SIZE;
            }
            // All entries share destBuf, so each one is appended right after the previous; a count
            // of 0 writes only the two header fields.
            for (int index = 0; index < dwFuncUseDataCount; ++index )
            {
            iRet = astFuncUseOneData[index].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           }
            return iRet;

        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
	    { 
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,(int)size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not the read succeeded, so on failure it shows how far
            // reading got.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_MIN_VERSION;
            }

            iRet = srcBuf.readInt32(ref iLastCheckTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            // The count is stored into the field before the limit check, so a rejected value above
            // 64 stays in dwFuncUseDataCount after the error.
            iRet = srcBuf.readUInt32(ref dwFuncUseDataCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            if (64 < dwFuncUseDataCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ARRAY_SIZE;
            }

            // Only the first dwFuncUseDataCount slots are overwritten; later slots keep whatever
            // values they held before.
            for (int index = 0; index < dwFuncUseDataCount; ++index)
            {
            iRet = astFuncUseOneData[index].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           }
            return iRet;

        }
        public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
	    { 
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,(int)size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the buffer before reading, and the nested
            // entry loads below use that same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_MIN_VERSION;
            }

            iRet = srcBuf.readInt32(ref iLastCheckTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = srcBuf.readUInt32(ref dwFuncUseDataCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            // All 64 slots are read regardless of dwFuncUseDataCount, and the count is not checked
            // against 64 here.
            for (int index = 0; index < 64; ++index)
            {
            iRet = astFuncUseOneData[index].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           }
            return iRet;

        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hVisual = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hVisual, indent, separator);
            buffer = hVisual.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastCheckTime]", "{0:d}", iLastCheckTime );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFuncUseDataCount]", "{0:d}", dwFuncUseDataCount );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (64 < dwFuncUseDataCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ARRAY_SIZE;
            }
            // Null slots are skipped without output; each remaining entry gets a header line
            // carrying its index, followed by its own fields.
            for (int index = 0; index < dwFuncUseDataCount; ++index )
            {
                if (null == astFuncUseOneData[index])
                {
                    continue;
                }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFuncUseOneData]", index, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed to entries unchanged; otherwise entries print one level
            // deeper, so indent 0 puts their fields at 1.
            if (indent < 0)
            {
                iRet = astFuncUseOneData[index].visualize(ref destBuf,indent,separator);
            }
            else
            {
            iRet = astFuncUseOneData[index].visualize(ref destBuf,indent+1,separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
           }
            return iRet;
        }

       /// <summary>
       /// Validates the array length and size before wrapping the array, then defers to the buffer
       /// overload.
       /// </summary>
       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
	   {
            //检查输入参数  
            if ( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER; 
            }
  
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);  
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
		}
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
            // The type has no size field, so this always returns TDR_ERR_NO_SIZLE_FIELD and leaves
            // sizeInfo untouched.
            return TdrError.ErrorType.TDR_ERR_NO_SIZLE_FIELD;
		}

    }

}
