/*
 * Encodes, decodes and prints a request whose only content is one GangShopItem, with every step
 * delegated to that item. The byte-array overloads check the array, wrap it in a read or write
 * buffer and call the buffer overloads. Those overloads clamp the version and then pass it to
 * stItem. Its encoding is therefore just the item's bytes, the same layout the buy request
 * produces.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;
	public class CSGangShopStockReq : tsf4g_csharp_interface
	{
		public CSGangShopStockReq()
		{
			// The item is created here so every method can call into it without a null check.
			this.stItem = new GangShopItem();
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, with the
		/// invalid-parameter code. A packing error leaves buffer and usedSize as they were.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// 0 and any version above CURRVERSION fall back to CURRVERSION, so 0 and 9 both become
			// 1. A version below BASEVERSION returns TDR_ERR_CUTVER_LESSTHAN_LOWERLIMIT_ERROR.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_LESSTHAN_LOWERLIMIT_ERROR;
			}
			iRet = stItem.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}


		/// <summary>
		/// usedSize is set after the call whether or not decoding worked.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_LESSTHAN_LOWERLIMIT_ERROR;
			}
			iRet = stItem.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The only difference from unpack is this call. Since srcBuf is passed by ref, the
			// setting remains on the caller's buffer.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_LESSTHAN_LOWERLIMIT_ERROR;
			}
			iRet = stItem.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}



		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Builds text into the caller's TdrVisualBuf and stops at the first error code.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItem]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is kept as is, while 0 or more is increased by one. So 0 becomes 1
			// and the item prints beneath the [stItem] label.
			if (0 > indent)
			{
				iRet = stItem.visualize(ref destBuf,indent,separator);
			}
			else
			{
				iRet = stItem.visualize(ref destBuf,indent+1,separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}


		/// <summary>
		/// Checks only length and size, then returns the result of the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}


		/// <summary>
		/// Reads nothing and leaves sizeInfo unchanged. It returns this fixed error code for every
		/// input.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_METALIB_GET_VERION_ERROR;
		}

		/// <summary>
		/// Packed, unpacked, loaded and visualized by delegation. It holds all of this message's
		/// data.
		/// </summary>
		public GangShopItem stItem;
	};
};
