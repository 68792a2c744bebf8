/*
 * Holds one effect record and converts it between its public fields and bytes in three ways. pack
 * writes each string as a 4-byte count, its bytes and a terminating zero; unpack reads that same
 * form back and checks every count and terminator; load reads a fixed layout in which each string
 * fills a whole 32-byte slot, with endian conversion turned off on the buffer. All three walk the
 * fields in one shared order, stop at the first nonzero status a buffer call returns, and pass
 * that status back. The byte-array overloads check the caller's array, wrap it in a read or write
 * buffer and call the buffer overload of the same name. visualize turns the fields into labelled
 * text entries.
 */
namespace RESINFO
{
	/// <summary>
	/// Every method returns a TdrError.ErrorType, and 0 is the only value treated as success.
	/// unpack and load write straight into the public fields and arrays as they go, so a read that
	/// fails partway leaves this object holding the fields read before the failure next to whatever
	/// the later fields held before.
	/// </summary>
	public class ResEffectData : tsf4g_csharp_interface
	{
		/// <summary>
		/// First field in every layout, written and read as an unsigned 32-bit value.
		/// </summary>
		public uint dwEfId;
		/// <summary>
		/// Like the other sz arrays, holds a zero-terminated byte string in 32 bytes, so at most 31
		/// content bytes fit; pack rejects a longer one with -3 and unpack rejects a count above
		/// the array length with -3.
		/// </summary>
		public byte[] szEffectDescription;
		public byte[] szMeshName;
		public byte[] szAnimationName;
		public int iSkillId;
		public int iIsBigSkill;
		public byte[] szBoneName;
		public float fBTime;
		public float fLastTime;
		public byte[] szEffectName;
		public byte[] szBundleName;
		/// <summary>
		/// Signed single-byte fields are written and read as one byte each and shown in hex by
		/// visualize.
		/// </summary>
		public sbyte chETarget;
		public byte[] szTrajectory;
		public sbyte chWorkType;
		public sbyte chGraphicType;
		public int iEffectType;
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; with
		/// both at 1, every requested cutVer resolves to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		/// <summary>
		/// Allocates all seven string arrays at 32 bytes. unpack measures its limit against these
		/// arrays' lengths, while pack and load use the literal 32, so resizing an array here
		/// without changing those literals makes the formats disagree.
		/// </summary>
		public ResEffectData()
		{
			this.szEffectDescription = new byte[32];
			this.szMeshName = new byte[32];
			this.szAnimationName = new byte[32];
			this.szBoneName = new byte[32];
			this.szEffectName = new byte[32];
			this.szBundleName = new byte[32];
			this.szTrajectory = new byte[32];
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType result = (tsf4g_tdr_csharp.TdrError.ErrorType)0;
			return result;
		}

		/// <summary>
		/// Fails with -19 when buffer is null or empty or size exceeds its length. Otherwise
		/// serialises through a write buffer limited to size bytes. buffer and usedSize are
		/// replaced only when the result is 0; on any failure the caller keeps the values it passed
		/// in.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-19);
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			if (ret == (tsf4g_tdr_csharp.TdrError.ErrorType)0)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		/// <summary>
		/// Writes the fields in the order unpack expects. Each string goes out as a 4-byte count,
		/// its bytes, then a zero, so a mesh name of abc gives a count of 4 and takes 8 bytes in
		/// all.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)0;
			// A cutVer of 0, or above CURRVERSION, means the current version: cutVer 0 and cutVer
			// 7 both become 1.
			if (cutVer == 0u || ResEffectData.CURRVERSION < cutVer)
			{
				cutVer = ResEffectData.CURRVERSION;
			}

