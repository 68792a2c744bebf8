/*
 * Holds a map attribute set: a 32-bit id, a count and a fixed pool of 12 MapAttr records, each of
 * which serialises itself. pack and unpack handle the id, then the count, then only the first
 * bMapAttrCount records, passing each to MapAttr with the same cutVer. load instead reads all 12
 * records whatever the count says. The constructor fills every slot, so the element calls meet no
 * null slot unless a caller replaces one. visualize prints the id, the count in hex and each
 * record in use one indent level deeper.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class PvpMapAttrConfig: tsf4g_csharp_interface
		{
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;

			public Int32 iID;
			public Byte bMapAttrCount;
			public MapAttr[] astMapBuff;

			public PvpMapAttrConfig()
		{
			// All 12 slots are created up front so that pack, unpack and load can call into any
			// slot without allocating; 12 is also the bound the count checks use.
			astMapBuff = new MapAttr[12];
			for(int i=0;i<12;i++)
			{
				astMapBuff[i] = new MapAttr();
			}
		}

		public TdrError.ErrorType construct() 
		{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
		}

		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if(TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = destBuf.writeInt32(iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// The count is written before it is checked, so a count of 13 fails with its byte
			// already in destBuf.
			terr = destBuf.writeUInt8(bMapAttrCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// Above 12 the loop would index past astMapBuff; a count of exactly 12 is allowed.
			if(12 < this.bMapAttrCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0; i<this.bMapAttrCount; i++) 
			{
				// Each record receives the clamped cutVer, which is 1 here.
				terr = this.astMapBuff[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}
			return terr;
		}

		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt8(ref bMapAttrCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// The same bound as in pack keeps the loop inside the 12 slots.
			if(12 < this.bMapAttrCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0; i<this.bMapAttrCount; i++) 
			{
				// Slots from bMapAttrCount up to 11 are not read and keep their earlier contents.
				terr = this.astMapBuff[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}
			return terr;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = srcBuf.readUInt8(ref bMapAttrCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// All 12 slots are read so that the fixed-size row is consumed in full; this loop does
			// not use bMapAttrCount.
			for(int i = 0; i<12; i++) 
			{
				terr = this.astMapBuff[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}
			return terr;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// The count prints as two hex digits, so 3 shows as 0x03.
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bMapAttrCount]", "0x{0:x2}", bMapAttrCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			if(12 < this.bMapAttrCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0; i<this.bMapAttrCount; i++) 
			{
				// A slot that has been set to null from outside is skipped with no output instead
				// of causing a failure.
				if (null == this.astMapBuff[i]) {
					continue;
				}
				// This prints an [astMapBuff] label carrying index i before the record's own
				// fields.
				terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapBuff]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				// A negative indent is passed through unchanged. Otherwise each record is indented
				// one level deeper than this object; indent 2 gives its fields indent 3.
				if (0 > indent)
				{
					terr = this.astMapBuff[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					terr = this.astMapBuff[i].visualize(ref destBuf, indent+1, separator);
				}
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}

		return terr;
		}

		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int
 size, ref UInt32 sizeInfo)
		{
		   if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		   {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		   }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			// Once the parameter check passes, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO
			// from the overload below.
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		};
}
