/*
 * Holds a page id, an entry count iPageSize, four parallel 30-slot arrays and a uint32 stamp, and
 * converts them to and from TDR byte buffers. pack and unpack handle only the first iPageSize
 * slots of each array, in field order, and include a later field only when cutVer reaches its
 * VERSION_ constant; load reads all 30 slots of each array present at cutVer. The byte-array
 * overloads validate input, wrap it in a TdrWriteBuf or TdrReadBuf and hand off. PVPRankNode and
 * SignatureData entries are coded by their own methods with the same buffer and cutVer, and
 * visualize renders all fields as text.
 */
namespace PkgCS
{
//[TDR_CSHARP(name:CSPvpRankPageRes,version:1,desc:排位分页回包)
public class CSPvpRankPageRes : tsf4g_csharp_interface
{

    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// CURRVERSION 213 equals the highest field version below, so the newest cutVer includes every
    /// field.
    /// </summary>
    public static readonly uint CURRVERSION = 213;

    /// <summary>
    /// A field is serialized only when cutVer is at least its constant: cutVer 130 includes
    /// VIPLevList and dwPVPRankIndexTimeStamp (120) but not astSignatureList (139) or szTitleType
    /// (213).
    /// </summary>
    public static readonly uint VERSION_VIPLevList = 120;
    public static readonly uint VERSION_dwPVPRankIndexTimeStamp = 120;
    public static readonly uint VERSION_astSignatureList = 139;
    public static readonly uint VERSION_szTitleType = 213;

    public int iPageid;
    /// <summary>
    /// Number of valid slots in every array; pack, unpack and visualize require 0..30, which
    /// matches the fixed array length.
    /// </summary>
    public int iPageSize;
    /// <summary>
    /// The arrays are parallel: slot i of each belongs to the same entry, and all of them share the
    /// one count iPageSize.
    /// </summary>
    public PVPRankNode [] astRankList;
    public int [] VIPLevList;
    public uint dwPVPRankIndexTimeStamp;
    public SignatureData [] astSignatureList;
    public byte [] szTitleType;


    /// <summary>
    /// Allocates all 30 slots up front, including a fresh PVPRankNode and SignatureData in each, so
    /// the codecs can index and fill entries without allocating.
    /// </summary>
    public CSPvpRankPageRes()
    {
        astRankList = new PVPRankNode[30];
        for (int i = 0; i < 30; ++i )
        {
          astRankList[i] = new PVPRankNode();
        }
        VIPLevList = new int[30];
        astSignatureList = new SignatureData[30];
        for (int i = 0; i < 30; ++i )
        {
          astSignatureList[i] = new SignatureData();
        }
        szTitleType = new byte[30];
    }

    /// <summary>
    /// Returns success without resetting anything; unpack and load call construct on the nested
    /// signature entries, not on this object.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
     {
        // Same checks as the other entry points; buffer and usedSize change only when pack
        // succeeds.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrWriteBuf dest_buf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType error = pack(ref dest_buf, cutVer);
        if (error == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            //更新buffer
            buffer = dest_buf.getBeginPtr();
            usedSize = dest_buf.getUsedSize();
        }
        return error;
    }



    /// <summary>
    /// Fields are written strictly in declaration order, and unpack and load must read them back in
    /// the same order for the bytes to line up.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) 
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // cutVer 0, or anything above 213, becomes 213, so callers get every field by default.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_MISMATCH;
        }

