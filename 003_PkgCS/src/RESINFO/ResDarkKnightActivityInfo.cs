/*
 * Holds one record of fixed-width numeric fields, three 64-byte null-terminated strings and an
 * array of eight ArmyGroup entries, and moves it between the object and byte buffers through the
 * TDR buffer types. load reads a layout in which each string is read with its full 64-byte
 * capacity and all eight groups are read. pack and unpack use a layout where each string follows a
 * four-byte length that includes its terminating zero, and only the first dwGroupCount groups
 * follow. Each byte-array overload checks the array, wraps it in a TdrReadBuf or TdrWriteBuf and
 * delegates to the buffer overload. Every read and write stops at the first error and returns its
 * code, and visualize renders the same fields as indented text.
 */
namespace RESINFO
{
  using System.Runtime.CompilerServices;
  using tsf4g_tdr_csharp;

  /// <summary>
  /// Fields are public and set directly by callers or by load and unpack; their declaration order
  /// is the order in which every serializer and visualize handle them.
  /// </summary>
  public class ResDarkKnightActivityInfo : tsf4g_csharp_interface
  {
    public byte bWaveIndex;
    public byte bWaveType;
    public ushort wWaveInterval;
    public ushort wWaveIntervalRandomValue;
    /// <summary>
    /// 64-byte array allocated in the constructor; pack accepts at most 63 characters before the
    /// zero, and unpack accepts a length prefix from 1 to 64.
    /// </summary>
    public byte[] szWaveDarkKnightName;
    public ushort wDarkKnightModelIndex;
    public uint dwMoveSpeed;
    /// <summary>
    /// Same 64-byte limits as szWaveDarkKnightName; szDarkKnightHeadSquare below follows them too.
    /// </summary>
    public byte[] szDarkKnightHead;
    public byte[] szDarkKnightHeadSquare;
    public ushort wAttackRatio;
    public byte bAttackPriority;
    public uint dwEachWaveScore;
    public ushort wAidScoreRatio;
    public ushort wBattleDamageRatio;
    /// <summary>
    /// Number of astArmyGroup entries in use; pack, unpack and visualize reject values above 8,
    /// while load reads the value but still reads all eight groups.
    /// </summary>
    public uint dwGroupCount;
    /// <summary>
    /// Holds eight preallocated entries; only the first dwGroupCount take part in pack, unpack and
    /// visualize.
    /// </summary>
    public ArmyGroup[] astArmyGroup;
    /// <summary>
    /// Both are 1, so the cutVer clamp in load, pack and unpack turns every requested version into
    /// 1 and the too-small branch is not reached while they stay equal.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Allocates the string arrays and every group up front, so the read paths fill existing arrays
    /// and can index astArmyGroup[0] to [7] without null checks.
    /// </summary>
    public ResDarkKnightActivityInfo()
    {
      this.szWaveDarkKnightName = new byte[0x40];
      this.szDarkKnightHead = new byte[0x40];
      this.szDarkKnightHeadSquare = new byte[0x40];
      this.astArmyGroup = new ArmyGroup[8];
      for (int i = 0; i < 8; i++)
      {
        this.astArmyGroup[i] = new ArmyGroup();
      }
    }

    /// <summary>
    /// Does no work and reports success; the object's initial state comes from the constructor.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      return TdrError.ErrorType.TDR_NO_ERROR;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

    /// <summary>
    /// Rejects an empty array or a size larger than it, then wraps the bytes and delegates, so a
    /// valid buffer still ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      return this.getSizeInfo(srcBuf, ref sizeInfo);
    }

