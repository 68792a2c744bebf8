/*
 * Serializes one record of IDs, two 64-byte strings and 21 unsigned counters in three ways: a
 * length-prefixed binary form (pack/unpack), a fixed-width binary form (load), and labelled text
 * (visualize). Every path walks the fields in the same declaration order and stops at the first
 * call that does not return TDR_NO_ERROR, passing that code back unchanged. The byte-array
 * overloads check the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, delegate to the
 * buffer overload, and then copy back the used size. pack and unpack mirror each other: a record
 * packed with pack must be read with unpack, not load.
 */
using tsf4g_tdr_csharp;
using System.Runtime.InteropServices;
namespace RESINFO
{
	/// <summary>
	/// Fields are public and mutable; the two byte arrays are sized by the constructor, and both
	/// the unpack length checks and the load reads depend on them staying 64 bytes long.
	/// </summary>
	public class ResGangDonateEntryConfig : tsf4g_csharp_interface 
	{
		 public uint			dwId ;                           //<metalib tagname="ID" type="uint" maxnum="1" desc="ID" />
		/// <summary>
		/// Holds a zero-terminated byte string. pack accepts at most 63 bytes before the first
		/// zero, so the packed text plus its terminator always fits back into these 64 bytes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
		 public byte[]		szTitle ;     //<metalib tagname="szTitle" type="string" defaultvalue="" maxnum="64" desc="7Title" />
		/// <summary>
		/// Same 64-byte, zero-terminated rule as szTitle, and packed and checked by the same steps.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
		 public byte[]		szIcon ;     //<metalib tagname="szIcon" type="string" defaultvalue="" maxnum="64" desc="7Icon" />
		 public uint			dwEntryLevel ;                           //<metalib tagname="EntryLevel" type="uint" maxnum="1" desc="EntryLevel" />
		 public uint			dwMainLevel ;                           //<metalib tagname="MainLevel" type="uint" maxnum="1" desc="MainLevel" />
		 public uint			dwTotalEffectCount ;                           //<metalib tagname="TotalEffectCount" type="uint" maxnum="1" desc="TotalEffectCount" />
		 public uint			dwEffect1Type ;                           //<metalib tagname="Effect1Type" type="uint" maxnum="1" desc="Effect1Type" />
		 public uint			dwEffect1Value ;                           //<metalib tagname="Effect1Value" type="uint" maxnum="1" desc="Effect1Value" />
		 public uint			dwEffect2Type ;                           //<metalib tagname="Effect2Type" type="uint" maxnum="1" desc="Effect2Type" />
		 public uint			dwEffect2Value ;                           //<metalib tagname="Effect2Value" type="uint" maxnum="1" desc="Effect2Value" />
		 public uint			dwEffect3Type ;                           //<metalib tagname="Effect3Type" type="uint" maxnum="1" desc="Effect3Type" />
		 public uint			dwEffect3Value ;                           //<metalib tagname="Effect3Value" type="uint" maxnum="1" desc="Effect3Value" />
		 public uint			dwUpgradeTime ;                           //<metalib tagname="UpgradeTime" type="uint" maxnum="1" desc="UpgradeTime" />
		 public uint			dwTotalStars ;                           //<metalib tagname="TotalStars" type="uint" maxnum="1" desc="TotalStars" />
		 public uint			dwOneStarExp ;                           //<metalib tagname="OneStarExp" type="uint" maxnum="1" desc="OneStarExp" />
		 public uint			dwOneStarCostType ;                           //<metalib tagname="OneStarCostType" type="uint" maxnum="1" desc="OneStarCostType" />
		 public uint			dwTwoStarExp ;                           //<metalib tagname="TwoStarExp" type="uint" maxnum="1" desc="TwoStarExp" />
		 public uint			dwTwoStarCostType ;                           //<metalib tagname="TwoStarCostType" type="uint" maxnum="1" desc="TwoStarCostType" />
		 public uint			dwThreeStarExp ;                           //<metalib tagname="ThreeStarExp" type="uint" maxnum="1" desc="ThreeStarExp" />
		 public uint			dwThreeStarCostType ;                           //<metalib tagname="ThreeStarCostType" type="uint" maxnum="1" desc="ThreeStarCostType" />
		 public uint			dwFourStarExp ;                           //<metalib tagname="FourStarExp" type="uint" maxnum="1" desc="FourStarExp" />
		 public uint			dwFourStarCostType ;                           //<metalib tagname="FourStarCostType" type="uint" maxnum="1" desc="FourStarCostType" />
		 public uint			dwFiveStarExp ;                           //<metalib tagname="FiveStarExp" type="uint" maxnum="1" desc="FiveStarExp" />
		 public uint			dwFiveStarCostType ;                           //<metalib tagname="FiveStarCostType" type="uint" maxnum="1" desc="FiveStarCostType" />

