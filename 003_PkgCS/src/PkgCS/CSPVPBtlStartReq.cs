/*
 * Turns a request record into bytes and back using the tsf4g TDR buffer classes, and can also
 * print it as readable text. Callers pass a byte[] to the outer overloads. These check the array,
 * wrap it in a TdrWriteBuf or TdrReadBuf, and hand it to the buffer overloads that handle each
 * field. The byte layout is a 16-bit count, then three 64-bit IDs, then two 64-bit fields. Each of
 * those last two is present only when the cut version reaches that field's version constant. pack,
 * unpack, load and visualize must list the fields in the same order, so adding a field to one of
 * them means adding it to all four.
 */
namespace PkgCS
{
    public class CSPVPBtlStartReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Cut version from which tClientStartTime is in the byte stream. Below it, pack leaves the
        /// field out, and unpack and load set it to zero.
        /// </summary>
        public static readonly uint VERSION_tClientStartTime=69;
        /// <summary>
        /// Equal to CURRVERSION, so ullRandTowerCardUniqID is written or read only when the clamped
        /// cut version is 155.
        /// </summary>
        public static readonly uint VERSION_ullRandTowerCardUniqID=155;
        public static readonly uint BASEVERSION=1;
        /// <summary>
        /// A cutVer of 0, or any value above this one, is clamped to it. Passing 0 therefore
        /// selects the full layout.
        /// </summary>
        public static readonly uint CURRVERSION=155;
        /// <summary>
        /// Sent as a 16-bit value, but it limits nothing here: pack, unpack, load and visualize
        /// always handle all three IDs, whatever this holds.
        /// </summary>
        public ushort wSltTowerCardCnt;

        public ulong[] SltTowerCardUniqIDList;
        public CSPVPBtlStartReq() {
            // The length of three matches the fixed loops in every serializer and in visualize. A
            // shorter array would make them throw IndexOutOfRangeException.
            SltTowerCardUniqIDList = new ulong[3];
        }

        public ulong tClientStartTime;
        public ulong ullRandTowerCardUniqID;

        /// <summary>
        /// Has nothing to set up and always reports TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        /// <summary>
        /// Returns TDR_ERR_ERROR_BUFFER_SIZE for a null or empty array, or for a size larger than
        /// the array. Otherwise it writes into the first size bytes. buffer and usedSize are
        /// written back only when packing succeeds, so after an error usedSize keeps the caller's
        /// value.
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
            /// Example: cutVer 100 writes the count (2 bytes), three IDs (24) and tClientStartTime
            /// (8, since 69 ≤ 100). It skips ullRandTowerCardUniqID (155 &gt; 100), giving 34
            /// bytes. cutVer 0 becomes 155 and gives 42 bytes, and cutVer 50 gives 26. The first
            /// write error is returned at once, and fields written before it stay in the buffer.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
            {
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                // Zero and too-high versions both mean the current layout, so a caller never has
                // to know CURRVERSION.
                if (0==cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                if (BASEVERSION > cutVer)
                {
				   return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_CUTVER_FOR_STRUCT;
                }

                iRet = destBuf.writeUInt16(this.wSltTowerCardCnt);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                for (int i0 = 0; i0 < 3; i0++)
                {
                    iRet = destBuf.writeUInt64(this.SltTowerCardUniqIDList[i0]);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }

                // Each version-gated field is tested on its own. A cut version between 69 and 154
                // therefore sends tClientStartTime without the later ID.
                if (VERSION_tClientStartTime <= cutVer)
                {
                    iRet = destBuf.writeUInt64(this.tClientStartTime);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }

                if (VERSION_ullRandTowerCardUniqID <= cutVer)
                {
                    iRet = destBuf.writeUInt64(this.ullRandTowerCardUniqID);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                return iRet;
            }
            /// <summary>
            /// Same buffer checks as pack. Unlike pack, usedSize is set even when unpacking fails,
            /// showing how far reading got.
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
            /// Reads the fields in the same order, and under the same version tests, that pack
            /// writes them. Both sides must use the same cutVer, or the byte counts differ: 34
            /// bytes packed at version 100 cannot be read at 155. Fields past cutVer are set to
            /// zero rather than keeping earlier values. After a read error, fields already read
            /// keep their new values.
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

                if (VERSION_tClientStartTime <= cutVer)
                {
                    iRet = srcBuf.readUInt64(ref this.tClientStartTime);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    // Clearing the field keeps a reused object from carrying over a value that
                    // this cut version did not send.
                    this.tClientStartTime = (ulong)0;
                }

                if (VERSION_ullRandTowerCardUniqID <= cutVer)
                {
                    iRet = srcBuf.readUInt64(ref this.ullRandTowerCardUniqID);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    this.ullRandTowerCardUniqID = (ulong)0;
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
            /// Matches unpack field for field. The only difference is that it calls disableEndian
            /// on the read buffer first, so any change to the field list here must be repeated in
            /// unpack.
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

                if (VERSION_tClientStartTime <= cutVer)
                {
                    iRet = srcBuf.readUInt64(ref this.tClientStartTime);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    this.tClientStartTime = (ulong)0;
                }

                if (VERSION_ullRandTowerCardUniqID <= cutVer)
                {
                    iRet = srcBuf.readUInt64(ref this.ullRandTowerCardUniqID);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
                else
                {
                    this.ullRandTowerCardUniqID = (ulong)0;
                }
                return iRet;
            }


        /// <summary>
        /// Builds the text in a new TdrVisualBuf and copies it into buffer even when formatting
        /// stopped partway with an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
        	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

            /// <summary>
            /// Prints each field under its bracketed name. The ID list is printed as a printArray
            /// header followed by all three values, ended with the separator. tClientStartTime goes
            /// through printTdrDateTime, not printVariable, so it is shown in date-time form.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
            {
 				tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSltTowerCardCnt]", "{0:d}", this.wSltTowerCardCnt);

		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }


		        iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[SltTowerCardUniqIDList]", 3);

		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }

		        for (int i0 = 0; i0 < 3; i0++)
		        {
		            iRet = destBuf.sprintf(" {0:d}" , this.SltTowerCardUniqIDList[i0]);
		            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		            {
		                return iRet;
		            }
		        }

		        iRet = destBuf.sprintf("{0}", separator);
		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }

		        iRet = tsf4g_tdr_csharp.TdrBufUtil.printTdrDateTime(ref destBuf, indent, separator, "[tClientStartTime]", this.tClientStartTime);

		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }


		        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRandTowerCardUniqID]", "{0:d}", this.ullRandTowerCardUniqID);

		        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
                return iRet;
            }


        /// <summary>
        /// Returns TDR_ERR_ERROR_BUFFER_SIZE for an empty array or an oversized size. Otherwise it
        /// returns whatever the buffer overload gives.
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
            /// Reads nothing and leaves sizeInfo as it was; it always returns
            /// TDR_ERR_TARGET_NOT_FOUND.
            /// </summary>
            public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
            {
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_TARGET_NOT_FOUND;

                return iRet;

            }

    }
}