			// Requests older than BASEVERSION fail with -9; the clamp above runs first, so a
			// cutVer of 0 never reaches this test as 0.
			if (ResEffectData.BASEVERSION > cutVer)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-9);
			}

			ret = destBuf.writeUInt32(this.dwEfId);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// Saves the offset of the 4-byte count before reserving it, so the slot can be filled
			// once the string's size on the wire is known.
			int iUsedSize_8 = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// The offset just past the reserved slot marks the first string byte; subtracting it
			// from the offset after the terminator gives the count.
			int iOldUsedSize_8 = destBuf.getUsedSize();
			int iStrLen_9 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEffectDescription);
			// cstrlen counts bytes before the first zero. A result of 32 or more leaves no room
			// for the terminator in a 32-byte slot, so this fails with -3 before any string byte
			// is written, though the 4-byte slot is already reserved.
			if (iStrLen_9 >= 32)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			ret = destBuf.writeCString(this.szEffectDescription, iStrLen_9);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// The terminator is written separately and falls inside the measured span, so the
			// stored count is the string length plus one, which is exactly what unpack compares
			// against cstrlen plus one.
			ret = destBuf.writeUInt8((byte)0);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// For abc: three string bytes plus the terminator give 4.
			int iCount_8 = destBuf.getUsedSize() - iOldUsedSize_8;
			// The two-argument form targets the offset saved before the reservation, filling the
			// slot left there instead of appending after the string.
			ret = destBuf.writeUInt32((uint)iCount_8, iUsedSize_8);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// The same reserve, write, terminate and backfill sequence for szMeshName; each later
			// string field repeats it with its own offsets.
			int iUsedSize_9 = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iOldUsedSize_9 = destBuf.getUsedSize();
			int iStrLen_10 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szMeshName);
			if (iStrLen_10 >= 32)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			ret = destBuf.writeCString(this.szMeshName, iStrLen_10);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = destBuf.writeUInt8((byte)0);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iCount_9 = destBuf.getUsedSize() - iOldUsedSize_9;
			ret = destBuf.writeUInt32((uint)iCount_9, iUsedSize_9);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iUsedSize_10 = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iOldUsedSize_10 = destBuf.getUsedSize();
			int iStrLen_11 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szAnimationName);
			if (iStrLen_11 >= 32)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			ret = destBuf.writeCString(this.szAnimationName, iStrLen_11);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = destBuf.writeUInt8((byte)0);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iCount_10 = destBuf.getUsedSize() - iOldUsedSize_10;
			ret = destBuf.writeUInt32((uint)iCount_10, iUsedSize_10);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// Fixed-width fields need no count: two 32-bit signed values.
			ret = destBuf.writeInt32(this.iSkillId);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iIsBigSkill);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iUsedSize_11 = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iOldUsedSize_11 = destBuf.getUsedSize();
			int iStrLen_12 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBoneName);
			if (iStrLen_12 >= 32)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			ret = destBuf.writeCString(this.szBoneName, iStrLen_12);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = destBuf.writeUInt8((byte)0);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iCount_11 = destBuf.getUsedSize() - iOldUsedSize_11;
			ret = destBuf.writeUInt32((uint)iCount_11, iUsedSize_11);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// Two floats, each a fixed 4 bytes, between szBoneName and szEffectName.
			ret = destBuf.writeFloat(this.fBTime);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = destBuf.writeFloat(this.fLastTime);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iUsedSize_12 = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iOldUsedSize_12 = destBuf.getUsedSize();
			int iStrLen_13 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEffectName);
			if (iStrLen_13 >= 32)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			ret = destBuf.writeCString(this.szEffectName, iStrLen_13);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = destBuf.writeUInt8((byte)0);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iCount_12 = destBuf.getUsedSize() - iOldUsedSize_12;
			ret = destBuf.writeUInt32((uint)iCount_12, iUsedSize_12);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iUsedSize_13 = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iOldUsedSize_13 = destBuf.getUsedSize();
			int iStrLen_14 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBundleName);
			if (iStrLen_14 >= 32)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			ret = destBuf.writeCString(this.szBundleName, iStrLen_14);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = destBuf.writeUInt8((byte)0);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iCount_13 = destBuf.getUsedSize() - iOldUsedSize_13;
			ret = destBuf.writeUInt32((uint)iCount_13, iUsedSize_13);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// A single signed byte sits between szBundleName and szTrajectory, so the layout has
			// no padding and readers must follow this exact order.
			ret = destBuf.writeInt8(this.chETarget);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iUsedSize_14 = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iOldUsedSize_14 = destBuf.getUsedSize();
			int iStrLen_15 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szTrajectory);
			if (iStrLen_15 >= 32)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			ret = destBuf.writeCString(this.szTrajectory, iStrLen_15);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = destBuf.writeUInt8((byte)0);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iCount_14 = destBuf.getUsedSize() - iOldUsedSize_14;
			ret = destBuf.writeUInt32((uint)iCount_14, iUsedSize_14);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// Two signed bytes and then the 32-bit iEffectType close the record; a new field added
			// here must be read at the same position in unpack and load and printed in visualize.
			ret = destBuf.writeInt8(this.chWorkType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = destBuf.writeInt8(this.chGraphicType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iEffectType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Same buffer check and -19 result as pack. usedSize is set from the read buffer even when
		/// unpacking fails, so the caller learns how far reading got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-19);
			}

			tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref destBuf, cutVer);
			usedSize = destBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reverses pack field by field, clamping cutVer the same way, and writes results straight
		/// into this object's fields and arrays.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)0;
			if (cutVer == 0u || ResEffectData.CURRVERSION < cutVer)
			{
				cutVer = ResEffectData.CURRVERSION;
			}

			if (ResEffectData.BASEVERSION > cutVer)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-9);
			}

			ret = srcBuf.readUInt32(ref this.dwEfId);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// Each string count is checked before any string byte is read: more than the bytes
			// left gives -2, more than the target array gives -3, and zero gives -4, since even an
			// empty string needs its terminator.
			uint iCount_8 = 0u;
			ret = srcBuf.readUInt32(ref iCount_8);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if ((int)iCount_8 > srcBuf.getLeftSize())
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-2);
			}

			if ((int)iCount_8 > this.szEffectDescription.GetLength(0))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			if (1u > iCount_8)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-4);
			}

			// Reads exactly count bytes into the front of the array; bytes past count keep
			// whatever the array held before.
			ret = srcBuf.readCString(ref this.szEffectDescription, (int)iCount_8);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// The last byte read must be the terminator, else -5.
			if (0 != this.szEffectDescription[(int)iCount_8 - 1])
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			// cstrlen plus one must equal the count, which rejects a zero inside the string: bytes
			// a, 0, c, 0 with count 4 give cstrlen 1, so 2 differs from 4 and the result is -5.
			if ((long)iCount_8 != (long)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEffectDescription) + 1))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			// Same sequence of count checks, read, terminator test and length test for szMeshName,
			// and again below for each later string.
			uint iCount_9 = 0u;
			ret = srcBuf.readUInt32(ref iCount_9);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if ((int)iCount_9 > srcBuf.getLeftSize())
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-2);
			}

			if ((int)iCount_9 > this.szMeshName.GetLength(0))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			if (1u > iCount_9)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-4);
			}

			ret = srcBuf.readCString(ref this.szMeshName, (int)iCount_9);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if (0 != this.szMeshName[(int)iCount_9 - 1])
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			if ((long)iCount_9 != (long)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szMeshName) + 1))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			uint iCount_10 = 0u;
			ret = srcBuf.readUInt32(ref iCount_10);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if ((int)iCount_10 > srcBuf.getLeftSize())
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-2);
			}

			if ((int)iCount_10 > this.szAnimationName.GetLength(0))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			if (1u > iCount_10)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-4);
			}

			ret = srcBuf.readCString(ref this.szAnimationName, (int)iCount_10);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if (0 != this.szAnimationName[(int)iCount_10 - 1])
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			if ((long)iCount_10 != (long)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szAnimationName) + 1))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			// Two 32-bit signed values, read in the order pack wrote them.
			ret = srcBuf.readInt32(ref this.iSkillId);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIsBigSkill);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			uint iCount_11 = 0u;
			ret = srcBuf.readUInt32(ref iCount_11);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if ((int)iCount_11 > srcBuf.getLeftSize())
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-2);
			}

			if ((int)iCount_11 > this.szBoneName.GetLength(0))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			if (1u > iCount_11)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-4);
			}

			ret = srcBuf.readCString(ref this.szBoneName, (int)iCount_11);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if (0 != this.szBoneName[(int)iCount_11 - 1])
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			if ((long)iCount_11 != (long)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBoneName) + 1))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			// Two floats read between szBoneName and szEffectName.
			ret = srcBuf.readFloat(ref this.fBTime);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref this.fLastTime);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			uint iCount_12 = 0u;
			ret = srcBuf.readUInt32(ref iCount_12);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if ((int)iCount_12 > srcBuf.getLeftSize())
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-2);
			}

			if ((int)iCount_12 > this.szEffectName.GetLength(0))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			if (1u > iCount_12)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-4);
			}

			ret = srcBuf.readCString(ref this.szEffectName, (int)iCount_12);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if (0 != this.szEffectName[(int)iCount_12 - 1])
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			if ((long)iCount_12 != (long)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szEffectName) + 1))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			uint iCount_13 = 0u;
			ret = srcBuf.readUInt32(ref iCount_13);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if ((int)iCount_13 > srcBuf.getLeftSize())
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-2);
			}

			if ((int)iCount_13 > this.szBundleName.GetLength(0))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			if (1u > iCount_13)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-4);
			}

			ret = srcBuf.readCString(ref this.szBundleName, (int)iCount_13);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if (0 != this.szBundleName[(int)iCount_13 - 1])
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			if ((long)iCount_13 != (long)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szBundleName) + 1))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			// Single signed byte between szBundleName and szTrajectory.
			ret = srcBuf.readInt8(ref this.chETarget);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			uint iCount_14 = 0u;
			ret = srcBuf.readUInt32(ref iCount_14);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if ((int)iCount_14 > srcBuf.getLeftSize())
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-2);
			}

			if ((int)iCount_14 > this.szTrajectory.GetLength(0))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-3);
			}

			if (1u > iCount_14)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-4);
			}

			ret = srcBuf.readCString(ref this.szTrajectory, (int)iCount_14);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			if (0 != this.szTrajectory[(int)iCount_14 - 1])
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			if ((long)iCount_14 != (long)(tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szTrajectory) + 1))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-5);
			}

			// Two signed bytes, then iEffectType as the final 32-bit value.
			ret = srcBuf.readInt8(ref this.chWorkType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = srcBuf.readInt8(ref this.chGraphicType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iEffectType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Same buffer check and usedSize reporting as unpack, but uses the fixed-slot reader below
		/// instead of the counted one.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-19);
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reads the fixed layout, where every string is a whole 32-byte slot with no count. If
		/// each readCString consumes the 32 bytes it is asked for, one record spans 251 bytes:
		/// seven slots of 32, four 32-bit integers, two floats and three signed bytes.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns off endian conversion on srcBuf before any read, so numbers in this layout are
			// taken without the byte-order conversion the buffer would otherwise apply; it must
			// precede the first readUInt32 to affect dwEfId.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)0;
			if (cutVer == 0u || ResEffectData.CURRVERSION < cutVer)
			{
				cutVer = ResEffectData.CURRVERSION;
			}

			if (ResEffectData.BASEVERSION > cutVer)
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-9);
			}

			ret = srcBuf.readUInt32(ref this.dwEfId);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// The slot width is the literal 32, not the array length, and the bytes are taken as
			// stored: unlike unpack, no terminator or length test follows.
			int iCharArrayLen_8 = 32;
			ret = srcBuf.readCString(ref this.szEffectDescription, iCharArrayLen_8);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iCharArrayLen_9 = 32;
			ret = srcBuf.readCString(ref this.szMeshName, iCharArrayLen_9);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iCharArrayLen_10 = 32;
			ret = srcBuf.readCString(ref this.szAnimationName, iCharArrayLen_10);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iSkillId);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIsBigSkill);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iCharArrayLen_11 = 32;
			ret = srcBuf.readCString(ref this.szBoneName, iCharArrayLen_11);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref this.fBTime);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = srcBuf.readFloat(ref this.fLastTime);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iCharArrayLen_12 = 32;
			ret = srcBuf.readCString(ref this.szEffectName, iCharArrayLen_12);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			int iCharArrayLen_13 = 32;
			ret = srcBuf.readCString(ref this.szBundleName, iCharArrayLen_13);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// chETarget sits between the szBundleName and szTrajectory slots, as in the counted
			// layout.
			ret = srcBuf.readInt8(ref this.chETarget);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// The last slot before the two signed bytes and iEffectType.
			int iCharArrayLen_14 = 32;
			ret = srcBuf.readCString(ref this.szTrajectory, iCharArrayLen_14);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = srcBuf.readInt8(ref this.chWorkType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = srcBuf.readInt8(ref this.chGraphicType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iEffectType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Builds into a fresh text buffer and hands its text back even when printing fails, so
		/// buffer may hold only the entries before the failing field.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		/// <summary>
		/// Prints one labelled entry per field in layout order, using printVariable for numbers and
		/// printString for the byte arrays, and passes indent and separator through unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = (tsf4g_tdr_csharp.TdrError.ErrorType)0;
			// {0:d} prints the integer in decimal.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEfId]", "{0:d}", this.dwEfId);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffectDescription]", this.szEffectDescription);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMeshName]", this.szMeshName);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAnimationName]", this.szAnimationName);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillId]", "{0:d}", this.iSkillId);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsBigSkill]", "{0:d}", this.iIsBigSkill);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBoneName]", this.szBoneName);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// {0:g} prints the float in general form, so 1.5 appears as 1.5.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fBTime]", "{0:g}", this.fBTime);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fLastTime]", "{0:g}", this.fLastTime);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffectName]", this.szEffectName);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBundleName]", this.szBundleName);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// 0x{0:x2} prints the signed byte as at least two hex digits; .NET formats a negative
			// sbyte in two's complement, so -1 appears as 0xff.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chETarget]", "0x{0:x2}", this.chETarget);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szTrajectory]", this.szTrajectory);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chWorkType]", "0x{0:x2}", this.chWorkType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chGraphicType]", "0x{0:x2}", this.chGraphicType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			// Last entry; the status of this call becomes the method's result.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEffectType]", "{0:d}", this.iEffectType);
			if (!((tsf4g_tdr_csharp.TdrError.ErrorType)0 == ret))
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return (tsf4g_tdr_csharp.TdrError.ErrorType)(-19);
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return (tsf4g_tdr_csharp.TdrError.ErrorType)(-25);
		}
	}
}
