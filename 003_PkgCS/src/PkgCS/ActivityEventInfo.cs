/*
 * Holds three members (an int, an ActEvent_DiamondPay and an ActEvent_GetBalance) and packs,
 * unpacks, loads or prints only the one the caller selects with 1, 2 or 3. The selector is never
 * stored or written, so the caller must pass the same value on every call to an instance; reading
 * with one selector and writing with another touches different members. Byte-array overloads
 * validate and wrap the array, then call the buffer overloads. Those clamp the version and, for
 * the two object members, hand the buffer to that member's own method. Selectors other than 1, 2
 * and 3 do nothing and report success.
 */
namespace PkgCS {
public class ActivityEventInfo {
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Both object members are gated at version 59, equal to CURRVERSION. They are handled only
		/// when cutVer clamps to 59; any requested version from 1 to 58 skips them.
		/// </summary>
		public static readonly uint CURRVERSION = 59;
		public static readonly uint VERSION_stDiamondPay = 59;
		public static readonly uint VERSION_stGetBalance = 59;

		public int	iReserve;	/* 预留 */
		/*需要特殊消耗的活动*/
		public ActEvent_DiamondPay	stDiamondPay;	/* 钻石买币信息 */
		public ActEvent_GetBalance	stGetBalance;
		/// <summary>
		/// The object members start as null and are created on demand by construct, unpack or load
		/// for the selected case. pack and visualize return TDR_ERR_NULL_POINTER if the selected
		/// member is still null.
		/// </summary>
		public ActivityEventInfo() {
				 stDiamondPay = null;
				 stGetBalance = null;
		}

		public  tsf4g_tdr_csharp.TdrError.ErrorType construct(long selector) {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Only the selected member is reset. For 2 and 3 an existing object is reused and
			// reconstructed rather than replaced; any other selector changes nothing and returns
			// success.
			if (1 == selector) {
				iReserve = 0;
			}
			else if (2 == selector) {
				if (null == stDiamondPay) {
					stDiamondPay = new ActEvent_DiamondPay();
				}
				ret = stDiamondPay.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			else if (3 == selector) {
				if (null == stGetBalance) {
					stGetBalance = new ActEvent_GetBalance();
				}
				ret = stGetBalance.construct();
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			return ret;
		}

 
		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
			// buffer and usedSize change only on a zero result, so a failed pack leaves usedSize
			// as the caller set it.
			if (ret == 0) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType pack(long selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {

			// cutVer 0 or above 59 becomes 59, while a value such as 30 stays 30 and later
			// disables both object members.
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (1 == selector) {
				ret = destBuf.writeInt32(iReserve);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			else if (2 == selector) {
				// With cutVer below 59 this case writes nothing and still returns success. With
				// cutVer 0 it clamps to 59, so stDiamondPay must already exist.
				if (VERSION_stDiamondPay <= cutVer) {
					if (null == stDiamondPay) {
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
					}

					ret = stDiamondPay.pack(ref destBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
				}

			}
			else if (3 == selector) {
				if (VERSION_stGetBalance <= cutVer) {
					if (null == stGetBalance) {
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
					}

					ret = stGetBalance.pack(ref destBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
				}

			}
			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);

			// usedSize is copied from the read buffer whatever unpack returned.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType unpack(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (1 == selector) {
				ret = srcBuf.readInt32(ref iReserve);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			else if (2 == selector) {
				// When cutVer is at least 59 the member is read from the buffer; otherwise the
				// member is only reset through construct. After unpack with cutVer 30 and selector
				// 2, stDiamondPay exists with constructed values and nothing is read from srcBuf.
				if (VERSION_stDiamondPay <= cutVer) {
					if (null == stDiamondPay) {
						stDiamondPay = new ActEvent_DiamondPay();
					}

					ret = stDiamondPay.unpack(ref srcBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}

				}
				else {
					if (null == stDiamondPay) {
						stDiamondPay = new ActEvent_DiamondPay();
					}
					ret = stDiamondPay.construct();
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
				}

			}
			else if (3 == selector) {
				if (VERSION_stGetBalance <= cutVer) {
					if (null == stGetBalance) {
						stGetBalance = new ActEvent_GetBalance();
					}

					ret = stGetBalance.unpack(ref srcBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}

				}
				else {
					if (null == stGetBalance) {
						stGetBalance = new ActEvent_GetBalance();
					}
					ret = stGetBalance.construct();
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
				}

			}
			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return ret;
		}
 
		public  tsf4g_tdr_csharp.TdrError.ErrorType load(long selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
			// disableEndian is applied before the version check and before any read, and the same
			// buffer is then passed to the member's own load; ActEvent_GetBalance.load calls it
			// again.
			srcBuf.disableEndian();

			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
			}

			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (1 == selector) {
				ret = srcBuf.readInt32(ref iReserve);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			else if (2 == selector) {
				// Mirrors unpack, except that the selected member is filled through its load
				// rather than its unpack.
				if (VERSION_stDiamondPay <= cutVer) {
					if (null == stDiamondPay) {
						stDiamondPay = new ActEvent_DiamondPay();
					}

					ret = stDiamondPay.load(ref srcBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}

				}
				else {
					if (null == stDiamondPay) {
						stDiamondPay = new ActEvent_DiamondPay();
					}
					ret = stDiamondPay.construct();
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
				}

			}
			else if (3 == selector) {
				if (VERSION_stGetBalance <= cutVer) {
					if (null == stGetBalance) {
						stGetBalance = new ActEvent_GetBalance();
					}

					ret = stGetBalance.load(ref srcBuf, cutVer);
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}

				}
				else {
					if (null == stGetBalance) {
						stGetBalance = new ActEvent_GetBalance();
					}
					ret = stGetBalance.construct();
					if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
						return ret;
					}
				}

			}
			return ret;
		}

		/// <summary>
		/// Because this overload is private, the string form is reachable only inside this class;
		/// the public overload below takes a TdrVisualBuf instead.
		/// </summary>
		private tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref string buffer, int indent = 0, char separator = '|')
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(long selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent = 0, char separator = '|') {
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Selector 1 prints iReserve as a labelled decimal line. Selectors 2 and 3 print a
			// label line for the member and then the member's own fields.
			if (1 == selector) {
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			else if (2 == selector) {
				// Printing ignores cutVer, so a member that pack skipped at cutVer 30 is still
				// printed if it exists.
				if (null == stDiamondPay) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
				}

				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDiamondPay]");
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

				// A negative indent is passed on unchanged, while zero or more is increased by one
				// so the member's fields sit one level under its label; indent 0 puts the label at
				// 0 and the fields at 1.
				if (0 > indent) {
					ret = stDiamondPay.visualize(ref destBuf, indent, separator);
				}
				else {
					ret = stDiamondPay.visualize(ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			else if (3 == selector) {
				if (null == stGetBalance) {
					return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NULL_POINTER;
				}

				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGetBalance]");
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

				if (0 > indent) {
					ret = stGetBalance.visualize(ref destBuf, indent, separator);
				}
				else {
					ret = stGetBalance.visualize(ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}

			}
			return ret;
		}
	}
}
