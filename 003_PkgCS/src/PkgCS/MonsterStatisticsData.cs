/*
 * Carries two unsigned 16-bit values, wMoveMinSpeed and wAtkMaxTimeGap, and moves them to and from
 * TDR buffers in that order, four bytes in all. Each byte[] overload checks the array, wraps it in
 * a TdrWriteBuf or TdrReadBuf and calls its buffer overload. The buffer overload clamps the cut
 * version, then moves the fields one by one and returns the first error. load differs from unpack
 * only in calling disableEndian on the buffer first. visualize prints each field as a labelled
 * decimal line, and the buffer overload of getSizeInfo returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
namespace PkgCS
{
    using System;

    using tsf4g_tdr_csharp;


    public class MonsterStatisticsData : tsf4g_csharp_interface
    {
        /// <summary>
        /// This field is written first, at bytes 0 and 1 of the record. wAtkMaxTimeGap follows at
        /// bytes 2 and 3.
        /// </summary>
        public System.UInt16 wMoveMinSpeed;
        public System.UInt16 wAtkMaxTimeGap;

        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, every cut version ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1 ;

        public static readonly uint CURRVERSION = 1 ;

        public MonsterStatisticsData()
        {
        }

        /// <summary>
        /// construct does no initialization. Fields keep their current values, and the result is
        /// always TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet ;
        }

        // pack for c#
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size over its length, is rejected before the write
            // buffer is built.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success. A failed pack leaves both as
            // passed.
            if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
            
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 selects the newest version, and values above it are lowered, so 0 or 3
            // becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION ;
            }

            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // If this write fails, the second field is not attempted.
            iRet = destBuf.writeUInt16(wMoveMinSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt16(wAtkMaxTimeGap);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        // unpack for c#
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned whether unpack succeeded or not.
            usedSize = srcBuf.getUsedSize();
            return iRet;
            
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION ;
            }

            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // If this read fails, the method returns before wAtkMaxTimeGap is touched.
            iRet = srcBuf.readUInt16(ref wMoveMinSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref wAtkMaxTimeGap);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
    
        // load for c#
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is applied before the version check, so srcBuf has it even when load
            // returns early.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION ;
            }

            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt16(ref wMoveMinSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref wAtkMaxTimeGap);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
    
        // visualize for c#
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The collected text is handed back even when printing stopped with an error.
            buffer = destBuf.getVisualBuf();

            return iRet ;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each line is a bracketed field label and the value in decimal. If the first print
            // fails, the second is skipped.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[wMoveMinSpeed]", "{0:d}", wMoveMinSpeed);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                "[wAtkMaxTimeGap]", "{0:d}", wAtkMaxTimeGap);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet ;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,
            ref UInt32 sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Once the array passes its checks, the result is whatever the buffer overload below
            // returns.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf,
            ref UInt32 sizeInfo)
        {
            // Nothing is read from srcBuf, and sizeInfo is left unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
