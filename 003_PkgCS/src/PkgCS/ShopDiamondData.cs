/*
 * Serializes a block of four 32-bit integers to and from TDR binary buffers and prints it as text.
 * The byte[] overloads check the buffer, wrap it and delegate to the buffer-based overloads.
 * CSDiamondPurchaseReq also calls those buffer-based overloads to embed this block in its own
 * data. pack, unpack and load all handle the fields in the same fixed order, and none of them is
 * gated by version.
 */
using System;
using System.Xml.Serialization;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class ShopDiamondData : tsf4g_csharp_interface
	{
		public ShopDiamondData()
		{
		}

		public static readonly uint BASEVERSION = 1U;
		/// <summary>
		/// With both versions at 1, every cutVer collapses to 1: a parent passing 94 is clamped
		/// here to 1, and 0 also becomes 1, so the same four fields are always handled.
		/// </summary>
		public static readonly uint CURRVERSION = 1U;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType pack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer
		)
		{
			// On an empty buffer, or one shorter than size, this returns an error before anything
			// is written.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_BUFFER_PARAM;
			}

			TdrWriteBuf  destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			// Only a successful pack hands the caller the buffer from getBeginPtr and the number
			// of bytes used.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(
			ref TdrWriteBuf destBuf,
			uint cutVer
		)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION_IN_PACKING;
			}

			// Fields go out as iPurchaseId, iHeart, iMoney, iPrice; unpack and load must read them
			// back in this order, and an error on any write stops the rest.
			iRet = destBuf.writeInt32(this.iPurchaseId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iHeart);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			return iRet;
		}

		public TdrError.ErrorType unpack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer
		)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_BUFFER_PARAM;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

			// usedSize reflects how far reading got, whether or not every field was read.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(
			ref TdrReadBuf srcBuf,
			uint cutVer
		)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION_IN_UNPACKING;
			}

			iRet = srcBuf.readInt32(ref this.iPurchaseId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iHeart);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer
		)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_BUFFER_PARAM;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(
			ref TdrReadBuf srcBuf,
			uint cutVer
		)
		{
			// Calls disableEndian before reading, then reads the same four integers as unpack.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION_IN_UNPACKING;
			}

			iRet = srcBuf.readInt32(ref this.iPurchaseId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iHeart);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref string buffer,
			int indent,
			char separator
		)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int indent,
			char separator
		)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Each field is printed at the indent given by the caller; CSDiamondPurchaseReq
			// supplies the deeper indent when it nests this block.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurchaseId]", "{0:d}", this.iPurchaseId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeart]", "{0:d}", this.iHeart);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney]", "{0:d}", this.iMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice]", "{0:d}", this.iPrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}





			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(
			byte[] buffer,
			int size,
			ref uint sizeInfo
		)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_BUFFER_PARAM;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		
			return iRet;
		}

		/// <summary>
		/// Reads nothing and always returns TDR_ERR_USER, so sizeInfo is never set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(
			TdrReadBuf srcBuf,
			ref uint sizeInfo
		)
		{
			return TdrError.ErrorType.TDR_ERR_USER;
		}

		public Int32 iPurchaseId;
		public Int32 iHeart;
		public Int32 iMoney;
		public Int32 iPrice;
	}
}
