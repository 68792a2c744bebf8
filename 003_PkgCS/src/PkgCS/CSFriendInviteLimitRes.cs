/*
 * Serializes a two-field response record, an unsigned byte bInviteNum and a 32-bit iRewardId,
 * through the tsf4g_tdr_csharp buffer types. Each byte-array overload of pack, unpack and load
 * checks its arguments, wraps the array in a TdrWriteBuf or TdrReadBuf and hands off to the
 * matching buffer overload. That overload settles the requested version and then moves the fields
 * in a fixed order. visualize renders the fields as text, and getSizeInfo reports that size
 * information is not supported. The public fields are the only state: pack reads them, and unpack
 * and load overwrite them.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSFriendInviteLimitRes : tsf4g_csharp_interface
	{
		public CSFriendInviteLimitRes() 
		{
		}
		/// <summary>
		/// Sets nothing, so the fields keep their C# defaults of zero, and the call always reports
		/// success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

			return terror;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written. Only on success are buffer and usedSize assigned from the write buffer; on
		/// failure this method leaves them unassigned.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terror = pack(ref destBuf, cutVer);
            if (terror == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return terror;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, means the current version, so 0 and 5 both
			// become 1. Because BASEVERSION equals CURRVERSION, the check below cannot fail with
			// the present values.
			if (cutVer == 0 || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}


			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
			}


			// The field order and widths form the wire layout: one byte for bInviteNum, then four
			// for iRewardId, five bytes in all. unpack and load read the fields back in this same
			// order.
			terror = destBuf.writeUInt8(bInviteNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			terror = destBuf.writeInt32(iRewardId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;

		}

		/// <summary>
		/// usedSize is taken from the read buffer even when decoding fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terror = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terror;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}


			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
			}


			// If the second read fails, bInviteNum has already been overwritten while iRewardId
			// keeps its old value.
			terror = srcBuf.readUInt8(ref bInviteNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			terror = srcBuf.readInt32(ref iRewardId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;

		}



		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terror = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
			return terror;
		}


		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load turns off the read buffer's byte-order handling before reading
			// and never turns it back on, so a buffer supplied by the caller stays that way.
			srcBuf.disableEndian();

			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}


			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_VERSION;
			}


			terror = srcBuf.readUInt8(ref bInviteNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			terror = srcBuf.readInt32(ref iRewardId);
			if (TdrError.ErrorType.TDR_NO_ERROR != terror)
			{
				return terror;
			}

			return terror;

		}


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{

			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType terror = visualize(ref destBuf, indent, separator);
			// The text is returned even when a field fails to print, so it may hold only part of
			// the output.
			buffer = destBuf.getVisualBuf();
			return terror;

		}


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terror = TdrError.ErrorType.TDR_NO_ERROR;

			// bInviteNum prints as two-digit lowercase hex, so 10 shows as 0x0a; iRewardId below
			// prints in decimal.
			terror = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bInviteNum]", "0x{0:x2}", bInviteNum);
			if (TdrError.ErrorType.TDR_NO_ERROR!=terror)
			{
				return terror;
			}


			terror = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iRewardId]", "{0:d}", iRewardId);
			if (TdrError.ErrorType.TDR_NO_ERROR!=terror)
			{
				return terror;
			}

			return terror;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_PARAMETER for an empty array or an oversize size. Otherwise it
		/// returns what the buffer overload gives, which is always the not-supported error, and
		/// sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);
			return terror;
		}


		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return  TdrError.ErrorType.TDR_ERR_CSTRUCT_NOT_SUPPORT_SIZEINFO_ERROR;
		}

		/// <summary>
		/// Both versions are 1, so every cutVer passed to pack, unpack or load is handled as
		/// version 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;


		public byte bInviteNum;
		public int iRewardId;
	};
}
