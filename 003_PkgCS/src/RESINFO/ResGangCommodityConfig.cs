/*
 * Stores two unsigned integers, dwId and dwCost, and moves them between the object and TDR
 * buffers. pack writes dwId then dwCost, and unpack and load read them back in that order, with
 * load first calling disableEndian on the read buffer. The byte-array overloads validate the
 * buffer, wrap it and delegate to the buffer overloads, and visualize prints both values as
 * labelled decimal entries.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	// RESINFO.ResGangCommodityConfig
	public class ResGangCommodityConfig : tsf4g_csharp_interface {

		public uint dwId;
		public uint dwCost;

		public ResGangCommodityConfig(){
		}

		/// <summary>
		/// With both versions at 1, the clamp in pack, unpack and load maps any cutVer to 1; for
		/// example 0 and 3 both become 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}


		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// The same code, TDR_ERR_INSUFFICIENT_BUF, comes back for a null buffer, an empty one,
			// or a size larger than the array, so the caller cannot tell these cases apart.
			if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_BUF;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			// On failure the method returns before touching buffer or usedSize, so both keep their
			// prior values.
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVERSION;
			}


			ret = destBuf.writeUInt32(this.dwId);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = destBuf.writeUInt32(this.dwCost);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;


			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_BUF;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			// usedSize is set whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVERSION;
			}


			ret = srcBuf.readUInt32(ref this.dwId);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			// If reading dwCost fails, dwId already holds the newly read value while dwCost keeps
			// its old one.
			ret = srcBuf.readUInt32(ref this.dwCost);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;


			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_BUF;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVERSION;
			}


			ret = srcBuf.readUInt32(ref this.dwId);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = srcBuf.readUInt32(ref this.dwCost);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;


			return ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			TdrVisualBuf destBuf = new TdrVisualBuf();
			ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


			// Each value is wrapped in a one-element object array that supplies the argument for
			// the {0:d} format.
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwId]", "{0:d}", new object[]{dwId});
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwCost]", "{0:d}", new object[]{dwCost});
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;


			return ret;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// No null test here, so a null buffer throws NullReferenceException at GetLength
			// rather than returning an error code.
			if(buffer.GetLength(0)==0 || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INSUFFICIENT_BUF;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_NOT_SPECIALED_IN_META and leaves sizeInfo unchanged.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_ERR_NOT_SPECIALED_IN_META;

			return ret;
		}

	}
	// RESINFO.ResGangCommodityConfig
}
