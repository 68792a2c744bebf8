/*
 * Holds a counted list of up to 150 ResBuffIdipConfig records and moves it to and from TDR
 * buffers. pack and unpack write or read the 32-bit count iCnt first, then only the first iCnt
 * elements, each through the element's own method with the same buffer and version. load reads the
 * count and then all 150 slots. The byte-array overloads wrap the caller's array in a TdrWriteBuf
 * or TdrReadBuf and call the buffer-object overloads, and visualize renders the same count and
 * elements as text. Reads fill the existing elements, so the array must be fully allocated first,
 * which the constructor does.
 */
using System;
using tsf4g_tdr_csharp;


namespace RESINFO {
	public class    ResBuffIdipCfgList : tsf4g_csharp_interface
	{
		public		int 	iCnt; 	// buff配置
		/// <summary>
		/// Only indices below iCnt are packed, unpacked or shown. The limit of 150 is also
		/// hard-coded in the constructor and in every method, so changing the capacity means
		/// changing all of them.
		/// </summary>
		public         ResBuffIdipConfig[]    astCfgList; 	// buff列表	Count:150	RefMember:iCnt
		
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;

		public	ResBuffIdipCfgList()
		{
			this.construct();

			// Every slot gets a fresh element because unpack and load write into existing elements
			// rather than allocating them, so a null slot would fail there.
			this.astCfgList = new ResBuffIdipConfig[150];
			
			for (int i = 0; i < 150; ++i)
			{
				this.astCfgList[i] = new ResBuffIdipConfig();
      }        
		}

		public TdrError.ErrorType construct () {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER; 
			}

			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType errRet = this.pack (ref destBuf, cutVer);
			if (errRet == TdrError.ErrorType.TDR_NO_ERROR) {
				// The caller's array is replaced and usedSize set only when packing succeeds. On
				// failure both keep the values passed in, even if the writer already holds partial
				// output.
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
      	}
			
			return errRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION: 0 becomes 1 and 7 becomes 1.
			// With both versions at 1, the BASEVERSION check below cannot fail.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_DIFF_VERION;
			}
			
			//写入 iCnt
			iRet = destBuf.writeInt32((int)(this.iCnt));
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

        	//写入 astCfgList
        	if (0 > this.iCnt)
        	{
          		// This range check comes after the count is already written. An iCnt of 151
          		// therefore leaves the count in destBuf and returns
          		// TDR_ERR_ARRAY_GREAT_THEN_HIGH_LIMIT, while an iCnt of 0 writes the count and no
          		// elements.
          		return TdrError.ErrorType.TDR_ERR_ARRAY_LESS_THEN_LOW_LIMIT;
		}
	        else if (150 < this.iCnt)
        	{
        		return TdrError.ErrorType.TDR_ERR_ARRAY_GREAT_THEN_HIGH_LIMIT;
        	}
			for (int iAstCfgListIterator = 0;  iAstCfgListIterator < this.iCnt; ++iAstCfgListIterator)
			{
				// The first failing element stops the loop, and the elements before it stay
				// written in destBuf.
				iRet = this.astCfgList[iAstCfgListIterator].pack (ref destBuf, cutVer);
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER; 
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType errRet = this.unpack (ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, reporting how far the reader got.
			usedSize = srcBuf.getUsedSize ();
			return errRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_DIFF_VERION;
			}

			//读取 iCnt
			iRet = srcBuf.readInt32(ref this.iCnt);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//读取 astCfgList
			
			if (0 > this.iCnt)
			{
				return TdrError.ErrorType.TDR_ERR_ARRAY_LESS_THEN_LOW_LIMIT;
			}
			else if (150 < this.iCnt)
			{
				return TdrError.ErrorType.TDR_ERR_ARRAY_GREAT_THEN_HIGH_LIMIT;
			}
			// iCnt was stored from the buffer before its range check, so a rejected count stays in
			// the field. Elements at or beyond iCnt keep their previous contents.
			for (int iAstCfgListIterator = 0;  iAstCfgListIterator < this.iCnt; ++iAstCfgListIterator)
			{
				iRet = this.astCfgList[iAstCfgListIterator].unpack (ref srcBuf, cutVer);
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		
		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER; 
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType errRet = this.load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return errRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			// load differs from unpack by calling disableEndian on the reader before any read.
			srcBuf.disableEndian ();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_USED_DIFF_VERION;
			}

			//Load iCnt
			iRet = srcBuf.readInt32(ref this.iCnt);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}

			//Load astCfgList
			for (int iAstCfgListIterator = 0;  iAstCfgListIterator < 150; ++iAstCfgListIterator)
			{
				// All 150 slots are read whatever iCnt holds, and iCnt is not range-checked here,
				// so the input must contain 150 element records after the count.
				iRet = this.astCfgList[iAstCfgListIterator].load (ref srcBuf, cutVer);
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType errRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return errRet;
		}
		
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iCnt]", "{0:d}", new object[] {this.iCnt});
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (0 > this.iCnt)
			{
				return TdrError.ErrorType.TDR_ERR_ARRAY_LESS_THEN_LOW_LIMIT;
			}
			else if (150 < this.iCnt)
			{
				return TdrError.ErrorType.TDR_ERR_ARRAY_GREAT_THEN_HIGH_LIMIT;
			}
			// Null slots are skipped. Each element gets an index header and is then printed one
			// level deeper for a non-negative indent; a negative indent is passed through
			// unchanged.
			for (int iAstCfgListIterator = 0; iAstCfgListIterator < this.iCnt; ++iAstCfgListIterator)
			{
				if (null == this.astCfgList [iAstCfgListIterator])
				{
					continue;
				}

				iRet =
					TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astCfgList]", iAstCfgListIterator, true);
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = this.astCfgList [iAstCfgListIterator].visualize (ref destBuf, indent, separator);
				}
				else
				{
					iRet =
						this.astCfgList[iAstCfgListIterator].visualize (
							ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo (Byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER; 
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType errRet = this.getSizeInfo (srcBuf, ref sizeInfo);
			return errRet;
		}
		
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo) {
			// Always returns TDR_ERROR_UNKOWN_INFO_TYPE and never sets sizeInfo. This holds for
			// the byte-array overload too, since it delegates here after its length check.
			return TdrError.ErrorType.TDR_ERROR_UNKOWN_INFO_TYPE;
		}
	} // public class    ResBuffIdipCfgList
} //namespace RESINFO
