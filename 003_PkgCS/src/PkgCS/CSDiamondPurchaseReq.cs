/*
 * Serializes a diamond purchase request to and from TDR binary buffers and renders it as indented
 * text. The byte[] overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and call the
 * buffer-based overloads. Those write or read the fields in a fixed order and hand the nested
 * ShopDiamondData and VIPShopDiamondData to their own pack, unpack, load and visualize methods.
 * The cutVer argument decides whether the two fields added in version 94 are on the wire. pack,
 * unpack and load must therefore agree on both the field order and the version gates.
 */
using System;
using System.Xml.Serialization;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSDiamondPurchaseReq : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both nested objects are created here because pack, unpack, load and visualize call into
		/// them without a null check, and unpack fills these existing instances rather than
		/// replacing them.
		/// </summary>
		public CSDiamondPurchaseReq()
		{
			stShopDiamondData = new ShopDiamondData();
			stVIPShopDiamondData = new VIPShopDiamondData();
		}

		/// <summary>
		/// Fields tagged with version 94 are written and read only when the effective cutVer is at
		/// least 94; CURRVERSION is also 94, so a default pack includes them.
		/// </summary>
		static public readonly uint VERSION_chPurchaseType = 94U;
		static public readonly uint VERSION_stVIPShopDiamondData = 94U;
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 94U;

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
			// The buffer must be non-empty and at least size bytes long, otherwise nothing is
			// written and usedSize is left as it was.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_BUFFER_PARAM;
			}

			TdrWriteBuf  destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			// buffer and usedSize are updated only on success; on any error the caller's values
			// stay untouched.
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

			// cutVer 0 means "current", and any value above 94 is clamped, so 0 and 200 both
			// become 94, while 50 stays 50.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_WRONG_VERSION_IN_PACKING;
			}

			// Wire order is iAction, stShopDiamondData, ullActivityId, then the version-gated
			// chPurchaseType and stVIPShopDiamondData; unpack and load read in exactly this order.
			iRet = destBuf.writeInt32(this.iAction);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = this.stShopDiamondData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt64(this.ullActivityId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// With cutVer 50 this test and the next one fail, so the packed data ends after
			// ullActivityId.
			if (!(VERSION_chPurchaseType > cutVer))
 			{
				iRet = destBuf.writeInt8(this.chPurchaseType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			if (!(VERSION_stVIPShopDiamondData > cutVer))
 			{
				iRet = this.stVIPShopDiamondData.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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

			// usedSize is set even when unpacking fails, so the caller can see how far reading
			// got.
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

			iRet = srcBuf.readInt32(ref this.iAction);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = this.stShopDiamondData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref this.ullActivityId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// When the sender's version predates the field, nothing is read and chPurchaseType is
			// reset to 0 instead of keeping a value from an earlier unpack.
			if ((VERSION_chPurchaseType > cutVer) )
			{
				this.chPurchaseType = 0;
			}
			else
			{
				iRet = srcBuf.readInt8(ref this.chPurchaseType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			if (VERSION_stVIPShopDiamondData > cutVer)
			{
				// For older versions the VIP data is reset through construct rather than read, so
				// no bytes are consumed for it.
				iRet = this.stVIPShopDiamondData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				iRet = this.stVIPShopDiamondData.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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
			// Apart from calling disableEndian on the buffer first and using the nested load
			// methods, this follows unpack step for step, including the version defaults.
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

			iRet = srcBuf.readInt32(ref this.iAction);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = this.stShopDiamondData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref this.ullActivityId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			if ((VERSION_chPurchaseType > cutVer) )
			{
				this.chPurchaseType = 0;
			}
			else
			{
				iRet = srcBuf.readInt8(ref this.chPurchaseType);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}


			if (VERSION_stVIPShopDiamondData > cutVer)
			{
				iRet = this.stVIPShopDiamondData.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				iRet = this.stVIPShopDiamondData.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAction]", "{0:d}", this.iAction);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[stShopDiamondData]" , true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed to the nested structure unchanged, while a non-negative
			// indent is increased by one so that nested fields print one level deeper.
			if (0 > indent)
			{
				iRet = this.stShopDiamondData.visualize(ref destBuf, indent, separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				iRet = this.stShopDiamondData.visualize(ref destBuf, indent + 1, separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}



			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullActivityId]", "{0:d}", this.ullActivityId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// Printed as two hex digits, for example 5 gives "0x05"; unlike pack, visualize prints
			// both version-gated fields whatever version produced them.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chPurchaseType]", "0x{0:x2}", this.chPurchaseType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[stVIPShopDiamondData]" , true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = this.stVIPShopDiamondData.visualize(ref destBuf, indent, separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				iRet = this.stVIPShopDiamondData.visualize(ref destBuf, indent + 1, separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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
		/// Reads nothing and always returns TDR_ERR_USER, leaving sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(
			TdrReadBuf srcBuf,
			ref uint sizeInfo
		)
		{
			return TdrError.ErrorType.TDR_ERR_USER;
		}

		public Int32 iAction;
		public ShopDiamondData stShopDiamondData;
		public UInt64 ullActivityId;
		public SByte chPurchaseType;
		public VIPShopDiamondData stVIPShopDiamondData;
	}
}