        ret = destBuf.writeInt32(iPageid);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }

        // iPageSize is written before it is range-checked, so a count outside 0..30 fails with
        // some bytes already in destBuf; the byte-array wrapper then leaves usedSize as it was.
        ret = destBuf.writeInt32(iPageSize);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }

        if (iPageSize < 0)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
        }

        if (iPageSize > 30)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
        }

        // Worked layout at cutVer 213 with iPageSize 2: int32 page id, int32 count, 2 rank nodes,
        // 2 int32 levels, uint32 stamp, 2 signatures, 2 title-type bytes.
        for (int i0=0; i0<iPageSize; ++i0)
        {
          // Nested nodes receive the same cutVer so they can gate their own fields the same way.
          ret = astRankList[i0].pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
              return ret;
            }
        }



        // The range check is repeated before each array, which keeps every loop within the 30
        // allocated slots.
        if (VERSION_VIPLevList <= cutVer)
        {
            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }

            for (int i0=0; i0<iPageSize; ++i0)
            {
              ret = destBuf.writeInt32(VIPLevList[i0]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                  return ret;
                }
            }

        }


        // Below version 120 the stamp is simply not written.
        if (VERSION_dwPVPRankIndexTimeStamp <= cutVer)
        {
            ret = destBuf.writeUInt32(dwPVPRankIndexTimeStamp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
              return ret;
            }

        }


        if (VERSION_astSignatureList <= cutVer)
        {
            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }

            for (int i0=0; i0<iPageSize; ++i0)
            {
              ret = astSignatureList[i0].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                  return ret;
                }
            }

        }


        if (VERSION_szTitleType <= cutVer)
        {
            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }

            for (int i0=0; i0<iPageSize; ++i0)
            {
              // Each title type is a single unsigned byte on the wire.
              ret = destBuf.writeUInt8(szTitleType[i0]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                  return ret;
                }
            }

        }


        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
     {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf src_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType error = unpack(ref src_buf, cutVer);
        // usedSize is taken from the read buffer even when unpacking fails.
        usedSize = src_buf.getUsedSize();
        return error;
    }



    /// <summary>
    /// Reads fields in the same order and under the same version gates as pack, so cutVer must
    /// match the version used when packing.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_MISMATCH;
        }

        ret = srcBuf.readInt32(ref iPageid);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }

        // The count from the wire is checked before any slot is indexed; a value outside 0..30
        // stops unpacking after iPageid and iPageSize have already been overwritten.
        ret = srcBuf.readInt32(ref iPageSize);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }

        if (iPageSize < 0)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
        }

        if (iPageSize > 30)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
        }

        for (int i0=0; i0<iPageSize; ++i0)
        {
          // Only the first iPageSize rank nodes are overwritten; later slots keep whatever they
          // held before.
          ret = astRankList[i0].unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
              return ret;
            }
        }



        if (VERSION_VIPLevList <= cutVer)
        {
            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }

            for (int i0=0; i0<iPageSize; ++i0)
            {
              ret = srcBuf.readInt32(ref VIPLevList[i0]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                  return ret;
                }
            }

        }
        else
        {
            // When cutVer predates VIPLevList nothing is read and the existing levels stay; only
            // the count is checked again.
            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }

        }


        if (VERSION_dwPVPRankIndexTimeStamp <= cutVer)
        {
            ret = srcBuf.readUInt32(ref dwPVPRankIndexTimeStamp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
              return ret;
            }

        }
        else
        {
            // An absent stamp is reset to 0 instead of being kept from an earlier message.
            dwPVPRankIndexTimeStamp = 0;
        }

        if (VERSION_astSignatureList <= cutVer)
        {
            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }

            for (int i0=0; i0<iPageSize; ++i0)
            {
              ret = astSignatureList[i0].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                  return ret;
                }
            }

        }
        else
        {
            // An absent signature list is not read; instead the first iPageSize entries are reset
            // through their construct.
            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }
            for (int i0=0; i0<iPageSize; ++i0)
            {
              ret = astSignatureList[i0].construct();
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                  return ret;
                }
            }

        }


        if (VERSION_szTitleType <= cutVer)
        {
            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }

            for (int i0=0; i0<iPageSize; ++i0)
            {
              ret = srcBuf.readUInt8(ref szTitleType[i0]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                  return ret;
                }
            }

        }
        else
        {
            // Title types that are absent at this version keep their previous values.
            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }

        }

        return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
     {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf src_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType error = load(ref src_buf, cutVer);
        usedSize = src_buf.getUsedSize();
        return error;
    }



    /// <summary>
    /// Unlike unpack, load turns off the buffer's endian handling and reads a fixed-size image:
    /// each array present at cutVer is read in full, and iPageSize is stored without a range check.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
    {

        srcBuf.disableEndian();

        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERION_MISMATCH;
        }

        ret = srcBuf.readInt32(ref iPageid);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }

        ret = srcBuf.readInt32(ref iPageSize);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
          return ret;
        }

        // Always 30 nodes, e.g. an iPageSize of 3 still consumes 30 node records.
        for (int i0=0; i0<30; ++i0)
        {
          ret = astRankList[i0].load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
              return ret;
            }

        }


        if (VERSION_VIPLevList <= cutVer)
        {
            for (int i0=0; i0<30; ++i0)
            {
              ret = srcBuf.readInt32(ref VIPLevList[i0]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                  return ret;
                }

            }

        }


        if (VERSION_dwPVPRankIndexTimeStamp <= cutVer)
        {
            ret = srcBuf.readUInt32(ref dwPVPRankIndexTimeStamp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
              return ret;
            }

        }
        else
        {
            // The stamp is zeroed when absent, as in unpack.
            dwPVPRankIndexTimeStamp = 0;
        }

        if (VERSION_astSignatureList <= cutVer)
        {
            for (int i0=0; i0<30; ++i0)
            {
              ret = astSignatureList[i0].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                  return ret;
                }

            }

        }
        else
        {
            // When the version lacks signatures, all 30 entries are reset through construct; an
            // absent VIPLevList or szTitleType keeps its old values.
            for (int i0=0; i0<30; ++i0)
            {
              ret = astSignatureList[i0].construct();
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                  return ret;
                }

            }

        }


        if (VERSION_szTitleType <= cutVer)
        {
            for (int i0=0; i0<30; ++i0)
            {
              ret = srcBuf.readUInt8(ref szTitleType[i0]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                  return ret;
                }

            }

        }

        return ret;
    }

    /// <summary>
    /// Collects the text in a fresh TdrVisualBuf and returns its string even when visualize stops
    /// early, so partial output comes back along with the error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
     {
        tsf4g_tdr_csharp.TdrVisualBuf dest_buf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType error = visualize(ref dest_buf, indent, separator);
        buffer = dest_buf.getVisualBuf();

        return error;
    }

    /// <summary>
    /// Prints every field whatever cutVer was used for packing, with labels in brackets and one
    /// entry per valid slot.
    /// </summary>
    public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPageid]", "{0:d}", iPageid );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPageSize]", "{0:d}", iPageSize );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

            // The count is checked before each array loop so that only slots 0..iPageSize-1 are
            // printed.
            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }


        for (int i0=0; i0 < iPageSize; ++i0)
        {
            // Null slots are skipped; the constructor fills every slot, so this matters only if a
            // caller replaced an entry with null.
            if (null == astRankList[i0]) {
                continue;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRankList]", i0, true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
              return ret;
            }
            // A negative indent is passed to nested entries unchanged; otherwise each nesting
            // level adds one.
            if (0 > indent)
            {
                ret = astRankList[i0].visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = astRankList[i0].visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
              return ret;
            }

        }

            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }


        // printArray writes the label and count, each level then follows as " n", and the
        // separator closes the line; e.g. levels 3 and 7 give " 3 7".
        ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[VIPLevList]", iPageSize );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        for (int i0=0; i0 < iPageSize; ++i0)
        {
            ret = destBuf.sprintf(" {0:d}", VIPLevList[i0]);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        ret = destBuf.sprintf("{0}", separator );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        // The stamp is printed even when the packed version had none; after unpack at such a
        // version it shows 0.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPVPRankIndexTimeStamp]", "{0:d}", dwPVPRankIndexTimeStamp );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }


        for (int i0=0; i0 < iPageSize; ++i0)
        {
            if (null == astSignatureList[i0]) {
                continue;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSignatureList]", i0, true);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
              return ret;
            }
            if (0 > indent)
            {
                ret = astSignatureList[i0].visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = astSignatureList[i0].visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
              return ret;
            }

        }

            if (iPageSize < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_LESS_THAN_LOWER_LIMIT_IN_META;
            }

            if (iPageSize > 30)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_COUNT_MORE_THAN_UPPER_LIMIT_IN_META;
            }


        // szTitleType is listed the same way, limited to the first iPageSize bytes.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTitleType]", iPageSize );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        for (int i0=0; i0 < iPageSize; ++i0)
        {
            // Each title byte is printed as 0x followed by two lowercase hex digits, e.g. 10
            // prints 0x0a.
            ret = destBuf.sprintf("0x{0:x2}", szTitleType[i0]);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
        ret = destBuf.sprintf("{0}", separator );
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Builds a read buffer and hands off; the result is always the error from the overload below.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
     {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf src_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType error = getSizeInfo(src_buf, ref sizeInfo);
        return error;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
    {
        // No size-info field is defined, so this always returns TDR_ERR_SIZEINFO_INVALID_IN_META
        // and sizeInfo stays unchanged.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INVALID_IN_META;
    }



}

}
