/*
 * Encodes and decodes a list of dungeon-run records by handing each entry to GangDungeonContext's
 * own pack, unpack, load and visualize. The byte-array overloads wrap the caller's array in a read
 * or write buffer and call the buffer overloads. Those pass that one buffer, and its position,
 * through every entry in order. wCount leads the data as a uint16 and sets how many of the ten
 * preallocated astDetail entries are packed, unpacked or printed. Load instead reads all ten
 * entries whatever the count. Every method stops at the first error and keeps fields already
 * decoded.
 */
namespace PkgCS {
	/// <summary>
	/// Holds up to ten dungeon runs; only the first wCount entries are sent or printed.
	/// </summary>
	public class GangDungeonContextInfo : tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Sent as a uint16; pack, unpack and visualize accept only 0 to 10.
		/// </summary>
		public ushort	wCount;
		public GangDungeonContext[]	astDetail;
		public GangDungeonContextInfo()
		{
			// All ten slots are filled in advance so unpack and load can decode into existing
			// objects without allocating.
			this.astDetail = new GangDungeonContext[10];
			for( int i=0; i< 10; ++i )
			{
				this.astDetail[i] = new GangDungeonContext();
			}
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;

			return iRet;
		}
		/// <summary>
		/// Returns at once with no effect if the array is null, empty or shorter than size.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);	
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Only on success are buffer and usedSize replaced; a failed pack may still have
				// written bytes into the array.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;
			// Both version constants are 1, so any cutVer becomes 1 here and the too-small branch
			// below cannot be taken with these values.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return iRet;
			}
			// wCount is written before it is checked, so a count above 10 fails after two bytes
			// were already written to the buffer.
			iRet = destBuf.writeUInt16( this.wCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// More than ten entries cannot be sent, because astDetail has exactly ten slots.
			if (10 < this.wCount)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				return iRet;
			}
			// Example: wCount 2 with ids "ab" and "" packs 2 + (4+3+8) + (4+1+8) = 30 bytes, since
			// each entry is a length prefix, the id with its zero, and two uint32 values.
			for (int i = 0; i < this.wCount; ++i)
			{

				// The normalized cutVer is passed on, so every entry is encoded at the same
				// version as the list.
				iRet = this.astDetail[i].pack(ref destBuf, cutVer);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);	
			// Set even when unpacking fails, so the caller can see how far reading got.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return iRet;
			}
			// wCount is overwritten before the bound check, so a rejected count above 10 stays in
			// the field after the error.
			iRet = srcBuf.readUInt16(ref this.wCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Rejects a count above 10 before the loop, which would otherwise index past the ten
			// slots.
			if (10 < this.wCount)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				return iRet;
			}
			// Entries past wCount keep whatever they held before; they are not cleared.
			for (int i = 0; i < this.wCount; ++i)
			{
				iRet = this.astDetail[i].unpack(ref srcBuf,cutVer);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);	
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns off byte-order conversion on the shared buffer before any field is read, and
			// each nested entry load turns it off again on the same buffer.
			srcBuf.disableEndian();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return iRet;
			}
			// Load does not bound wCount, so after a load it may hold a value above 10 that a
			// later pack or visualize rejects.
			iRet = srcBuf.readUInt16(ref this.wCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Fixed layout always stores all ten entries whatever wCount says, so each load
			// consumes ten full records.
			for (int i = 0; i < 10; ++i)
			{
				iRet = this.astDetail[i].load(ref srcBuf, cutVer);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent,char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wCount]",  "{0:d}", this.wCount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// A count above 10 stops output after wCount has already been printed.
			if (10 < this.wCount)
			{
				iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				return iRet;
			}
			for (int i=0; i<this.wCount; ++i)
			{
				// Entries are only null if a caller replaced a slot; such entries are skipped
				// without printing their index.
				if (null == this.astDetail[i])
				{
					continue;
				}
				
				// Prints an index header for entry i before that entry's own fields.
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDetail]", i, true);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// A negative indent is passed on unchanged, so nested entries are not indented
				// further in that mode.
				if (0 > indent)
				{
					iRet = this.astDetail[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					// The nested entry is printed one level deeper than the list.
					iRet = this.astDetail[i].visualize(ref destBuf, indent+1, separator);
				}
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		
			return iRet;
		}


		
		/// <summary>
		/// Checks only the length and size before delegating; the result comes entirely from the
		/// overload below.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns this error for any buffer, because the list has no size-info field.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
