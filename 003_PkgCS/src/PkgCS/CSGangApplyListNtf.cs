/*
 * Serializes a notification that carries a page of gang application entries: a start index, a
 * total count, a per-message count and up to 100 GangApplyContext records. Each byte-array wrapper
 * validates the buffer, builds a TdrWriteBuf or TdrReadBuf and delegates to the matching buffer
 * overload. That overload clamps cutVer, handles the three UInt16 header fields in a fixed order,
 * then hands each member to its own pack, unpack, load or visualize. All paths share the
 * preallocated astMembers array and stop at the first non-success code.
 */
using System;

namespace PkgCS
{
    public class CSGangApplyListNtf : tsf4g_csharp_interface
    {
        /// <summary>
        /// First field on the wire. pack, unpack, load and visualize all handle wStartIndex,
        /// wTotalCount and wCount in this order, so the order must stay the same everywhere.
        /// </summary>
        public ushort wStartIndex;
        public ushort wTotalCount;
        /// <summary>
        /// Number of astMembers entries that pack, unpack and visualize process. Values above 100
        /// are rejected with TDR_ERR_REFER_SURPASS_COUNT, but only after the field itself has been
        /// written, read or printed.
        /// </summary>
        public ushort wCount;
        /// <summary>
        /// Fixed capacity of 100, filled by the constructor. unpack and load overwrite slots in
        /// place, so slots at or past wCount keep whatever they held before.
        /// </summary>
        public GangApplyContext[] astMembers;

        public CSGangApplyListNtf()
        {
            // Every slot gets an instance up front, so the per-member loops can call into
            // astMembers[i] without creating objects. The 100 here matches the limit checks
            // further down.
            astMembers = new GangApplyContext[100];
            for (int i = 0; i < 100; ++i)
            {
                astMembers[i] = new GangApplyContext();
            }
        }

        /// <summary>
        /// Reports success without touching any field; it does not reset wCount or the member
        /// slots.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty buffer, or when size
        /// exceeds its length (for example a 64-byte array with size 128). On success, buffer is
        /// replaced by srcBuf.getBeginPtr() and usedSize gets the used byte count. On failure, both
        /// keep their incoming values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))))
            {
                const tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return iRet;
            }
            tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = pack(ref  srcBuf, cutVer);
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
             buffer = srcBuf.getBeginPtr();
             usedSize = srcBuf.getUsedSize();
             }
            return  ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 and anything newer than this type are cut down to CURRVERSION: 0 becomes 1,
            // 7 becomes 1, 1 stays 1. Because BASEVERSION is also 1, the check that follows cannot
            // fire with these constants.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeUInt16((UInt16)wStartIndex);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16((UInt16)wTotalCount);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16((UInt16)wCount);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // The count is checked only after it has been written. A wCount of 101 therefore
            // returns an error with the three header fields already in destBuf and no members
            // after them.
            if ((100) < wCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first wCount slots go out; wCount 3 packs astMembers[0] through
            // astMembers[2]. The clamped cutVer is passed down so every member uses the same
            // version.
            for (int i = 0; i < wCount; ++i)
            {
                iRet = astMembers[i].pack(ref destBuf, cutVer);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize whether or not unpacking succeeds. After an error it
        /// reflects how far srcBuf had read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                const tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return iRet;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = unpack(ref  srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize();
            return  ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Fields are read into this instance in the same order pack writes them. A failure
            // partway leaves the earlier fields already updated.
            iRet = srcBuf.readUInt16( ref wStartIndex );
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16( ref wTotalCount );
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16( ref wCount );
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // A received count over 100 is refused before any member is read, which keeps the loop
            // inside astMembers.
            if ((100) < wCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < wCount; ++i)
            {
                iRet = astMembers[i].unpack(ref srcBuf, cutVer);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                const tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                return iRet;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = load(ref  srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize();
            return  ret;
        }

        /// <summary>
        /// load differs from unpack in two ways. It calls disableEndian on srcBuf before reading,
        /// and it reads all 100 member slots regardless of wCount, without the limit check.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt16( ref wStartIndex );
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16( ref wTotalCount );
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16( ref wCount );
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
           
            // Loops a fixed 100 times, so the input must hold 100 member records even when wCount
            // is smaller.
            for (int i = 0; i < 100; ++i)
            {
                iRet = astMembers[i].load(ref srcBuf, cutVer);
                if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf, renders into it, and copies its text into buffer whatever
        /// code comes back.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret  = visualize(ref  destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return  ret;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,
                                                      "[wStartIndex]", "{0:d}", wStartIndex);
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                        
           iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,
                                                      "[wTotalCount]", "{0:d}", wTotalCount);
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
                        
           iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,
                                                      "[wCount]", "{0:d}", wCount);
            if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                return iRet;
            }
            // Same limit as pack: a count over 100 stops output after the three header lines.
            if ((100) < wCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < wCount; ++i)
            {
                // The constructor leaves no slot null. A slot set to null from outside is skipped
                // without printing its index line.
                if (null == astMembers[i]){ continue; } 
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,
                                              "[astMembers]", i, true);
                if( !(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged; otherwise each member is nested
                // one level deeper, so indent 2 renders members at 3.
                if (0 > indent) {
                    iRet = astMembers[i].visualize(ref destBuf, indent, separator);
                }else{
                    iRet = astMembers[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Both bounds are 1, so every accepted cutVer is 1 and the member calls always receive 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
	
        /// <summary>
        /// Checks only length and size, then delegates. sizeInfo stays as the caller passed it
        /// because the overload below never assigns it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
