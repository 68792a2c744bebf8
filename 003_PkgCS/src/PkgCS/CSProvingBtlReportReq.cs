/*
 * Holds one battle report request and converts it between its object fields, the TDR byte format
 * and readable text. pack writes the fields in declaration order to a TdrWriteBuf, and unpack
 * reads them back in that same order; both handle only as many array entries as the count fields
 * give. load reads the same order but always reads every one of the 256 batch entries and 32 card
 * entries. Every method first settles a cut version, and the two fields tagged with version 236
 * are written or read only when that version reaches 236. Each byte-array or string overload wraps
 * its argument in a buffer object and hands off to the buffer overload.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
/// <summary>
/// The scalar fields are written as bare values in a fixed order, and nested structs share the same
/// buffer. Any reorder or type change here must be made the same way in pack, unpack and load, or
/// the reader falls out of step with the writer.
/// </summary>
public class CSProvingBtlReportReq : tsf4g_csharp_interface 
{
  public int iBattleID;
  public ushort wLevel;
  public byte bDegree;
  public ushort wLifeValue;
  public ushort wSuccessBatchCount;
  public ushort wTotalBatchCount;
  /// <summary>
  /// Gives the number of leading astBatchLiveTime entries that pack, unpack and visualize handle.
  /// As a byte it tops out at 255, so it can never index past the 256-slot array, and those loops
  /// need no bound test.
  /// </summary>
  public byte bBatchCount;
  /// <summary>
  /// The constructor fills all 256 slots. Only entries [0, bBatchCount) take part in pack and
  /// unpack, while load overwrites all 256.
  /// </summary>
  public BatchMonsterLiveTime[] astBatchLiveTime;
  public ushort wHeroUseCount;
  public BossModeData stBossModeData;
  public FortModeData stFortModeData;
  public sbyte chManualQuit;
  public byte bFeverUseCount;
  public sbyte chCompleteType;
  public ushort wHeroDeadTimes;
  /// <summary>
  /// This ushort count can exceed the 32 card slots, so pack, unpack and visualize return
  /// TDR_ERR_SIZEINFO_ERROR for values above 32 before indexing.
  /// </summary>
  public ushort wWearTowerCardCount;
  public WearTowerCardInfo[] astWearTowerCardInfo;
  /// <summary>
  /// Travels as a raw 64-bit value on the wire; only visualize treats it as a date-time.
  /// </summary>
  public ulong tClientEndTime;
  public ProvingMatchNode stMyMapCfg;
  public SecRoundEndData stSecRoundEndData;
  public uint dwCrystalTotalConsume;
  public uint dwGameLeftTime;
  public ushort wLuoBoTotalDis;
  public ushort wStageTotalDis;
  /// <summary>
  /// Exists only from version 236 on. With a lower cut version, pack leaves it out, and unpack and
  /// load set it to 0.
  /// </summary>
  public ushort wUseHeroSkillTimes;
  /// <summary>
  /// Gated on version 236 the same way as wUseHeroSkillTimes, and zeroed the same way when the cut
  /// version is lower.
  /// </summary>
  public byte bUseHeroFeverTimes;

  /// <summary>
  /// Allocates every array slot and nested struct up front so the serializers can index and call
  /// into them without null checks. A fresh instance therefore holds all 256 batch and 32 card
  /// entries in their default state.
  /// </summary>
  public CSProvingBtlReportReq ()
  {
    astBatchLiveTime = new BatchMonsterLiveTime[(int)(256)];
    for (int i = 0; i < 256; i++)
    {
      astBatchLiveTime[i] = new BatchMonsterLiveTime();
    }
    stBossModeData = new BossModeData();
    stFortModeData = new FortModeData();
    astWearTowerCardInfo = new WearTowerCardInfo[(int)(32)];
    for (int i = 0; i < 32; i++)
    {
      astWearTowerCardInfo[i] = new WearTowerCardInfo();
    }
    stMyMapCfg = new ProvingMatchNode();
    stSecRoundEndData = new SecRoundEndData();
  }

  /// <summary>
  /// Reports success and changes no field, so it does not reset counts or array entries.
  /// </summary>
  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
  }

  /// <summary>
  /// Rejects a null or empty buffer or a size larger than the buffer. A size smaller than the
  /// buffer is allowed and caps how much may be written. buffer and usedSize change only on
  /// success, so after a failed pack the caller's usedSize keeps its old value.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer, int size, 
    ref int usedSize, uint cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType ret = pack(ref destBuf, cutVer);

    if (ret == TdrError.ErrorType.TDR_NO_ERROR)
    {
      // buffer is reassigned from the write buffer's start before usedSize is read, so the caller
      // should use the array returned through the ref.
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }

    return ret;
  }

  /// <summary>
  /// Every write returns at its first error, so a failure leaves destBuf holding the fields written
  /// before it and the caller sees only that error code.
  /// </summary>
  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    // Normalizes the cut version. A cutVer of 0 or 500 becomes 236 and packs the full current
    // layout, while a cutVer of 200 stays 200.
    if (0 == cutVer || cutVer > CURRVERSION)
    {
      cutVer = CURRVERSION;
    }

    if (cutVer < BASEVERSION)
    {
      return TdrError.ErrorType.TDR_ERR_LOWER_THAN_BASE_VERSION;
    }

    ret = destBuf.writeInt32( (int)(iBattleID)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt16( (ushort)(wLevel)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt8( (byte)(bDegree)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt16( (ushort)(wLifeValue)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt16( (ushort)(wSuccessBatchCount)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt16( (ushort)(wTotalBatchCount)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt8( (byte)(bBatchCount)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    {
      // Writes exactly bBatchCount entries right after the count. For example, bBatchCount 3
      // writes entries 0, 1 and 2 and nothing for the other 253 slots.
      int iBatchLiveTimeCount;
      for (iBatchLiveTimeCount = 0; iBatchLiveTimeCount < bBatchCount; iBatchLiveTimeCount++)
      {
        ret = astBatchLiveTime[iBatchLiveTimeCount].pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

      }
    }

    ret = destBuf.writeUInt16( (ushort)(wHeroUseCount)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    // Nested structs get the same buffer and the already normalized cutVer, so any version gating
    // of their own follows this request's version.
    ret = stBossModeData.pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = stFortModeData.pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    // chManualQuit and chCompleteType are signed bytes sent through the Int8 calls, so negative
    // values keep their sign when unpack reads them back.
    ret = destBuf.writeInt8( (sbyte)(chManualQuit)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt8( (byte)(bFeverUseCount)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt8( (sbyte)(chCompleteType)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt16( (ushort)(wHeroDeadTimes)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt16( (ushort)(wWearTowerCardCount)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    {
      int iWearTowerCardInfoCount;
      // This test runs after the count itself has been written. An oversized count such as 40
      // returns TDR_ERR_SIZEINFO_ERROR with the earlier fields, including the count, already in
      // destBuf.
      if (32 < wWearTowerCardCount)
      {
        return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
      }

      for (iWearTowerCardInfoCount = 0; iWearTowerCardInfoCount < wWearTowerCardCount; iWearTowerCardInfoCount++)
      {
        ret = astWearTowerCardInfo[iWearTowerCardInfoCount].pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

      }
    }

    ret = destBuf.writeUInt64( (ulong)(tClientEndTime)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = stMyMapCfg.pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = stSecRoundEndData.pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt32( (uint)(dwCrystalTotalConsume)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt32( (uint)(dwGameLeftTime)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt16( (ushort)(wLuoBoTotalDis)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeUInt16( (ushort)(wStageTotalDis)); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    // This is the version-gated tail. With a normalized cutVer below 236, such as 200, neither
    // this field nor the next is written, and the output ends after wStageTotalDis. unpack and
    // load apply the same test, so both sides need the same cutVer.
    if (VERSION_wUseHeroSkillTimes <= cutVer)
    {
      ret = destBuf.writeUInt16( (ushort)(wUseHeroSkillTimes)); 
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

    }

    if (VERSION_bUseHeroFeverTimes <= cutVer)
    {
      ret = destBuf.writeUInt8( (byte)(bUseHeroFeverTimes)); 
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

    }

    return ret;
  }

  /// <summary>
  /// Uses the same argument checks as pack. Unlike pack, usedSize is set from the read buffer
  /// whether or not unpack succeeds.
  /// </summary>
  public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
      ref int usedSize, uint cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  /// <summary>
  /// Reads the fields in pack's order under the same cutVer rules. Data packed with cutVer 200 must
  /// be unpacked with a cutVer that also normalizes below 236; otherwise unpack tries to read the
  /// three tail bytes that pack never wrote.
  /// </summary>
  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || cutVer > CURRVERSION)
    {
      cutVer = CURRVERSION;
    }

    if (cutVer < BASEVERSION)
    {
      return TdrError.ErrorType.TDR_ERR_LOWER_THAN_BASE_VERSION;
    }

    ret = srcBuf.readInt32( ref iBattleID); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wLevel); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt8( ref bDegree); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wLifeValue); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wSuccessBatchCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wTotalBatchCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt8( ref bBatchCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    {
      int iBatchLiveTimeCount;
      // The 256-slot array needs no bound test because a byte count is at most 255. Entries at and
      // beyond bBatchCount keep whatever values they held before this call.
      for (iBatchLiveTimeCount = 0; iBatchLiveTimeCount < bBatchCount; iBatchLiveTimeCount++)
      {
        ret = astBatchLiveTime[iBatchLiveTimeCount].unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

      }
    }

    ret = srcBuf.readUInt16( ref wHeroUseCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = stBossModeData.unpack(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = stFortModeData.unpack(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt8( ref chManualQuit); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt8( ref bFeverUseCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt8( ref chCompleteType); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wHeroDeadTimes); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wWearTowerCardCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    {
      int iWearTowerCardInfoCount;
      // The count has already been stored in wWearTowerCardCount when this test fails, so after
      // the error that field holds the out-of-range value.
      if (32 < wWearTowerCardCount)
      {
        return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
      }

      for (iWearTowerCardInfoCount = 0; iWearTowerCardInfoCount < wWearTowerCardCount; iWearTowerCardInfoCount++)
      {
        ret = astWearTowerCardInfo[iWearTowerCardInfoCount].unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

      }
    }

    ret = srcBuf.readUInt64( ref tClientEndTime); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = stMyMapCfg.unpack(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = stSecRoundEndData.unpack(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt32( ref dwCrystalTotalConsume); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt32( ref dwGameLeftTime); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wLuoBoTotalDis); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wStageTotalDis); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    if (VERSION_wUseHeroSkillTimes <= cutVer)
    {
      ret = srcBuf.readUInt16( ref wUseHeroSkillTimes); 
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

    }
    else
    {
      // Without this, a value from an earlier unpack into the same object would survive when
      // reading an older layout.
      wUseHeroSkillTimes= (ushort)(0);
    }

    if (VERSION_bUseHeroFeverTimes <= cutVer)
    {
      ret = srcBuf.readUInt8( ref bUseHeroFeverTimes); 
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

    }
    else
    {
      bUseHeroFeverTimes= (byte)(0);
    }

    return ret;
  }

  /// <summary>
  /// Builds a read buffer and defers to load, setting usedSize whether or not load succeeds, as the
  /// unpack wrapper does.
  /// </summary>
  public TdrError.ErrorType load(ref byte[] buffer, int size, 
      ref int usedSize, uint cutVer)
  {
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
  }

  /// <summary>
  /// Uses unpack's field order but treats both arrays as fixed-size: it reads all 256 batch entries
  /// and all 32 card entries whatever the counts say. Because bBatchCount is at most 255, pack
  /// never emits 256 batch entries, so pack output is not a valid load input.
  /// </summary>
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
  {
    // This call comes before any read, so every read here and in the nested load calls sharing
    // srcBuf uses the buffer with endian handling disabled.
    srcBuf.disableEndian();
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    if (0 == cutVer || cutVer > CURRVERSION)
    {
      cutVer = CURRVERSION;
    }

    if (cutVer < BASEVERSION)
    {
      return TdrError.ErrorType.TDR_ERR_LOWER_THAN_BASE_VERSION;
    }

    ret = srcBuf.readInt32( ref iBattleID); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wLevel); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt8( ref bDegree); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wLifeValue); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wSuccessBatchCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wTotalBatchCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt8( ref bBatchCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    {
      int iBatchLiveTimeCount;
      // Ignores bBatchCount: even with bBatchCount 3, this loop still reads 256 entries.
      for (iBatchLiveTimeCount = 0; iBatchLiveTimeCount < (int)(256); iBatchLiveTimeCount++)
      {
        ret = astBatchLiveTime[iBatchLiveTimeCount].load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

      }
    }

    ret = srcBuf.readUInt16( ref wHeroUseCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = stBossModeData.load(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = stFortModeData.load(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt8( ref chManualQuit); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt8( ref bFeverUseCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt8( ref chCompleteType); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wHeroDeadTimes); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wWearTowerCardCount); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    {
      int iWearTowerCardInfoCount;
      // The loop bound is the fixed 32, so wWearTowerCardCount is stored as read, even above 32,
      // and does not limit what is read.
      for (iWearTowerCardInfoCount = 0; iWearTowerCardInfoCount < (int)(32); iWearTowerCardInfoCount++)
      {
        ret = astWearTowerCardInfo[iWearTowerCardInfoCount].load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

      }
    }

    ret = srcBuf.readUInt64( ref tClientEndTime); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = stMyMapCfg.load(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = stSecRoundEndData.load(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt32( ref dwCrystalTotalConsume); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt32( ref dwGameLeftTime); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wLuoBoTotalDis); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readUInt16( ref wStageTotalDis); 
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    if (VERSION_wUseHeroSkillTimes <= cutVer)
    {
      ret = srcBuf.readUInt16( ref wUseHeroSkillTimes); 
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

    }
    else
    {
      wUseHeroSkillTimes= (ushort)(0);
    }

    if (VERSION_bUseHeroFeverTimes <= cutVer)
    {
      ret = srcBuf.readUInt8( ref bUseHeroFeverTimes); 
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

    }
    else
    {
      bUseHeroFeverTimes= (byte)(0);
    }

    return ret;
  }

  /// <summary>
  /// Creates a fresh TdrVisualBuf and returns its text through buffer even when visualize fails, so
  /// partial output can come back along with an error code.
  /// </summary>
  public TdrError.ErrorType visualize(ref string buffer, int indent, 
      char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
  }

  /// <summary>
  /// Takes no cutVer and prints every field, including the two version-gated ones. Each nested
  /// struct and array entry gets a header line and is rendered one level deeper.
  /// </summary>
  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, 
      char separator)
  {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    int iBatchLiveTimeCount = 0;
    int iWearTowerCardInfoCount = 0;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleID]", "{0:d}", iBattleID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    // Byte-sized fields print as two hex digits, so bDegree 10 shows as 0x0a. Fields of 16 and 32
    // bits print in decimal.
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDegree]", "0x{0:x2}", bDegree);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLifeValue]", "{0:d}", wLifeValue);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSuccessBatchCount]", "{0:d}", wSuccessBatchCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTotalBatchCount]", "{0:d}", wTotalBatchCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBatchCount]", "0x{0:x2}", bBatchCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    for (iBatchLiveTimeCount = 0; iBatchLiveTimeCount < bBatchCount ; iBatchLiveTimeCount++ )
    {
      // A null slot is skipped with no header line. The constructor fills every slot, so this only
      // happens if a caller stored null in one.
      if (null == astBatchLiveTime[iBatchLiveTimeCount])
      {
        continue;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBatchLiveTime]", iBatchLiveTimeCount,true);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      // A negative indent is passed down unchanged; otherwise each nesting level adds 1, so indent
      // 0 renders entries at 1.
      if (0 > indent)
      {
          ret = astBatchLiveTime[iBatchLiveTimeCount].visualize(ref destBuf, indent, separator);
      }
      else
      {
          ret = astBatchLiveTime[iBatchLiveTimeCount].visualize(ref destBuf, indent+1, separator);
      }
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

    }
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroUseCount]", "{0:d}", wHeroUseCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBossModeData]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    if (0 > indent)
    {
        ret = stBossModeData.visualize(ref destBuf, indent, separator);
    }
    else 
    {
        ret = stBossModeData.visualize(ref destBuf, indent+1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFortModeData]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    if (0 > indent)
    {
        ret = stFortModeData.visualize(ref destBuf, indent, separator);
    }
    else 
    {
        ret = stFortModeData.visualize(ref destBuf, indent+1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chManualQuit]", "0x{0:x2}", chManualQuit);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFeverUseCount]", "0x{0:x2}", bFeverUseCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chCompleteType]", "0x{0:x2}", chCompleteType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroDeadTimes]", "{0:d}", wHeroDeadTimes);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWearTowerCardCount]", "{0:d}", wWearTowerCardCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    // Uses the same bound as pack and unpack. A count such as 40 stops rendering here, with the
    // fields above already in destBuf.
    if (32 < wWearTowerCardCount)
    {
      return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
    }

    for (iWearTowerCardInfoCount = 0; iWearTowerCardInfoCount < wWearTowerCardCount ; iWearTowerCardInfoCount++ )
    {
      if (null == astWearTowerCardInfo[iWearTowerCardInfoCount])
      {
        continue;
      }

      ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astWearTowerCardInfo]", iWearTowerCardInfoCount,true);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

      if (0 > indent)
      {
          ret = astWearTowerCardInfo[iWearTowerCardInfoCount].visualize(ref destBuf, indent, separator);
      }
      else
      {
          ret = astWearTowerCardInfo[iWearTowerCardInfoCount].visualize(ref destBuf, indent+1, separator);
      }
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
      {
        return ret;
      }

    }
    // Rendered through printTdrDateTime as a date-time rather than as the raw number.
    ret = TdrBufUtil.printTdrDateTime(ref destBuf, indent, separator, "[tClientEndTime]", tClientEndTime);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMyMapCfg]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    if (0 > indent)
    {
        ret = stMyMapCfg.visualize(ref destBuf, indent, separator);
    }
    else 
    {
        ret = stMyMapCfg.visualize(ref destBuf, indent+1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSecRoundEndData]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    if (0 > indent)
    {
        ret = stSecRoundEndData.visualize(ref destBuf, indent, separator);
    }
    else 
    {
        ret = stSecRoundEndData.visualize(ref destBuf, indent+1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCrystalTotalConsume]", "{0:d}", dwCrystalTotalConsume);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGameLeftTime]", "{0:d}", dwGameLeftTime);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLuoBoTotalDis]", "{0:d}", wLuoBoTotalDis);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStageTotalDis]", "{0:d}", wStageTotalDis);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUseHeroSkillTimes]", "{0:d}", wUseHeroSkillTimes);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUseHeroFeverTimes]", "0x{0:x2}", bUseHeroFeverTimes);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
      return ret;
    }

    return ret;
  }

  /// <summary>
  /// Rejects an empty buffer or a size past its end, then returns whatever the overload below
  /// returns.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
  {
    if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
    return ret;
   }

  /// <summary>
  /// Always returns TDR_ERR_NOT_FOUND_REFER and never writes sizeInfo, so this type reports no
  /// message size this way.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
    return TdrError.ErrorType.TDR_ERR_NOT_FOUND_REFER;
   }

  public static readonly uint BASEVERSION = 1;
  /// <summary>
  /// The newest layout version. pack, unpack and load map a cutVer of 0, or any value above this,
  /// to it.
  /// </summary>
  public static readonly uint CURRVERSION = 236;

  /// <summary>
  /// Both tail fields share version 236, which equals CURRVERSION, so any cutVer from 1 to 235
  /// leaves out both of them together.
  /// </summary>
  public static readonly uint VERSION_wUseHeroSkillTimes = 236;
  public static readonly uint VERSION_bUseHeroFeverTimes = 236;
};

} // namespace PkgCS
