/*
 * Holds a count plus two parallel fixed arrays of eight entries, boss configurations and their
 * drop data, and moves them between the object and a TDR buffer. The single iCount governs both
 * arrays. pack, unpack and visualize refuse counts outside 0 to 8 and handle only the first iCount
 * entries of each array, all configurations first and then all drop data. load instead reads the
 * count and then all eight entries of each array. The byte-array entry points validate the buffer
 * and delegate to the buffer overloads, which in turn delegate each element to that element's own
 * pack, unpack, load or visualize.
 */
namespace PkgCS
{
    public class CSActBossCfg : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Number of live entries in both arrays; pack, unpack and visualize accept only 0 to 8,
        /// the arrays' fixed length.
        /// </summary>
        public int iCount;
        public GSPveBossCfg[] astGSPveBossCfg;
	/// <summary>
	/// Entry i here pairs with entry i of astGSPveBossCfg, since pack and unpack handle both arrays
	/// up to the same iCount.
	/// </summary>
	public GSPveBossCfgDropData[] astGSPveBossCfgDropData;

        /*default constuctor */

		public CSActBossCfg()
		{
			// Every slot is filled with a new object, so construct, pack, unpack and load can call
			// into any index without a null check.
			this.astGSPveBossCfg = new GSPveBossCfg[8];
			for (int i=0;i<astGSPveBossCfg.GetLength(0);++i)
				this.astGSPveBossCfg[i] = new GSPveBossCfg();
			this.astGSPveBossCfgDropData = new GSPveBossCfgDropData[8];
			for (int i=0;i<astGSPveBossCfgDropData.GetLength(0);++i)
				this.astGSPveBossCfgDropData[i] = new GSPveBossCfgDropData();
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Resets the count and calls construct on all eight existing elements of each array
			// rather than replacing them, stopping at the first element that fails.
			iCount = 0;
			for (int i = 0; i < 8;++i )
			{
				iRet = this.astGSPveBossCfg[i].construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			for (int i = 0; i < 8;++i )
			{
				iRet = this.astGSPveBossCfgDropData[i].construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			return iRet;
		}

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Same clamp as in the element types: 0 or anything above CURRVERSION becomes 1, and
			// that value is passed on to every element's pack.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/* pack the field: iCount */
			iRet = destBuf.writeInt32(this.iCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// The count is written before it is checked, so a count of 9 returns
			// TDR_ERR_REFER_SURPASS_COUNT and a negative one TDR_ERR_MINUS_REFER_VALUE after the
			// count has already gone into destBuf.
			if (0 > iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			else if (8 < iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// With iCount 3 the stream holds the count, then configurations 0 to 2, then drop data
			// 0 to 2; slots 3 to 7 are not written.
			for (int i = 0; i < iCount; ++i)
			{
				iRet = this.astGSPveBossCfg[i].pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			if (0 > iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			else if (8 < iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Drop data follows all the configurations rather than being interleaved with them and
			// uses the same count, so a reader must expect this layout.
			for (int i = 0; i < iCount; ++i)
			{
				iRet = this.astGSPveBossCfgDropData[i].pack(ref destBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is set whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count is stored into the object before its range check, so a rejected value such
			// as 9 stays in iCount after the error.
			iRet = srcBuf.readInt32(ref this.iCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			if (0 > iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			else if (8 < iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Slots at or beyond iCount are left as they were, so they may still hold data from an
			// earlier unpack or load.
			for (int i = 0; i < iCount; ++i)
			{
				iRet = this.astGSPveBossCfg[i].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			if (0 > iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			else if (8 < iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < iCount; ++i)
			{
				iRet = this.astGSPveBossCfgDropData[i].unpack(ref srcBuf, cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is set on the shared reader, which is then handed to every element's
			// load.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/* unpack the host var */

			/* unpack the host var: iCount */
			iRet = srcBuf.readInt32(ref this.iCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			/* unpack array elementl1: astGSPveBossCfg */
			for (int i = 0; i < 8; ++i)
			{
				// Unlike unpack, load reads all eight entries of each array whatever iCount says
				// and never checks the count's range; with iCount 2 it still consumes eight
				// configurations and eight drop data records.
				iRet = this.astGSPveBossCfg[i].load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			/* unpack array element l1: astGSPveBossCfgDropData */
			for (int i = 0; i < 8; ++i)
			{
				iRet = this.astGSPveBossCfgDropData[i].load(ref srcBuf,cutVer);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// The count is printed before its range check, so an out-of-range count still appears
			// in the output before the error return.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", this.iCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			if (0 > iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			else if (8 < iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			/* visualize the field: astGSPveBossCfg */
			for (int i = 0; i < iCount; ++i)
			{
				// Null slots are skipped without output; the constructor fills every slot, but the
				// arrays are public and their slots can be reassigned.
				if (null == this.astGSPveBossCfg[i])
				{
					continue;
				}
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf , indent, separator, "[astGSPveBossCfg]" , i, true );
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				// Nested output is indented one level deeper unless indent is negative, in which
				// case it is passed on unchanged: 0 becomes 1, while -1 stays -1.
				if (0 > indent)
				{
					iRet = this.astGSPveBossCfg[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astGSPveBossCfg[i].visualize(ref destBuf, indent+1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			if (0 > iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			else if (8 < iCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			/* visualize the field: astGSPveBossCfgDropData */
			for (int i = 0; i < iCount; ++i)
			{
				// Drop data is shown after all configurations, with the same null skip and indent
				// rule.
				if (null == this.astGSPveBossCfgDropData[i])
				{
					continue;
				}
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf , indent, separator, "[astGSPveBossCfgDropData]" , i, true );
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
				if (0 > indent)
				{
					iRet = this.astGSPveBossCfgDropData[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astGSPveBossCfgDropData[i].visualize(ref destBuf, indent+1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// As in the element types, the buffer is still checked first, so a bad buffer gives
		/// TDR_ERR_INVALID_BUFFER_PARAMETER instead of the not-set result.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always fails with TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching
			// sizeInfo.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

    }
}
