
/*
 * Converts one scene tower record between its public fields and tsf4g TDR binary buffers, and
 * renders it as indented text. The byte[] overloads of pack, unpack, load and getSizeInfo check
 * the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer
 * overloads, which handle the fields one by one. Writing and reading share one field order and one
 * version gate, so bPrefab is on the wire only when the cut version is at least 148.
 */
namespace PkgCS
{
	/// <summary>
	/// 元数据描述:
    /// 	<struct name="SceneTowerInfo" version="148">
    ///	    <entry name="wTowerID" type="ushort"/>
    ///	    <entry name="bUpgradeLevel" type="uint8"/>
    ///	    <entry name="bRand" type="uint8"/>
    ///	    <entry name="bPrefab" type="uint8" version="148"/>
    ///   </struct>
	/// </summary>
    public class SceneTowerInfo: tsf4g_csharp_interface
	{
        /// <summary>
        /// These four public fields are the whole state; pack and visualize read them, while unpack
        /// and load overwrite them in place.
        /// </summary>
        public ushort wTowerID;
        public byte bUpgradeLevel;
        public byte bRand;
        public byte bPrefab;
        public SceneTowerInfo()
		{
		}

		/// <summary>
		/// Changes no field and returns the enum value 0, so the instance keeps whatever values it
		/// already holds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_PARAMETER_IN_FUNC when buffer is null or empty or when size
		/// exceeds its length; a size of 0 passes this check.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_IN_FUNC;
			}

			tsf4g_tdr_csharp.TdrError.ErrorType ret;
			tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);	

			ret = pack(ref srcBuf,cutVer);
			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are written back only on success, so a failed pack leaves
				// usedSize as the caller set it.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION selects the newest layout: 0 and 200 both become
			// 148, so bPrefab is written.
			if(0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(cutVer < BASEVERSION)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_ENTRY_VERSION;


			// Fields go out in a fixed order: 2 bytes of wTowerID, then one byte each for
			// bUpgradeLevel, bRand and bPrefab. Each write returns its error at once, so the
			// fields after a failure are not written.
			ret = destBuf.writeUInt16(wTowerID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = destBuf.writeUInt8(bUpgradeLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = destBuf.writeUInt8(bRand);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Packing with cutVer 100 writes 4 bytes and with 148 writes 5, so the reader must use
			// the same cutVer or the byte counts disagree.
			if(VERSION_bPrefab <= cutVer)
			{
				ret = destBuf.writeUInt8(bPrefab);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;

			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_IN_FUNC;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);	
			tsf4g_tdr_csharp.TdrError.ErrorType ret;

			ret = unpack(ref srcBuf,cutVer);

			// Unlike pack, usedSize is set even when decoding fails, to whatever the read buffer
			// reports as used.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(cutVer < BASEVERSION)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_ENTRY_VERSION;


			ret = srcBuf.readUInt16(ref wTowerID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt8(ref bUpgradeLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt8(ref bRand);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Data older than version 148 has no bPrefab byte, so the field is reset to 0 and does
			// not keep a value from an earlier decode into this instance.
			if(VERSION_bPrefab <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bPrefab);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
				}
			else
			{
				bPrefab = 0 ;
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_IN_FUNC;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);	
			tsf4g_tdr_csharp.TdrError.ErrorType ret;

			ret = load(ref srcBuf,cutVer);

			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// This is the same sequence as unpack except for this call on the buffer before
			// reading; field order and the bPrefab gate match unpack.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(cutVer < BASEVERSION)
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THEN_ENTRY_VERSION;


			ret = srcBuf.readUInt16(ref wTowerID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt8(ref bUpgradeLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readUInt8(ref bRand);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if(VERSION_bPrefab <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bPrefab);
				if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
				}
			else
			{
				bPrefab = 0 ;
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer ,int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret;
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			ret = visualize(ref destBuf,indent,separator);
			// The text is copied out even after a failed print, so buffer may hold only the lines
			// before the failing field.
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf ,int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// wTowerID prints in decimal and each byte field prints as 0x plus two hex digits, so
			// bUpgradeLevel 10 prints as 0x0a. bPrefab is printed for every version and shows 0
			// after an old-version decode.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[wTowerID]" , "{0:d}", wTowerID);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[bUpgradeLevel]" , "0x{0:x2}", bUpgradeLevel);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[bRand]" , "0x{0:x2}", bRand);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,  indent,  separator,"[bPrefab]" , "0x{0:x2}", bPrefab);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(  byte[] buffer, int size, ref uint sizeInfo)
		{
			// buffer is not null-checked here, so a null array throws NullReferenceException from
			// GetLength instead of returning an error code.
			if (buffer.GetLength(0) == 0 || size > (int)buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER_IN_FUNC;
			}

			tsf4g_tdr_csharp.TdrError.ErrorType ret;
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);	

			ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(  tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_FUNCTION_NOT_IMPLEMENT;
		}


        /// <summary>
        /// Together these set the accepted cutVer range and the first version that has bPrefab; a
        /// new field needs its own gate in pack, unpack and load.
        /// </summary>
        public static readonly uint BASEVERSION = 1; 
        public static readonly uint CURRVERSION = 148; 
		public static readonly uint VERSION_bPrefab = 148; 

	}
}
