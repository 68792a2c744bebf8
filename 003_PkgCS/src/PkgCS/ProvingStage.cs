/*
 * Serializes a stage record to and from TDR binary buffers and renders it as indented text. The
 * record holds an array of up to 32 StageDegreeData entries, a nested ProvingMatchNode and several
 * versioned scalars. The byte[] overloads check and wrap the array, then hand off to the
 * TdrWriteBuf/TdrReadBuf overloads, which pass the same clamped cutVer down to each nested object.
 * pack and unpack carry only the first wDegreeCnt entries, while load reads all 32 slots. Fields
 * added in versions 222, 223 and 235 are written only when cutVer reaches their version; reads at
 * an older version zero them or call construct().
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
  public class ProvingStage:tsf4g_csharp_interface
  {
    public static readonly uint BASEVERSION = 1;
    public ushort wStageID;
    public ushort wDegreeCnt;
    /// <summary>
    /// Clamp target for cutVer. 235 is the highest of the field versions, so cutVer 0 packs every
    /// field.
    /// </summary>
    public static readonly uint CURRVERSION = 235;
    /// <summary>
    /// Fixed capacity of 32 entries; wDegreeCnt says how many leading slots pack, unpack and
    /// visualize treat as in use.
    /// </summary>
    public StageDegreeData[] astStageDegreeData;
    /// <summary>
    /// Example: cutVer 222 carries stHistoryMapCfg but not the two counters (223) or ullUpdateTime
    /// (235). cutVer 223 adds the counters, and only 235 or more adds ullUpdateTime.
    /// </summary>
    public static readonly uint VERSION_stHistoryMapCfg = 222;
    public ProvingMatchNode stHistoryMapCfg;
    public static readonly uint VERSION_dwThroughNum = 223;
    public uint dwThroughNum;
    public static readonly uint VERSION_dwEverThroughNum = 223;
    public uint dwEverThroughNum;
    public static readonly uint VERSION_ullUpdateTime = 235;
    public ulong ullUpdateTime;

    /// <summary>
    /// Allocates all 32 entries and the nested node up front, so pack, unpack and load can index
    /// and call into them without creating objects.
    /// </summary>
    public ProvingStage()
    {
      astStageDegreeData = new StageDegreeData[32];
      for (int i=0;i<32;i++)
      {
        astStageDegreeData[i] = new StageDegreeData();
      }
      stHistoryMapCfg = new ProvingMatchNode();
    }

    /// <summary>
    /// Returns success without touching the array or the nested node.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }

    /// <summary>
    /// Same contract as the other byte[] wrappers: a bad array or size returns an error before
    /// anything is written, and buffer and usedSize change only on success.
    /// </summary>
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if(null == buffer || 0 == buffer.GetLength(0) || size>buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
      if(TdrError.ErrorType.TDR_NO_ERROR==ret)
      {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return ret;
    }

    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      // cutVer 0, or any cutVer above 235, becomes 235. The clamped value, not the caller's, is
      // what each nested entry and the node receive.
      if(0==cutVer || ProvingStage.CURRVERSION<cutVer)
        cutVer = ProvingStage.CURRVERSION;

      if(cutVer<ProvingStage.BASEVERSION)
        return TdrError.ErrorType.TDR_ERR_CUTVER_ERR;

      ret = destBuf.writeUInt16(this.wStageID);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      // The count goes on the wire before the entries so a reader knows how many entries follow.
      ret = destBuf.writeUInt16(this.wDegreeCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      // A count of 33 or more is refused, and a count of 0 writes no entries. The check runs after
      // wStageID and the count have already been written, so on this error the writer already
      // holds them.
      if (32 < this.wDegreeCnt)
        return TdrError.ErrorType.TDR_ERR_LOOSE_LESS_THEN_CLOSE;

      // Only the used slots are packed. For example, wDegreeCnt 3 writes entries 0 to 2 and
      // ignores 3 to 31.
      for(int i = 0; i < this.wDegreeCnt; i++)
      {
        ret = this.astStageDegreeData[i].pack(ref destBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      // The nested node is written only from version 222 on, after the array, using the same
      // cutVer.
      if (!(ProvingStage.VERSION_stHistoryMapCfg > cutVer))
      {
        ret = this.stHistoryMapCfg.pack(ref destBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      if (!(ProvingStage.VERSION_dwThroughNum > cutVer))
      {
        ret = destBuf.writeUInt32(this.dwThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      if (!(ProvingStage.VERSION_dwEverThroughNum > cutVer))
      {
        ret = destBuf.writeUInt32(this.dwEverThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      if (!(ProvingStage.VERSION_ullUpdateTime > cutVer))
      {
        ret = destBuf.writeUInt64(this.ullUpdateTime);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      return ret;
    }

    /// <summary>
    /// Reports the bytes consumed through usedSize whether or not unpacking succeeds.
    /// </summary>
    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if(null == buffer || 0 == buffer.GetLength(0) || size>buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret = this.unpack(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if(0==cutVer || ProvingStage.CURRVERSION<cutVer)
        cutVer = ProvingStage.CURRVERSION;

      if(cutVer<ProvingStage.BASEVERSION)
        return TdrError.ErrorType.TDR_ERR_CUTVER_ERR;

      ret = srcBuf.readUInt16( ref this.wStageID);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = srcBuf.readUInt16( ref this.wDegreeCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      // A count above 32 from the stream would run past the array, so unpacking fails here before
      // any entry is read. By this point wDegreeCnt already holds the out-of-range value.
      if (32 < this.wDegreeCnt)
        return TdrError.ErrorType.TDR_ERR_LOOSE_LESS_THEN_CLOSE;

      // Slots from wDegreeCnt up to 31 are not touched and keep whatever they held before this
      // call.
      for(int i = 0; i < this.wDegreeCnt; i++)
      {
        ret = this.astStageDegreeData[i].unpack( ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      if (!(ProvingStage.VERSION_stHistoryMapCfg > cutVer))
      {
        ret = this.stHistoryMapCfg.unpack( ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        // When cutVer is below 222, no node bytes are read. The existing node's construct() runs
        // instead, and any error it returns ends the unpack.
        ret = this.stHistoryMapCfg.construct();
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      if (!(ProvingStage.VERSION_dwThroughNum > cutVer))
      {
        ret = srcBuf.readUInt32( ref this.dwThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        // Counters and the update time that are missing at the given version are set to 0.
        this.dwThroughNum = 0;
      }

      if (!(ProvingStage.VERSION_dwEverThroughNum > cutVer))
      {
        ret = srcBuf.readUInt32( ref this.dwEverThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        this.dwEverThroughNum = 0;
      }

      if (!(ProvingStage.VERSION_ullUpdateTime > cutVer))
      {
        ret = srcBuf.readUInt64( ref this.ullUpdateTime);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        this.ullUpdateTime = 0;
      }

      return ret;
    }

    public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if(null == buffer || 0 == buffer.GetLength(0) || size>buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret = this.load(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }

    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
    {
      // Turns endian handling off on the reader before reading; the nested load calls receive this
      // same reader.
      srcBuf.disableEndian();
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      if(0==cutVer || ProvingStage.CURRVERSION<cutVer)
        cutVer = ProvingStage.CURRVERSION;

      if(cutVer<ProvingStage.BASEVERSION)
        return TdrError.ErrorType.TDR_ERR_CUTVER_ERR;

      ret = srcBuf.readUInt16( ref this.wStageID);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = srcBuf.readUInt16( ref this.wDegreeCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      // Unlike unpack, load reads all 32 slots regardless of wDegreeCnt and never checks the
      // count. Its layout is therefore fixed-size and does not match a stream that pack wrote with
      // fewer than 32 entries.
      for(int i = 0; i < 32; i++)
      {
        ret = this.astStageDegreeData[i].load( ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      if (!(ProvingStage.VERSION_stHistoryMapCfg > cutVer))
      {
        ret = this.stHistoryMapCfg.load( ref srcBuf,cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        ret = this.stHistoryMapCfg.construct();
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }

      if (!(ProvingStage.VERSION_dwThroughNum > cutVer))
      {
        ret = srcBuf.readUInt32( ref this.dwThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        this.dwThroughNum = 0;
      }

      if (!(ProvingStage.VERSION_dwEverThroughNum > cutVer))
      {
        ret = srcBuf.readUInt32( ref this.dwEverThroughNum);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        this.dwEverThroughNum = 0;
      }

      if (!(ProvingStage.VERSION_ullUpdateTime > cutVer))
      {
        ret = srcBuf.readUInt64( ref this.ullUpdateTime);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      else
      {
        this.ullUpdateTime = 0;
      }

      return ret;
    }

    /// <summary>
    /// Returns whatever text was produced, even if printing stopped on an error.
    /// </summary>
    public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      TdrVisualBuf destBuf = new TdrVisualBuf();
      ret = this.visualize( ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return ret;
    }

    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wStageID]", "{0:d}", this.wStageID);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[wDegreeCnt]", "{0:d}", this.wDegreeCnt);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      // Same bound as pack: a count over 32 ends the output after the count line and returns an
      // error.
      if (32 < this.wDegreeCnt)
        return TdrError.ErrorType.TDR_ERR_LOOSE_LESS_THEN_CLOSE;

      for(int i = 0; i < this.wDegreeCnt; i++)
      {
        // A slot that a caller set to null is skipped without printing anything.
        if(null==this.astStageDegreeData[i])
          continue;
        // Prints a header line naming the array and index i; the entry's own fields follow,
        // indented one level deeper.
        ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astStageDegreeData]", i, true);
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
        // A negative indent is passed down unchanged, so nested output gets no extra indentation.
        if(0>indent)
        {
          ret = this.astStageDegreeData[i].visualize( ref destBuf,indent,separator);
        }
        else
        {
          ret = this.astStageDegreeData[i].visualize( ref destBuf,indent+1,separator);
        }
        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
          return ret;
      }
      // The nested node is always printed, even at a version that would not carry it on the wire.
      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[stHistoryMapCfg]", true);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;
      if(0>indent)
      {
        ret = this.stHistoryMapCfg.visualize( ref destBuf,indent,separator);
      }
      else
      {
        ret = this.stHistoryMapCfg.visualize( ref destBuf,indent+1,separator);
      }
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwThroughNum]", "{0:d}", this.dwThroughNum);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[dwEverThroughNum]", "{0:d}", this.dwEverThroughNum);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullUpdateTime]", "{0:d}", this.ullUpdateTime);
      if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
        return ret;

      return ret;
    }

    /// <summary>
    /// Checks length and size, then hands off to the reader overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
    {
      if(0==buffer.GetLength(0) || size>buffer.GetLength(0))
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
      TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
      return ret;
    }

    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      // Always returns this error and leaves sizeInfo unchanged, so no size can be obtained for
      // this type.
      return TdrError.ErrorType.TDR_ERR_PROC_CANNOT_GET_INFO;
    }

  }
}
