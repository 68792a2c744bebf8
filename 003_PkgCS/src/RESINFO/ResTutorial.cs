/*
 * Serializes one tutorial step: numeric fields plus five zero-terminated strings held in
 * fixed-size byte arrays. pack and unpack use a length-prefixed layout: each string is preceded by
 * a 4-byte count of the bytes that follow, terminator included. load reads a different,
 * fixed-width layout with no length prefixes and cannot be fed pack's output. All three walk the
 * fields in the same order, so any field change has to be mirrored in pack, unpack, load and
 * visualize. Each routine stops at the first failing step and returns that error code.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class ResTutorial : tsf4g_csharp_interface
	{
		/// <summary>
		/// The array sizes set here are the capacities that unpack checks incoming strings against.
		/// They also match the widths load reads. pack uses its own literal limits (256, 256, 128,
		/// 256, 32), so resizing an array here means changing the matching literal in pack as well.
		/// </summary>
		public ResTutorial ()
		{
			szCommand = new byte[256] ;
			szDesc = new byte[256] ;
			szHint = new byte[128] ;
			szExcommand = new byte[256] ;
			szAudioName = new byte[32] ;
		}
		/// <summary>
		/// Both versions are 1, so every accepted cutVer ends up as 1. The version checks in pack,
		/// unpack and load do nothing until CURRVERSION is raised.
		/// </summary>
		public static readonly uint BASEVERSION = 1 ;
		public static readonly uint CURRVERSION = 1 ;
		public uint dwId ; //引导ID
		public uint dwNextId ; //后续引导ID
		public byte[] szCommand ; //需要完成的指令
		public byte[] szDesc ; //指令描述
		public int iOffsetX ; //对话框相对指示区域的偏移量X
		public int iOffsetY ; //对话框相对指示区域的偏移量Y
		public byte[] szHint ; //对话内容
		public uint dwInterupt ; //当前指令能否被中断 1能中断 0不中断
		public uint dwRecoverId ; //中断后继续的引导ID
		public uint dwFree ; //当前是否自由，如果值为1则允许当前操作，不提示说明不再继续
		public uint dwDelay ; //下条引导执行间隔
		public byte[] szExcommand ; //完成当前操作所需要的前置指令
		public uint dwFrozen ; //无效果指令，按钮有效但是无效果（图标灰色）
		public uint dwSync ; //同步指令，该指令和前一条指令同时执行不等待，针对无红手指的引导 1同步 0异步
		public uint dwAudioActive; //该引导是否带语音 1有 0无
		public byte[] szAudioName ; //语音名字
		public int iShowMask; //设置当前引导显示标志 0表示正常显示 1表示关闭当前小主机右侧UI 2表示关闭当前UI右侧小主机
		/// <summary>
		/// Leaves every field untouched, including the string arrays, and always reports success.
		/// Calling it does not clear a previously loaded record.
		/// </summary>
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet ;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. It then packs into the
		/// first size bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Only on success are the caller's array and usedSize updated. On failure usedSize
				// keeps its old value, even though some bytes may already have been written.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		/// <summary>
		/// Writes fields in declaration order. Each string becomes a 4-byte length slot followed by
		/// its bytes and one zero byte. With all five strings empty, a record takes 73 bytes: 52
		/// bytes of numbers plus 5 bytes per string (4 for the slot, 1 for the terminator).
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet  = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or anything above CURRVERSION is clamped to CURRVERSION. For example,
			// 0 becomes 1 and 5 becomes 1, while 1 stays 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// After clamping, cutVer can only be below BASEVERSION if BASEVERSION is raised above
			// 1.
			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}
			// The do/while(false) loop exists only so each failed write can break out to a single
			// return. Bytes already written stay in the buffer.
			do
			{
                iRet = destBuf.writeUInt32(this.dwId);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt32(this.dwNextId);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // The current position is saved before reserve(4) opens a 4-byte hole. After the
                // string is written, the hole is filled with the string's byte count.
                int iCurUsedSize = destBuf.getUsedSize () ;
		iRet = destBuf.reserve(4) ;
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    break;
		}

		int iThisBeginPos = destBuf.getUsedSize () ;
                // cstrlen counts bytes up to the first zero. A length of 256 or more is refused,
                // so at most 255 characters plus the terminator (256 bytes) are written. That fits
                // the capacity unpack checks against.
                int iStrlen = TdrTypeUtil.cstrlen(this.szCommand);
                if( iStrlen >= 256 )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MAX_SIZE ;
                    break;
                }

                iRet = destBuf.writeCString(this.szCommand, iStrlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // The terminator is written separately because writeCString is given only iStrlen
                // bytes, which excludes the zero.
                iRet = destBuf.writeUInt8(0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                // For szCommand "go": the slot holds 3, covering 'g', 'o' and the zero byte. This
                // overload writes at the saved offset iCurUsedSize instead of appending.
                int iThisBufSize = destBuf.getUsedSize () - iThisBeginPos ;
                iRet = destBuf.writeUInt32((uint)iThisBufSize, iCurUsedSize);
		        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            break;
		        }
		iCurUsedSize = destBuf.getUsedSize () ;
		iRet = destBuf.reserve(4) ;
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    break;
		}

		iThisBeginPos = destBuf.getUsedSize () ;
                iStrlen = TdrTypeUtil.cstrlen(this.szDesc);
                if( iStrlen >= 256 )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MAX_SIZE ;
                    break;
                }

                iRet = destBuf.writeCString(this.szDesc, iStrlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt8(0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iThisBufSize = destBuf.getUsedSize () - iThisBeginPos ;
                iRet = destBuf.writeUInt32((uint)iThisBufSize, iCurUsedSize);
		        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            break;
		        }
		        // The offsets are written as plain signed 32-bit values with no length slot,
		        // between the szDesc and szHint strings.
		        iRet = destBuf.writeInt32(this.iOffsetX);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeInt32(this.iOffsetY);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iCurUsedSize = destBuf.getUsedSize () ;
		iRet = destBuf.reserve(4) ;
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    break;
		}

		iThisBeginPos = destBuf.getUsedSize () ;
                iStrlen = TdrTypeUtil.cstrlen(this.szHint);
                // szHint has a smaller limit. At most 127 characters are accepted, giving 128
                // bytes with the terminator.
                if( iStrlen >= 128 )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MAX_SIZE ;
                    break;
                }

                iRet = destBuf.writeCString(this.szHint, iStrlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt8(0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iThisBufSize = destBuf.getUsedSize () - iThisBeginPos ;
                iRet = destBuf.writeUInt32((uint)iThisBufSize, iCurUsedSize);
		        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            break;
		        }
		        // These four unsigned fields are written back to back, 16 bytes in total, before
		        // the szExcommand slot.
		        iRet = destBuf.writeUInt32(this.dwInterupt);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt32(this.dwRecoverId);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt32(this.dwFree);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt32(this.dwDelay);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iCurUsedSize = destBuf.getUsedSize () ;
		iRet = destBuf.reserve(4) ;
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    break;
		}

		iThisBeginPos = destBuf.getUsedSize () ;
                iStrlen = TdrTypeUtil.cstrlen(this.szExcommand);
                if( iStrlen >= 256 )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MAX_SIZE ;
                    break;
                }

                iRet = destBuf.writeCString(this.szExcommand, iStrlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt8(0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iThisBufSize = destBuf.getUsedSize () - iThisBeginPos ;
                iRet = destBuf.writeUInt32((uint)iThisBufSize, iCurUsedSize);
		        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            break;
		        }
		        iRet = destBuf.writeUInt32(this.dwFrozen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt32(this.dwSync);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt32(this.dwAudioActive);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iCurUsedSize = destBuf.getUsedSize () ;
		iRet = destBuf.reserve(4) ;
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    break;
		}

		iThisBeginPos = destBuf.getUsedSize () ;
                iStrlen = TdrTypeUtil.cstrlen(this.szAudioName);
                // szAudioName accepts at most 31 characters, giving 32 bytes with the terminator.
                if( iStrlen >= 32 )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MAX_SIZE ;
                    break;
                }

                iRet = destBuf.writeCString(this.szAudioName, iStrlen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iRet = destBuf.writeUInt8(0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                iThisBufSize = destBuf.getUsedSize () - iThisBeginPos ;
                iRet = destBuf.writeUInt32((uint)iThisBufSize, iCurUsedSize);
		        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            break;
		        }
		        // iShowMask is the last field in the layout. unpack and load also read it last.
		        iRet = destBuf.writeInt32(this.iShowMask);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
            } while (false) ;
			return iRet ;
		}
		/// <summary>
		/// Same parameter checks as the pack wrapper. It reads from the first size bytes.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer) ;
			// usedSize is set on failure as well as on success. On failure it tells how far
			// reading got before the error.
			usedSize = srcBuf.getUsedSize();
			return iRet ;
		}
		/// <summary>
		/// Reads the layout that pack writes, in the same order. Each string's 4-byte prefix is
		/// checked before any string bytes are copied.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				 cutVer = CURRVERSION ;
			}

			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH ;
			}

			// Fields read before a failure keep their new values. A failed unpack can therefore
			// leave this object holding a mix of old and new data.
			do
			 {
				iRet = srcBuf.readUInt32(ref this.dwId) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwNextId) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				uint iThisBufSize = 0 ;
				// The prefix is the string's byte count including its terminator. It must not
				// exceed the bytes left in the source, or the read would run past the end of the
				// input.
				iRet = srcBuf.readUInt32(ref iThisBufSize) ;
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                else if ( (int)iThisBufSize > srcBuf.getLeftSize() )
				{
                    iRet = TdrError.ErrorType.TDR_ERR_READ_BUFFER_NOT_ENOUGH ;
                    break;
				}

                // The limit is the current length of the target array, 256 after construction. It
                // is not a constant, so the limit changes if the field is assigned a
                // different-sized array.
                if ((int)iThisBufSize > this.szCommand.GetLength(0))
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MAX_SIZE ;
                    break;
                }
                else if (TdrTypeUtil.TDR_CSTR_MIN_LEN > iThisBufSize)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MIN_SIZE ;
                    break;
                }
                // The string is read straight into the field's array. Bytes past iThisBufSize are
                // not shown being cleared, so they may still hold data from an earlier record.
                iRet = srcBuf.readCString(ref this.szCommand, (int)iThisBufSize) ;
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break ;
                }
                else if ((this.szCommand[((int)iThisBufSize) - 1]) != 0)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_NOT_CORRESPOND_TO_ITEM_SIZE;
                    break;
                }
                // The declared size must equal the C-string length plus TDR_CSTR_MIN_LEN. This
                // means the string's first zero byte must sit exactly where the prefix says the
                // string ends.
                int iStrLen = TdrTypeUtil.cstrlen(this.szCommand) + TdrTypeUtil.TDR_CSTR_MIN_LEN ;

                if (iThisBufSize != iStrLen)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_NOT_CORRESPOND_TO_ITEM_SIZE;
                    break;
                }
				// iThisBufSize is reused for each string's prefix. Every string goes through the
				// same four checks: bytes left, capacity, minimum size, and terminator position.
				iRet = srcBuf.readUInt32(ref iThisBufSize) ;
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                else if ( (int)iThisBufSize > srcBuf.getLeftSize() )
				{
                    iRet = TdrError.ErrorType.TDR_ERR_READ_BUFFER_NOT_ENOUGH ;
                    break;
				}

                if ((int)iThisBufSize > this.szDesc.GetLength(0))
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MAX_SIZE ;
                    break;
                }
                else if (TdrTypeUtil.TDR_CSTR_MIN_LEN > iThisBufSize)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MIN_SIZE ;
                    break;
                }
                iRet = srcBuf.readCString(ref this.szDesc, (int)iThisBufSize) ;
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break ;
                }
                else if ((this.szDesc[((int)iThisBufSize) - 1]) != 0)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_NOT_CORRESPOND_TO_ITEM_SIZE;
                    break;
                }
                iStrLen = TdrTypeUtil.cstrlen(this.szDesc) + TdrTypeUtil.TDR_CSTR_MIN_LEN ;

                if (iThisBufSize != iStrLen)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_NOT_CORRESPOND_TO_ITEM_SIZE;
                    break;
                }
				iRet = srcBuf.readInt32(ref this.iOffsetX) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readInt32(ref this.iOffsetY) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref iThisBufSize) ;
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                else if ( (int)iThisBufSize > srcBuf.getLeftSize() )
				{
                    iRet = TdrError.ErrorType.TDR_ERR_READ_BUFFER_NOT_ENOUGH ;
                    break;
				}

                if ((int)iThisBufSize > this.szHint.GetLength(0))
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MAX_SIZE ;
                    break;
                }
                else if (TdrTypeUtil.TDR_CSTR_MIN_LEN > iThisBufSize)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MIN_SIZE ;
                    break;
                }
                iRet = srcBuf.readCString(ref this.szHint, (int)iThisBufSize) ;
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break ;
                }
                else if ((this.szHint[((int)iThisBufSize) - 1]) != 0)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_NOT_CORRESPOND_TO_ITEM_SIZE;
                    break;
                }
                iStrLen = TdrTypeUtil.cstrlen(this.szHint) + TdrTypeUtil.TDR_CSTR_MIN_LEN ;

                if (iThisBufSize != iStrLen)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_NOT_CORRESPOND_TO_ITEM_SIZE;
                    break;
                }
				iRet = srcBuf.readUInt32(ref this.dwInterupt) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwRecoverId) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwFree) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwDelay) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref iThisBufSize) ;
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                else if ( (int)iThisBufSize > srcBuf.getLeftSize() )
				{
                    iRet = TdrError.ErrorType.TDR_ERR_READ_BUFFER_NOT_ENOUGH ;
                    break;
				}

                if ((int)iThisBufSize > this.szExcommand.GetLength(0))
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MAX_SIZE ;
                    break;
                }
                else if (TdrTypeUtil.TDR_CSTR_MIN_LEN > iThisBufSize)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MIN_SIZE ;
                    break;
                }
                iRet = srcBuf.readCString(ref this.szExcommand, (int)iThisBufSize) ;
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break ;
                }
                else if ((this.szExcommand[((int)iThisBufSize) - 1]) != 0)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_NOT_CORRESPOND_TO_ITEM_SIZE;
                    break;
                }
                iStrLen = TdrTypeUtil.cstrlen(this.szExcommand) + TdrTypeUtil.TDR_CSTR_MIN_LEN ;

                if (iThisBufSize != iStrLen)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_NOT_CORRESPOND_TO_ITEM_SIZE;
                    break;
                }
				iRet = srcBuf.readUInt32(ref this.dwFrozen) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwSync) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwAudioActive) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref iThisBufSize) ;
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break;
                }
                else if ( (int)iThisBufSize > srcBuf.getLeftSize() )
				{
                    iRet = TdrError.ErrorType.TDR_ERR_READ_BUFFER_NOT_ENOUGH ;
                    break;
				}

                if ((int)iThisBufSize > this.szAudioName.GetLength(0))
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MAX_SIZE ;
                    break;
                }
                else if (TdrTypeUtil.TDR_CSTR_MIN_LEN > iThisBufSize)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_BUFFER_EXCEED_MIN_SIZE ;
                    break;
                }
                iRet = srcBuf.readCString(ref this.szAudioName, (int)iThisBufSize) ;
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    break ;
                }
                else if ((this.szAudioName[((int)iThisBufSize) - 1]) != 0)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_NOT_CORRESPOND_TO_ITEM_SIZE;
                    break;
                }
                iStrLen = TdrTypeUtil.cstrlen(this.szAudioName) + TdrTypeUtil.TDR_CSTR_MIN_LEN ;

                if (iThisBufSize != iStrLen)
                {
                    iRet = TdrError.ErrorType.TDR_ERR_STRING_NOT_CORRESPOND_TO_ITEM_SIZE;
                    break;
                }
				iRet = srcBuf.readInt32(ref this.iShowMask) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
			} while (false) ;

			return iRet ;
		}
		/// <summary>
		/// Same parameter checks as the other wrappers. usedSize is likewise reported even when
		/// loading fails.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer) ;
			usedSize = srcBuf.getUsedSize();
			return iRet ;
		}
		/// <summary>
		/// Reads the fixed-width layout. Each string occupies a constant width (256, 256, 128, 256
		/// or 32) with no prefix, and the widths plus the 52 bytes of numbers sum to 976 bytes per
		/// record.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
        	// disableEndian is called on the caller's buffer, which is passed by ref, before any
        	// read. The setting is applied to that buffer object, not to a copy.
        	srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				 cutVer = CURRVERSION ;
			}

			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH ;
			}

			do
			 {
				iRet = srcBuf.readUInt32(ref this.dwId) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwNextId) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				// The width is a literal, not szCommand's current length. Replacing the array with
				// a shorter one would still make load ask for 256 bytes.
				int iThisBufSize = 256 ;
				iRet = srcBuf.readCString(ref this.szCommand, iThisBufSize) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iThisBufSize = 256 ;
				iRet = srcBuf.readCString(ref this.szDesc, iThisBufSize) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				// The offsets sit between szDesc and szHint here too, in the same position as in
				// pack's layout.
				iRet = srcBuf.readInt32(ref this.iOffsetX) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readInt32(ref this.iOffsetY) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iThisBufSize = 128 ;
				iRet = srcBuf.readCString(ref this.szHint, iThisBufSize) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwInterupt) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwRecoverId) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwFree) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwDelay) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iThisBufSize = 256 ;
				// szExcommand has the same 256-byte width as szCommand and szDesc. Only szHint
				// (128) and szAudioName (32) differ.
				iRet = srcBuf.readCString(ref this.szExcommand, iThisBufSize) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwFrozen) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwSync) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readUInt32(ref this.dwAudioActive) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iThisBufSize = 32 ;
				iRet = srcBuf.readCString(ref this.szAudioName, iThisBufSize) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
				iRet = srcBuf.readInt32(ref this.iShowMask) ;
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break ;
				}
			} while (false) ;

			return iRet ;
		}

		/// <summary>
		/// The text is handed back even when a print step fails, so the caller can get a partial
		/// dump along with the error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent,  char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator) ;
			buffer = destBuf.getVisualBuf() ;
			return iRet ;
		}
		/// <summary>
		/// Prints one labelled entry per field, in layout order. It stops at the first print error,
		/// leaving whatever was already appended in destBuf.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR ;

			// Numbers use the "{0:d}" format, so signed fields such as iOffsetX print with a minus
			// sign when negative.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", this.dwId) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNextId]", "{0:d}", this.dwNextId) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			// Strings go through printString with the whole byte array, not a length-limited
			// slice.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCommand]", this.szCommand) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOffsetX]", "{0:d}", this.iOffsetX) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOffsetY]", "{0:d}", this.iOffsetY) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szHint]", this.szHint) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwInterupt]", "{0:d}", this.dwInterupt) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRecoverId]", "{0:d}", this.dwRecoverId) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFree]", "{0:d}", this.dwFree) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDelay]", "{0:d}", this.dwDelay) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szExcommand]", this.szExcommand) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFrozen]", "{0:d}", this.dwFrozen) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSync]", "{0:d}", this.dwSync) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAudioActive]", "{0:d}", this.dwAudioActive) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAudioName]", this.szAudioName) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShowMask]", "{0:d}", this.iShowMask) ;
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet ;
			}
			return iRet ;
		}

		/// <summary>
		/// Rejects an empty array or a size larger than the array, then wraps the first size bytes
		/// and delegates to the TdrReadBuf overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0)|| size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

        	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet ;
		}

		public TdrError.ErrorType	getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_DBG_UNION_METALIB_UNMATCH_CS;
		}
	}
}
