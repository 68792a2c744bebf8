/*
 * Converts a card record to and from byte buffers, and renders it as text. The record holds an id,
 * level, health, star, experience, two equipment bytes, ten 16-bit skill levels, a nested
 * EQUIP_SLOT_ENCHANT_INFO and a nested CSLandBlock. The byte-array entry points validate and wrap
 * the buffer, then pass it to the wrapper overloads. Those overloads clamp cutVer to at most
 * CURRVERSION and then process the fields in one fixed order. Each nested record receives the same
 * buffer and the same clamped cutVer, so its bytes sit inline after the skill levels. The land
 * block is versioned: it is written or read only when cutVer is at least 44.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
	public class CardBaseInfo : tsf4g_csharp_interface
	{
		public ulong ullUniqID;
		public ushort wID;
		public byte bLevel;
		public uint dwHealth;
		public byte bStar;
		public uint dwCurrExp;
		public byte bEquipmentState;
		public byte bEquipmentLv;
		/// <summary>
		/// Holds exactly ten entries. The constructor allocates this array, and every loop below
		/// indexes 0 to 9, so assigning a shorter array would make those loops throw
		/// IndexOutOfRangeException.
		/// </summary>
		public ushort[] SkillLv;
		/// <summary>
		/// Created in the constructor, so the pack, unpack, load and visualize methods call into it
		/// without a null check; setting it to null would make those calls throw.
		/// </summary>
		public EQUIP_SLOT_ENCHANT_INFO stEhtSlot;
		public CSLandBlock stCSLandBlock;
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 44u;
		/// <summary>
		/// Equals CURRVERSION. A cutVer of 43 or lower leaves the land block out of the bytes,
		/// while 0, 44 or anything larger (clamped to 44) includes it.
		/// </summary>
		public static readonly uint VERSION_stCSLandBlock = 44u;
		/// <summary>
		/// Allocates the skill array and both nested records up front, so a freshly built instance
		/// can be packed or visualized immediately.
		/// </summary>
		public CardBaseInfo()
		{
			this.SkillLv = new ushort[10];
			this.stEhtSlot = new EQUIP_SLOT_ENCHANT_INFO();
			this.stCSLandBlock = new CSLandBlock();
		}

		/// <summary>
		/// Reports success and leaves every field unchanged.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			return result;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before wrapping it.
		/// buffer and usedSize change only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
				if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// Maps 0 and any version above 44 to 44, and leaves versions 1 to 44 unchanged; for
			// example, 100 becomes 44 and 30 stays 30.
			if (cutVer == 0u || CardBaseInfo.CURRVERSION < cutVer)
			{
				cutVer = CardBaseInfo.CURRVERSION;
			}
			if (CardBaseInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// The fixed part is written in this order: 8 + 2 + 1 + 4 + 1 + 4 + 1 + 1 = 22
				// bytes of scalars, then 20 bytes of skill levels, for 42 bytes before stEhtSlot.
				// Readers depend on this exact sequence.
				result = destBuf.writeUInt64(this.ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					result = result;
				}
				else
				{
					result = destBuf.writeUInt16(this.wID);
					if (TdrError.ErrorType.TDR_NO_ERROR != result)
					{
						result = result;
					}
					else
					{
						result = destBuf.writeUInt8(this.bLevel);
						if (TdrError.ErrorType.TDR_NO_ERROR != result)
						{
							result = result;
						}
						else
						{
							result = destBuf.writeUInt32(this.dwHealth);
							if (TdrError.ErrorType.TDR_NO_ERROR != result)
							{
								result = result;
							}
							else
							{
								result = destBuf.writeUInt8(this.bStar);
								if (TdrError.ErrorType.TDR_NO_ERROR != result)
								{
									result = result;
								}
								else
								{
									result = destBuf.writeUInt32(this.dwCurrExp);
									if (TdrError.ErrorType.TDR_NO_ERROR != result)
									{
										result = result;
									}
									else
									{
										result = destBuf.writeUInt8(this.bEquipmentState);
										if (TdrError.ErrorType.TDR_NO_ERROR != result)
										{
											result = result;
										}
										else
										{
											result = destBuf.writeUInt8(this.bEquipmentLv);
											if (TdrError.ErrorType.TDR_NO_ERROR != result)
											{
												result = result;
											}
											else
											{
												// Returns on the first element that fails; the
												// elements before it have already been written to
												// the buffer.
												for (int i = 0; i < 10; i++)
												{
													result = destBuf.writeUInt16(this.SkillLv[i]);
													if (TdrError.ErrorType.TDR_NO_ERROR != result)
													{
														return result;
													}
												}
												// The nested record gets this method's clamped
												// cutVer and applies its own version rules to it.
												result = this.stEhtSlot.pack(ref destBuf, cutVer);
												if (TdrError.ErrorType.TDR_NO_ERROR != result)
												{
													result = result;
												}
												else
												{
													// Only at version 44 or above are the land block's 5
													// bytes appended. An older cutVer produces output
													// ending right after stEhtSlot, as older readers
													// expect.
													if (CardBaseInfo.VERSION_stCSLandBlock <= cutVer)
													{
														result = this.stCSLandBlock.pack(ref destBuf, cutVer);
														if (TdrError.ErrorType.TDR_NO_ERROR != result)
														{
															return result;
														}
													}
													result = result;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Sets usedSize even when unpacking fails, so after an error it shows how many bytes were
		/// consumed before the failure.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result2 = this.unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CardBaseInfo.CURRVERSION < cutVer)
			{
				cutVer = CardBaseInfo.CURRVERSION;
			}
			if (CardBaseInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Reads fields in exactly the order pack wrote them; any change to one sequence
				// must be mirrored in the other and in load.
				result = srcBuf.readUInt64(ref this.ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					result = result;
				}
				else
				{
					result = srcBuf.readUInt16(ref this.wID);
					if (TdrError.ErrorType.TDR_NO_ERROR != result)
					{
						result = result;
					}
					else
					{
						result = srcBuf.readUInt8(ref this.bLevel);
						if (TdrError.ErrorType.TDR_NO_ERROR != result)
						{
							result = result;
						}
						else
						{
							result = srcBuf.readUInt32(ref this.dwHealth);
							if (TdrError.ErrorType.TDR_NO_ERROR != result)
							{
								result = result;
							}
							else
							{
								result = srcBuf.readUInt8(ref this.bStar);
								if (TdrError.ErrorType.TDR_NO_ERROR != result)
								{
									result = result;
								}
								else
								{
									result = srcBuf.readUInt32(ref this.dwCurrExp);
									if (TdrError.ErrorType.TDR_NO_ERROR != result)
									{
										result = result;
									}
									else
									{
										result = srcBuf.readUInt8(ref this.bEquipmentState);
										if (TdrError.ErrorType.TDR_NO_ERROR != result)
										{
											result = result;
										}
										else
										{
											result = srcBuf.readUInt8(ref this.bEquipmentLv);
											if (TdrError.ErrorType.TDR_NO_ERROR != result)
											{
												result = result;
											}
											else
											{
												// Fills the existing ten-element array in place; a
												// read failure partway leaves the earlier entries
												// updated and the later ones at their old values.
												for (int i = 0; i < 10; i++)
												{
													result = srcBuf.readUInt16(ref this.SkillLv[i]);
													if (TdrError.ErrorType.TDR_NO_ERROR != result)
													{
														return result;
													}
												}
												result = this.stEhtSlot.unpack(ref srcBuf, cutVer);
												if (TdrError.ErrorType.TDR_NO_ERROR != result)
												{
													result = result;
												}
												else
												{
													// For versions below 44 the data holds no land
													// block, so nothing more is read.
													if (CardBaseInfo.VERSION_stCSLandBlock <= cutVer)
													{
														result = this.stCSLandBlock.unpack(ref srcBuf, cutVer);
														if (TdrError.ErrorType.TDR_NO_ERROR != result)
														{
															return result;
														}
													}
													else
													{
														// Because CSLandBlock.construct leaves its fields
														// untouched, a card unpacked from pre-44 data keeps
														// whatever land type and position the object held
														// before.
														result = this.stCSLandBlock.construct();
														if (TdrError.ErrorType.TDR_NO_ERROR != result)
														{
															return result;
														}
													}
													result = result;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result2 = this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		/// <summary>
		/// Same sequence as unpack, but it starts by calling disableEndian on the buffer. It also
		/// calls load rather than unpack on both nested records, so the whole tree is read the same
		/// way.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CardBaseInfo.CURRVERSION < cutVer)
			{
				cutVer = CardBaseInfo.CURRVERSION;
			}
			if (CardBaseInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = srcBuf.readUInt64(ref this.ullUniqID);
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					result = result;
				}
				else
				{
					result = srcBuf.readUInt16(ref this.wID);
					if (TdrError.ErrorType.TDR_NO_ERROR != result)
					{
						result = result;
					}
					else
					{
						result = srcBuf.readUInt8(ref this.bLevel);
						if (TdrError.ErrorType.TDR_NO_ERROR != result)
						{
							result = result;
						}
						else
						{
							result = srcBuf.readUInt32(ref this.dwHealth);
							if (TdrError.ErrorType.TDR_NO_ERROR != result)
							{
								result = result;
							}
							else
							{
								result = srcBuf.readUInt8(ref this.bStar);
								if (TdrError.ErrorType.TDR_NO_ERROR != result)
								{
									result = result;
								}
								else
								{
									result = srcBuf.readUInt32(ref this.dwCurrExp);
									if (TdrError.ErrorType.TDR_NO_ERROR != result)
									{
										result = result;
									}
									else
									{
										result = srcBuf.readUInt8(ref this.bEquipmentState);
										if (TdrError.ErrorType.TDR_NO_ERROR != result)
										{
											result = result;
										}
										else
										{
											result = srcBuf.readUInt8(ref this.bEquipmentLv);
											if (TdrError.ErrorType.TDR_NO_ERROR != result)
											{
												result = result;
											}
											else
											{
												for (int i = 0; i < 10; i++)
												{
													result = srcBuf.readUInt16(ref this.SkillLv[i]);
													if (TdrError.ErrorType.TDR_NO_ERROR != result)
													{
														return result;
													}
												}
												result = this.stEhtSlot.load(ref srcBuf, cutVer);
												if (TdrError.ErrorType.TDR_NO_ERROR != result)
												{
													result = result;
												}
												else
												{
													if (CardBaseInfo.VERSION_stCSLandBlock <= cutVer)
													{
														// CSLandBlock.load calls disableEndian on the same
														// shared buffer again before reading its two fields.
														result = this.stCSLandBlock.load(ref srcBuf, cutVer);
														if (TdrError.ErrorType.TDR_NO_ERROR != result)
														{
															return result;
														}
													}
													else
													{
														result = this.stCSLandBlock.construct();
														if (TdrError.ErrorType.TDR_NO_ERROR != result)
														{
															return result;
														}
													}
													result = result;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return errorType;
		}

		/// <summary>
		/// Prints each field in declaration order under its bracketed name and stops at the first
		/// error. Byte fields appear as two-digit hex and wider integers in decimal; for example, a
		/// level of 10 prints as 0x0a and an id of 10 as 10.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUniqID]", "{0:d}", new object[]
			{
				this.ullUniqID
			});
			TdrError.ErrorType result;
			if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
			{
				result = errorType;
			}
			else
			{
				errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", new object[]
				{
					this.wID
				});
				if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
				{
					result = errorType;
				}
				else
				{
					errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", new object[]
					{
						this.bLevel
					});
					if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
					{
						result = errorType;
					}
					else
					{
						errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHealth]", "{0:d}", new object[]
						{
							this.dwHealth
						});
						if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
						{
							result = errorType;
						}
						else
						{
							errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStar]", "0x{0:x2}", new object[]
							{
								this.bStar
							});
							if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
							{
								result = errorType;
							}
							else
							{
								errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurrExp]", "{0:d}", new object[]
								{
									this.dwCurrExp
								});
								if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
								{
									result = errorType;
								}
								else
								{
									errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEquipmentState]", "0x{0:x2}", new object[]
									{
										this.bEquipmentState
									});
									if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
									{
										result = errorType;
									}
									else
									{
										errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEquipmentLv]", "0x{0:x2}", new object[]
										{
											this.bEquipmentLv
										});
										if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
										{
											result = errorType;
										}
										else
										{
											// Writes a [SkillLv] header with a count of 10. The
											// loop then appends each value after a space, and the
											// separator character closes the list; ten skills all
											// at level 1 give " 1" ten times followed by the
											// separator.
											errorType = TdrBufUtil.printArray(ref destBuf, indent, separator, "[SkillLv]", 10L);
											if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
											{
												result = errorType;
											}
											else
											{
												for (int i = 0; i < 10; i++)
												{
													errorType = destBuf.sprintf(" {0:d}", new object[]
													{
														this.SkillLv[i]
													});
													if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
													{
														return errorType;
													}
												}
												errorType = destBuf.sprintf("{0}", new object[]
												{
													separator
												});
												if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
												{
													result = errorType;
												}
												else
												{
													// The label for a nested record is written first.
													// The record's fields then follow one indent level
													// deeper; for example, indent 2 makes the child use
													// 3. A negative indent is passed down unchanged.
													errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEhtSlot]", true);
													if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
													{
														result = errorType;
													}
													else
													{
														if (0 > indent)
														{
															errorType = this.stEhtSlot.visualize(ref destBuf, indent, separator);
														}
														else
														{
															errorType = this.stEhtSlot.visualize(ref destBuf, indent + 1, separator);
														}
														if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
														{
															result = errorType;
														}
														else
														{
															// The land block is always printed here regardless
															// of version, even for data unpacked from a version
															// below 44.
															errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSLandBlock]", true);
															if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
															{
																result = errorType;
															}
															else
															{
																if (0 > indent)
																{
																	errorType = this.stCSLandBlock.visualize(ref destBuf, indent, separator);
																}
																else
																{
																	errorType = this.stCSLandBlock.visualize(ref destBuf, indent + 1, separator);
																}
																if (TdrError.ErrorType.TDR_NO_ERROR != errorType)
																{
																	result = errorType;
																}
																else
																{
																	result = errorType;
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Checks the size against the array, wraps it, and returns the wrapper-based overload's
		/// error code.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			TdrError.ErrorType result;
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
				result = sizeInfo2;
			}
			return result;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
