/*
 * Holds one army upgrade record and converts it to and from a binary form through TDR read and
 * write buffers, plus a readable text dump. The pack, unpack and load paths handle the scalar
 * fields in one fixed order, then the first bConsumeCnt entries of astConsumeConfigs, which each
 * serialize themselves with the same cutVer. Every byte[] overload checks the array, wraps it in a
 * TdrReadBuf or TdrWriteBuf, and hands off to the buffer overload, so a stream can also be shared
 * with an enclosing record. load differs from unpack: it disables endian handling on the read
 * buffer and reads all five nested slots.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class ArmyUpgradeConfig : tsf4g_csharp_interface 
	{
		/// <summary>
		/// cutVer is clamped into this range before any field is touched. A cutVer of 0, or one
		/// above CURRVERSION such as 7, becomes CURRVERSION (1). A cutVer below BASEVERSION returns
		/// TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = ((uint)(1));
		public static readonly uint CURRVERSION = ((uint)(1));

		public ushort wID;
		public byte bLevel;
		public float fIntensity;
		public int iAtk;
		public int iDef;
		public int iHp;
		public int iSpeed;
		public int iLoad;
		public int iAtkRange;
		public float fConsume;
		public float fAtkModulus;
		public float fDefModulus;
		public float fHpModulus;
		public float fCntModulus;
		public int iAtkOrder;
		public int iHitOrder;
		/// <summary>
		/// This is the number of leading astConsumeConfigs entries that count as used. pack, unpack
		/// and visualize reject values above 5 with TDR_ERR_REFER_SURPASS_COUNT, because the array
		/// holds only five slots.
		/// </summary>
		public byte bConsumeCnt;
		/// <summary>
		/// Fixed capacity of five. The constructor fills every slot, so the pack, unpack and load
		/// loops call into the entries without null checks. Only visualize tolerates a null slot.
		/// </summary>
		public ConsumeConfig[] astConsumeConfigs;
		public ArmyUpgradeConfig ()
		{astConsumeConfigs = new ConsumeConfig[5];
		for (int i = 0; i < 5; ++i)
		{
			astConsumeConfigs[i] = new ConsumeConfig();		}
		}
		/// <summary>
		/// Returns TDR_NO_ERROR and leaves every field as it is.
		/// </summary>
		public TdrError.ErrorType construct()
		{
  			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			return ret;
		}		
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or zero-length array, or a size larger than the array, before any
			// buffer object is created.
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			// buffer and usedSize change only on success. After a failed pack, the caller's
			// usedSize keeps its old value.
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		
		/// <summary>
		/// The write order here is the wire layout. unpack and load read in exactly this sequence,
		/// so adding, removing or reordering a field must be done in all three methods together.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeUInt16(wID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fIntensity);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iDef);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iSpeed);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iLoad);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iAtkRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fConsume);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fAtkModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fDefModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fHpModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fCntModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iAtkOrder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iHitOrder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The count byte goes out before its range check. With bConsumeCnt 6, the byte is
			// written and then the method returns TDR_ERR_REFER_SURPASS_COUNT.
			ret = destBuf.writeUInt8(bConsumeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			if (5 < bConsumeCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only used entries are written. With bConsumeCnt 2, entries 0 and 1 follow the count
			// and slots 2 to 4 are omitted from the output.
			for (int i = 0; i < bConsumeCnt; ++i)
			{
				ret = astConsumeConfigs[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}
			
		/// <summary>
		/// usedSize is assigned whether or not unpacking succeeded, so after an error it reports
		/// how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		/// <summary>
		/// Reads fields in the same order pack wrote them. The first failing read returns its
		/// error, leaving earlier fields already overwritten and later ones unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt16( ref wID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt8( ref bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fIntensity);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iDef);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iSpeed);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iLoad);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iAtkRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fConsume);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fAtkModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fDefModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fHpModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fCntModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iAtkOrder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iHitOrder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt8( ref bConsumeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The count is checked before the loop, so a corrupt count byte such as 9 cannot index
			// past the five-slot array.
			if (5 < bConsumeCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first bConsumeCnt slots are filled from the stream. With a count of 3,
			// slots 3 and 4 keep whatever values they held before the call.
			for (int i = 0; i < bConsumeCnt; ++i)
			{
				ret = astConsumeConfigs[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}
		
		/// <summary>
		/// Same checks and usedSize reporting as the byte[] unpack overload, but it routes to load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is switched off on srcBuf before any read. This is the first point
			// where load departs from unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt16( ref wID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt8( ref bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fIntensity);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iDef);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iSpeed);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iLoad);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iAtkRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fConsume);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fAtkModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fDefModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fHpModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat( ref fCntModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iAtkOrder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32( ref iHitOrder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Unlike unpack, no range check follows the count. The loop below does not depend on
			// it.
			ret = srcBuf.readUInt8( ref bConsumeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// All five slots are read regardless of bConsumeCnt. With a count of 2, five nested
			// entries are still consumed, so input for load must contain every slot.
			for (int i = 0; i < 5; ++i)
			{
				ret = astConsumeConfigs[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}
			
		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf. The string is handed back even when an error
		/// stops printing partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		/// <summary>
		/// Prints each field as a bracketed label with a format: whole numbers in decimal, byte
		/// fields as two-digit hex such as 0x05, and floats in general format. Output follows the
		/// wire order.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[wID]"), (string)("{0:d}"), wID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[bLevel]"), (string)("0x{0:x2}"), bLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[fIntensity]"), (string)("{0:g}"), fIntensity);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[iAtk]"), (string)("{0:d}"), iAtk);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[iDef]"), (string)("{0:d}"), iDef);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[iHp]"), (string)("{0:d}"), iHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[iSpeed]"), (string)("{0:d}"), iSpeed);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[iLoad]"), (string)("{0:d}"), iLoad);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[iAtkRange]"), (string)("{0:d}"), iAtkRange);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[fConsume]"), (string)("{0:g}"), fConsume);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[fAtkModulus]"), (string)("{0:g}"), fAtkModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[fDefModulus]"), (string)("{0:g}"), fDefModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[fHpModulus]"), (string)("{0:g}"), fHpModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[fCntModulus]"), (string)("{0:g}"), fCntModulus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[iAtkOrder]"), (string)("{0:d}"), iAtkOrder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[iHitOrder]"), (string)("{0:d}"), iHitOrder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, (string)("[bConsumeCnt]"), (string)("0x{0:x2}"), bConsumeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The same count limit as pack applies, so a count above 5 ends the dump after the
			// scalar fields.
			if (5 < bConsumeCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < bConsumeCnt; ++i )
			{
				// Slots are skipped rather than failing if a caller has put null into the array.
				if (null == astConsumeConfigs[i])
				{
					continue;
				}
				// Writes an indexed header for the entry before the entry's own fields are
				// printed.
				ret = TdrBufUtil.printVariable(ref destBuf, indent ,separator, (string)("[astConsumeConfigs]"), (int)i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				// A negative indent is passed through unchanged. Otherwise nested entries are
				// indented one level deeper than this record, for example indent 2 becomes 3.
				if (0 > indent) {
					ret = astConsumeConfigs[i].visualize(ref destBuf, indent, separator);
				}	
				else
				{
					ret = astConsumeConfigs[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
 			return ret;
		}
			
		/// <summary>
		/// Runs the same array checks as the other byte[] overloads before delegating.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer == null || 0 == buffer.GetLength (0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf , ref sizeInfo);
			return ret;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, since this
		/// record defines no size field to read.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

	// end of class ArmyUpgradeConfig
}
