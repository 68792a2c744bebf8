/*
 * Converts a PVP match selection record to and from TDR binary buffers and can render it as text:
 * a small header of level, star, stage level and player count, followed by up to 50 player nodes.
 * pack and unpack use wPlayerCnt to decide how many player nodes to write or read, and reject
 * counts above 50. load reads the same header but then reads all 50 player nodes regardless of the
 * count. Each byte-array overload checks the array, wraps it in a read or write buffer and hands
 * off to the buffer overload, which clamps cutVer to CURRVERSION and stops at the first error.
 */
namespace PkgCS
{
	public class PVPMatchSelectNode:tsf4g_csharp_interface 
	{
		public readonly static  uint BASEVERSION = 1; 
		public readonly static  uint CURRVERSION = 128; 
		public byte 	bPVPLevel; 
		public byte 	bPVPStar; 
		public ushort 	wStageLevel; 
		/// <summary>
		/// wPlayerCnt says how many leading entries of astPlayerData pack, unpack and visualize
		/// handle; those methods accept at most 50.
		/// </summary>
		public ushort 	wPlayerCnt; 
		public  PkgCS.PVPMatchPlayerNode[] astPlayerData;
		public PVPMatchSelectNode ()
		{ 
			// The array is always sized 50 and filled, so any wPlayerCnt up to 50 can be indexed
			// without a null check.
			astPlayerData = new PVPMatchPlayerNode[50];
			for (int i=0; i<50; ++i)
			{
				astPlayerData[i] = new PVPMatchPlayerNode();
			}
		} 
		public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			 tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, 
				ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array.
			if (null == buffer || 0 == buffer.GetLength(0)||size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf 
				= new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf,cutVer);
			// buffer and usedSize are updated only on success; on error the caller keeps its
			// previous usedSize.
			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = (int)(destBuf.getUsedSize());
			}
			return ret;
		}

		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer of 0 or above 128 is treated as 128; lower values pass through to every
			// player node unchanged.
			if (0 == cutVer || CURRVERSION < cutVer)
			{ 
				cutVer = (uint)CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{ 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH; 
			} 
			// Header order is level and star as one byte each, then stage level and count as two
			// bytes each: 6 bytes before the first player node.
			ret = destBuf.writeUInt8(this.bPVPLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			ret = destBuf.writeUInt8(this.bPVPStar);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			ret = destBuf.writeUInt16(this.wStageLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			ret = destBuf.writeUInt16(this.wPlayerCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
			// The count is checked only after it has been written, so a count of 51 returns
			// TDR_ERR_SIZEINFO_ERROR with the 6 header bytes already in the buffer.
			if ( 50 < this.wPlayerCnt) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
			}
			// With wPlayerCnt 3, only astPlayerData[0..2] are packed and the other 47 slots are
			// not written at all.
			for (int i=0; i<this.wPlayerCnt; ++i)
			{
				ret = astPlayerData[i].pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,
				ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0)||size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf 
				= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf,cutVer);
			// usedSize is set even on failure, so it shows how far reading got.
			usedSize = (int)(srcBuf.getUsedSize());
			return ret;
		} 
		public  tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{ 
				cutVer = (uint)CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{ 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH; 
			}
			ret = srcBuf.readUInt8(ref this.bPVPLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			} 
			ret = srcBuf.readUInt8(ref this.bPVPStar);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			} 
			ret = srcBuf.readUInt16(ref this.wStageLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			} 
			ret = srcBuf.readUInt16(ref this.wPlayerCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{ 
				return ret;
			}
			// The count read from the buffer is validated before it is used as a loop bound, so a
			// value above 50 never indexes past the array.
			if ( 50 < this.wPlayerCnt) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
			}
			// Only the first wPlayerCnt entries are overwritten; higher slots keep whatever values
			// they held before this call.
			for (int i=0; i<this.wPlayerCnt; ++i)
			{
				ret = astPlayerData[i].unpack(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,
				ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0)||size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf
				= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf,cutVer);
			usedSize = (int)(srcBuf.getUsedSize());
			return ret;
		}
		public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is applied to the buffer before anything is read, which is the first
			// difference from unpack.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{ 
				cutVer = (uint)CURRVERSION; 
			}
			if (BASEVERSION > cutVer)
			{ 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH; 
			}
			ret = srcBuf.readUInt8(ref this.bPVPLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bPVPStar);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = srcBuf.readUInt16(ref this.wStageLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = srcBuf.readUInt16(ref this.wPlayerCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			// Unlike unpack, this loop reads all 50 player nodes and does not check wPlayerCnt, so
			// the input must hold 50 node encodings after the 6-byte header.
			for (int i=0; i<50; ++i)
			{
				ret = astPlayerData[i].load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
		    tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
		    buffer = destBuf.getVisualBuf();
		    return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Level and star print as two-digit hex, for example 0x0a, while stage level and count
			// print as decimal.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[bPVPLevel]", "0x{0:x2}", bPVPLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[bPVPStar]", "0x{0:x2}", bPVPStar);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[wStageLevel]", "{0:d}", wStageLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[wPlayerCnt]", "{0:d}", wPlayerCnt);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Like pack, this returns an error after the count has already been printed if it
			// exceeds 50.
			if ( 50 < this.wPlayerCnt) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
			}
			// Only the first wPlayerCnt players are printed, each under an "[astPlayerData]" label
			// with its index and then its own fields.
			for (int i=0; i<this.wPlayerCnt; ++i)
			{
			    if (null == astPlayerData[i])
			    {
			        continue;
			    }
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
					"[astPlayerData]", i, true);
			    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
					return ret;
				}
				// A negative indent is passed to children unchanged; otherwise each player node
				// prints one level deeper.
				if (indent < 0)
				{
					ret = astPlayerData[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astPlayerData[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0)||size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf
				= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		/// <summary>
		/// Always reports TDR_ERR_INCOMPLETE_SIZEINFO without reading the buffer or setting
		/// sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INCOMPLETE_SIZEINFO;
		}
	} 
}
