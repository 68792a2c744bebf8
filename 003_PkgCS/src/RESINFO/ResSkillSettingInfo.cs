/*
 * Serializes one skill-setting record, made of two 16-bit numbers and three fixed-capacity byte
 * strings, through the tsf4g TDR buffers. The byte[] entry points pack, unpack and load each check
 * the array, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the overload that takes that
 * buffer; that overload handles the fields in declaration order. pack and unpack share a layout in
 * which each string is preceded by a 4-byte length that counts its terminating zero. load instead
 * reads fixed 32, 32 and 128-byte blocks with no length prefix. visualize renders the same fields
 * as text, and getSizeInfo returns a not-set error code.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResSkillSettingInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so every pack, unpack and load call ends with cutVer equal to 1,
        /// and with these values the CUTVER_TOO_SMALL branch is not taken.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public ushort wSkillType;			//技能ID
        public ushort wSkillShowIcon;			//技能在界面上显示的图标
        /// <summary>
        /// Each array size is the capacity checked in pack and unpack, and one byte of it goes to
        /// the terminating zero, so the name and icon can hold at most 31 content bytes and the
        /// description 127.
        /// </summary>
        public Byte[] szSkillName = new Byte[32];			//技能名称Begin-(UTF8编码,Unique)
        public Byte[] szSkillIcon = new Byte[32];			//技能图标
        public Byte[] szSkillDescribe = new Byte[128];			//技能描述

	public ResSkillSettingInfo()
	{
	}

	/// <summary>
	/// Returns TDR_NO_ERROR and changes no field; the three string arrays are already allocated by
	/// their field initializers.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		// size may be smaller than the array, which limits how much of it the write buffer uses; a
		// null or empty array, or a size past its end, is rejected before anything is written.
		if(buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = this.pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are assigned only on success, so after a failure the caller's
			// variables keep their earlier values.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 means the current version, and any larger request is clamped to it; for
		// example, cutVer 5 becomes 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// 6. write host member field 
		iRet = destBuf.writeUInt16(wSkillType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt16(wSkillShowIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 10. write host member field 
		int szSizePosszSkillName = destBuf.getUsedSize();
		// reserve len
		iRet = destBuf.reserve(TdrSize.TDR_TYPE_SIZE_UINT32);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The length slot is reserved before the string because its value is known only after
		// writing; this position marks where the counted bytes start, and the write-back below
		// fills the slot.
		int szCntPreszSkillName = destBuf.getUsedSize();
		int iCountszSkillName = TdrTypeUtil.cstrlen(this.szSkillName);
		// Rejects 32 or more content bytes because the terminator must also fit in the 32-byte
		// field; a 31-byte name passes and occupies all 32 bytes.
		if (iCountszSkillName >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.szSkillName, iCountszSkillName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Writes the terminating zero, which unpack requires as the last counted byte.
		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		{
			// Worked example: for the bytes "Fire", 4 content bytes plus the zero give 5, which
			// goes into the reserved slot, so this field takes 4 + 5 = 9 bytes of output.
			int szTypeszSkillName = destBuf.getUsedSize() - szCntPreszSkillName;
			// writeback len
			iRet = destBuf.writeUInt32((UInt32)szTypeszSkillName, szSizePosszSkillName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		// 10. write host member field 
		int szSizePosszSkillIcon = destBuf.getUsedSize();
		// reserve len
		iRet = destBuf.reserve(TdrSize.TDR_TYPE_SIZE_UINT32);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		int szCntPreszSkillIcon = destBuf.getUsedSize();
		int iCountszSkillIcon = TdrTypeUtil.cstrlen(this.szSkillIcon);
		// The icon repeats the same sequence of reserve, write, terminate and write-back, with the
		// same 31-byte limit as the name.
		if (iCountszSkillIcon >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.szSkillIcon, iCountszSkillIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		{
			int szTypeszSkillIcon = destBuf.getUsedSize() - szCntPreszSkillIcon;
			// writeback len
			iRet = destBuf.writeUInt32((UInt32)szTypeszSkillIcon, szSizePosszSkillIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		// 10. write host member field 
		int szSizePosszSkillDescribe = destBuf.getUsedSize();
		// reserve len
		iRet = destBuf.reserve(TdrSize.TDR_TYPE_SIZE_UINT32);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		int szCntPreszSkillDescribe = destBuf.getUsedSize();
		int iCountszSkillDescribe = TdrTypeUtil.cstrlen(this.szSkillDescribe);
		// The description allows up to 127 content bytes before its terminator.
		if (iCountszSkillDescribe >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.szSkillDescribe, iCountszSkillDescribe);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeUInt8(0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		{
			int szTypeszSkillDescribe = destBuf.getUsedSize() - szCntPreszSkillDescribe;
			// writeback len
			iRet = destBuf.writeUInt32((UInt32)szTypeszSkillDescribe, szSizePosszSkillDescribe);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is assigned even when unpack fails, so it shows how far reading got before the
		// error.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// 6. read host member field 
		iRet = srcBuf.readUInt16(ref wSkillType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref wSkillShowIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 10. read host member field 
		UInt32 szSizeLenszSkillName = 0;
		// The length prefix is checked before any string bytes are copied: it must fit in the
		// remaining input, fit in the 32-byte array, and be at least 1 to hold the terminator; a
		// prefix of 0 gives STR_LEN_TOO_SMALL.
		iRet = srcBuf.readUInt32(ref szSizeLenszSkillName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		else if ((int)szSizeLenszSkillName > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		else if ((int)szSizeLenszSkillName > szSkillName.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		else if (1 > szSizeLenszSkillName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szSkillName, (int)szSizeLenszSkillName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The last counted byte must be the zero that pack writes; for example, a prefix of 5
		// requires szSkillName[4] to be 0.
		if (0 != this.szSkillName[szSizeLenszSkillName-1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// Catches an earlier zero inside the counted bytes: the bytes 'F','i',0,'r','e',0 with
		// prefix 6 give cstrlen 2, and 2 + 1 = 3 does not equal 6, so the read fails with
		// STR_LEN_CONFLICT.
		int szLenszSkillName = TdrTypeUtil.cstrlen(this.szSkillName) + 1;
		if(szSizeLenszSkillName != szLenszSkillName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// 10. read host member field 
		UInt32 szSizeLenszSkillIcon = 0;
		// The icon and the description repeat the same checks against their own 32 and 128-byte
		// capacities.
		iRet = srcBuf.readUInt32(ref szSizeLenszSkillIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		else if ((int)szSizeLenszSkillIcon > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		else if ((int)szSizeLenszSkillIcon > szSkillIcon.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		else if (1 > szSizeLenszSkillIcon)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szSkillIcon, (int)szSizeLenszSkillIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (0 != this.szSkillIcon[szSizeLenszSkillIcon-1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int szLenszSkillIcon = TdrTypeUtil.cstrlen(this.szSkillIcon) + 1;
		if(szSizeLenszSkillIcon != szLenszSkillIcon)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// 10. read host member field 
		UInt32 szSizeLenszSkillDescribe = 0;
		iRet = srcBuf.readUInt32(ref szSizeLenszSkillDescribe);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		else if ((int)szSizeLenszSkillDescribe > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		else if ((int)szSizeLenszSkillDescribe > szSkillDescribe.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		else if (1 > szSizeLenszSkillDescribe)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szSkillDescribe, (int)szSizeLenszSkillDescribe);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (0 != this.szSkillDescribe[szSizeLenszSkillDescribe-1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int szLenszSkillDescribe = TdrTypeUtil.cstrlen(this.szSkillDescribe) + 1;
		if(szSizeLenszSkillDescribe != szLenszSkillDescribe)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		// As with unpack, usedSize reports the bytes consumed even when load fails.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// unpack does not make this call, so here load and unpack differ in how they set up the
		// buffer before reading the 16-bit fields.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// 6. read host member field 
		iRet = srcBuf.readUInt16(ref wSkillType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt16(ref wSkillShowIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 9. read host member field 
		int cntszSkillName = 32;
		iRet = srcBuf.readCString(ref szSkillName, cntszSkillName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 9. read host member field 
		int cntszSkillIcon = 32;
		iRet = srcBuf.readCString(ref szSkillIcon, cntszSkillIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// 9. read host member field 
		int cntszSkillDescribe = 128;
		iRet = srcBuf.readCString(ref szSkillDescribe, cntszSkillDescribe);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

		// buffer receives the rendered text even if printing a field failed, so a caller should
		// check the returned code before trusting it.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// The numbers print with the decimal format {0:d} and the byte arrays through printString,
		// in the same order that pack writes them.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator , "[wSkillType]", "{0:d}", wSkillType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator , "[wSkillShowIcon]", "{0:d}", wSkillShowIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf,  indent,  separator , "[szSkillName]" , this.szSkillName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf,  indent,  separator , "[szSkillIcon]" , this.szSkillIcon);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf,  indent,  separator , "[szSkillDescribe]" , this.szSkillDescribe);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// The array check mirrors the other wrappers, but the result always comes from the
		// overload below, which leaves sizeInfo unchanged.
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	// unrealized
	public TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns this code for every input, without reading srcBuf or setting sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
    };
}
