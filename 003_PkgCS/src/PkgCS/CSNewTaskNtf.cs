/*
 * Holds one DBTaskOneData record in stNewTask and turns it into bytes, back into an object, or
 * into readable text by handing each operation to that record. Each byte-array method checks the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf, and calls the overload that takes that buffer.
 * That overload normalizes cutVer and then calls the same-named method on stNewTask, so the packed
 * form of this message is exactly the record's own form. visualize works the same way with a
 * TdrVisualBuf, and getSizeInfo wraps the array, but its buffer overload reads nothing.
 */
using System;

namespace PkgCS
{
    public class CSNewTaskNtf : tsf4g_csharp_interface
    {
        /// <summary>
        /// Lowest version a normalized cutVer may have; pack, unpack and load return
        /// TDR_ERR_VERISON_CUT_ERROR when cutVer is below it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Highest version understood; a cutVer of 0 or above this value is replaced by it before
        /// any field is handled.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
        public DBTaskOneData stNewTask;
        public CSNewTaskNtf()
        {
            // The record is created here so that stNewTask is non-null before the first pack,
            // unpack, load or visualize call, each of which calls a method on it.
            stNewTask = new DBTaskOneData();
        }

        /// <summary>
        /// Returns TDR_NO_ERROR and changes no field, since the constructor has already created
        /// stNewTask.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array; a size of 0 with a
            // nonempty array still passes this test.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf= new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are written only on success, so after a failed pack the
                // caller's usedSize keeps its old value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Normalizes the version: 0 means current, and anything newer than CURRVERSION is cut
            // down to it, e.g. cutVer 5 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // With both constants at 1, the clamp above always leaves cutVer at 1, so this return
            // is reached only if the constants change so that a nonzero cutVer can sit below
            // BASEVERSION.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_CUT_ERROR;
            }

            //pack field "stNewTask"
            iRet = stNewTask.pack(ref destBuf, cutVer);
             if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
             {
              return  iRet;
             }



            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set whatever unpack returned, so after a failure it still reports the
            // position srcBuf had reached.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_CUT_ERROR;
            }

            //unpack field "stNewTask"
            iRet = stNewTask.unpack(ref srcBuf, cutVer);
             if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
             {
              return  iRet;
             }



            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
       if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Calls disableEndian on the read buffer before any field is read; this call is the
            // only step in which load differs from unpack.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_CUT_ERROR;
            }

            //load field "stNewTask"
            iRet = stNewTask.load(ref srcBuf, cutVer);
             if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
             {
              return  iRet;
             }



            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            // The text is copied into buffer even when the inner call fails, so a caller can get
            // partial output together with an error code.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;


        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Prints the "[stNewTask]" label line before the nested record prints its own fields.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNewTask]", true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //print field "stNewTask"
            if (0 > indent)
            {
                // A negative indent is handed to the child unchanged; otherwise the child is
                // printed one level deeper, e.g. indent 2 becomes 3.
                iRet = stNewTask.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stNewTask.visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Unlike the pack and unpack wrappers, there is no null test here, so a null buffer
            // reaches GetLength and throws NullReferenceException.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Reads nothing and leaves sizeInfo unchanged, so getSizeInfo always ends in
            // TDR_ERR_BUFFER_NOT_ENOUGH or TDR_ERR_USER_BASE, never TDR_NO_ERROR.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASE ;
        }

    }
}
