/*
 * Serializes one manor unit as a one-byte type bType followed by a PosData position stCenter.
 * stCenter's own pack, unpack, load and visualize methods handle the nested encoding, and they
 * receive the cut version this class has already normalized. The byte-array overloads check the
 * array, wrap it and call the overload that takes the reader or writer. The cutVer parameters
 * default to 0, meaning the current version, and visualize defaults to indent 0 with newline
 * separators.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSGangPersonalManorUnit : tsf4g_csharp_interface
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;

		public Byte bType;
		/// <summary>
		/// stCenter is allocated in the constructor, and construct, pack, unpack and load all call
		/// into it without null checks.
		/// </summary>
		public PosData stCenter;

		public CSGangPersonalManorUnit()
		{
			this.stCenter = new PosData();
		}

		/// <summary>
		/// Zeroes bType, then constructs stCenter in place and returns whatever error that call
		/// reports.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		this.bType = 0;
			iRet = this.stCenter.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		/// <summary>
		/// With the default cutVer of 0 the current version is used. buffer and usedSize are
		/// replaced only on success, and an unusable array returns
		/// TDR_ERR_INVALID_BUFFER_PARAMETER.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer =0)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer =0)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION such as 4, becomes 1 before either field is
			// written.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The byte comes first and the position second; unpack and load read the fields in
			// this same order.
			iRet = destBuf.writeUInt8(this.bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = this.stCenter.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer =0)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			// usedSize is taken from the reader after the call, so it is also set when the call
			// fails partway.
			TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer =0)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref this.bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = this.stCenter.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}
		
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer =0)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		/// <summary>
		/// disableEndian is called on the reader first. The same reader is then passed to
		/// stCenter.load, so the nested position is read through it as well.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer =0)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = this.stCenter.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		
		public TdrError.ErrorType visualize(ref string buffer, int indent=0, char separator='\n')
		{
			TdrVisualBuf destBuf=new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
			buffer=destBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent=0, char separator='\n')
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bType]","0x{0:x2}",this.bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// printVariable writes a header line labelled [stCenter], and the position's own
			// fields follow it.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCenter]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is handed to stCenter unchanged; a non-negative one is increased
			// by one, so indent 2 prints the position at level 3.
			if (0 > indent)
			{
				iRet = this.stCenter.visualize(ref destBuf, indent, separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				iRet = this.stCenter.visualize(ref destBuf, (indent+1), separator);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
		
		/// <summary>
		/// No size-info field is defined, so the call always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
