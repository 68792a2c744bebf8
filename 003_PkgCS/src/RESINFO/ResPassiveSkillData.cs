/*
 * Holds one passive-skill record and converts it between its public fields, a binary buffer and
 * indented text. pack writes the thirteen 32-bit fields and the one-byte bValid in declaration
 * order, then six ExtParam values, then hands the same buffer to the nested stBullet. unpack and
 * load read back in exactly that order, so the write and read sequences must change together. Each
 * byte[] overload checks the array, wraps it in a TDR buffer and calls the buffer overload. Every
 * step stops at the first non-success code, so fields read before a failure keep their new values.
 */
namespace RESINFO
{
	/// <summary>
	/// Serialization goes through the tsf4g_tdr_csharp buffer types; the methods report problems
	/// through TdrError codes rather than by throwing.
	/// </summary>
	public class ResPassiveSkillData : tsf4g_csharp_interface
	{
		/// <summary>
		/// Sets up ExtParam with six slots and a stBullet instance. pack, unpack, load and
		/// visualize index slots 0 to 5 and call into stBullet, so both must be non-null and
		/// ExtParam must hold at least six entries.
		/// </summary>
		public ResPassiveSkillData()
		{
			ExtParam = new int[6];
			stBullet = new ResBulletData();
		}
		/// <summary>
		/// Returns success without touching any field; the values set by the constructor or a
		/// previous unpack stay as they are.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array (for example a 100-byte
		/// array with size 120). size caps how many bytes may be written. buffer and usedSize are
		/// updated only when packing succeeds; on failure the caller's values are left as they
		/// were.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// On success the caller's reference is replaced by the write buffer's start, and
				// usedSize becomes the byte count written, including stBullet's bytes.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();	
			}

