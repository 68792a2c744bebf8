/*
 * Packs a level list, made of a count nLevelNum and a fixed array of ten 16-bit level IDs, and
 * reads it back or renders it as text. The byte[] overloads check the array and wrap it in a
 * TdrWriteBuf or TdrReadBuf before passing it to the buffer overloads. pack, unpack and load all
 * move nLevelNum and then all ten LevelID entries. That gives a constant 22-byte layout (2 + 10 ×
 * 2) whatever nLevelNum holds. load differs from unpack only in turning off byte-order conversion
 * first. visualize prints the count, then all ten IDs on one line.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class ResDotaPvPLevelConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// This signed 16-bit count is not used to bound any loop here; it is packed and read like any
    /// other field.
    /// </summary>
    public short nLevelNum;
    /// <summary>
    /// Every method indexes ten entries of this array, so assigning a shorter array makes them
    /// throw IndexOutOfRangeException; unpack and load fill the existing array rather than making a
    /// new one.
    /// </summary>
    public short[] LevelID;

    public static readonly uint BASEVERSION = 1U;
    public static readonly uint CURRVERSION = 1U;

    public ResDotaPvPLevelConfig() 
    {
        LevelID = new short[10];
    }


    /// <summary>
    /// Does no work and leaves nLevelNum and LevelID as they are.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }


    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            // A null or empty array, or a size larger than the array, is refused before a writer
            // is built.
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            // usedSize becomes 22 on success; on any failure neither ref argument changes.
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            // A cutVer of 0, or any value above 1, is taken as version 1.
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            // This error code is what a version below BASEVERSION gets, and it is returned before
            // any byte is written.
            return TdrError.ErrorType.TDR_ERR_VERSION_NOT_IMPLEMENT_YET;
        }

        iRet = destBuf.writeInt16(this.nLevelNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


            // All ten slots are written even when nLevelNum is smaller; with nLevelNum 3, the
            // seven trailing IDs (zero on a fresh instance) still take 14 bytes.
            for (int i = 0; i< 10; i++)
            {
                iRet = destBuf.writeInt16(this.LevelID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (TdrError.ErrorType)iRet;
                }

            }



        return iRet;


    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        // usedSize is set even after a failed read and counts the bytes consumed up to the error.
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
                return TdrError.ErrorType.TDR_ERR_VERSION_NOT_IMPLEMENT_YET;
            }

                iRet = srcBuf.readInt16(ref this.nLevelNum);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (TdrError.ErrorType)iRet;
                }


                // Reads go straight into the existing array elements; if slot i fails, that slot
                // and the ones after it keep their earlier values.
                for (int i = 0; i < 10; i++)
                {
                    iRet = srcBuf.readInt16(ref this.LevelID[i]);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return (TdrError.ErrorType)iRet;
                    }
                }



        return iRet;


    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // The change is made on the caller's reader and is still in effect after return, because
        // srcBuf is passed by ref.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_NOT_IMPLEMENT_YET;
        }


        iRet = srcBuf.readInt16(ref this.nLevelNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }


            for (int i = 0; i < 10; i++)
            {
                iRet = srcBuf.readInt16(ref this.LevelID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (TdrError.ErrorType)iRet;
                }
            }



        return iRet;


    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nLevelNum]", "{0:d}", this.nLevelNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        // printArray writes the label together with the count 10; the loop below then appends each
        // ID as a space followed by its decimal value.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[LevelID]", 10);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        for (int i = 0; i < 10; i++)
        {
            iRet = destBuf.sprintf(" {0:d}", this.LevelID[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (TdrError.ErrorType)iRet;
            }
        }

        // The separator closes the line of IDs, so with IDs ending in 9 and 10 the text ends in "
        // 9 10" followed by the separator character.
        iRet = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return (TdrError.ErrorType)iRet;
        }

        return iRet;
    }


    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // sizeInfo is never written; the byte[] overload reaches this code only after its own
        // argument checks pass.
        return TdrError.ErrorType.TDR_ERR_SIZEINFO_NOT_ALLOWED;
    }

}
}
