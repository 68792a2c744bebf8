/*
 * Converts a map configuration record to and from binary buffers using the TDR runtime, and
 * renders it as readable text. The record holds an id, four 32-byte zero-terminated strings, a
 * tower count and eight nested position records. pack and unpack share one layout: each string is
 * preceded by a 4-byte length, and only the first bTowerCount positions are stored. load reads a
 * different, fixed layout with no length prefixes, and it always reads all eight positions. Each
 * byte-array overload wraps the array in a TDR buffer and delegates to its stream overload. Each
 * serialization path first clamps cutVer to CURRVERSION.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResDotaPvPMapConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates every array at its full capacity up front, so the serialization methods can
        /// index astTowerPostions[0..7] and write into the string arrays without null checks. The
        /// 32-byte sizes are the capacities that unpack checks through GetLength and that pack
        /// enforces through its length &lt; 32 tests.
        /// </summary>
        public ResDotaPvPMapConfig()
        {
            szDescription = new byte[32];
            szMapName = new byte[32];
            szIconName = new byte[32];
            szIconNameBig = new byte[32];
            astTowerPostions = new ResPositionConfig[8];
            for (int i = 0; i < 8; ++i)
            {
                astTowerPostions[i] = new ResPositionConfig();
            }
        }
        /// <summary>
        /// Does no initialization and always reports success; fields keep whatever the constructor
        /// or the caller set.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// size must be positive in effect, since an empty buffer is rejected, and size must not
        /// exceed the array length. buffer and usedSize are updated only when packing succeeds, so
        /// on any error usedSize keeps its previous value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = this.pack(ref hostWriteBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = hostWriteBuf.getBeginPtr();
                usedSize = hostWriteBuf.getUsedSize();
            }

            return ret;
        }

        /// <summary>
        /// The wire layout is: dwID, then four blocks of [uint32 byte count][string bytes][0], then
        /// the count byte, then bTowerCount packed positions. Any failing write aborts at once,
        /// which leaves a partial record in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one newer than this type knows, means "use the current version".
            // For example, 0 becomes 1 and 5 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Rejects versions older than the oldest supported layout. With both constants at 1,
            // the clamp above always leaves cutVer at 1 here.
            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            ret = destBuf.writeUInt32(this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // Remembers where the 4-byte length slot begins and reserves it, because the length is
            // only known after the string is written. The slot is filled in below.
            int sizePosA_0 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            int iBeginPos_0 = destBuf.getUsedSize();
            int szDescriptionActualSize = TdrTypeUtil.cstrlen(this.szDescription);
            // The string plus its terminator must fit the 32-byte field, so 31 characters is the
            // maximum and 32 is rejected.
            if (!(szDescriptionActualSize < 32))
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            ret = destBuf.writeCString(this.szDescription, szDescriptionActualSize);   
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // writeCString is given only the counted characters, so the terminating zero is
            // written separately. unpack relies on that zero.
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            
            // Byte count of string plus terminator. For example, "abc" writes 3 bytes plus 0, so
            // desc_0 is 4, which is what unpack expects as cstrlen + 1.
            int desc_0 = destBuf.getUsedSize() - iBeginPos_0;

            // The positional overload writes into the reserved slot at sizePosA_0 rather than
            // appending, which completes the length-prefixed block.
            ret = destBuf.writeUInt32((uint)desc_0, sizePosA_0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Same reserve, write, terminate and backpatch sequence for szMapName.
            int sizePosA_1 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            int iBeginPos_1 = destBuf.getUsedSize();
            int szMapNameActualSize = TdrTypeUtil.cstrlen(this.szMapName);
            if (!(szMapNameActualSize < 32))
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            ret = destBuf.writeCString(this.szMapName, szMapNameActualSize);   
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            
            int desc_1 = destBuf.getUsedSize() - iBeginPos_1;

            ret = destBuf.writeUInt32((uint)desc_1, sizePosA_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Same length-prefixed sequence for szIconName.
            int sizePosA_2 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            int iBeginPos_2 = destBuf.getUsedSize();
            int szIconNameActualSize = TdrTypeUtil.cstrlen(this.szIconName);
            if (!(szIconNameActualSize < 32))
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            ret = destBuf.writeCString(this.szIconName, szIconNameActualSize);   
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            
            int desc_2 = destBuf.getUsedSize() - iBeginPos_2;

            ret = destBuf.writeUInt32((uint)desc_2, sizePosA_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Same length-prefixed sequence for szIconNameBig.
            int sizePosA_3 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            int iBeginPos_3 = destBuf.getUsedSize();
            int szIconNameBigActualSize = TdrTypeUtil.cstrlen(this.szIconNameBig);
            if (!(szIconNameBigActualSize < 32))
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            ret = destBuf.writeCString(this.szIconNameBig, szIconNameBigActualSize);   
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            
            int desc_3 = destBuf.getUsedSize() - iBeginPos_3;

            ret = destBuf.writeUInt32((uint)desc_3, sizePosA_3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(this.bTowerCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // The count must not exceed the eight-slot array, or the loop below would index past
            // it.
            if (8 < (this.bTowerCount)) 
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            // Only the populated entries are written, so the packed size grows with bTowerCount.
            // unpack reads back exactly this many.
            for (int i = 0; i < this.bTowerCount; ++i)
            {
                ret = astTowerPostions[i].pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            return ret;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even on failure, where it reports how far reading got
        /// before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.unpack(ref hostReadBuf, cutVer);

            usedSize = hostReadBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads the layout written by pack and validates every length prefix before copying any
        /// bytes into the fixed arrays.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            ret = srcBuf.readUInt32(ref this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // Checks run in order: the prefix must be readable, fit the remaining input, fit the
            // 32-byte field, and be at least 1 for the terminator. For example, a prefix of 0
            // gives STR_LEN_TOO_SMALL and a prefix of 33 gives STR_LEN_TOO_BIG.
            uint sizePosA_0 = 0;
            ret = srcBuf.readUInt32(ref sizePosA_0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR){
                return ret;
            }
            else if ((int)sizePosA_0 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)sizePosA_0 > this.szDescription.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > (sizePosA_0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref this.szDescription, (int)sizePosA_0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // The last copied byte must be the terminator.
            if (0 != szDescription[sizePosA_0 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The first zero must also be the last copied byte. For example, a prefix of 4 over
            // "a\0b\0" has cstrlen 1, and 1 + 1 ≠ 4 reports a conflict.
            if (sizePosA_0 != (TdrTypeUtil.cstrlen(this.szDescription) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }



            // Same prefix validation and copy for szMapName.
            uint sizePosA_1 = 0;
            ret = srcBuf.readUInt32(ref sizePosA_1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR){
                return ret;
            }
            else if ((int)sizePosA_1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)sizePosA_1 > this.szMapName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > (sizePosA_1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref this.szMapName, (int)sizePosA_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            if (0 != szMapName[sizePosA_1 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            if (sizePosA_1 != (TdrTypeUtil.cstrlen(this.szMapName) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }



            // Same prefix validation and copy for szIconName.
            uint sizePosA_2 = 0;
            ret = srcBuf.readUInt32(ref sizePosA_2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR){
                return ret;
            }
            else if ((int)sizePosA_2 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)sizePosA_2 > this.szIconName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > (sizePosA_2))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref this.szIconName, (int)sizePosA_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            if (0 != szIconName[sizePosA_2 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            if (sizePosA_2 != (TdrTypeUtil.cstrlen(this.szIconName) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }



            // Same prefix validation and copy for szIconNameBig.
            uint sizePosA_3 = 0;
            ret = srcBuf.readUInt32(ref sizePosA_3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR){
                return ret;
            }
            else if ((int)sizePosA_3 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if ((int)sizePosA_3 > this.szIconNameBig.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (1 > (sizePosA_3))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref this.szIconNameBig, (int)sizePosA_3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            if (0 != szIconNameBig[sizePosA_3 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            if (sizePosA_3 != (TdrTypeUtil.cstrlen(this.szIconNameBig) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            ret = srcBuf.readUInt8(ref this.bTowerCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // Checked before the loop, so a corrupt count above 8 fails cleanly instead of
            // indexing past the array.
            if (8 < (this.bTowerCount)) 
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            // Only the first bTowerCount entries are overwritten; later slots keep their earlier
            // contents.
            for(int i = 0; i < this.bTowerCount; ++i)
            {
                ret = astTowerPostions[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            return ret;
        }

        /// <summary>
        /// Same wrapping as unpack; usedSize is reported whether or not load succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.load(ref hostReadBuf, cutVer);

            usedSize = hostReadBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads a fixed-size layout. Strings carry no length prefix and are read with a constant
        /// maximum, and all eight positions are loaded whatever the count says, so the amount
        /// consumed does not depend on the data.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Calls disableEndian on the read buffer before any field is read, so this path
            // decodes numbers differently from unpack.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

             
            ret = srcBuf.readUInt32(ref this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;     

		
            // 32 matches the array allocated in the constructor for each string field.
            int iMaxSize_0 = 32;

            ret = srcBuf.readCString(ref this.szDescription, iMaxSize_0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

		
            int iMaxSize_1 = 32;

            ret = srcBuf.readCString(ref this.szMapName, iMaxSize_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

		
            int iMaxSize_2 = 32;

            ret = srcBuf.readCString(ref this.szIconName, iMaxSize_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

		
            int iMaxSize_3 = 32;

            ret = srcBuf.readCString(ref this.szIconNameBig, iMaxSize_3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // Unlike unpack, the count is not compared with 8 here, because the loop below does
            // not use it.
            ret = srcBuf.readUInt8(ref this.bTowerCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // Always eight entries, matching the fixed capacity of astTowerPostions.
            for (int i = 0; i < 8; ++i)
            {
                ret = astTowerPostions[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            return ret;
        }

        
        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies its text out even when an error stops
        /// rendering partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostVisualBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = this.visualize(ref hostVisualBuf, indent, separator);
            buffer = hostVisualBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// Prints one labelled line per field in declaration order, then each populated tower
        /// position as a nested block. The first failing print aborts and returns that error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", this.szDescription);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMapName]", this.szMapName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconName]", this.szIconName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconNameBig]", this.szIconNameBig);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // Printed as two hex digits; for example, a count of 3 shows as 0x03.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTowerCount]", "0x{0:x2}", this.bTowerCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // The same bound as pack, checked before indexing the array.
            if (8 < (this.bTowerCount)) 
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i = 0; i < this.bTowerCount; ++i)
            {
                // The fields are public and can be replaced, so null slots are skipped rather than
                // dereferenced.
                if (null == astTowerPostions[i])
                {
                    continue;
                }
                

                // Prints the array label with the element index before the element's own fields.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTowerPostions]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }

                // A negative indent is passed through unchanged to the nested call; otherwise each
                // nested position is indented one level deeper.
                if (0 > indent)
                {
                    ret = astTowerPostions[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astTowerPostions[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {
                        return ret;
                    }
            }
            return ret;
        }

        /// <summary>
        /// Wraps the bytes in a read buffer and delegates, so the result is whatever the stream
        /// overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.getSizeInfo(hostReadBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// This type defines no size-info field, so it always reports HAVE_NOT_SET_SIZEINFO and
        /// leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        /// <summary>
        /// Oldest layout accepted. Together with CURRVERSION it bounds the cutVer values accepted
        /// by pack, unpack and load.
        /// </summary>
        public static readonly uint BASEVERSION = 0x00000001;
        /// <summary>
        /// Layout version that a cutVer of 0, or any larger value, is clamped to.
        /// </summary>
        public static readonly uint CURRVERSION = 0x00000001;

        /// <summary>
        /// Record id, the first field in both the packed and the loaded layouts.
        /// </summary>
        public uint dwID;
        /// <summary>
        /// Zero-terminated byte string in a 32-byte field; the same rule applies to the next three
        /// arrays.
        /// </summary>
        public byte[] szDescription;
        public byte[] szMapName;
        public byte[] szIconName;
        public byte[] szIconNameBig;
        /// <summary>
        /// Number of valid entries at the front of astTowerPostions; pack, unpack and visualize
        /// require 8 or fewer.
        /// </summary>
        public byte bTowerCount;
        /// <summary>
        /// Fixed eight-slot array created by the constructor; only the first bTowerCount slots are
        /// packed, unpacked or printed.
        /// </summary>
        public ResPositionConfig[] astTowerPostions;
    }

    
}
