/*
 * Turns a response record into bytes and back using the tsf4g TDR buffer classes, and can print it
 * as text. The byte[] overloads check and wrap the array, then hand it to the buffer overloads
 * that handle each field. The layout is a signed 16-bit result, a 16-bit count, that many 64-bit
 * IDs (0 to 3), one more 64-bit ID and a 32-bit value. The count-prefixed list makes the record's
 * length vary: pack and unpack move only wSltTowerCardCnt IDs, while load always reads three.
 */
namespace PkgCS
{
    public class CSPVPBtlStartRes : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION=1;
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1. Every accepted cutVer therefore ends up as 1,
        /// and no field depends on the version.
        /// </summary>
        public static readonly uint CURRVERSION=1;
        public short nResult;
        /// <summary>
        /// Number of valid entries at the front of SltTowerCardUniqIDList. pack, unpack and
        /// visualize return TDR_ERR_OUT_OF_RANGE when it is above 3, the array's length.
        /// </summary>
        public ushort wSltTowerCardCnt;

        public ulong[] SltTowerCardUniqIDList;
        public CSPVPBtlStartRes() {
            // The array always has three slots. pack and visualize ignore slots at or past
            // wSltTowerCardCnt.
            SltTowerCardUniqIDList = new ulong[3];
        }

        public ulong ullRandTowerCardUniqID;
        public uint dwServertime;

