/*
 * Chooses between two report payloads by a caller-supplied selector: 1 uses stDetail, 2 through 4
 * use stBrief, and any other value touches neither member and returns success. The selector is
 * neither stored nor written to the buffer, so the caller must pass the same value to pack and
 * later to unpack or load. Members are created on demand by construct, unpack and load, while pack
 * and visualize require the chosen member to exist already. The brief payload is version-gated: it
 * is packed or read only when the normalized cutVer is at least VERSION_stBrief, and otherwise
 * reading falls back to default values.
 */
using tsf4g_tdr_csharp;


namespace PkgCS
{
	public class DETECT_REPORT_UNION
	{
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// This is the union's own version. stBrief is version 1 and normalizes any cutVer passed
		/// down to it again, so 6 becomes 1 inside DETECT_REPORT_BRIEF.pack.
		/// </summary>
		public static readonly uint CURRVERSION = 6;
		/// <summary>
		/// stBrief takes part in the data only from version 6 on.
		/// </summary>
		public static readonly uint VERSION_stBrief = 6;

		public DETECT_REPORT_DETAIL stDetail;
		public DETECT_REPORT_BRIEF stBrief;

		/// <summary>
		/// Both members stay null until a selector picks one.
		/// </summary>
		public  DETECT_REPORT_UNION()
		{
			stDetail = null;
			stBrief = null;
		}

		/// <summary>
		/// Creates the chosen member if it is missing and resets it through its own construct; the
		/// other member is left untouched.
		/// </summary>
		public  TdrError.ErrorType construct(long selector)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (1 == selector)
			{
				if (null == stDetail)
				{
					stDetail = new DETECT_REPORT_DETAIL();
				}
				ret = stDetail.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			else if (2 <= selector && selector <= 4)
			{
				if (null == stBrief)
				{
					stBrief = new DETECT_REPORT_BRIEF();
				}
				ret = stBrief.construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}

		/// <summary>
		/// The same wrapper pattern as in the member types: buffer and usedSize are updated only on
		/// success.
		/// </summary>
		public  TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public  TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
		{
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (1 == selector)
			{
				if (null == stDetail)
				{
					// Packing needs existing data, so a missing member is reported as an error
					// rather than created.
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = stDetail.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			else if (2 <= selector && selector <= 4)
			{
				// For example, cutVer 5 stays 5 after normalization, and since 6 > 5 nothing is
				// written for selectors 2 to 4 and success is returned. A cutVer of 0 becomes 6,
				// so stBrief is packed.
				if (!(VERSION_stBrief > cutVer))
				{
					if (null == stBrief)
					{
						return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
					}
					ret = stBrief.pack(ref destBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}

			return ret;
		}

		public  TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public  TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (1 == selector)
			{
				if (null == stDetail)
				{
					stDetail = new DETECT_REPORT_DETAIL();
				}
				ret = stDetail.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			else if (2 <= selector && selector <= 4)
			{
				// This mirrors pack's gate: below version 6 no brief bytes exist to read, so
				// stBrief is reset to defaults instead, leaving the member usable.
				if (!(VERSION_stBrief > cutVer))
				{
					if (null == stBrief)
					{
						stBrief = new DETECT_REPORT_BRIEF();
					}
					ret = stBrief.unpack(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
				else
				{
					if (null == stBrief)
					{
						stBrief = new DETECT_REPORT_BRIEF();
					}
					ret = stBrief.construct();
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}

			return ret;
		}

		public  TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public  TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called before the version check and before any nested load reads
			// from the buffer.
			srcBuf.disableEndian();
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (1 == selector)
			{
				if (null == stDetail)
				{
					stDetail = new DETECT_REPORT_DETAIL();
				}
				ret = stDetail.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			else if (2 <= selector && selector <= 4)
			{
				// The same version gate as in unpack, using construct as the fallback for older
				// versions.
				if (!(VERSION_stBrief > cutVer))
				{
					if (null == stBrief)
					{
						stBrief = new DETECT_REPORT_BRIEF();
					}
					ret = stBrief.load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
				else
				{
					if (null == stBrief)
					{
						stBrief = new DETECT_REPORT_BRIEF();
					}
					ret = stBrief.construct();
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						return ret;
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// This private wrapper renders into a new TdrVisualBuf and returns the text even on
		/// failure.
		/// </summary>
		private  TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public  TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (1 == selector)
			{
				if (null == stDetail)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				// Writes a header line for the member, then the member itself one level deeper
				// unless indent is negative.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDetail]",true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stDetail.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stDetail.visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			else if (2 <= selector && selector <= 4)
			{
				// Unlike unpack and load, visualize does not create a missing member; it reports
				// an error.
				if (null == stBrief)
				{
					return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBrief]",true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stBrief.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stBrief.visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}
	}

}
