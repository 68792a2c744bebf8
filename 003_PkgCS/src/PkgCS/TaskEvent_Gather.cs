#pragma warning disable 1591
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public  class TaskEvent_Gather : tsf4g_csharp_interface 
    {
        public TaskEvent_Gather ()
        {
            // Allocates every slot up front. unpack and load call into astResGatherArr[i] without
            // creating it, so each index up to 3 needs an object before they run.
            astResGatherArr = new ResData[4];
            for (int i = 0; i < 4; ++i )
            {
                astResGatherArr[i] = new ResData();
            }
        }
        public static readonly uint BASEVERSION = 2;
        public static readonly uint CURRVERSION = 2;
        /// <summary>
        /// The number of astResGatherArr entries in use. pack, unpack and visualize accept 0 to 4
        /// and fail with TDR_ERR_INDEX_CAN_NOT_GT_MAXNUM above that.
        /// </summary>
        public ushort wCount; /* 详细类型$ 资源数量 */
        /// <summary>
        /// Holds four ResData objects. Only indices below wCount are packed, unpacked or printed.
        /// </summary>
        public ResData[] astResGatherArr; /* [0 .. 4] */
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size past its end, returns TDR_ERR_USER_BUFF_NOT_ENOUGH.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above 2 becomes 2, so 0 and 8 both pack as version 2. cutVer 1
            // stays 1 and fails the next test with TDR_ERR_LESS_THEN_BASE_VERSION.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            }
        	// The count goes into destBuf before its range is checked. With wCount 5, the count is
        	// written and then TDR_ERR_INDEX_CAN_NOT_GT_MAXNUM is returned, and the pack wrapper
        	// does not copy usedSize back.
        	iRet = destBuf.writeUInt16(wCount);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
        		return iRet;
        	}
            if (4 < wCount)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_CAN_NOT_GT_MAXNUM;
            }
        	{
        		int i = 0;
        		// Packs entries 0 to wCount-1 in order. With wCount 2, slots 0 and 1 are written
        		// and slots 2 and 3 are skipped. The first entry error stops the loop.
        		for (i = 0; i < wCount; ++ i)
        		{
        			iRet = astResGatherArr[i].pack(ref destBuf,cutVer);
        			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        			{
        				return iRet;
        			}
        		}
        	}
        	return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            }
        	// Reads the count into wCount before checking it. A stored count of 6 is therefore
        	// kept in wCount even though the method returns an error.
        	iRet = srcBuf.readUInt16(ref wCount);
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
        		return iRet;
        	}
            if (4 < wCount)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_CAN_NOT_GT_MAXNUM;
            }
        	{
        		int i = 0;
        		// Unpacks into the existing objects in order. Slots at or past the new wCount keep
        		// whatever they held before.
        		for (i = 0; i < wCount; ++ i)
        		{
        			iRet = astResGatherArr[i].unpack(ref srcBuf,cutVer);
        			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        			{
        				return iRet;
        			}
        		}
        	}
        	return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THEN_BASE_VERSION;
            }
            // Unlike unpack, load does not check wCount against 4 here.
            iRet = srcBuf.readUInt16(ref wCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            {
                int i = 0;
                // Loads all four slots whatever wCount says. With wCount 1, slots 1 to 3 are still
                // read from srcBuf.
                for (i = 0; i < 4; ++i)
                {
                    iRet = astResGatherArr[i].load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints wCount first, so the count appears even when the range check below then
            // fails.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]", "{0:d}", wCount);
            if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            if (4 < wCount)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_CAN_NOT_GT_MAXNUM;
            }
            {
                int i = 0;
                for (i = 0; i < wCount; ++i)
                {
                    // A slot set to null by a caller is skipped silently and does not stop the
                    // output.
                    if (null == astResGatherArr[i])
                    {
                        continue;
                    }
                    // Writes an [astResGatherArr] header carrying the index i before the entry's
                    // own fields.
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astResGatherArr]", i, true);
                    if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                    // A negative indent is passed to the entry unchanged; otherwise the entry is
                    // indented one level deeper. For example, 0 becomes 1, while -1 stays -1.
                    if (0 > indent)
                    {
                        iRet = astResGatherArr[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astResGatherArr[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
                }
            }
          	return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks the array length and size before wrapping it and deferring to the reader
            // overload.
            if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
            
            return iRet;
        }
        
        /// <summary>
        /// Never reads the reader or sets sizeInfo. It always returns TDR_ERR_USER_NO_PERMISSION.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_USER_NO_PERMISSION;
        }
    }
}
#pragma warning restore 1591