			return ret;
		}


		/// <summary>
		/// Writes the record at the buffer's current position. Each write either succeeds or
		/// returns its error, which ends the method at once and leaves the output partly written.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType tRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or one above CURRVERSION falls back to CURRVERSION. With both
			// constants at 1, inputs 0, 1 and 7 all become 1.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// After the fallback above, cutVer is at least 1, so with BASEVERSION at 1 this branch
			// cannot return.
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_MACRO_VERSION_TO_CUT;
			}
			// The bytes before stBullet are laid out as follows: iSkillID and iSkillLevel take 4
			// bytes each, bValid takes 1 byte with no padding, the next eleven fields take 4 bytes
			// each, and ExtParam takes 24. That gives 4+4+1+44+24 = 77 bytes.
			tRet = destBuf.writeInt32(iSkillID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeInt32(iSkillLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			// bValid is the only single-byte field, so every later field starts at an odd offset.
			// For example, dwSkillType starts at offset 9.
			tRet = destBuf.writeUInt8(bValid);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeUInt32(dwSkillType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeInt32(iProbability);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeInt32(iCritRatio);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeUInt32(dwBuffID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeInt32(iStatusIndex);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeInt32(iHpDamage);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeInt32(iHpPercentDamage);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeInt32(iMpDamage);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeInt32(iTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeInt32(iSpeedFactor);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = destBuf.writeInt32(iDefenceFactor);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			// Always writes exactly six values with no length prefix. The readers loop six times
			// for the same reason.
			for (int i0 = 0; i0 < 6; ++i0)
			{
				tRet = destBuf.writeInt32(ExtParam[i0]);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
				{
					return tRet;
				}
			}

			// stBullet is written last with the normalized cutVer. Its bytes follow directly after
			// the 77-byte prefix.
			tRet = stBullet.pack(ref destBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			return tRet;
		}

		/// <summary>
		/// Uses the same argument checks as the pack wrapper. usedSize is set even when unpacking
		/// fails, so it shows how many bytes were consumed before the error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reads the fields in the same order and with the same widths that pack writes. Reordering
		/// or resizing one side without the other shifts every later value.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType tRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Uses the same cutVer fallback as pack, so a given cutVer selects the same layout for
			// reading as it did for writing.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_MACRO_VERSION_TO_CUT;
			}
			tRet = srcBuf.readInt32(ref iSkillID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iSkillLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt8(ref bValid);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt32(ref dwSkillType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iProbability);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iCritRatio);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt32(ref dwBuffID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iStatusIndex);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iHpDamage);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iHpPercentDamage);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iMpDamage);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iSpeedFactor);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iDefenceFactor);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			for (int i0 = 0; i0 < 6; ++i0)
			{
				// ExtParam[i0] is passed by ref, so each value lands directly in the existing
				// array. That array must already have six slots.
				tRet = srcBuf.readInt32(ref ExtParam[i0]);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
				{
					return tRet;
				}
			}

			// The nested record is read from the same buffer and picks up right after the last
			// ExtParam value.
			tRet = stBullet.unpack(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}
			return tRet;
		}
		/// <summary>
		/// Uses the same checks and usedSize reporting as the unpack wrapper, but goes through load
		/// instead.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads the same field sequence as unpack. It differs in two ways: disableEndian is called
		/// on srcBuf before reading, and the nested record goes through stBullet.load rather than
		/// stBullet.unpack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before the version check, so the buffer's state has already changed even when
			// the method later returns an error.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType tRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_MACRO_VERSION_TO_CUT;
			}
			tRet = srcBuf.readInt32(ref iSkillID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iSkillLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt8(ref bValid);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt32(ref dwSkillType);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iProbability);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iCritRatio);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readUInt32(ref dwBuffID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iStatusIndex);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iHpDamage);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iHpPercentDamage);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iMpDamage);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iTime);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iSpeedFactor);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = srcBuf.readInt32(ref iDefenceFactor);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			for (int i0 = 0; i0 < 6; ++i0)
			{
				tRet = srcBuf.readInt32(ref ExtParam[i0]);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
				{
					return tRet;
				}
			}

			// Keeps the nested record on the load path so it reads under the same buffer setting
			// as the outer fields.
			tRet = stBullet.load(ref srcBuf, cutVer);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}
			return tRet;
		}
		/// <summary>
		/// Renders into a fresh text buffer. The text is copied to the caller whether or not
		/// rendering succeeded, so a failure can leave partial output in buffer.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		/// <summary>
		/// Prints one labelled line per scalar through printVariable, using the given indent and
		/// separator. The first error ends the method.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType tRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSkillID]",
				string.Format("{0:d}",iSkillID) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSkillLevel]",
				string.Format("{0:d}",iSkillLevel) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			// bValid is shown as two-digit lowercase hex, so 5 prints as 0x05 and 255 as 0xff. The
			// other fields print in decimal.
			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bValid]",
				string.Format("0x{0:x2}",bValid) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwSkillType]",
				string.Format("{0:d}",dwSkillType) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iProbability]",
				string.Format("{0:d}",iProbability) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCritRatio]",
				string.Format("{0:d}",iCritRatio) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwBuffID]",
				string.Format("{0:d}",dwBuffID) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iStatusIndex]",
				string.Format("{0:d}",iStatusIndex) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iHpDamage]",
				string.Format("{0:d}",iHpDamage) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iHpPercentDamage]",
				string.Format("{0:d}",iHpPercentDamage) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMpDamage]",
				string.Format("{0:d}",iMpDamage) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTime]",
				string.Format("{0:d}",iTime) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSpeedFactor]",
				string.Format("{0:d}",iSpeedFactor) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iDefenceFactor]",
				string.Format("{0:d}",iDefenceFactor) );
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			// printArray writes the label and the count 6. The loop below then appends each value
			// with a leading space, so the values 1 to 6 produce " 1 2 3 4 5 6", and the trailing
			// separator ends that line.
			tRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf,indent,separator,
				"[ExtParam]",6);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			for (int i0 = 0; i0 < 6; ++i0)
			{
				tRet = destBuf.sprintf(" {0:d}",ExtParam[i0]);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
				{
					return tRet;
				}
			}
			tRet = destBuf.sprintf("{0}",separator);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}


			// Prints the stBullet label with a true flag before the nested fields are rendered
			// beneath it.
			tRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stBullet]",true);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet)
			{
				return tRet;
			}

			// A negative indent is passed through unchanged, while a non-negative indent grows by
			// one for the nested record. So 0 becomes 1, and -1 stays -1.
			if (indent < 0)
			{
				tRet = stBullet.visualize(ref destBuf, indent, separator);
			}
			else
			{
				tRet = stBullet.visualize(ref destBuf, indent+1, separator);
			}

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tRet )
			{
				return tRet;
			}



			return tRet;
		}
		/// <summary>
		/// Rejects an empty array, or a size larger than the array, before wrapping it. The result
		/// comes entirely from the buffer overload below.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_INVALID_META and leaves sizeInfo unchanged, so neither
			// overload ever reports a size for this record.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_META;
		}

		public int iSkillID;
		public int iSkillLevel;
		/// <summary>
		/// Packed as a single unsigned byte, and shown in hex by visualize.
		/// </summary>
		public byte bValid;
		/// <summary>
		/// Packed with writeUInt32, so it spans the full unsigned 32-bit range.
		/// </summary>
		public uint dwSkillType;
		public int iProbability;
		public int iCritRatio;
		/// <summary>
		/// Also unsigned 32-bit on the wire; visualize prints it in decimal.
		/// </summary>
		public uint dwBuffID;
		public int iStatusIndex;
		public int iHpDamage;
		public int iHpPercentDamage;
		public int iMpDamage;
		public int iTime;
		public int iSpeedFactor;
		public int iDefenceFactor;
		/// <summary>
		/// pack, unpack, load and visualize all assume a fixed length of six. A shorter array stops
		/// those loops partway with an exception.
		/// </summary>
		public int[] ExtParam;
		/// <summary>
		/// Serialized inline after ExtParam. Its own pack, unpack, load and visualize calls receive
		/// the same buffer, cutVer and indent handling.
		/// </summary>
		public ResBulletData stBullet;
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so the fallback in pack, unpack and load always
		/// leaves cutVer at 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	};
}