    /// <summary>
    /// Reads through a TdrReadBuf limited to size bytes and sets usedSize to the bytes consumed
    /// even when the read fails part way, so the caller can see how far decoding got.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      TdrError.ErrorType errorType;
      if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
      {
        errorType = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        return errorType;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      errorType = this.load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return errorType;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
      // Only load turns the buffer's endian handling off; unpack reads with whatever setting the
      // buffer already has.
      srcBuf.disableEndian();
      TdrError.ErrorType tdr_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
      // A value of 0 means the current version and anything newer is cut back to CURRVERSION; for
      // example cutVer 5 becomes 1 and cutVer 0 becomes 1.
      if ((cutVer == 0) || (cutVer > CURRVERSION))
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      // Fields are read in declaration order; a failure returns at once, leaving earlier fields
      // updated and later ones holding their previous values.
      tdr_NO_ERROR = srcBuf.readUInt8(ref this.bWaveIndex);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt8(ref this.bWaveType);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wWaveInterval);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wWaveIntervalRandomValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // In this layout a string has no length prefix; readCString is given the full 64-byte
      // capacity of the destination array.
      int iMaxSize = 0x40;
      tdr_NO_ERROR = srcBuf.readCString(ref this.szWaveDarkKnightName, iMaxSize);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wDarkKnightModelIndex);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt32(ref this.dwMoveSpeed);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      int num2 = 0x40;
      tdr_NO_ERROR = srcBuf.readCString(ref this.szDarkKnightHead, num2);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      int num3 = 0x40;
      tdr_NO_ERROR = srcBuf.readCString(ref this.szDarkKnightHeadSquare, num3);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wAttackRatio);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt8(ref this.bAttackPriority);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt32(ref this.dwEachWaveScore);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wAidScoreRatio);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wBattleDamageRatio);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt32(ref this.dwGroupCount);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // Reads all eight groups whatever dwGroupCount holds, unlike unpack, so this layout always
      // carries eight group records.
      for (int i = 0; i < 8; i++)
      {
        tdr_NO_ERROR = this.astArmyGroup[i].load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
        {
          return tdr_NO_ERROR;
        }
      }
      return tdr_NO_ERROR;
    }

    /// <summary>
    /// On success assigns the buffer returned by getBeginPtr and the byte count written; on failure
    /// the buffer reference and usedSize stay as the caller passed them.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
      if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
      {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return errorType;
    }

    /// <summary>
    /// Writes the fields in the same order unpack reads them; each string becomes a four-byte
    /// length, its characters and a zero byte.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
      TdrError.ErrorType tdr_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
      if ((cutVer == 0) || (cutVer > CURRVERSION))
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      tdr_NO_ERROR = destBuf.writeUInt8(this.bWaveIndex);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt8(this.bWaveType);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt16(this.wWaveInterval);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt16(this.wWaveIntervalRandomValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // Remembers where the length prefix goes, reserves its four bytes, then marks where the
      // string data starts so its size can be measured once written.
      int bufferUsedSize = destBuf.getUsedSize();
      tdr_NO_ERROR = destBuf.reserve(4);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      int num2 = destBuf.getUsedSize();
      // cstrlen counts bytes before the first zero; a result of 64 or more leaves no room for the
      // terminator inside the 64-byte field, so the string is rejected.
      int iMaxSize = TdrTypeUtil.cstrlen(this.szWaveDarkKnightName);
      if (iMaxSize >= 0x40)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      tdr_NO_ERROR = destBuf.writeCString(this.szWaveDarkKnightName, iMaxSize);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // The terminator is written on its own because writeCString was given a count that excludes
      // it.
      tdr_NO_ERROR = destBuf.writeUInt8(0);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // Backfills the prefix at the reserved offset; for example "abc" writes 3 characters plus
      // the zero byte, so 4 goes into the slot reserved before them.
      uint num3 = (uint) (destBuf.getUsedSize() - num2);
      tdr_NO_ERROR = destBuf.writeUInt32(num3, bufferUsedSize);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt16(this.wDarkKnightModelIndex);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt32(this.dwMoveSpeed);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // Same reserve, write, terminate and backfill sequence as the first string, applied to
      // szDarkKnightHead and then to szDarkKnightHeadSquare.
      int num5 = destBuf.getUsedSize();
      tdr_NO_ERROR = destBuf.reserve(4);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      int num6 = destBuf.getUsedSize();
      int num7 = TdrTypeUtil.cstrlen(this.szDarkKnightHead);
      if (num7 >= 0x40)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      tdr_NO_ERROR = destBuf.writeCString(this.szDarkKnightHead, num7);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt8(0);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      uint num8 = (uint) (destBuf.getUsedSize() - num6);
      tdr_NO_ERROR = destBuf.writeUInt32(num8, num5);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      int num9 = destBuf.getUsedSize();
      tdr_NO_ERROR = destBuf.reserve(4);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      int num10 = destBuf.getUsedSize();
      int num11 = TdrTypeUtil.cstrlen(this.szDarkKnightHeadSquare);
      if (num11 >= 0x40)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      tdr_NO_ERROR = destBuf.writeCString(this.szDarkKnightHeadSquare, num11);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt8(0);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      uint num12 = (uint) (destBuf.getUsedSize() - num10);
      tdr_NO_ERROR = destBuf.writeUInt32(num12, num9);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt16(this.wAttackRatio);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt8(this.bAttackPriority);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt32(this.dwEachWaveScore);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt16(this.wAidScoreRatio);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt16(this.wBattleDamageRatio);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = destBuf.writeUInt32(this.dwGroupCount);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // Checked against the eight-entry array before indexing it; only the first dwGroupCount
      // groups are written, so a count of 3 writes groups 0 to 2 and omits the rest.
      if (this.dwGroupCount > 8)
      {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }
      for (int i = 0; i < this.dwGroupCount; i++)
      {
        tdr_NO_ERROR = this.astArmyGroup[i].pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
        {
          return tdr_NO_ERROR;
        }
      }
      return tdr_NO_ERROR;
    }

    /// <summary>
    /// Same array checks and usedSize reporting as the byte-array load, but decodes the
    /// length-prefixed layout that pack produces.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
      {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType errorType = this.unpack(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return errorType;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
      TdrError.ErrorType tdr_NO_ERROR = TdrError.ErrorType.TDR_NO_ERROR;
      if ((cutVer == 0) || (cutVer > CURRVERSION))
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }
      tdr_NO_ERROR = srcBuf.readUInt8(ref this.bWaveIndex);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt8(ref this.bWaveType);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wWaveInterval);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wWaveIntervalRandomValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // Length prefix of the string, counting its terminating zero.
      uint num = 0;
      tdr_NO_ERROR = srcBuf.readUInt32(ref num);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // The prefix must fit the unread bytes and the 64-byte destination and be at least 1, so
      // that num - 1 below is a valid index.
      if ((int) num > srcBuf.getLeftSize())
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }
      if ((int) num > this.szWaveDarkKnightName.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      if (1 > num)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }
      tdr_NO_ERROR = srcBuf.readCString(ref this.szWaveDarkKnightName, (int) num);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // The last byte read must be the terminator, and cstrlen + 1 must equal the prefix so no
      // zero appears earlier; prefix 4 with "abc" plus a zero passes (3 + 1 = 4), while "a", zero,
      // "c", zero gives 1 + 1 = 2 and fails with TDR_ERR_STR_LEN_CONFLICT.
      if (0 != this.szWaveDarkKnightName[num - 1])
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      int num2 = TdrTypeUtil.cstrlen(this.szWaveDarkKnightName) + 1;
      if (num != num2)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wDarkKnightModelIndex);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt32(ref this.dwMoveSpeed);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // Same prefix, terminator and length checks for szDarkKnightHead, then again for
      // szDarkKnightHeadSquare.
      uint num4 = 0;
      tdr_NO_ERROR = srcBuf.readUInt32(ref num4);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      if ((int) num4 > srcBuf.getLeftSize())
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }
      if ((int) num4 > this.szDarkKnightHead.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      if (1 > num4)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }
      tdr_NO_ERROR = srcBuf.readCString(ref this.szDarkKnightHead, (int) num4);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      if (0 != this.szDarkKnightHead[num4 - 1])
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      int num5 = TdrTypeUtil.cstrlen(this.szDarkKnightHead) + 1;
      if (num4 != num5)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      uint num6 = 0;
      tdr_NO_ERROR = srcBuf.readUInt32(ref num6);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      if ((int) num6 > srcBuf.getLeftSize())
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }
      if ((int) num6 > this.szDarkKnightHeadSquare.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      if (1 > num6)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }
      tdr_NO_ERROR = srcBuf.readCString(ref this.szDarkKnightHeadSquare, (int) num6);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      if (0 != this.szDarkKnightHeadSquare[num6 - 1])
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      int num7 = TdrTypeUtil.cstrlen(this.szDarkKnightHeadSquare) + 1;
      if (num6 != num7)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wAttackRatio);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt8(ref this.bAttackPriority);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt32(ref this.dwEachWaveScore);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wAidScoreRatio);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt16(ref this.wBattleDamageRatio);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      tdr_NO_ERROR = srcBuf.readUInt32(ref this.dwGroupCount);
      if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
      {
        return tdr_NO_ERROR;
      }
      // Rejects a count the eight-entry array cannot hold, then reads only that many groups;
      // entries from index dwGroupCount upward keep their previous contents.
      if (this.dwGroupCount > 8)
      {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
      }
      for (int i = 0; i < this.dwGroupCount; i++)
      {
        tdr_NO_ERROR = this.astArmyGroup[i].unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != tdr_NO_ERROR)
        {
          return tdr_NO_ERROR;
        }
      }
      return tdr_NO_ERROR;
    }

    /// <summary>
    /// Builds the text in a new TdrVisualBuf and assigns it to buffer even when visualization stops
    /// early, so the string then holds the lines printed before the error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return errorType;
    }

    /// <summary>
    /// Prints each field as a labelled line in declaration order; single-byte fields use two-digit
    /// hex such as 0x0a, wider numbers use decimal, and byte strings go through printString.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
      TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWaveIndex]", "0x{0:x2}", new object[] { this.bWaveIndex });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWaveType]", "0x{0:x2}", new object[] { this.bWaveType });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWaveInterval]", "{0:d}", new object[] { this.wWaveInterval });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWaveIntervalRandomValue]", "{0:d}", new object[] { this.wWaveIntervalRandomValue });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWaveDarkKnightName]", this.szWaveDarkKnightName);
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDarkKnightModelIndex]", "{0:d}", new object[] { this.wDarkKnightModelIndex });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMoveSpeed]", "{0:d}", new object[] { this.dwMoveSpeed });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDarkKnightHead]", this.szDarkKnightHead);
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDarkKnightHeadSquare]", this.szDarkKnightHeadSquare);
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAttackRatio]", "{0:d}", new object[] { this.wAttackRatio });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackPriority]", "0x{0:x2}", new object[] { this.bAttackPriority });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEachWaveScore]", "{0:d}", new object[] { this.dwEachWaveScore });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wAidScoreRatio]", "{0:d}", new object[] { this.wAidScoreRatio });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBattleDamageRatio]", "{0:d}", new object[] { this.wBattleDamageRatio });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGroupCount]", "{0:d}", new object[] { this.dwGroupCount });
      if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return errorType;
      }
      // Groups are printed only when the count fits the array; otherwise the scalar fields are
      // already in destBuf and TDR_ERR_REFER_SURPASS_COUNT is returned.
      if (this.dwGroupCount <= 8)
      {
        for (int i = 0; i < this.dwGroupCount; i++)
        {
          // Null entries are skipped; every other entry gets an index header line before its own
          // fields.
          if (this.astArmyGroup[i] != null)
          {
            errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astArmyGroup]", i, true);
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return errorType;
            }
            // A negative indent is passed through unchanged; otherwise nested groups go one level
            // deeper, so indent 2 prints each group's fields at 3.
            if (indent < 0)
            {
              errorType = this.astArmyGroup[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
              errorType = this.astArmyGroup[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
              return errorType;
            }
          }
        }
        return errorType;
      }
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
  }
}
