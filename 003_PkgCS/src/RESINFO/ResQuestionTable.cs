/*
 * Serializes a record of a numeric ID and two zero-terminated byte strings (question in a 48-byte
 * array, answer in a 256-byte array) through the TDR buffer classes. pack writes each string
 * behind a 4-byte length slot that is reserved first and filled in once the string and its
 * terminating zero are written. unpack reads that same layout back and checks each length and
 * terminator. load instead reads fixed-width fields of 48 and 256 bytes with no length prefixes.
 * The byte-array overloads wrap the array in a TDR buffer and delegate, and every entry point
 * first clamps cutVer to CURRVERSION and rejects values below BASEVERSION.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class ResQuestionTable : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the fixed capacities, which include the terminating zero, so a question holds
		/// at most 47 bytes of text and an answer at most 255.
		/// </summary>
		public ResQuestionTable()
		{
			this.szQuestion = new byte[48];
			this.szAnswer = new byte[256];
		}
		/// <summary>
		/// Has no defaults to set and always reports success (0).
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType result = (TdrError.ErrorType)0;
			return result;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Returns -19 for a null or empty array, or when size exceeds the array length.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return (TdrError.ErrorType)(-19);
			}
			TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.pack(ref tdrWriteBuf, cutVer);
			if (errorType == (TdrError.ErrorType)0)
			{
				// The array and usedSize are updated only on success; on failure the caller's
				// usedSize is left as it was.
				buffer = tdrWriteBuf.getBeginPtr();
				usedSize = tdrWriteBuf.getUsedSize();
			}
			return errorType;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = (TdrError.ErrorType)0;
			// A cutVer of 0 or one above CURRVERSION becomes CURRVERSION, so 0 or 5 both become 1.
			// Both version constants are 1, so every cutVer passes the check below.
			if (cutVer == 0u || ResQuestionTable.CURRVERSION < cutVer)
			{
				cutVer = ResQuestionTable.CURRVERSION;
			}
			if (ResQuestionTable.BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType)(-9);
			}
			errorType = destBuf.writeUInt32(this.dwID);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			// Offset of the length slot, which is filled in after the string has been written.
			int usedSize = destBuf.getUsedSize();
			errorType = destBuf.reserve(4);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			// Start of the string bytes, used to measure how many bytes the string took.
			int usedSize2 = destBuf.getUsedSize();
			int num = TdrTypeUtil.cstrlen(this.szQuestion);
			// cstrlen counts the bytes before the first zero. A result of 48 means the array has
			// no terminator, so pack returns -3.
			if (num >= 48)
			{
				return (TdrError.ErrorType)(-3);
			}
			errorType = destBuf.writeCString(this.szQuestion, num);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			errorType = destBuf.writeUInt8(0);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			// The stored length includes the terminator, so "abc" is recorded as 4 and written
			// back at the slot offset.
			int num2 = destBuf.getUsedSize() - usedSize2;
			errorType = destBuf.writeUInt32((uint)num2, usedSize);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			int usedSize3 = destBuf.getUsedSize();
			errorType = destBuf.reserve(4);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			int usedSize4 = destBuf.getUsedSize();
			int num3 = TdrTypeUtil.cstrlen(this.szAnswer);
			if (num3 >= 256)
			{
				return (TdrError.ErrorType)(-3);
			}
			errorType = destBuf.writeCString(this.szAnswer, num3);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			errorType = destBuf.writeUInt8(0);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			int num4 = destBuf.getUsedSize() - usedSize4;
			// Back-fills the answer's length slot in the same way as the question's.
			errorType = destBuf.writeUInt32((uint)num4, usedSize3);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			return errorType;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return (TdrError.ErrorType)(-19);
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref tdrReadBuf, cutVer);
			// usedSize is set even when unpacking fails, reporting how far reading got.
			usedSize = tdrReadBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = (TdrError.ErrorType)0;
			if (cutVer == 0u || ResQuestionTable.CURRVERSION < cutVer)
			{
				cutVer = ResQuestionTable.CURRVERSION;
			}
			if (ResQuestionTable.BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType)(-9);
			}
			errorType = srcBuf.readUInt32(ref this.dwID);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			uint num = 0u;
			errorType = srcBuf.readUInt32(ref num);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			// The length prefix must fit in the bytes left (-2) and in the array's capacity (-3),
			// and it must be at least 1 to leave room for the terminator (-4).
			if ((ulong)num > (ulong)((long)srcBuf.getLeftSize()))
			{
				return (TdrError.ErrorType)(-2);
			}
			if ((ulong)num > (ulong)((long)this.szQuestion.GetLength(0)))
			{
				return (TdrError.ErrorType)(-3);
			}
			if (1u > num)
			{
				return (TdrError.ErrorType)(-4);
			}
			errorType = srcBuf.readCString(ref this.szQuestion, (int)num);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			// The last byte must be zero and must also be the first zero. A length of 4 holding
			// "ab\0\0" gives cstrlen+1 = 3, so it is rejected with -5.
			if (0 != this.szQuestion[(int)num - 1])
			{
				return (TdrError.ErrorType)(-5);
			}
			int num2 = TdrTypeUtil.cstrlen(this.szQuestion) + 1;
			if ((long)num != (long)num2)
			{
				return (TdrError.ErrorType)(-5);
			}
			uint num3 = 0u;
			errorType = srcBuf.readUInt32(ref num3);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			// The answer goes through the same length, capacity and terminator checks as the
			// question.
			if ((ulong)num3 > (ulong)((long)srcBuf.getLeftSize()))
			{
				return (TdrError.ErrorType)(-2);
			}
			if ((ulong)num3 > (ulong)((long)this.szAnswer.GetLength(0)))
			{
				return (TdrError.ErrorType)(-3);
			}
			if (1u > num3)
			{
				return (TdrError.ErrorType)(-4);
			}
			errorType = srcBuf.readCString(ref this.szAnswer, (int)num3);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			if (0 != this.szAnswer[(int)num3 - 1])
			{
				return (TdrError.ErrorType)(-5);
			}
			int num4 = TdrTypeUtil.cstrlen(this.szAnswer) + 1;
			if ((long)num3 != (long)num4)
			{
				return (TdrError.ErrorType)(-5);
			}
			return errorType;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return (TdrError.ErrorType)(-19);
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.load(ref tdrReadBuf, cutVer);
			usedSize = tdrReadBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is disabled on srcBuf before any field is read.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = (TdrError.ErrorType)0;
			if (cutVer == 0u || ResQuestionTable.CURRVERSION < cutVer)
			{
				cutVer = ResQuestionTable.CURRVERSION;
			}
			if (ResQuestionTable.BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType)(-9);
			}
			errorType = srcBuf.readUInt32(ref this.dwID);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			// Each string field takes its whole fixed width from the buffer, whatever the text
			// length. No length prefix is read and no terminator is checked.
			int num = 48;
			errorType = srcBuf.readCString(ref this.szQuestion, num);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			int num2 = 256;
			errorType = srcBuf.readCString(ref this.szAnswer, num2);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			return errorType;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// buffer receives the text built so far even when visualize returns an error.
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = this.visualize(ref tdrVisualBuf, indent, separator);
			buffer = tdrVisualBuf.getVisualBuf();
			return errorType;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = (TdrError.ErrorType)0;
			// Prints dwID, then szQuestion, then szAnswer, stopping at the first error.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", new object[]
			{
				this.dwID
			});
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			errorType = TdrBufUtil.printString(ref destBuf, indent, separator, "[szQuestion]", this.szQuestion);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			errorType = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAnswer]", this.szAnswer);
			if ((TdrError.ErrorType)0 != errorType)
			{
				return errorType;
			}
			return errorType;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Returns -19 for an empty array or when size exceeds its length.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return (TdrError.ErrorType)(-19);
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.getSizeInfo(srcBuf, ref sizeInfo);
			return result;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns -25 and leaves sizeInfo unchanged.
			return (TdrError.ErrorType)(-25);
		}

		public readonly static uint BASEVERSION = 1u;

		public readonly static uint CURRVERSION = 1u;

		public uint dwID;

		public byte[] szQuestion;

		public byte[] szAnswer;
	}
}