        /// <summary>
        /// Allocating both arrays here matters: unpack and load write into them and unpack measures
        /// them with GetLength(0), so a null array would throw instead of returning an error code.
        /// </summary>
        public ResGangDonateEntryConfig()
        {
            szTitle = new byte[64];
            szIcon = new byte[64];
        }

		/// <summary>
		/// pack, unpack and load all clamp cutVer into the range BASEVERSION to CURRVERSION, so
		/// with both set to 1 every field is always written and read.
		/// </summary>
		public static readonly uint            BASEVERSION = 1;
		public static readonly uint            CURRVERSION = 1;

		/// <summary>
		/// Returns TDR_NO_ERROR and does not change any field; the defaults come from the
		/// constructor and field initialisation.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;



			return ret;
		}


		/// <summary>
		/// On success buffer is replaced by destBuf.getBeginPtr() and usedSize gets the bytes
		/// written; on any error both are left as the caller passed them.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// The null test runs first so GetLength is never called on null. A size larger than
			// the array is rejected, while a smaller size only limits how much of the array the
			// writer may use.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == ret) 
			{
				buffer    = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}


		/// <summary>
		/// Wire layout: dwId, then for each string a 4-byte length followed by its bytes and one
		/// zero byte, then the 21 counters in declaration order, each as 4 bytes. With both strings
		/// empty that is 4 + 5 + 5 + 84 = 98 bytes.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;	

		
			// A cutVer of 0 or above CURRVERSION means "current"; for example, 0 and 7 both become
			// 1 here.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			// Since the clamp above leaves cutVer at least 1, this return is reached only if
			// BASEVERSION is raised above CURRVERSION.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeUInt32(dwId);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Remembers where the title's length prefix goes; the length is not known until the
			// string has been written.
			int unpack_szdwTitleBegPos = destBuf.getUsedSize();

			// Reserves four bytes as a placeholder that is filled in below through the positional
			// writeUInt32 overload.
			ret = destBuf.reserve(sizeof(uint));

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Offset just after the placeholder, so the length computed later counts only the
			// string bytes and its terminator, not the prefix itself.
			int iusedbuf_szdwTitle = destBuf.getUsedSize();
			uint iDstLen_szTitle = (uint)TdrTypeUtil.cstrlen(szTitle);