        /// <summary>
        /// Has nothing to set up and always reports TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        /// <summary>
        /// Returns TDR_ERR_ERROR_BUFFER_SIZE for a null or empty array, or for a size beyond its
        /// length. buffer and usedSize are written back only on success; after an error, usedSize
        /// keeps the caller's value.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
		
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ERROR_BUFFER_SIZE;
			}
		
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType  iRet = pack(ref destBuf, cutVer);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }


            /// <summary>
            /// Example: with wSltTowerCardCnt 2, the bytes are the result (2), the count (2), two
            /// IDs (16), ullRandTowerCardUniqID (8) and dwServertime (4), 32 bytes in all. A count
            /// of 0 gives 16 bytes and a count of 3 gives 40. Any cutVer is clamped to 1 first.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
            {
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                if (0==cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                if (BASEVERSION > cutVer)
                {
				   return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_CUTVER_FOR_STRUCT;
                }

                iRet = destBuf.writeInt16(this.nResult);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The count is written before it is checked. When TDR_ERR_OUT_OF_RANGE follows,
                // the buffer already holds the result and the count, but the byte[] overload
                // reports no usedSize.
                iRet = destBuf.writeUInt16(this.wSltTowerCardCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
		        //检查count上限
		        if (3 < this.wSltTowerCardCnt)
		        {
		             return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_OUT_OF_RANGE;
		        }

                // Only the first wSltTowerCardCnt IDs are written. The reader must take the count
                // from the stream to know where ullRandTowerCardUniqID starts.
                for (int i0 = 0; i0 < this.wSltTowerCardCnt; i0++)
                {
                    iRet = destBuf.writeUInt64(this.SltTowerCardUniqIDList[i0]);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }

                iRet = destBuf.writeUInt64(this.ullRandTowerCardUniqID);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = destBuf.writeUInt32(this.dwServertime);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                return iRet;
            }
            /// <summary>
            /// Same buffer checks as pack. usedSize is set even when unpacking fails, showing how
            /// many bytes were consumed.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
				if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ERROR_BUFFER_SIZE;
                }

                tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
                
                usedSize = srcBuf.getUsedSize();
                
                return iRet;
            }

            /// <summary>
            /// Reads back exactly what pack writes, taking the list length from the stream's own
            /// count.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
            {
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                if (0==cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                if (BASEVERSION > cutVer )
                {
                   return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_CUTVER_FOR_STRUCT;
                }

                iRet = srcBuf.readInt16(ref this.nResult);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // The count is stored before the range check. When 4 or more arrives,
                // wSltTowerCardCnt keeps that value and TDR_ERR_OUT_OF_RANGE is returned. Without
                // the check, the loop would index past the three-slot array.
                iRet = srcBuf.readUInt16(ref this.wSltTowerCardCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
		        //检查count上限
		        if (3 < this.wSltTowerCardCnt)
		        {
		             return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_OUT_OF_RANGE;
		        }

                // Slots past the count are not cleared and keep whatever they held before.
                for (int i0 = 0; i0 < this.wSltTowerCardCnt; i0++)
                {
                    iRet = srcBuf.readUInt64(ref this.SltTowerCardUniqIDList[i0]);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }

                iRet = srcBuf.readUInt64(ref this.ullRandTowerCardUniqID);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = srcBuf.readUInt32(ref this.dwServertime);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                return iRet;
            }


        /// <summary>
        /// Same checks and usedSize handling as the byte[] unpack, but it reads through load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ERROR_BUFFER_SIZE;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);     
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


            /// <summary>
            /// Calls disableEndian, then reads like unpack, with two differences: there is no count
            /// check, and it always reads three ID slots. Its input is therefore 2 + 2 + 24 + 8 + 4
            /// = 40 bytes whatever wSltTowerCardCnt says, and a count of 2 still uses three slots.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
            {
                srcBuf.disableEndian();

                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                if (0==cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                if (BASEVERSION > cutVer )
                {
                   return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_CUTVER_FOR_STRUCT;
                }

                iRet = srcBuf.readInt16(ref this.nResult);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = srcBuf.readUInt16(ref this.wSltTowerCardCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                for (int i0 = 0; i0 < 3; i0++)
                {
                    iRet = srcBuf.readUInt64(ref this.SltTowerCardUniqIDList[i0]);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }

                iRet = srcBuf.readUInt64(ref this.ullRandTowerCardUniqID);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                iRet = srcBuf.readUInt32(ref this.dwServertime);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                return iRet;
            }


        /// <summary>
        /// Builds the text in a new TdrVisualBuf and copies it into buffer even when formatting
        /// returned an error partway.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
        	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

            /// <summary>
            /// Prints each field under its bracketed name. The ID list shows only the first
            /// wSltTowerCardCnt values after a printArray header sized to that count.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
            {
 				tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", this.nResult);

		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }


		        // The count is printed before the range check. A count above 3 therefore leaves
		        // the result and count lines in the text and then returns TDR_ERR_OUT_OF_RANGE.
		        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSltTowerCardCnt]", "{0:d}", this.wSltTowerCardCnt);

		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
		        //检查count上限
		        if (3 < this.wSltTowerCardCnt)
		        {
		             return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_OUT_OF_RANGE;
		        }

		        iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[SltTowerCardUniqIDList]", this.wSltTowerCardCnt);

		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }

		        for (int i0 = 0; i0 < this.wSltTowerCardCnt; i0++)
		        {
		            iRet = destBuf.sprintf(" {0:d}" , this.SltTowerCardUniqIDList[i0]);
		            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		            {
		                return iRet;
		            }
		        }

		        // The separator after the last ID ends the list line before ullRandTowerCardUniqID
		        // is printed.
		        iRet = destBuf.sprintf("{0}", separator);
		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }

		        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRandTowerCardUniqID]", "{0:d}", this.ullRandTowerCardUniqID);

		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }

		        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwServertime]", "{0:d}", this.dwServertime);

		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
                return iRet;
            }


        /// <summary>
        /// Returns TDR_ERR_ERROR_BUFFER_SIZE for an empty array or a size beyond its length.
        /// Otherwise it returns what the buffer overload gives.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
			if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ERROR_BUFFER_SIZE;
            }
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet =  getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
            /// <summary>
            /// Does not read the buffer or touch sizeInfo, and always returns
            /// TDR_ERR_TARGET_NOT_FOUND.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
            {
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_TARGET_NOT_FOUND;

                return iRet;

            }

    }
}
