/*
 * Holds five unsigned values for an ore entry and converts them to and from the TDR binary form or
 * an indented text dump. Every public routine has a byte-array form that checks and wraps the
 * array and a buffer form that reads or writes the fields. Both forms can be used inside enclosing
 * structures that share one buffer. pack, unpack and load all walk the fields in declaration
 * order, wType, wLevel, dwOutputNum, dwContainNum, dwAccCost, so reordering or retyping a field
 * must be done in all three and in visualize together.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResOreConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// wType and wLevel are 16-bit and the other three 32-bit, and these widths fix the layout
        /// on the wire.
        /// </summary>
        public ushort wType;	/* 矿产编号, 原矿编号不能为0, valid range: >= 1 */
        public ushort wLevel;	/* 等级 */
        public uint dwOutputNum;	/* 每小时产出 */
        public uint dwContainNum;	/* 容器 */
        public uint dwAccCost;	/* 自动开采费用 */

#region 宏以及常数区域

        /// BEGIN GENROUTINGS

        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Both version constants are 1, so after clamping every cutVer becomes 1.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Sets nothing, so a new instance has all fields at zero, including wType, which is below
        /// the range in its note until it is assigned or read.
        /// </summary>
        public ResOreConfig()
        {
        }

        //! 清理结构体（或联合）的内存
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Leaves every field as it is and always reports TDR_NO_ERROR.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        //! 按照cutVer给出的版本进行pack打包，从主机序转为网络字节序，将host中数据写入到buff中去
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Refuses a null or empty array, or a size beyond the array length, with
            // TDR_ERR_INVALID_PARAM; no field or out value is changed.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's buffer and usedSize are replaced only when every field was written;
                // a failed pack leaves both as passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            // Example: cutVer 0 or 3 is clamped to 1, and a result below BASEVERSION is rejected
            // before writing.
            if (0 == cutVer || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORT;

            // Two 16-bit and three 32-bit unsigned writes give 2+2+4+4+4 = 16 bytes per entry;
            // each write is checked and the first failure is returned at once.
            iRet = destBuf.writeUInt16(wType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt16(wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(dwOutputNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(dwContainNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = destBuf.writeUInt32(dwAccCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        //! 按照cutVer给出的版本进行unpack打包，
        //! 从网络字节序转为主机序，将 buff 中得数据写入到host中去
        //! @param cutVer 要解包的版本，
        //! @return 解包成功返回TDR_NO_ERROR；反之返回错误码。
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is filled whether or not unpack succeeded, so it cannot signal success on
            // its own.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            if (0 == cutVer || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORT;

            // Reads in the same order and widths as pack. If a later read fails, the fields
            // already read hold new values and the rest keep their old ones.
            iRet = srcBuf.readUInt16(ref wType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwOutputNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwContainNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwAccCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        //! 加载
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is applied to the read buffer before any field is read, and this call
            // is the only step that separates load from unpack.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            if (0 == cutVer || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORT;

            // Same five reads as unpack, with the same early return on the first error.
            iRet = srcBuf.readUInt16(ref wType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt16(ref wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwOutputNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwContainNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            iRet = srcBuf.readUInt32(ref dwAccCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        //! 按照host中的数据，将数据转换为string
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            // The string is assigned from the visual buffer even when a field failed to print, so
            // on error it holds the partial text.
            buffer = visualBuf.getVisualBuf();

            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            // All five fields print in decimal under their bracketed names, one printVariable call
            // each, with indent and separator passed through unchanged.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]", "{0:d}", wType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOutputNum]", "{0:d}", dwOutputNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwContainNum]", "{0:d}", dwContainNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAccCost]", "{0:d}", dwAccCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            return iRet;
        }

        //! 按照buf中的数据，得到info中的数据。  把size个字节的信息打到info中
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // After these array checks, the call below always answers that size info is
            // unsupported.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_SIZEINFO_NOT_SUPPORTED without reading srcBuf or setting
            // sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_SUPPORTED;
        }

#endregion
/// END GENROUTINGS


    }
}
