/*
 * Serializes a hero skill-point request holding two unsigned 16-bit fields, wHeroID and wPoint, to
 * and from byte buffers through the TDR buffer classes. Each byte[] entry point checks the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the overload that does the field work.
 * pack, unpack and load all handle wHeroID before wPoint, so writer and reader must keep that
 * order. visualize renders the same fields as text, and getSizeInfo returns an error code in every
 * case.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CSHeroAddSkillPointReq : tsf4g_csharp_interface
	{
		public CSHeroAddSkillPointReq ()
		{
		}

		/// <summary>
		/// Both version constants are 1, so after clamping in pack, unpack and load the effective
		/// version is 1 and the base-version error cannot occur with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public UInt16 wHeroID;
		public UInt16 wPoint;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before any buffer
			// object is built.
			if ( ( buffer == null) || ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			
			// buffer and usedSize are only assigned on success; on error the caller keeps the
			// values it passed in.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 means use the current version, and anything above CURRVERSION is
			// lowered to it: 0 becomes 1, 5 becomes 1, and 1 stays 1.
			if ( 0==cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERINFO_LOWER_THAN_BASE_VERION;
			}

		
			// Stops at the first failed write and returns its code, so part of the record may
			// already sit in destBuf.
			iRet = destBuf.writeUInt16(wHeroID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeUInt16(wPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( buffer == null) || ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, so it reports how far the reader got.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ( 0==cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERINFO_LOWER_THAN_BASE_VERION;
			}

		
			iRet = srcBuf.readUInt16(ref wHeroID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}



		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( ( buffer == null) || ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only difference from unpack; the same two fields are then read in
			// the same order.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ( 0==cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_VERINFO_LOWER_THAN_BASE_VERION;
			}

		
			iRet = srcBuf.readUInt16(ref wHeroID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wPoint);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		




		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed in decimal under its bracketed name, and the first failing
			// print ends the method with its code.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wHeroID]", "{0:d}", new object[] {wHeroID});	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPoint]", "{0:d}", new object[] {wPoint});	
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}



		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( ( buffer.GetLength(0)==0) || ( size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_ARG_ILLEGAL_BUFFER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type has no size field, so this overload returns this error code for any input.
			return TdrError.ErrorType.TDR_ERR_INDIRECT_REFERRING_HOSTVARIABLE_ERROR;
		}

	}
}
