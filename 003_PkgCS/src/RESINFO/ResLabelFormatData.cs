/*
 * Holds one label-format record as public fields and converts it to and from a flat byte buffer
 * through the TDR buffer types, plus a readable text dump. pack writes the scalar fields and four
 * nested ResColorData records in one fixed sequence, and unpack and load read them back in that
 * same sequence. Changing the field list therefore means editing all three together. Each
 * byte-array overload checks its arguments, wraps the array in a TdrWriteBuf or TdrReadBuf and
 * hands off to the buffer overload. The buffer overload clamps the requested version, then stops
 * at the first call that does not return TDR_NO_ERROR.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// All state is the public fields below, and the serialization methods read and write them in
    /// place; the only extra object state is the astColors array built by the constructor.
    /// </summary>
    public class ResLabelFormatData : tsf4g_csharp_interface
    {
        /// <summary>
        /// The lowest and highest schema versions this type accepts, both 1; no field below is
        /// guarded by a version check, so every field is written and read whatever cutVer ends up
        /// being.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;

        /// <summary>
        /// Fields are declared in the same sequence that pack writes and that unpack and load read,
        /// but the wire layout comes from those method bodies, not from these declarations, so a
        /// reorder must be made in all three methods at once.
        /// </summary>
        public uint dwID;
        public byte bBold;
        public ushort wSize;
        public byte bGradient;
        public ushort wEffectType;
		/// <summary>
		/// Four colour records: the loops in pack, unpack, load and visualize use the literal 4
		/// instead of the array length, and pack, unpack and load call into each entry without a
		/// null check, so the array must keep at least four non-null elements.
		/// </summary>
		public ResColorData[] astColors;
        public byte bFollow;
        public byte bShowBg;
        public uint dwDuration;
        public uint dwMoveDistance;
        public byte bStartTweenType;
        public uint dwStartDuration;
        public uint dwStartMoveDistance;
        public float fStartScaleForm;
        public float fStartScaleTo;
        public uint dwStayTimes;
        public byte bOverflow;
        public ushort wWidth;
        public byte bAlignment;
        public ushort wDepth;
    
    
        public ResLabelFormatData() 
        {
            // The slots are allocated here because unpack and load fill existing objects through
            // astColors[i] instead of creating them, which lets a freshly constructed instance be
            // unpacked directly.
            astColors = new ResColorData[4];
        	for (int i = 0 ; i < 4 ; i++)
			{
			    astColors[i] = new ResColorData();
			}
        }
    
    
        /// <summary>
        /// Does no initialisation and always reports success; defaults come from the constructor
        /// and the fields' default values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }
    
    
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array (size 100 against a
        /// 64-byte array gives TDR_ERR_INVALID_PARAMETER), then packs through a TdrWriteBuf limited
        /// to size bytes. Only on success is buffer reassigned from the write buffer's begin
        /// pointer and usedSize set; on any error both stay as the caller passed them.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
        
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR == ret )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();      
            }
            
            return ret;
        }
    
        /// <summary>
        /// Writes every field in declaration sequence, passing the same clamped cutVer down into
        /// each colour record. It returns at the first write that fails, and earlier writes are not
        /// undone here.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 stands for the current version, and anything newer than CURRVERSION is
            // lowered to it: cutVer 0 becomes 1, cutVer 7 becomes 1, and cutVer 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
        
            ret = destBuf.writeUInt32(dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt8(bBold);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt16(wSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt8(bGradient);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt16(wEffectType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		
			// The colour records go between wEffectType and bFollow, and each nested pack appends
			// its own fields to the same destBuf, so the size of a ResColorData shifts the
			// position of every field after this loop.
			for (int  i = 0 ; i < 4 ; i++)
			{
			    ret = astColors[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
				    return ret;
			    }
			}
			
		    ret = destBuf.writeUInt8(bFollow);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt8(bShowBg);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt32(dwDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt32(dwMoveDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt8(bStartTweenType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt32(dwStartDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt32(dwStartMoveDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    // fStartScaleForm and fStartScaleTo are the only floating-point fields; they use
		    // writeFloat here, readFloat in unpack and load, and the {0:g} format in visualize.
		    ret = destBuf.writeFloat(fStartScaleForm);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeFloat(fStartScaleTo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt32(dwStayTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt8(bOverflow);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt16(wWidth);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt8(bAlignment);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = destBuf.writeUInt16(wDepth);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    return ret;
        }
    
        /// <summary>
        /// Uses the same argument checks as the pack wrapper, but usedSize is assigned from srcBuf
        /// after unpack returns, whatever its result, so the caller gets a value even on failure;
        /// the array itself is never reassigned.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }
    
        /// <summary>
        /// Reads fields back in exactly the sequence pack wrote them, overwriting this object's
        /// fields in place. If a read fails partway, fields read before it already hold the new
        /// values and later ones keep what they held, because nothing is rolled back.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            // With the clamp above, cutVer reaching this check is at most CURRVERSION, and it is
            // rejected only when it falls below BASEVERSION.
            if(BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
        
            ret = srcBuf.readUInt32(ref dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bBold);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt16(ref wSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bGradient);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt16(ref wEffectType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		
			// Fills the four colour objects allocated by the constructor, passing the same clamped
			// cutVer down so the nested records apply the same version rule.
			for (int  i = 0 ; i < 4 ; i++)
			{
			    ret = astColors[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
				    return ret;
			    }
			}
			
		    ret = srcBuf.readUInt8(ref bFollow);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bShowBg);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt32(ref dwDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt32(ref dwMoveDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bStartTweenType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt32(ref dwStartDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt32(ref dwStartMoveDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readFloat(ref fStartScaleForm);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readFloat(ref fStartScaleTo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt32(ref dwStayTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bOverflow);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt16(ref wWidth);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bAlignment);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt16(ref wDepth);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    return ret;
        }
        
    
        /// <summary>
        /// Mirrors the unpack wrapper, including assigning usedSize when the read fails, but
        /// delegates to load instead of unpack.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }
    
        /// <summary>
        /// The field sequence is identical to unpack's. The differences are that disableEndian is
        /// called on srcBuf first and that nested records use their own load, so any change to the
        /// field list must be repeated here as well as in pack and unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This setting is made on the caller's TdrReadBuf, passed by ref, before the version
            // check. It is not restored on any return path, including the early error returns.
            srcBuf.disableEndian();   
            
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if(BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
            
            ret = srcBuf.readUInt32(ref dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bBold);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt16(ref wSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bGradient);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt16(ref wEffectType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		
			// Calls load, not unpack, on each colour record, so the nested records are read
			// through the same buffer object after disableEndian has been applied to it.
			for (int  i = 0 ; i < 4 ; i++)
			{
			    ret = astColors[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
				    return ret;
			    }
			}
			
		    ret = srcBuf.readUInt8(ref bFollow);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bShowBg);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt32(ref dwDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt32(ref dwMoveDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bStartTweenType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt32(ref dwStartDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt32(ref dwStartMoveDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readFloat(ref fStartScaleForm);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readFloat(ref fStartScaleTo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt32(ref dwStayTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bOverflow);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt16(ref wWidth);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt8(ref bAlignment);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    ret = srcBuf.readUInt16(ref wDepth);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
			    return ret;
		    }
		    return ret;
        }
    
    
        /// <summary>
        /// Formats the record into a fresh TdrVisualBuf and copies its text into buffer even when
        /// visualize fails, so on error the string holds the lines produced before the failing
        /// field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        { 	
            TdrVisualBuf vBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref vBuf, indent, separator);
			buffer = vBuf.getVisualBuf();
			return ret;
        }
    
        /// <summary>
        /// Emits one labelled line per field through TdrBufUtil.printVariable, in wire sequence.
        /// Byte fields print as two-digit hex (bBold 5 prints 0x05), wider integers print in
        /// decimal and floats use the general format.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        	// Declared outside the loop and used only as the colour index, which is also passed to
        	// printVariable for the index header.
        	int i;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBold]", "0x{0:x2}", bBold);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wSize]", "{0:d}", wSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGradient]", "0x{0:x2}", bGradient);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEffectType]", "{0:d}", wEffectType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Unlike pack, unpack and load, this loop accepts null entries and skips them without
            // a header line, so the printed indices can have gaps, e.g. 0, 1, 3 when entry 2 is
            // null.
            for (i = 0; i < 4; i++)
			{
			    if (null == astColors[i])
			    {
			        continue;
			    }
			    else
			    {
				    // Prints an index header for entry i before the record's own fields, so each
				    // group of colour lines can be matched to its slot.
				    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astColors]", i, true);
				    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				    {
					    return ret;
				    }
				    // A negative indent is passed to the nested record unchanged; otherwise the
				    // record is indented one level deeper than its header, so indent 2 prints the
				    // header at 2 and the colour fields at 3.
				    if (0 > indent)
			        {
			            ret = astColors[i].visualize(ref destBuf, indent, separator);
			        }
			        else
			        {    
			            ret = astColors[i].visualize(ref destBuf, indent + 1, separator);                   
			        }
				    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				    {
					    return ret;
				    }
				}
			}
        	// Printing resumes at the caller's indent after the colour records, so bFollow and the
        	// fields after it line up with the fields before astColors.
        	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFollow]", "0x{0:x2}", bFollow);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bShowBg]", "0x{0:x2}", bShowBg);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDuration]", "{0:d}", dwDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMoveDistance]", "{0:d}", dwMoveDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStartTweenType]", "0x{0:x2}", bStartTweenType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartDuration]", "{0:d}", dwStartDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartMoveDistance]", "{0:d}", dwStartMoveDistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fStartScaleForm]", "{0:g}", fStartScaleForm);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fStartScaleTo]", "{0:g}", fStartScaleTo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStayTimes]", "{0:d}", dwStayTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOverflow]", "0x{0:x2}", bOverflow);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wWidth]", "{0:d}", wWidth);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAlignment]", "0x{0:x2}", bAlignment);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wDepth]", "{0:d}", wDepth);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            return ret;
        }
    
    
        /// <summary>
        /// Checks that the array is non-empty and that size fits, then calls the buffer overload.
        /// Because that overload returns an error in every case, any call that passes these checks
        /// returns TDR_ERR_TAGDESCRIPTOR_NOT_EXIST and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
        
            // The read buffer is built only to satisfy the buffer overload's signature; nothing is
            // read from it.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }
    
        /// <summary>
        /// Never reads srcBuf and never assigns sizeInfo. It returns
        /// TDR_ERR_TAGDESCRIPTOR_NOT_EXIST on every call, so no size value for this type can be
        /// obtained through either getSizeInfo overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_TAGDESCRIPTOR_NOT_EXIST;
        }
        
    }
}