			// Rejects 64 or more bytes, keeping room for the terminator in a 64-byte array on the
			// reading side; 63 bytes is the largest title accepted.
			if ((int)iDstLen_szTitle >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// Writes only the counted bytes. Anything in szTitle after the first zero is not sent.
			ret =  destBuf.writeCString(szTitle,  (int)iDstLen_szTitle);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Explicit terminator; unpack later requires the last byte of the string to be zero.
			ret = destBuf.writeUInt8(0);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			 // Example: title "abc" writes 3 bytes plus the terminator, so the length is 4 and it
			 // lands in the placeholder reserved above.
			 uint iPkgLen_szdwTitle = (uint)(destBuf.getUsedSize() - iusedbuf_szdwTitle);
			ret = destBuf.writeUInt32(iPkgLen_szdwTitle,unpack_szdwTitleBegPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The icon string goes through the same reserve, write, terminate and back-fill steps
			// as the title, with its own placeholder position.
			int unpack_szdwIconBegPos = destBuf.getUsedSize();

			ret = destBuf.reserve(sizeof(uint));

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int iusedbuf_szdwIcon = destBuf.getUsedSize();
			uint iDstLen_szIcon = (uint)TdrTypeUtil.cstrlen(szIcon);

			if ((int)iDstLen_szIcon >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret =  destBuf.writeCString(szIcon,  (int)iDstLen_szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt8(0);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			 uint iPkgLen_szdwIcon = (uint)(destBuf.getUsedSize() - iusedbuf_szdwIcon);
			ret = destBuf.writeUInt32(iPkgLen_szdwIcon,unpack_szdwIconBegPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// From here every remaining field is a fixed 4-byte unsigned value, written in
			// declaration order; unpack and load must read them in exactly this order.
			ret = destBuf.writeUInt32(dwEntryLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwMainLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwTotalEffectCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwEffect1Type);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwEffect1Value);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwEffect2Type);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwEffect2Value);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwEffect3Type);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwEffect3Value);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwUpgradeTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwTotalStars);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwOneStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwOneStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwTwoStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwTwoStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwThreeStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwThreeStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwFourStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwFourStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwFiveStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt32(dwFiveStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Reaching here means every write succeeded, so ret is TDR_NO_ERROR.
			return ret;
		}

		/// <summary>
		/// Unlike pack, usedSize is written even when unpack fails, and then it gives the number of
		/// bytes read before the failing field.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			// Set unconditionally after delegation, so callers should check ret before trusting
			// the record or the offset.
			usedSize  = srcBuf.getUsedSize();
			
			return ret;
		}

		/// <summary>
		/// Reads exactly the layout pack writes. Because the fields are filled in place, a failure
		/// part-way leaves earlier fields updated and later ones unchanged.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


			// Same cutVer clamp as pack; the TDR_ERR_CUTVER_TOO_SMALL return below is likewise
			// reached only if the constants change.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt32(ref dwId);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The stored length counts the string bytes plus the terminator, as pack produced it.
			uint unpack_szdwTitlePkgLen = 0;
			ret = srcBuf.readUInt32(ref unpack_szdwTitlePkgLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}       		
			// Rejects a length larger than the bytes remaining in srcBuf before anything is copied
			// into szTitle.
			if ((int)unpack_szdwTitlePkgLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

		      	 // A length above 64 could not fit in szTitle; 64 itself is allowed, matching a
		      	 // 63-byte title plus terminator.
		      	 if ((int)unpack_szdwTitlePkgLen > szTitle.GetLength(0))
		      	 {
		      	 	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		      	 }
		      	 // A length of 0 is rejected because the check below indexes pkgLen - 1, and even
		      	 // an empty string is packed as one zero byte.
		      	 if (1 > unpack_szdwTitlePkgLen)
		      	 {
		      	 	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		      	 }
			// Copies pkgLen bytes, terminator included, into the start of szTitle.
			ret = srcBuf.readCString(ref szTitle, (int)unpack_szdwTitlePkgLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The last copied byte must be the terminator, so data not produced by pack's
			// terminating step fails here.
			if (0 != szTitle[unpack_szdwTitlePkgLen-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Rejects an embedded zero: for "ab\0c\0" the length is 5, but the first zero gives 2
			// + 1 = 3, so the lengths conflict.
			int cstrLen2szdwTitle = TdrTypeUtil.cstrlen(szTitle) + 1;
			if (cstrLen2szdwTitle != unpack_szdwTitlePkgLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The icon string is read and checked by the same steps as the title, against the
			// length of szIcon.
			uint unpack_szdwIconPkgLen = 0;
			ret = srcBuf.readUInt32(ref unpack_szdwIconPkgLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}       		
			if ((int)unpack_szdwIconPkgLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

		      	 if ((int)unpack_szdwIconPkgLen > szIcon.GetLength(0))
		      	 {
		      	 	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		      	 }
		      	 if (1 > unpack_szdwIconPkgLen)
		      	 {
		      	 	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		      	 }
			ret = srcBuf.readCString(ref szIcon, (int)unpack_szdwIconPkgLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 != szIcon[unpack_szdwIconPkgLen-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int cstrLen2szdwIcon = TdrTypeUtil.cstrlen(szIcon) + 1;
			if (cstrLen2szdwIcon != unpack_szdwIconPkgLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The remaining 21 counters follow as plain 4-byte values; there is no per-field
			// length or tag, so order alone identifies them.
			ret = srcBuf.readUInt32(ref dwEntryLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwMainLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwTotalEffectCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect1Type);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect1Value);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect2Type);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect2Value);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect3Type);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect3Value);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwUpgradeTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwTotalStars);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwOneStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwOneStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwTwoStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwTwoStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwThreeStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwThreeStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwFourStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwFourStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwFiveStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwFiveStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			return ret;
		}

		/// <summary>
		/// Same argument checks and usedSize behaviour as the byte-array unpack, but it reads the
		/// fixed-width layout through the other load overload.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                                 
			
			TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize  = srcBuf.getUsedSize();
			
			return ret;
		}
                              
		/// <summary>
		/// Reads the fixed-width layout: dwId, 64 raw bytes of title, 64 raw bytes of icon, then
		/// the 21 counters, 216 bytes in all, with no length prefixes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{			
			// Called before any read, so every field below is read with the endian handling turned
			// off. The change stays on the caller's srcBuf after return, since it is passed by
			// ref.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt32(ref dwId);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

		    // Always takes 64 bytes for the title. Unlike unpack, nothing here checks for a
		    // terminator or an embedded zero.
		    ret = srcBuf.readCString(ref szTitle, sizeof(byte)*(64));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    // The icon also takes exactly 64 bytes, so the counters always start 132 bytes into
		    // the record.
		    ret = srcBuf.readCString(ref szIcon, sizeof(byte)*(64));
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Counter order matches pack and unpack, but none of these fields is range-checked
			// here.
			ret = srcBuf.readUInt32(ref dwEntryLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwMainLevel);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwTotalEffectCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect1Type);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect1Value);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect2Type);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect2Value);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect3Type);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwEffect3Value);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwUpgradeTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwTotalStars);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwOneStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwOneStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwTwoStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwTwoStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwThreeStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwThreeStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwFourStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwFourStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwFiveStarExp);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt32(ref dwFiveStarCostType);

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			return ret;

		}

		/// <summary>
		/// The text in buffer is replaced even when an error is returned, so it may then hold only
		/// the fields printed before the failure.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
			// Taken from a TdrVisualBuf made fresh for this call, so the result never includes
			// text from earlier calls.
			buffer = destBuf.getVisualBuf();
			
			return ret;
		}


		/// <summary>
		/// Appends one labelled entry per field, in declaration order, using the given indent and
		/// separator; it adds to destBuf instead of clearing it, so callers can nest this record
		/// inside other output.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
				  
			// The "{0:d}" format prints the unsigned value in decimal.
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwId]","{0:d}",new object[]{dwId});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}





			// The string fields go through printString instead of a numeric format; how it treats
			// the bytes after the terminator is up to TdrBufUtil.
			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szTitle]",szTitle);

			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szIcon]",szIcon);

			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// All remaining entries use the same decimal format, with labels that match the field
			// names.
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwEntryLevel]","{0:d}",new object[]{dwEntryLevel});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwMainLevel]","{0:d}",new object[]{dwMainLevel});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwTotalEffectCount]","{0:d}",new object[]{dwTotalEffectCount});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwEffect1Type]","{0:d}",new object[]{dwEffect1Type});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwEffect1Value]","{0:d}",new object[]{dwEffect1Value});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwEffect2Type]","{0:d}",new object[]{dwEffect2Type});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwEffect2Value]","{0:d}",new object[]{dwEffect2Value});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwEffect3Type]","{0:d}",new object[]{dwEffect3Type});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwEffect3Value]","{0:d}",new object[]{dwEffect3Value});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwUpgradeTime]","{0:d}",new object[]{dwUpgradeTime});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwTotalStars]","{0:d}",new object[]{dwTotalStars});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwOneStarExp]","{0:d}",new object[]{dwOneStarExp});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwOneStarCostType]","{0:d}",new object[]{dwOneStarCostType});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwTwoStarExp]","{0:d}",new object[]{dwTwoStarExp});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwTwoStarCostType]","{0:d}",new object[]{dwTwoStarCostType});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwThreeStarExp]","{0:d}",new object[]{dwThreeStarExp});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwThreeStarCostType]","{0:d}",new object[]{dwThreeStarCostType});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwFourStarExp]","{0:d}",new object[]{dwFourStarExp});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwFourStarCostType]","{0:d}",new object[]{dwFourStarCostType});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwFiveStarExp]","{0:d}",new object[]{dwFiveStarExp});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwFiveStarCostType]","{0:d}",new object[]{dwFiveStarCostType});

			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}


			return ret;

		}

		// 通过变长协议的buffer来获取sizeinfo
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Unlike the other byte-array overloads there is no null check, so a null buffer
			// throws at GetLength(0) instead of returning an error code.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			// The result is whatever the TdrReadBuf overload returns, and sizeInfo is passed
			// through untouched apart from what that overload does.
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return ret;
		}

		// 通过变长协议的数据来源srcBuf来获取sizeinfo
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Reads nothing from srcBuf and leaves sizeInfo unchanged, returning
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
