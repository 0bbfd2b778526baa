/*
 * Converts the game's data objects, collections and enums to and from the protobuf wire format
 * through a hand-written TypeModel, with one Write and one Read overload for each of 29 types. The
 * library calls GetKeyImpl to turn a runtime type into a key from the static knownTypes table, and
 * then Serialize or Deserialize switches on that key to reach the matching overload. Message
 * writers emit each field that differs from its zero value as a numbered header plus a value, and
 * nest child messages inside length-prefixed sub-items. Readers loop over field headers, create
 * their target only when needed, accept both packed and unpacked repeated fields, and skip field
 * numbers they do not know. Enums are mapped member by member to fixed wire integers, so the
 * numbers in this class, not the enum declarations, define the stored format.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Instances hold no fields of their own. The only shared state is the static knownTypes table,
/// which the static constructor fills once. Every Write and Read overload is static and is chosen
/// by the static type of its first argument, so the casts in Serialize and Deserialize decide which
/// overload runs.
/// </summary>
public sealed class DDDSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Maps each supported runtime type to the integer key that Serialize and Deserialize switch
	/// on. It is filled once in the static constructor and only read afterwards. Its keys 0 to 28
	/// must match the case labels in both switches, or a type would be cast and written as a
	/// different type.
	/// </summary>
	private static readonly Dictionary<System.Type, int> knownTypes;

	/// <summary>
	/// Writes a standalone Elements value as field 1 with a varint payload. Each named member is
	/// translated to a fixed wire number, from Null as 0 to Void as 15. The mapping goes by member
	/// name rather than by the enum's underlying value, so Fire is written as 5 whatever number the
	/// enum declaration gives it.
	/// </summary>
	private static void Write(Darklet_Data.Elements value, ProtoBuf.ProtoWriter writer)
	{
		// The header is written before the member test, so even Null produces field 1 followed by
		// the value 0 when this overload is used.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		if (value == Darklet_Data.Elements.Null)
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
		}
		else
		{
			if (value == Darklet_Data.Elements.Physical)
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
			else
			{
				if (value == Darklet_Data.Elements.Acid)
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				}
				else
				{
					if (value == Darklet_Data.Elements.Radiation)
					{
						ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					}
					else
					{
						if (value == Darklet_Data.Elements.Miasma)
						{
							ProtoBuf.ProtoWriter.WriteInt32(4, writer);
						}
						else
						{
							if (value == Darklet_Data.Elements.Fire)
							{
								ProtoBuf.ProtoWriter.WriteInt32(5, writer);
							}
							else
							{
								if (value == Darklet_Data.Elements.Cold)
								{
									ProtoBuf.ProtoWriter.WriteInt32(6, writer);
								}
								else
								{
									if (value == Darklet_Data.Elements.Wind)
									{
										ProtoBuf.ProtoWriter.WriteInt32(7, writer);
									}
									else
									{
										if (value == Darklet_Data.Elements.Shock)
										{
											ProtoBuf.ProtoWriter.WriteInt32(8, writer);
										}
										else
										{
											if (value == Darklet_Data.Elements.Gravity)
											{
												ProtoBuf.ProtoWriter.WriteInt32(9, writer);
											}
											else
											{
												if (value == Darklet_Data.Elements.Gold)
												{
													ProtoBuf.ProtoWriter.WriteInt32(10, writer);
												}
												else
												{
													if (value == Darklet_Data.Elements.Holy)
													{
														ProtoBuf.ProtoWriter.WriteInt32(11, writer);
													}
													else
													{
														if (value == Darklet_Data.Elements.Unholy)
														{
															ProtoBuf.ProtoWriter.WriteInt32(12, writer);
														}
														else
														{
															if (value == Darklet_Data.Elements.Spirit)
															{
																ProtoBuf.ProtoWriter.WriteInt32(13, writer);
															}
															else
															{
																if (value == Darklet_Data.Elements.Nature)
																{
																	ProtoBuf.ProtoWriter.WriteInt32(14, writer);
																}
																else
																{
																	if (value == Darklet_Data.Elements.Void)
																	{
																		ProtoBuf.ProtoWriter.WriteInt32(15, writer);
																	}
																	else
																	{
																		// Reached by any value that matches none of the
																		// sixteen names, for example an integer 16 cast to
																		// Elements. No payload is written on this path.
																		ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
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
			}
		}
	}

	/// <summary>
	/// Reads one varint and maps it back to a member. The caller must already have consumed the
	/// field header, as the message readers below do. The value parameter is never read and only
	/// selects this overload. Example: raw 5 becomes Fire, while raw 16 or any negative number
	/// reaches ThrowEnumException.
	/// </summary>
	private static Darklet_Data.Elements Read(Darklet_Data.Elements value, ProtoBuf.ProtoReader reader)
	{
		// Read as a signed Int32, so a payload too large for an int can never match any branch
		// below.
		int raw = reader.ReadInt32();
		Darklet_Data.Elements result;
		if (raw == 0)
		{
			result = Darklet_Data.Elements.Null;
		}
		else
		{
			if (raw == 1)
			{
				result = Darklet_Data.Elements.Physical;
			}
			else
			{
				if (raw == 2)
				{
					result = Darklet_Data.Elements.Acid;
				}
				else
				{
					if (raw == 3)
					{
						result = Darklet_Data.Elements.Radiation;
					}
					else
					{
						if (raw == 4)
						{
							result = Darklet_Data.Elements.Miasma;
						}
						else
						{
							if (raw == 5)
							{
								result = Darklet_Data.Elements.Fire;
							}
							else
							{
								if (raw == 6)
								{
									result = Darklet_Data.Elements.Cold;
								}
								else
								{
									if (raw == 7)
									{
										result = Darklet_Data.Elements.Wind;
									}
									else
									{
										if (raw == 8)
										{
											result = Darklet_Data.Elements.Shock;
										}
										else
										{
											if (raw == 9)
											{
												result = Darklet_Data.Elements.Gravity;
											}
											else
											{
												if (raw == 10)
												{
													result = Darklet_Data.Elements.Gold;
												}
												else
												{
													if (raw == 11)
													{
														result = Darklet_Data.Elements.Holy;
													}
													else
													{
														if (raw == 12)
														{
															result = Darklet_Data.Elements.Unholy;
														}
														else
														{
															if (raw == 13)
															{
																result = Darklet_Data.Elements.Spirit;
															}
															else
															{
																if (raw == 14)
																{
																	result = Darklet_Data.Elements.Nature;
																}
																else
																{
																	if (raw == 15)
																	{
																		result = Darklet_Data.Elements.Void;
																	}
																	else
																	{
																		// A placeholder that makes result definitely
																		// assigned on every path before the enum error is
																		// raised through the reader.
																		result = default(Darklet_Data.Elements);
																		reader.ThrowEnumException(typeof(Darklet_Data.Elements), raw);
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
			}
		}
		// Reached only through one of the sixteen matched branches, unless ThrowEnumException
		// returns.
		return result;
	}

	private static void Write(Darklet_Data.Ranks value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		if (value == Darklet_Data.Ranks.I)
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
		}
		else
		{
			if (value == Darklet_Data.Ranks.II)
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
			else
			{
				if (value == Darklet_Data.Ranks.III)
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				}
				else
				{
					if (value == Darklet_Data.Ranks.IV)
					{
						ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					}
					else
					{
						ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
					}
				}
			}
		}
	}

	/// <summary>
	/// The inverse of the Ranks writer. Raw 2 becomes III, while raw 4 or any negative value goes
	/// to the error branch. The value argument is not used.
	/// </summary>
	private static Darklet_Data.Ranks Read(Darklet_Data.Ranks value, ProtoBuf.ProtoReader reader)
	{
		int raw = reader.ReadInt32();
		Darklet_Data.Ranks result;
		if (raw == 0)
		{
			result = Darklet_Data.Ranks.I;
		}
		else
		{
			if (raw == 1)
			{
				result = Darklet_Data.Ranks.II;
			}
			else
			{
				if (raw == 2)
				{
					result = Darklet_Data.Ranks.III;
				}
				else
				{
					if (raw == 3)
					{
						result = Darklet_Data.Ranks.IV;
					}
					else
					{
						// Placeholder assignment that keeps result definitely assigned when the
						// raw number is out of range.
						result = default(Darklet_Data.Ranks);
						reader.ThrowEnumException(typeof(Darklet_Data.Ranks), raw);
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Effects are numbered from 1 (Elemental) to 5 (Rec) on the wire, with no member written as 0.
	/// Any value other than these five named members reaches ThrowEnumException and writes no
	/// payload.
	/// </summary>
	private static void Write(Darklet_Data.Effects value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		if (value == Darklet_Data.Effects.Elemental)
		{
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
		}
		else
		{
			if (value == Darklet_Data.Effects.HP)
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			}
			else
			{
				if (value == Darklet_Data.Effects.MP)
				{
					ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				}
				else
				{
					if (value == Darklet_Data.Effects.Fus)
					{
						ProtoBuf.ProtoWriter.WriteInt32(4, writer);
					}
					else
					{
						if (value == Darklet_Data.Effects.Rec)
						{
							ProtoBuf.ProtoWriter.WriteInt32(5, writer);
						}
						else
						{
							// Catches every value outside the five names, including integers cast
							// to Effects that the enum may not declare.
							ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Accepts only raw 1 to 5. A raw 0 is rejected here just as 6 is, because no member is mapped
	/// to 0 on the wire.
	/// </summary>
	private static Darklet_Data.Effects Read(Darklet_Data.Effects value, ProtoBuf.ProtoReader reader)
	{
		int raw = reader.ReadInt32();
		Darklet_Data.Effects result;
		if (raw == 1)
		{
			result = Darklet_Data.Effects.Elemental;
		}
		else
		{
			if (raw == 2)
			{
				result = Darklet_Data.Effects.HP;
			}
			else
			{
				if (raw == 3)
				{
					result = Darklet_Data.Effects.MP;
				}
				else
				{
					if (raw == 4)
					{
						result = Darklet_Data.Effects.Fus;
					}
					else
					{
						if (raw == 5)
						{
							result = Darklet_Data.Effects.Rec;
						}
						else
						{
							// Placeholder before the error call. result is returned only if
							// ThrowEnumException returns.
							result = default(Darklet_Data.Effects);
							reader.ThrowEnumException(typeof(Darklet_Data.Effects), raw);
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Seventeen members are mapped to 0 through 16, and None is mapped to -1. As a negative Int32
	/// varint, -1 takes ten bytes on the wire, while each of the other members fits in one byte.
	/// </summary>
	private static void Write(Darklet_Data.DarkletSortTypes value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		if (value == Darklet_Data.DarkletSortTypes.None)
		{
			// The only negative wire number in this class. Readers of this data must accept -1 as
			// a valid sort type.
			ProtoBuf.ProtoWriter.WriteInt32(-1, writer);
		}
		else
		{
			if (value == Darklet_Data.DarkletSortTypes.Chronological)
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
			else
			{
				if (value == Darklet_Data.DarkletSortTypes.ReverseChronological)
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				}
				else
				{
					if (value == Darklet_Data.DarkletSortTypes.RankAscending)
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					}
					else
					{
						if (value == Darklet_Data.DarkletSortTypes.RankDescending)
						{
							ProtoBuf.ProtoWriter.WriteInt32(3, writer);
						}
						else
						{
							if (value == Darklet_Data.DarkletSortTypes.FromStart)
							{
								ProtoBuf.ProtoWriter.WriteInt32(4, writer);
							}
							else
							{
								if (value == Darklet_Data.DarkletSortTypes.FromBack)
								{
									ProtoBuf.ProtoWriter.WriteInt32(5, writer);
								}
								else
								{
									if (value == Darklet_Data.DarkletSortTypes.AttributeAscending)
									{
										ProtoBuf.ProtoWriter.WriteInt32(6, writer);
									}
									else
									{
										if (value == Darklet_Data.DarkletSortTypes.AttributeDescending)
										{
											ProtoBuf.ProtoWriter.WriteInt32(7, writer);
										}
										else
										{
											if (value == Darklet_Data.DarkletSortTypes.FirstElement)
											{
												ProtoBuf.ProtoWriter.WriteInt32(8, writer);
											}
											else
											{
												if (value == Darklet_Data.DarkletSortTypes.SecondElement)
												{
													ProtoBuf.ProtoWriter.WriteInt32(9, writer);
												}
												else
												{
													if (value == Darklet_Data.DarkletSortTypes.Level)
													{
														ProtoBuf.ProtoWriter.WriteInt32(10, writer);
													}
													else
													{
														if (value == Darklet_Data.DarkletSortTypes.Skill)
														{
															ProtoBuf.ProtoWriter.WriteInt32(11, writer);
														}
														else
														{
															if (value == Darklet_Data.DarkletSortTypes.Favorite)
															{
																ProtoBuf.ProtoWriter.WriteInt32(12, writer);
															}
															else
															{
																if (value == Darklet_Data.DarkletSortTypes.Selected)
																{
																	ProtoBuf.ProtoWriter.WriteInt32(13, writer);
																}
																else
																{
																	if (value == Darklet_Data.DarkletSortTypes.Slot)
																	{
																		ProtoBuf.ProtoWriter.WriteInt32(14, writer);
																	}
																	else
																	{
																		if (value == Darklet_Data.DarkletSortTypes.Instance)
																		{
																			ProtoBuf.ProtoWriter.WriteInt32(15, writer);
																		}
																		else
																		{
																			if (value == Darklet_Data.DarkletSortTypes.New)
																			{
																				ProtoBuf.ProtoWriter.WriteInt32(16, writer);
																			}
																			else
																			{
																				// Any value that is neither None nor one of the
																				// seventeen mapped names ends here.
																				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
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
					}
				}
			}
		}
	}

	/// <summary>
	/// Accepts -1 through 16. The -1 branch lets None survive a round trip. Raw 17 or -2 reaches
	/// ThrowEnumException. The value argument only selects the overload.
	/// </summary>
	private static Darklet_Data.DarkletSortTypes Read(Darklet_Data.DarkletSortTypes value, ProtoBuf.ProtoReader reader)
	{
		int raw = reader.ReadInt32();
		Darklet_Data.DarkletSortTypes result;
		// Tested first because -1 is the one value below the contiguous 0 to 16 range.
		if (raw == -1)
		{
			result = Darklet_Data.DarkletSortTypes.None;
		}
		else
		{
			if (raw == 0)
			{
				result = Darklet_Data.DarkletSortTypes.Chronological;
			}
			else
			{
				if (raw == 1)
				{
					result = Darklet_Data.DarkletSortTypes.ReverseChronological;
				}
				else
				{
					if (raw == 2)
					{
						result = Darklet_Data.DarkletSortTypes.RankAscending;
					}
					else
					{
						if (raw == 3)
						{
							result = Darklet_Data.DarkletSortTypes.RankDescending;
						}
						else
						{
							if (raw == 4)
							{
								result = Darklet_Data.DarkletSortTypes.FromStart;
							}
							else
							{
								if (raw == 5)
								{
									result = Darklet_Data.DarkletSortTypes.FromBack;
								}
								else
								{
									if (raw == 6)
									{
										result = Darklet_Data.DarkletSortTypes.AttributeAscending;
									}
									else
									{
										if (raw == 7)
										{
											result = Darklet_Data.DarkletSortTypes.AttributeDescending;
										}
										else
										{
											if (raw == 8)
											{
												result = Darklet_Data.DarkletSortTypes.FirstElement;
											}
											else
											{
												if (raw == 9)
												{
													result = Darklet_Data.DarkletSortTypes.SecondElement;
												}
												else
												{
													if (raw == 10)
													{
														result = Darklet_Data.DarkletSortTypes.Level;
													}
													else
													{
														if (raw == 11)
														{
															result = Darklet_Data.DarkletSortTypes.Skill;
														}
														else
														{
															if (raw == 12)
															{
																result = Darklet_Data.DarkletSortTypes.Favorite;
															}
															else
															{
																if (raw == 13)
																{
																	result = Darklet_Data.DarkletSortTypes.Selected;
																}
																else
																{
																	if (raw == 14)
																	{
																		result = Darklet_Data.DarkletSortTypes.Slot;
																	}
																	else
																	{
																		if (raw == 15)
																		{
																			result = Darklet_Data.DarkletSortTypes.Instance;
																		}
																		else
																		{
																			if (raw == 16)
																			{
																				result = Darklet_Data.DarkletSortTypes.New;
																			}
																			else
																			{
																				// Placeholder for any raw number outside -1 to 16
																				// before the error call.
																				result = default(Darklet_Data.DarkletSortTypes);
																				reader.ThrowEnumException(typeof(Darklet_Data.DarkletSortTypes), raw);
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
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Three members written in declared order as 0, 1 and 2, with TeamSize as the zero value.
	/// Anything else reaches ThrowEnumException.
	/// </summary>
	private static void Write(Darklet_Data.NonElementalTeamStats value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		if (value == Darklet_Data.NonElementalTeamStats.TeamSize)
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
		}
		else
		{
			if (value == Darklet_Data.NonElementalTeamStats.EquipmentSlot)
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
			else
			{
				if (value == Darklet_Data.NonElementalTeamStats.FormationRestriction)
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				}
				else
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				}
			}
		}
	}

	/// <summary>
	/// Raw 1 becomes EquipmentSlot. Raw 3 or above, or any negative number, is rejected.
	/// </summary>
	private static Darklet_Data.NonElementalTeamStats Read(Darklet_Data.NonElementalTeamStats value, ProtoBuf.ProtoReader reader)
	{
		int raw = reader.ReadInt32();
		Darklet_Data.NonElementalTeamStats result;
		if (raw == 0)
		{
			result = Darklet_Data.NonElementalTeamStats.TeamSize;
		}
		else
		{
			if (raw == 1)
			{
				result = Darklet_Data.NonElementalTeamStats.EquipmentSlot;
			}
			else
			{
				if (raw == 2)
				{
					result = Darklet_Data.NonElementalTeamStats.FormationRestriction;
				}
				else
				{
					result = default(Darklet_Data.NonElementalTeamStats);
					reader.ThrowEnumException(typeof(Darklet_Data.NonElementalTeamStats), raw);
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Unlocked, Selected and New are written as 0, 1 and 2. These numbers belong to SpriteIDs
	/// alone. The similarly named DarkletSortTypes members Selected and New use 13 and 16.
	/// </summary>
	private static void Write(Darklet_Data.SpriteIDs value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		if (value == Darklet_Data.SpriteIDs.Unlocked)
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
		}
		else
		{
			if (value == Darklet_Data.SpriteIDs.Selected)
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
			else
			{
				if (value == Darklet_Data.SpriteIDs.New)
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				}
				else
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				}
			}
		}
	}

	/// <summary>
	/// Raw 2 becomes New. Values outside 0 to 2 go to the error branch.
	/// </summary>
	private static Darklet_Data.SpriteIDs Read(Darklet_Data.SpriteIDs value, ProtoBuf.ProtoReader reader)
	{
		int raw = reader.ReadInt32();
		Darklet_Data.SpriteIDs result;
		if (raw == 0)
		{
			result = Darklet_Data.SpriteIDs.Unlocked;
		}
		else
		{
			if (raw == 1)
			{
				result = Darklet_Data.SpriteIDs.Selected;
			}
			else
			{
				if (raw == 2)
				{
					result = Darklet_Data.SpriteIDs.New;
				}
				else
				{
					result = default(Darklet_Data.SpriteIDs);
					reader.ThrowEnumException(typeof(Darklet_Data.SpriteIDs), raw);
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Uses the same wire numbers as Effects, Elemental 1 through Rec 5, but for a separate enum
	/// type, so it needs its own overload and its own key. A value outside the five names reaches
	/// ThrowEnumException.
	/// </summary>
	private static void Write(Darklet_Data.EquipmentEffects value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		if (value == Darklet_Data.EquipmentEffects.Elemental)
		{
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
		}
		else
		{
			if (value == Darklet_Data.EquipmentEffects.HP)
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			}
			else
			{
				if (value == Darklet_Data.EquipmentEffects.MP)
				{
					ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				}
				else
				{
					if (value == Darklet_Data.EquipmentEffects.Fus)
					{
						ProtoBuf.ProtoWriter.WriteInt32(4, writer);
					}
					else
					{
						if (value == Darklet_Data.EquipmentEffects.Rec)
						{
							ProtoBuf.ProtoWriter.WriteInt32(5, writer);
						}
						else
						{
							ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Like the Effects reader, it accepts raw 1 to 5 and rejects 0. EquipmentAttribute reads its
	/// field 2 through this method.
	/// </summary>
	private static Darklet_Data.EquipmentEffects Read(Darklet_Data.EquipmentEffects value, ProtoBuf.ProtoReader reader)
	{
		int raw = reader.ReadInt32();
		Darklet_Data.EquipmentEffects result;
		if (raw == 1)
		{
			result = Darklet_Data.EquipmentEffects.Elemental;
		}
		else
		{
			if (raw == 2)
			{
				result = Darklet_Data.EquipmentEffects.HP;
			}
			else
			{
				if (raw == 3)
				{
					result = Darklet_Data.EquipmentEffects.MP;
				}
				else
				{
					if (raw == 4)
					{
						result = Darklet_Data.EquipmentEffects.Fus;
					}
					else
					{
						if (raw == 5)
						{
							result = Darklet_Data.EquipmentEffects.Rec;
						}
						else
						{
							result = default(Darklet_Data.EquipmentEffects);
							reader.ThrowEnumException(typeof(Darklet_Data.EquipmentEffects), raw);
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Six currencies numbered 0 (Coin) to 5 (TC). Coin is the zero value and the fallback used by
	/// ReadBoxedCurrencyCost.
	/// </summary>
	private static void Write(Darklet_Data.CurrencyCost value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		if (value == Darklet_Data.CurrencyCost.Coin)
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
		}
		else
		{
			if (value == Darklet_Data.CurrencyCost.Beads)
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
			else
			{
				if (value == Darklet_Data.CurrencyCost.KeyCard)
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				}
				else
				{
					if (value == Darklet_Data.CurrencyCost.Token)
					{
						ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					}
					else
					{
						if (value == Darklet_Data.CurrencyCost.Cartoken)
						{
							ProtoBuf.ProtoWriter.WriteInt32(4, writer);
						}
						else
						{
							if (value == Darklet_Data.CurrencyCost.TC)
							{
								ProtoBuf.ProtoWriter.WriteInt32(5, writer);
							}
							else
							{
								ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Raw 4 becomes Cartoken. Raw 6 or any negative number reaches ThrowEnumException.
	/// </summary>
	private static Darklet_Data.CurrencyCost Read(Darklet_Data.CurrencyCost value, ProtoBuf.ProtoReader reader)
	{
		int raw = reader.ReadInt32();
		Darklet_Data.CurrencyCost result;
		if (raw == 0)
		{
			result = Darklet_Data.CurrencyCost.Coin;
		}
		else
		{
			if (raw == 1)
			{
				result = Darklet_Data.CurrencyCost.Beads;
			}
			else
			{
				if (raw == 2)
				{
					result = Darklet_Data.CurrencyCost.KeyCard;
				}
				else
				{
					if (raw == 3)
					{
						result = Darklet_Data.CurrencyCost.Token;
					}
					else
					{
						if (raw == 4)
						{
							result = Darklet_Data.CurrencyCost.Cartoken;
						}
						else
						{
							if (raw == 5)
							{
								result = Darklet_Data.CurrencyCost.TC;
							}
							else
							{
								result = default(Darklet_Data.CurrencyCost);
								reader.ThrowEnumException(typeof(Darklet_Data.CurrencyCost), raw);
							}
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Writes up to five fields: element (1), effect id (2), level progression floats (3, one
	/// header per element), linear increment (4) and base (5). Each scalar field equal to its zero
	/// value is left out. The reader then leaves that member as the target instance already holds
	/// it.
	/// </summary>
	private static void Write(DarkletAttribute obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted. An instance of a subclass goes to
		// ThrowUnexpectedSubtype, because this method writes only the members declared on
		// DarkletAttribute.
		if (obj.GetType() != typeof(DarkletAttribute))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DarkletAttribute), obj.GetType());
		}
		// The element mapping below repeats the standalone Elements writer, using this message's
		// field 1. An element of Null is the wire zero and is omitted entirely.
		Darklet_Data.Elements mEffectElement = obj.mEffectElement;
		if (mEffectElement != Darklet_Data.Elements.Null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			if (mEffectElement == Darklet_Data.Elements.Null)
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
			else
			{
				if (mEffectElement == Darklet_Data.Elements.Physical)
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				}
				else
				{
					if (mEffectElement == Darklet_Data.Elements.Acid)
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					}
					else
					{
						if (mEffectElement == Darklet_Data.Elements.Radiation)
						{
							ProtoBuf.ProtoWriter.WriteInt32(3, writer);
						}
						else
						{
							if (mEffectElement == Darklet_Data.Elements.Miasma)
							{
								ProtoBuf.ProtoWriter.WriteInt32(4, writer);
							}
							else
							{
								if (mEffectElement == Darklet_Data.Elements.Fire)
								{
									ProtoBuf.ProtoWriter.WriteInt32(5, writer);
								}
								else
								{
									if (mEffectElement == Darklet_Data.Elements.Cold)
									{
										ProtoBuf.ProtoWriter.WriteInt32(6, writer);
									}
									else
									{
										if (mEffectElement == Darklet_Data.Elements.Wind)
										{
											ProtoBuf.ProtoWriter.WriteInt32(7, writer);
										}
										else
										{
											if (mEffectElement == Darklet_Data.Elements.Shock)
											{
												ProtoBuf.ProtoWriter.WriteInt32(8, writer);
											}
											else
											{
												if (mEffectElement == Darklet_Data.Elements.Gravity)
												{
													ProtoBuf.ProtoWriter.WriteInt32(9, writer);
												}
												else
												{
													if (mEffectElement == Darklet_Data.Elements.Gold)
													{
														ProtoBuf.ProtoWriter.WriteInt32(10, writer);
													}
													else
													{
														if (mEffectElement == Darklet_Data.Elements.Holy)
														{
															ProtoBuf.ProtoWriter.WriteInt32(11, writer);
														}
														else
														{
															if (mEffectElement == Darklet_Data.Elements.Unholy)
															{
																ProtoBuf.ProtoWriter.WriteInt32(12, writer);
															}
															else
															{
																if (mEffectElement == Darklet_Data.Elements.Spirit)
																{
																	ProtoBuf.ProtoWriter.WriteInt32(13, writer);
																}
																else
																{
																	if (mEffectElement == Darklet_Data.Elements.Nature)
																	{
																		ProtoBuf.ProtoWriter.WriteInt32(14, writer);
																	}
																	else
																	{
																		if (mEffectElement == Darklet_Data.Elements.Void)
																		{
																			ProtoBuf.ProtoWriter.WriteInt32(15, writer);
																		}
																		else
																		{
																			ProtoBuf.ProtoWriter.ThrowEnumException(writer, mEffectElement);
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
				}
			}
		}
		// An id of 0 is not written. After a round trip, the field holds whatever a newly
		// constructed DarkletAttribute starts with.
		int mEffectID = obj.mEffectID;
		if (mEffectID != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mEffectID, writer);
		}
		// Each float gets its own field-3 header and a four-byte Fixed32 payload, unpacked. A
		// three-item list costs three headers plus 12 bytes. A null list and an empty list both
		// write nothing, so the reader cannot tell them apart.
		List<float> mLevelProgression = obj.mLevelProgression;
		if (mLevelProgression != null)
		{
			// Uses List's own enumerator, so changing the list while it is being written makes
			// MoveNext throw InvalidOperationException.
			using (List<float>.Enumerator enumerator = mLevelProgression.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					float item = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
					ProtoBuf.ProtoWriter.WriteSingle(item, writer);
				}
			}
		}
		// The != 0f test treats -0f as zero, so both 0 and -0 are omitted. NaN compares unequal
		// and is written.
		float mLinearIncrement = obj.mLinearIncrement;
		if (mLinearIncrement != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(mLinearIncrement, writer);
		}
		// Same rule as the linear increment: the base value goes out as Fixed32 field 5 only when
		// it is nonzero.
		float mBase = obj.mBase;
		if (mBase != 0f)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
			ProtoBuf.ProtoWriter.WriteSingle(mBase, writer);
		}
	}

	/// <summary>
	/// Loops over field headers until ReadFieldHeader returns 0 at the end of the enclosing
	/// sub-item or stream. The target is created when the first header of any kind arrives, or
	/// after the loop if none arrived, so an empty message still yields a new DarkletAttribute and
	/// never null. When the caller passes an existing obj, the fields read are merged into it.
	/// </summary>
	private static DarkletAttribute Read(DarkletAttribute obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		// Field numbers 1 to 5 are dispatched through the nested tests below. Any other positive
		// number falls through to the skip branch.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								// The target is created even for an unknown field, so a message
								// made only of unknown fields still produces an instance.
								if (obj == null)
								{
									DarkletAttribute created = new DarkletAttribute();
									// Registers the new instance with the reader before any field
									// is stored into it, as protobuf-net expects for objects it
									// creates.
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								// Unknown field numbers are skipped by wire type, so data written
								// with extra fields still loads.
								reader.SkipField();
							}
							else
							{
								if (obj == null)
								{
									DarkletAttribute created = new DarkletAttribute();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								float mBase = reader.ReadSingle();
								obj.mBase = mBase;
							}
						}
						else
						{
							if (obj == null)
							{
								DarkletAttribute created = new DarkletAttribute();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							float mLinearIncrement = reader.ReadSingle();
							obj.mLinearIncrement = mLinearIncrement;
						}
					}
					else
					{
						if (obj == null)
						{
							DarkletAttribute created = new DarkletAttribute();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						// list2 keeps the original reference so that the end of this branch can
						// tell whether a replacement list had to be created.
						List<float> list = obj.mLevelProgression;
						List<float> list2 = list;
						if (list == null)
						{
							list = new List<float>();
						}
						// Both encodings are accepted. Unpacked data is a run of Fixed32 entries,
						// which the do-while consumes while the next header repeats field 3.
						// Packed data is a single length-delimited block (WireType.String) of
						// floats.
						if (reader.WireType != ProtoBuf.WireType.String)
						{
							// The field number is remembered so that TryReadFieldHeader consumes
							// the next header only when it repeats this field. A different header
							// stays in place for the outer loop.
							int fieldNumber = reader.FieldNumber;
							do
							{
								list.Add(reader.ReadSingle());
							}
							while (reader.TryReadFieldHeader(fieldNumber));
						}
						else
						{
							// Opens the packed block. Reads inside it are limited to the block's
							// declared length until EndSubItem.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							// HasSubValue reports whether another Fixed32 value remains inside the
							// packed block. For example, a 12-byte block yields three floats.
							while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
							{
								list.Add(reader.ReadSingle());
							}
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						// If list2 still equals list, the existing list was filled in place and
						// needs no assignment. Otherwise the list is new and is stored on obj.
						// Example: mLevelProgression is null and two floats arrive, so list2
						// (null) differs from the new list and the two-item list is assigned.
						list2 = ((list2 == list) ? null : list);
						if (list2 != null)
						{
							obj.mLevelProgression = list2;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						DarkletAttribute created = new DarkletAttribute();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int mEffectID = reader.ReadInt32();
					obj.mEffectID = mEffectID;
				}
			}
			else
			{
				if (obj == null)
				{
					DarkletAttribute created = new DarkletAttribute();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// The default argument only selects the Elements overload. That overload reads the
				// varint that follows the header this loop has already consumed.
				Darklet_Data.Elements mEffectElement = DDDSerializer.Read(default(Darklet_Data.Elements), reader);
				obj.mEffectElement = mEffectElement;
			}
		}
		// Covers the case of no headers at all, for instance a zero-length sub-item, so callers
		// always receive an object.
		if (obj == null)
		{
			DarkletAttribute created = new DarkletAttribute();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes each attribute as its own field-1 sub-item. The list itself has no wrapper, so the
	/// attributes appear as repeated field 1 directly inside this message.
	/// </summary>
	private static void Write(DarkletEffectsStack obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(DarkletEffectsStack))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DarkletEffectsStack), obj.GetType());
		}
		List<DarkletAttribute> mAttributeStack = obj.mAttributeStack;
		if (mAttributeStack != null)
		{
			using (List<DarkletAttribute>.Enumerator enumerator = mAttributeStack.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					DarkletAttribute darkletAttribute = enumerator.Current;
					// Wire type String marks a length-delimited entry, which the reader's
					// StartSubItem expects.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem bracket the nested body so that its length
					// prefix can be filled in. The three calls must stay paired and in this order
					// for every entry.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(darkletAttribute, writer);
					DDDSerializer.Write(darkletAttribute, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	/// <summary>
	/// Every field-1 entry is read as a nested DarkletAttribute with a null target, so each element
	/// is a new object. A run of consecutive entries is consumed by the do-while. Entries that
	/// reappear after other fields come back through the outer loop and are appended to the same
	/// list.
	/// </summary>
	private static DarkletEffectsStack Read(DarkletEffectsStack obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					DarkletEffectsStack created = new DarkletEffectsStack();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					DarkletEffectsStack created = new DarkletEffectsStack();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// An existing mAttributeStack is extended rather than cleared, so reading into a
				// populated stack keeps its old attributes ahead of the new ones.
				List<DarkletAttribute> list = obj.mAttributeStack;
				List<DarkletAttribute> list2 = list;
				if (list == null)
				{
					list = new List<DarkletAttribute>();
				}
				// Message entries have no packed form, so only the repeated-header encoding is
				// handled here.
				int fieldNumber = reader.FieldNumber;
				do
				{
					// Limits the reader to this entry's length, so the nested loop stops at the
					// entry's end. EndSubItem then restores the outer limit.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null forces a new DarkletAttribute per entry instead of merging
					// entries into one object.
					DarkletAttribute item = DDDSerializer.Read((DarkletAttribute)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				// Same reference test as in the float list: only a newly created list is assigned
				// back to the stack.
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					obj.mAttributeStack = list2;
				}
			}
		}
		// An empty stack message yields an instance whose mAttributeStack is left as the
		// constructor set it.
		if (obj == null)
		{
			DarkletEffectsStack created = new DarkletEffectsStack();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Time is written on every call as field 1, even at its default value, through BclHelpers'
	/// nested DateTime encoding. Fields 2 to 8 are ints and bools, each omitted when zero or false.
	/// </summary>
	private static void Write(DarkletInstance obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(DarkletInstance))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DarkletInstance), obj.GetType());
		}
		// The DateTime is a length-delimited sub-message, which is why the header uses
		// WireType.String.
		DateTime time = obj.Time;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		ProtoBuf.BclHelpers.WriteDateTime(time, writer);
		// A type id of 0 is indistinguishable from an absent field once written.
		int darkletTypeID = obj.DarkletTypeID;
		if (darkletTypeID != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(darkletTypeID, writer);
		}
		int level = obj.Level;
		if (level != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(level, writer);
		}
		// Booleans are written only when true. False is carried by the field being absent, and the
		// reader never assigns it.
		bool favorited = obj.Favorited;
		if (favorited)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(favorited, writer);
		}
		bool selected = obj.Selected;
		if (selected)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(selected, writer);
		}
		int toNextLevel = obj.ToNextLevel;
		if (toNextLevel != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(toNextLevel, writer);
		}
		bool @new = obj.New;
		if (@new)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(@new, writer);
		}
		int slot = obj.Slot;
		if (slot != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(slot, writer);
		}
	}

	/// <summary>
	/// Fields 1 to 8 mirror the writer, and each branch creates obj if needed before assigning.
	/// Omitted fields are never assigned, so reading into an existing instance keeps its earlier
	/// values for them. For example, an instance with Favorited true stays true when the stream
	/// lacks field 4.
	/// </summary>
	private static DarkletInstance Read(DarkletInstance obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (field != 7)
									{
										if (field != 8)
										{
											if (obj == null)
											{
												DarkletInstance created = new DarkletInstance();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// Unknown fields are skipped after the instance
											// exists, so later known fields still have a target.
											reader.SkipField();
										}
										else
										{
											if (obj == null)
											{
												DarkletInstance created = new DarkletInstance();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											int slot = reader.ReadInt32();
											obj.Slot = slot;
										}
									}
									else
									{
										if (obj == null)
										{
											DarkletInstance created = new DarkletInstance();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										bool @new = reader.ReadBoolean();
										obj.New = @new;
									}
								}
								else
								{
									if (obj == null)
									{
										DarkletInstance created = new DarkletInstance();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									int toNextLevel = reader.ReadInt32();
									obj.ToNextLevel = toNextLevel;
								}
							}
							else
							{
								if (obj == null)
								{
									DarkletInstance created = new DarkletInstance();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								bool selected = reader.ReadBoolean();
								obj.Selected = selected;
							}
						}
						else
						{
							if (obj == null)
							{
								DarkletInstance created = new DarkletInstance();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							bool favorited = reader.ReadBoolean();
							obj.Favorited = favorited;
						}
					}
					else
					{
						if (obj == null)
						{
							DarkletInstance created = new DarkletInstance();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						int level = reader.ReadInt32();
						obj.Level = level;
					}
				}
				else
				{
					if (obj == null)
					{
						DarkletInstance created = new DarkletInstance();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int darkletTypeID = reader.ReadInt32();
					obj.DarkletTypeID = darkletTypeID;
				}
			}
			else
			{
				if (obj == null)
				{
					DarkletInstance created = new DarkletInstance();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Reads the nested DateTime message that BclHelpers.WriteDateTime produced for
				// field 1.
				DateTime time = ProtoBuf.BclHelpers.ReadDateTime(reader);
				obj.Time = time;
			}
		}
		// Only reached with a null obj when the message had no headers at all.
		if (obj == null)
		{
			DarkletInstance created = new DarkletInstance();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	private static void Write(DarkletType obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(DarkletType))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DarkletType), obj.GetType());
		}
		Darklet_Data.Ranks rank = obj.Rank;
		if (rank != Darklet_Data.Ranks.I)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			if (rank == Darklet_Data.Ranks.I)
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
			else
			{
				if (rank == Darklet_Data.Ranks.II)
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				}
				else
				{
					if (rank == Darklet_Data.Ranks.III)
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					}
					else
					{
						if (rank == Darklet_Data.Ranks.IV)
						{
							ProtoBuf.ProtoWriter.WriteInt32(3, writer);
						}
						else
						{
							ProtoBuf.ProtoWriter.ThrowEnumException(writer, rank);
						}
					}
				}
			}
		}
		// FirstElement and SecondElement use the separate field numbers 2 and 3 with identical
		// mappings. A Null element writes nothing.
		Darklet_Data.Elements firstElement = obj.FirstElement;
		if (firstElement != Darklet_Data.Elements.Null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			if (firstElement == Darklet_Data.Elements.Null)
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
			else
			{
				if (firstElement == Darklet_Data.Elements.Physical)
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				}
				else
				{
					if (firstElement == Darklet_Data.Elements.Acid)
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					}
					else
					{
						if (firstElement == Darklet_Data.Elements.Radiation)
						{
							ProtoBuf.ProtoWriter.WriteInt32(3, writer);
						}
						else
						{
							if (firstElement == Darklet_Data.Elements.Miasma)
							{
								ProtoBuf.ProtoWriter.WriteInt32(4, writer);
							}
							else
							{
								if (firstElement == Darklet_Data.Elements.Fire)
								{
									ProtoBuf.ProtoWriter.WriteInt32(5, writer);
								}
								else
								{
									if (firstElement == Darklet_Data.Elements.Cold)
									{
										ProtoBuf.ProtoWriter.WriteInt32(6, writer);
									}
									else
									{
										if (firstElement == Darklet_Data.Elements.Wind)
										{
											ProtoBuf.ProtoWriter.WriteInt32(7, writer);
										}
										else
										{
											if (firstElement == Darklet_Data.Elements.Shock)
											{
												ProtoBuf.ProtoWriter.WriteInt32(8, writer);
											}
											else
											{
												if (firstElement == Darklet_Data.Elements.Gravity)
												{
													ProtoBuf.ProtoWriter.WriteInt32(9, writer);
												}
												else
												{
													if (firstElement == Darklet_Data.Elements.Gold)
													{
														ProtoBuf.ProtoWriter.WriteInt32(10, writer);
													}
													else
													{
														if (firstElement == Darklet_Data.Elements.Holy)
														{
															ProtoBuf.ProtoWriter.WriteInt32(11, writer);
														}
														else
														{
															if (firstElement == Darklet_Data.Elements.Unholy)
															{
																ProtoBuf.ProtoWriter.WriteInt32(12, writer);
															}
															else
															{
																if (firstElement == Darklet_Data.Elements.Spirit)
																{
																	ProtoBuf.ProtoWriter.WriteInt32(13, writer);
																}
																else
																{
																	if (firstElement == Darklet_Data.Elements.Nature)
																	{
																		ProtoBuf.ProtoWriter.WriteInt32(14, writer);
																	}
																	else
																	{
																		if (firstElement == Darklet_Data.Elements.Void)
																		{
																			ProtoBuf.ProtoWriter.WriteInt32(15, writer);
																		}
																		else
																		{
																			ProtoBuf.ProtoWriter.ThrowEnumException(writer, firstElement);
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
				}
			}
		}
		// The mapping is the same as for FirstElement. Only the field number 3 differs, and that
		// number is what keeps the two elements apart on the wire.
		Darklet_Data.Elements secondElement = obj.SecondElement;
		if (secondElement != Darklet_Data.Elements.Null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			if (secondElement == Darklet_Data.Elements.Null)
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
			else
			{
				if (secondElement == Darklet_Data.Elements.Physical)
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				}
				else
				{
					if (secondElement == Darklet_Data.Elements.Acid)
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					}
					else
					{
						if (secondElement == Darklet_Data.Elements.Radiation)
						{
							ProtoBuf.ProtoWriter.WriteInt32(3, writer);
						}
						else
						{
							if (secondElement == Darklet_Data.Elements.Miasma)
							{
								ProtoBuf.ProtoWriter.WriteInt32(4, writer);
							}
							else
							{
								if (secondElement == Darklet_Data.Elements.Fire)
								{
									ProtoBuf.ProtoWriter.WriteInt32(5, writer);
								}
								else
								{
									if (secondElement == Darklet_Data.Elements.Cold)
									{
										ProtoBuf.ProtoWriter.WriteInt32(6, writer);
									}
									else
									{
										if (secondElement == Darklet_Data.Elements.Wind)
										{
											ProtoBuf.ProtoWriter.WriteInt32(7, writer);
										}
										else
										{
											if (secondElement == Darklet_Data.Elements.Shock)
											{
												ProtoBuf.ProtoWriter.WriteInt32(8, writer);
											}
											else
											{
												if (secondElement == Darklet_Data.Elements.Gravity)
												{
													ProtoBuf.ProtoWriter.WriteInt32(9, writer);
												}
												else
												{
													if (secondElement == Darklet_Data.Elements.Gold)
													{
														ProtoBuf.ProtoWriter.WriteInt32(10, writer);
													}
													else
													{
														if (secondElement == Darklet_Data.Elements.Holy)
														{
															ProtoBuf.ProtoWriter.WriteInt32(11, writer);
														}
														else
														{
															if (secondElement == Darklet_Data.Elements.Unholy)
															{
																ProtoBuf.ProtoWriter.WriteInt32(12, writer);
															}
															else
															{
																if (secondElement == Darklet_Data.Elements.Spirit)
																{
																	ProtoBuf.ProtoWriter.WriteInt32(13, writer);
																}
																else
																{
																	if (secondElement == Darklet_Data.Elements.Nature)
																	{
																		ProtoBuf.ProtoWriter.WriteInt32(14, writer);
																	}
																	else
																	{
																		if (secondElement == Darklet_Data.Elements.Void)
																		{
																			ProtoBuf.ProtoWriter.WriteInt32(15, writer);
																		}
																		else
																		{
																			ProtoBuf.ProtoWriter.ThrowEnumException(writer, secondElement);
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
				}
			}
		}
		// Name ids of 0 are omitted like the other scalar ints in this message.
		int nameID = obj.NameID;
		if (nameID != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(nameID, writer);
		}
		// Each array element is written as its own field-5 varint, unpacked. A null array and an
		// empty array both write nothing.
		int[] descriptions = obj.Descriptions;
		if (descriptions != null)
		{
			foreach (int item in descriptions)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(item, writer);
			}
		}
		int[] spriteNames = obj.SpriteNames;
		if (spriteNames != null)
		{
			foreach (int item in spriteNames)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(item, writer);
			}
		}
		int maxLevel = obj.MaxLevel;
		if (maxLevel != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(maxLevel, writer);
		}
		// The nested stack is written only when it is non-null, inside its own length-prefixed
		// sub-item under field 8.
		DarkletEffectsStack attributes = obj.Attributes;
		if (attributes != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(attributes, writer);
			DDDSerializer.Write(attributes, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		int evTgtID = obj.EvTgtID;
		if (evTgtID != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(evTgtID, writer);
		}
		// Written unpacked like the other int arrays. The reader appends these values to any
		// existing EvReqIDs.
		int[] evReqIDs = obj.EvReqIDs;
		if (evReqIDs != null)
		{
			foreach (int item in evReqIDs)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(item, writer);
			}
		}
		int typeID = obj.TypeID;
		if (typeID != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(typeID, writer);
		}
		int leaderSkill = obj.LeaderSkill;
		if (leaderSkill != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(leaderSkill, writer);
		}
		int skillMagnitude = obj.SkillMagnitude;
		if (skillMagnitude != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(skillMagnitude, writer);
		}
	}

	/// <summary>
	/// Dispatches field numbers 1 to 13 to the matching members and skips the rest. Scalars
	/// overwrite the current value, int arrays are appended to, and the nested Attributes is merged
	/// into any existing stack.
	/// </summary>
	private static DarkletType Read(DarkletType obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (field != 7)
									{
										if (field != 8)
										{
											if (field != 9)
											{
												if (field != 10)
												{
													if (field != 11)
													{
														if (field != 12)
														{
															if (field != 13)
															{
																if (obj == null)
																{
																	DarkletType created = new DarkletType();
																	ProtoBuf.ProtoReader.NoteObject(created, reader);
																	obj = created;
																}
																reader.SkipField();
															}
															else
															{
																if (obj == null)
																{
																	DarkletType created = new DarkletType();
																	ProtoBuf.ProtoReader.NoteObject(created, reader);
																	obj = created;
																}
																int skillMagnitude = reader.ReadInt32();
																obj.SkillMagnitude = skillMagnitude;
															}
														}
														else
														{
															if (obj == null)
															{
																DarkletType created = new DarkletType();
																ProtoBuf.ProtoReader.NoteObject(created, reader);
																obj = created;
															}
															int leaderSkill = reader.ReadInt32();
															obj.LeaderSkill = leaderSkill;
														}
													}
													else
													{
														if (obj == null)
														{
															DarkletType created = new DarkletType();
															ProtoBuf.ProtoReader.NoteObject(created, reader);
															obj = created;
														}
														int typeID = reader.ReadInt32();
														obj.TypeID = typeID;
													}
												}
												else
												{
													if (obj == null)
													{
														DarkletType created = new DarkletType();
														ProtoBuf.ProtoReader.NoteObject(created, reader);
														obj = created;
													}
													// Array fields are merged rather than replaced: the
													// values read now are appended after any existing
													// elements. Example: EvReqIDs holds [3, 8] and the
													// stream carries 5 then 6, so the result is a new
													// array [3, 8, 5, 6]. The same merge joins values of
													// one field that are split across several runs in
													// one message.
													int[] evReqIDs = obj.EvReqIDs;
													// A fresh list collects only this run's values. The
													// old array is copied in afterwards.
													List<int> list = new List<int>();
													// Packed int arrays arrive as one length-delimited
													// block of varints. Unpacked ones arrive as repeated
													// field-10 headers.
													if (reader.WireType != ProtoBuf.WireType.String)
													{
														int fieldNumber = reader.FieldNumber;
														do
														{
															list.Add(reader.ReadInt32());
														}
														while (reader.TryReadFieldHeader(fieldNumber));
													}
													else
													{
														ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
														while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
														{
															list.Add(reader.ReadInt32());
														}
														ProtoBuf.ProtoReader.EndSubItem(token, reader);
													}
													// existingLength is 0 for a null array, so the
													// CopyTo below is skipped and never touches a null
													// reference.
													int existingLength;
													if (evReqIDs != null)
													{
														existingLength = evReqIDs.Length;
													}
													else
													{
														existingLength = 0;
													}
													// The new array is sized to the old length plus the
													// count just read. For example, 2 existing values
													// and 2 new ones give length 4.
													int[] merged = new int[existingLength + list.Count];
													if (existingLength != 0)
													{
														evReqIDs.CopyTo(merged, 0);
													}
													// The new values start at existingLength, right
													// after the copied old part.
													list.CopyTo(merged, existingLength);
													if (merged != null)
													{
														obj.EvReqIDs = merged;
													}
												}
											}
											else
											{
												if (obj == null)
												{
													DarkletType created = new DarkletType();
													ProtoBuf.ProtoReader.NoteObject(created, reader);
													obj = created;
												}
												int evTgtID = reader.ReadInt32();
												obj.EvTgtID = evTgtID;
											}
										}
										else
										{
											if (obj == null)
											{
												DarkletType created = new DarkletType();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											// The existing Attributes, if any, is passed as the
											// target. Its attribute list is then extended rather
											// than replaced when field 8 repeats or a populated
											// DarkletType is read into.
											DarkletEffectsStack attributes = obj.Attributes;
											ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
											DarkletEffectsStack read = DDDSerializer.Read(attributes, reader);
											ProtoBuf.ProtoReader.EndSubItem(token, reader);
											// Read returns the target or a new stack and never
											// null, so Attributes is always set once field 8
											// appears.
											if (read != null)
											{
												obj.Attributes = read;
											}
										}
									}
									else
									{
										if (obj == null)
										{
											DarkletType created = new DarkletType();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										int maxLevel = reader.ReadInt32();
										obj.MaxLevel = maxLevel;
									}
								}
								else
								{
									if (obj == null)
									{
										DarkletType created = new DarkletType();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									// Sprite names use the same append-and-copy merge as EvReqIDs,
									// under field 6.
									int[] spriteNames = obj.SpriteNames;
									List<int> list = new List<int>();
									if (reader.WireType != ProtoBuf.WireType.String)
									{
										int fieldNumber = reader.FieldNumber;
										do
										{
											list.Add(reader.ReadInt32());
										}
										while (reader.TryReadFieldHeader(fieldNumber));
									}
									else
									{
										ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
										while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
										{
											list.Add(reader.ReadInt32());
										}
										ProtoBuf.ProtoReader.EndSubItem(token, reader);
									}
									int existingLength;
									if (spriteNames != null)
									{
										existingLength = spriteNames.Length;
									}
									else
									{
										existingLength = 0;
									}
									int[] merged = new int[existingLength + list.Count];
									if (existingLength != 0)
									{
										spriteNames.CopyTo(merged, 0);
									}
									list.CopyTo(merged, existingLength);
									if (merged != null)
									{
										obj.SpriteNames = merged;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									DarkletType created = new DarkletType();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								// Descriptions follow the same merge: old elements first, then
								// this run's values in stream order.
								int[] descriptions = obj.Descriptions;
								List<int> list = new List<int>();
								if (reader.WireType != ProtoBuf.WireType.String)
								{
									int fieldNumber = reader.FieldNumber;
									do
									{
										list.Add(reader.ReadInt32());
									}
									while (reader.TryReadFieldHeader(fieldNumber));
								}
								else
								{
									ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
									while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
									{
										list.Add(reader.ReadInt32());
									}
									ProtoBuf.ProtoReader.EndSubItem(token, reader);
								}
								int existingLength;
								if (descriptions != null)
								{
									existingLength = descriptions.Length;
								}
								else
								{
									existingLength = 0;
								}
								int[] merged = new int[existingLength + list.Count];
								if (existingLength != 0)
								{
									descriptions.CopyTo(merged, 0);
								}
								list.CopyTo(merged, existingLength);
								if (merged != null)
								{
									obj.Descriptions = merged;
								}
							}
						}
						else
						{
							if (obj == null)
							{
								DarkletType created = new DarkletType();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							int nameID = reader.ReadInt32();
							obj.NameID = nameID;
						}
					}
					else
					{
						if (obj == null)
						{
							DarkletType created = new DarkletType();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						// The element overload reads only the varint. This loop has already
						// consumed the field-3 header.
						Darklet_Data.Elements secondElement = DDDSerializer.Read(default(Darklet_Data.Elements), reader);
						obj.SecondElement = secondElement;
					}
				}
				else
				{
					if (obj == null)
					{
						DarkletType created = new DarkletType();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					Darklet_Data.Elements firstElement = DDDSerializer.Read(default(Darklet_Data.Elements), reader);
					obj.FirstElement = firstElement;
				}
			}
			else
			{
				if (obj == null)
				{
					DarkletType created = new DarkletType();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Rank comes back through the Ranks overload, which rejects raw values outside 0
				// to 3.
				Darklet_Data.Ranks rank = DDDSerializer.Read(default(Darklet_Data.Ranks), reader);
				obj.Rank = rank;
			}
		}
		if (obj == null)
		{
			DarkletType created = new DarkletType();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// The only content is field 1, with each int in mList written as its own varint entry. A null
	/// or empty list gives an empty message.
	/// </summary>
	private static void Write(GachaGroup obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GachaGroup))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GachaGroup), obj.GetType());
		}
		List<int> mList = obj.mList;
		if (mList != null)
		{
			using (List<int>.Enumerator enumerator = mList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					int item = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
	}

	/// <summary>
	/// A single repeated int field. It accepts packed and unpacked data and appends to an existing
	/// mList, or assigns a new list when mList was null.
	/// </summary>
	private static GachaGroup Read(GachaGroup obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					GachaGroup created = new GachaGroup();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					GachaGroup created = new GachaGroup();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// The original reference is kept so that a list created here can be told apart
				// from one filled in place.
				List<int> list = obj.mList;
				List<int> list2 = list;
				if (list == null)
				{
					list = new List<int>();
				}
				// As in the float list reader, a String wire type means a packed block of varints.
				if (reader.WireType != ProtoBuf.WireType.String)
				{
					int fieldNumber = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
					{
						list.Add(reader.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
				list2 = ((list2 == list) ? null : list);
				if (list2 != null)
				{
					obj.mList = list2;
				}
			}
		}
		if (obj == null)
		{
			GachaGroup created = new GachaGroup();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes the name id and two parallel lists as separate repeated fields 2 and 3. Each list is
	/// written in full before the next, so matching a group to its probability relies on both lists
	/// keeping index order.
	/// </summary>
	private static void Write(GachaType obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GachaType))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GachaType), obj.GetType());
		}
		int mNameID = obj.mNameID;
		if (mNameID != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mNameID, writer);
		}
		List<int> mGroupList = obj.mGroupList;
		if (mGroupList != null)
		{
			using (List<int>.Enumerator enumerator = mGroupList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					int item = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
		// Probabilities are floats, so they go out as Fixed32 entries rather than varints.
		List<float> mGroupListsProbability = obj.mGroupListsProbability;
		if (mGroupListsProbability != null)
		{
			using (List<float>.Enumerator enumerator = mGroupListsProbability.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					float item = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
					ProtoBuf.ProtoWriter.WriteSingle(item, writer);
				}
			}
		}
	}

	/// <summary>
	/// Fields 2 and 3 are read into independent lists. Each one is appended to separately, and
	/// nothing here compares their lengths.
	/// </summary>
	private static GachaType Read(GachaType obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (obj == null)
						{
							GachaType created = new GachaType();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						reader.SkipField();
					}
					else
					{
						if (obj == null)
						{
							GachaType created = new GachaType();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						// An existing probability list is extended in place, and only a newly
						// created one is assigned back.
						List<float> list = obj.mGroupListsProbability;
						List<float> list2 = list;
						if (list == null)
						{
							list = new List<float>();
						}
						if (reader.WireType != ProtoBuf.WireType.String)
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								list.Add(reader.ReadSingle());
							}
							while (reader.TryReadFieldHeader(fieldNumber));
						}
						else
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, reader))
							{
								list.Add(reader.ReadSingle());
							}
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						list2 = ((list2 == list) ? null : list);
						if (list2 != null)
						{
							obj.mGroupListsProbability = list2;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						GachaType created = new GachaType();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// The group id list is rebuilt the same way, reading varints instead of
					// Fixed32 values.
					List<int> list = obj.mGroupList;
					List<int> list2 = list;
					if (list == null)
					{
						list = new List<int>();
					}
					if (reader.WireType != ProtoBuf.WireType.String)
					{
						int fieldNumber = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
						{
							list.Add(reader.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					list2 = ((list2 == list) ? null : list);
					if (list2 != null)
					{
						obj.mGroupList = list2;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					GachaType created = new GachaType();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int mNameID = reader.ReadInt32();
				obj.mNameID = mNameID;
			}
		}
		if (obj == null)
		{
			GachaType created = new GachaType();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Three fields: element (1) omitted when Null, effect (2) omitted when equal to the
	/// EquipmentEffects default, and power (3) omitted when 0.
	/// </summary>
	private static void Write(EquipmentAttribute obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(EquipmentAttribute))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipmentAttribute), obj.GetType());
		}
		// The element mapping is the same as in DarkletAttribute and DarkletType, here under field
		// 1.
		Darklet_Data.Elements mEffectElement = obj.mEffectElement;
		if (mEffectElement != Darklet_Data.Elements.Null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			if (mEffectElement == Darklet_Data.Elements.Null)
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			}
			else
			{
				if (mEffectElement == Darklet_Data.Elements.Physical)
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				}
				else
				{
					if (mEffectElement == Darklet_Data.Elements.Acid)
					{
						ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					}
					else
					{
						if (mEffectElement == Darklet_Data.Elements.Radiation)
						{
							ProtoBuf.ProtoWriter.WriteInt32(3, writer);
						}
						else
						{
							if (mEffectElement == Darklet_Data.Elements.Miasma)
							{
								ProtoBuf.ProtoWriter.WriteInt32(4, writer);
							}
							else
							{
								if (mEffectElement == Darklet_Data.Elements.Fire)
								{
									ProtoBuf.ProtoWriter.WriteInt32(5, writer);
								}
								else
								{
									if (mEffectElement == Darklet_Data.Elements.Cold)
									{
										ProtoBuf.ProtoWriter.WriteInt32(6, writer);
									}
									else
									{
										if (mEffectElement == Darklet_Data.Elements.Wind)
										{
											ProtoBuf.ProtoWriter.WriteInt32(7, writer);
										}
										else
										{
											if (mEffectElement == Darklet_Data.Elements.Shock)
											{
												ProtoBuf.ProtoWriter.WriteInt32(8, writer);
											}
											else
											{
												if (mEffectElement == Darklet_Data.Elements.Gravity)
												{
													ProtoBuf.ProtoWriter.WriteInt32(9, writer);
												}
												else
												{
													if (mEffectElement == Darklet_Data.Elements.Gold)
													{
														ProtoBuf.ProtoWriter.WriteInt32(10, writer);
													}
													else
													{
														if (mEffectElement == Darklet_Data.Elements.Holy)
														{
															ProtoBuf.ProtoWriter.WriteInt32(11, writer);
														}
														else
														{
															if (mEffectElement == Darklet_Data.Elements.Unholy)
															{
																ProtoBuf.ProtoWriter.WriteInt32(12, writer);
															}
															else
															{
																if (mEffectElement == Darklet_Data.Elements.Spirit)
																{
																	ProtoBuf.ProtoWriter.WriteInt32(13, writer);
																}
																else
																{
																	if (mEffectElement == Darklet_Data.Elements.Nature)
																	{
																		ProtoBuf.ProtoWriter.WriteInt32(14, writer);
																	}
																	else
																	{
																		if (mEffectElement == Darklet_Data.Elements.Void)
																		{
																			ProtoBuf.ProtoWriter.WriteInt32(15, writer);
																		}
																		else
																		{
																			ProtoBuf.ProtoWriter.ThrowEnumException(writer, mEffectElement);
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
				}
			}
		}
		// The skip test compares with default rather than with a named member. A value that passes
		// it and is not one of the five names reaches ThrowEnumException.
		Darklet_Data.EquipmentEffects mEffectID = obj.mEffectID;
		if (mEffectID != default(Darklet_Data.EquipmentEffects))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			if (mEffectID == Darklet_Data.EquipmentEffects.Elemental)
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
			else
			{
				if (mEffectID == Darklet_Data.EquipmentEffects.HP)
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				}
				else
				{
					if (mEffectID == Darklet_Data.EquipmentEffects.MP)
					{
						ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					}
					else
					{
						if (mEffectID == Darklet_Data.EquipmentEffects.Fus)
						{
							ProtoBuf.ProtoWriter.WriteInt32(4, writer);
						}
						else
						{
							if (mEffectID == Darklet_Data.EquipmentEffects.Rec)
							{
								ProtoBuf.ProtoWriter.WriteInt32(5, writer);
							}
							else
							{
								ProtoBuf.ProtoWriter.ThrowEnumException(writer, mEffectID);
							}
						}
					}
				}
			}
		}
		// Power is a plain Int32 varint. A negative power is written in ten bytes, as for any
		// negative Int32.
		int mEffectPower = obj.mEffectPower;
		if (mEffectPower != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mEffectPower, writer);
		}
	}

	/// <summary>
	/// Reads fields 1 to 3, creating the attribute when the first header arrives. An empty message
	/// yields an attribute whose fields the constructor set.
	/// </summary>
	private static EquipmentAttribute Read(EquipmentAttribute obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (obj == null)
						{
							EquipmentAttribute created = new EquipmentAttribute();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						reader.SkipField();
					}
					else
					{
						if (obj == null)
						{
							EquipmentAttribute created = new EquipmentAttribute();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						int mEffectPower = reader.ReadInt32();
						obj.mEffectPower = mEffectPower;
					}
				}
				else
				{
					if (obj == null)
					{
						EquipmentAttribute created = new EquipmentAttribute();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					// Reads through the EquipmentEffects overload, which accepts only raw 1 to 5.
					Darklet_Data.EquipmentEffects mEffectID = DDDSerializer.Read(default(Darklet_Data.EquipmentEffects), reader);
					obj.mEffectID = mEffectID;
				}
			}
			else
			{
				if (obj == null)
				{
					EquipmentAttribute created = new EquipmentAttribute();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				Darklet_Data.Elements mEffectElement = DDDSerializer.Read(default(Darklet_Data.Elements), reader);
				obj.mEffectElement = mEffectElement;
			}
		}
		if (obj == null)
		{
			EquipmentAttribute created = new EquipmentAttribute();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes nine fields. Three int arrays (descriptions 3, sprites 4, cost 6) go out unpacked,
	/// and field 9 repeats once for each EquipmentAttribute as a nested sub-item.
	/// </summary>
	private static void Write(EquipmentType obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(EquipmentType))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipmentType), obj.GetType());
		}
		int mEquipmentLevel = obj.mEquipmentLevel;
		if (mEquipmentLevel != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mEquipmentLevel, writer);
		}
		int mNameID = obj.mNameID;
		if (mNameID != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mNameID, writer);
		}
		int[] mDescID = obj.mDescID;
		if (mDescID != null)
		{
			foreach (int item in mDescID)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(item, writer);
			}
		}
		int[] mSpriteID = obj.mSpriteID;
		if (mSpriteID != null)
		{
			foreach (int item in mSpriteID)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(item, writer);
			}
		}
		int mTokensNeeded = obj.mTokensNeeded;
		if (mTokensNeeded != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mTokensNeeded, writer);
		}
		// Cost values are written in array order. The reader rebuilds them in the same order,
		// after any existing mCost elements.
		int[] mCost = obj.mCost;
		if (mCost != null)
		{
			foreach (int item in mCost)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(item, writer);
			}
		}
		int mTypeID = obj.mTypeID;
		if (mTypeID != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mTypeID, writer);
		}
		int mParentTypeID = obj.mParentTypeID;
		if (mParentTypeID != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mParentTypeID, writer);
		}
		// Each attribute gets its own field-9 sub-item. The order of the list is the order on the
		// wire.
		List<EquipmentAttribute> mAttributes = obj.mAttributes;
		if (mAttributes != null)
		{
			using (List<EquipmentAttribute>.Enumerator enumerator = mAttributes.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					EquipmentAttribute equipmentAttribute = enumerator.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(equipmentAttribute, writer);
					DDDSerializer.Write(equipmentAttribute, writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	/// <summary>
	/// Reads fields 1 to 9. The int arrays are merged by appending, the attribute list is extended
	/// in place or created, and unknown fields are skipped.
	/// </summary>
	private static EquipmentType Read(EquipmentType obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (field != 7)
									{
										if (field != 8)
										{
											if (field != 9)
											{
												if (obj == null)
												{
													EquipmentType created = new EquipmentType();
													ProtoBuf.ProtoReader.NoteObject(created, reader);
													obj = created;
												}
												reader.SkipField();
											}
											else
											{
												if (obj == null)
												{
													EquipmentType created = new EquipmentType();
													ProtoBuf.ProtoReader.NoteObject(created, reader);
													obj = created;
												}
												// An existing mAttributes list receives the new
												// entries at its end.
												List<EquipmentAttribute> list = obj.mAttributes;
												List<EquipmentAttribute> list2 = list;
												if (list == null)
												{
													list = new List<EquipmentAttribute>();
												}
												int fieldNumber = reader.FieldNumber;
												do
												{
													ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
													// A null target makes every entry a new
													// EquipmentAttribute.
													EquipmentAttribute item = DDDSerializer.Read((EquipmentAttribute)null, reader);
													ProtoBuf.ProtoReader.EndSubItem(token, reader);
													list.Add(item);
												}
												while (reader.TryReadFieldHeader(fieldNumber));
												list2 = ((list2 == list) ? null : list);
												if (list2 != null)
												{
													obj.mAttributes = list2;
												}
											}
										}
										else
										{
											if (obj == null)
											{
												EquipmentType created = new EquipmentType();
												ProtoBuf.ProtoReader.NoteObject(created, reader);
												obj = created;
											}
											int mParentTypeID = reader.ReadInt32();
											obj.mParentTypeID = mParentTypeID;
										}
									}
									else
									{
										if (obj == null)
										{
											EquipmentType created = new EquipmentType();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										int mTypeID = reader.ReadInt32();
										obj.mTypeID = mTypeID;
									}
								}
								else
								{
									if (obj == null)
									{
										EquipmentType created = new EquipmentType();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									// Same merge as DarkletType's arrays. For example, mCost [100]
									// plus a run of 50 and 25 becomes [100, 50, 25].
									int[] mCost = obj.mCost;
									List<int> list = new List<int>();
									if (reader.WireType != ProtoBuf.WireType.String)
									{
										int fieldNumber = reader.FieldNumber;
										do
										{
											list.Add(reader.ReadInt32());
										}
										while (reader.TryReadFieldHeader(fieldNumber));
									}
									else
									{
										ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
										while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
										{
											list.Add(reader.ReadInt32());
										}
										ProtoBuf.ProtoReader.EndSubItem(token, reader);
									}
									int existingLength;
									if (mCost != null)
									{
										existingLength = mCost.Length;
									}
									else
									{
										existingLength = 0;
									}
									int[] merged = new int[existingLength + list.Count];
									if (existingLength != 0)
									{
										mCost.CopyTo(merged, 0);
									}
									list.CopyTo(merged, existingLength);
									if (merged != null)
									{
										obj.mCost = merged;
									}
								}
							}
							else
							{
								if (obj == null)
								{
									EquipmentType created = new EquipmentType();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								int mTokensNeeded = reader.ReadInt32();
								obj.mTokensNeeded = mTokensNeeded;
							}
						}
						else
						{
							if (obj == null)
							{
								EquipmentType created = new EquipmentType();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							int[] mSpriteID = obj.mSpriteID;
							List<int> list = new List<int>();
							if (reader.WireType != ProtoBuf.WireType.String)
							{
								int fieldNumber = reader.FieldNumber;
								do
								{
									list.Add(reader.ReadInt32());
								}
								while (reader.TryReadFieldHeader(fieldNumber));
							}
							else
							{
								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
								while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
								{
									list.Add(reader.ReadInt32());
								}
								ProtoBuf.ProtoReader.EndSubItem(token, reader);
							}
							int existingLength;
							if (mSpriteID != null)
							{
								existingLength = mSpriteID.Length;
							}
							else
							{
								existingLength = 0;
							}
							int[] merged = new int[existingLength + list.Count];
							if (existingLength != 0)
							{
								mSpriteID.CopyTo(merged, 0);
							}
							list.CopyTo(merged, existingLength);
							if (merged != null)
							{
								obj.mSpriteID = merged;
							}
						}
					}
					else
					{
						if (obj == null)
						{
							EquipmentType created = new EquipmentType();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						int[] mDescID = obj.mDescID;
						List<int> list = new List<int>();
						if (reader.WireType != ProtoBuf.WireType.String)
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								list.Add(reader.ReadInt32());
							}
							while (reader.TryReadFieldHeader(fieldNumber));
						}
						else
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
							{
								list.Add(reader.ReadInt32());
							}
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						int existingLength;
						if (mDescID != null)
						{
							existingLength = mDescID.Length;
						}
						else
						{
							existingLength = 0;
						}
						int[] merged = new int[existingLength + list.Count];
						if (existingLength != 0)
						{
							mDescID.CopyTo(merged, 0);
						}
						list.CopyTo(merged, existingLength);
						if (merged != null)
						{
							obj.mDescID = merged;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						EquipmentType created = new EquipmentType();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int mNameID = reader.ReadInt32();
					obj.mNameID = mNameID;
				}
			}
			else
			{
				if (obj == null)
				{
					EquipmentType created = new EquipmentType();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int mEquipmentLevel = reader.ReadInt32();
				obj.mEquipmentLevel = mEquipmentLevel;
			}
		}
		if (obj == null)
		{
			EquipmentType created = new EquipmentType();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// mTime is written on every call as field 1, like DarkletInstance.Time. Fields 2 to 7 are ints
	/// and bools, each omitted at zero or false.
	/// </summary>
	private static void Write(EquipmentInstance obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(EquipmentInstance))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipmentInstance), obj.GetType());
		}
		// Even a default DateTime is written, so field 1 is present in every EquipmentInstance
		// message.
		DateTime mTime = obj.mTime;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		ProtoBuf.BclHelpers.WriteDateTime(mTime, writer);
		int mEquipmentTypeID = obj.mEquipmentTypeID;
		if (mEquipmentTypeID != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mEquipmentTypeID, writer);
		}
		int mLevel = obj.mLevel;
		if (mLevel != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mLevel, writer);
		}
		bool mFavorited = obj.mFavorited;
		if (mFavorited)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(mFavorited, writer);
		}
		int mEquipSlot = obj.mEquipSlot;
		if (mEquipSlot != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mEquipSlot, writer);
		}
		bool mNew = obj.mNew;
		if (mNew)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(mNew, writer);
		}
		int mToken = obj.mToken;
		if (mToken != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mToken, writer);
		}
	}

	/// <summary>
	/// Mirrors the writer for fields 1 to 7. Fields absent from the stream keep the target's
	/// existing values.
	/// </summary>
	private static EquipmentInstance Read(EquipmentInstance obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (field != 4)
						{
							if (field != 5)
							{
								if (field != 6)
								{
									if (field != 7)
									{
										if (obj == null)
										{
											EquipmentInstance created = new EquipmentInstance();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										reader.SkipField();
									}
									else
									{
										if (obj == null)
										{
											EquipmentInstance created = new EquipmentInstance();
											ProtoBuf.ProtoReader.NoteObject(created, reader);
											obj = created;
										}
										int mToken = reader.ReadInt32();
										obj.mToken = mToken;
									}
								}
								else
								{
									if (obj == null)
									{
										EquipmentInstance created = new EquipmentInstance();
										ProtoBuf.ProtoReader.NoteObject(created, reader);
										obj = created;
									}
									bool mNew = reader.ReadBoolean();
									obj.mNew = mNew;
								}
							}
							else
							{
								if (obj == null)
								{
									EquipmentInstance created = new EquipmentInstance();
									ProtoBuf.ProtoReader.NoteObject(created, reader);
									obj = created;
								}
								int mEquipSlot = reader.ReadInt32();
								obj.mEquipSlot = mEquipSlot;
							}
						}
						else
						{
							if (obj == null)
							{
								EquipmentInstance created = new EquipmentInstance();
								ProtoBuf.ProtoReader.NoteObject(created, reader);
								obj = created;
							}
							bool mFavorited = reader.ReadBoolean();
							obj.mFavorited = mFavorited;
						}
					}
					else
					{
						if (obj == null)
						{
							EquipmentInstance created = new EquipmentInstance();
							ProtoBuf.ProtoReader.NoteObject(created, reader);
							obj = created;
						}
						int mLevel = reader.ReadInt32();
						obj.mLevel = mLevel;
					}
				}
				else
				{
					if (obj == null)
					{
						EquipmentInstance created = new EquipmentInstance();
						ProtoBuf.ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					int mEquipmentTypeID = reader.ReadInt32();
					obj.mEquipmentTypeID = mEquipmentTypeID;
				}
			}
			else
			{
				if (obj == null)
				{
					EquipmentInstance created = new EquipmentInstance();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Decodes the nested DateTime written by BclHelpers.WriteDateTime.
				DateTime mTime = ProtoBuf.BclHelpers.ReadDateTime(reader);
				obj.mTime = mTime;
			}
		}
		if (obj == null)
		{
			EquipmentInstance created = new EquipmentInstance();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// The root list is written as repeated field 1, with each instance in a length-prefixed
	/// sub-item. obj must be non-null and exactly a List&lt;DarkletInstance&gt;, since GetType is
	/// called on it first.
	/// </summary>
	private static void Write(List<DarkletInstance> obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(List<DarkletInstance>))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(List<DarkletInstance>), obj.GetType());
		}
		// Entries are written in list order. Changing the list during the write makes the
		// enumerator throw.
		using (List<DarkletInstance>.Enumerator enumerator = obj.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				DarkletInstance darkletInstance = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(darkletInstance, writer);
				DDDSerializer.Write(darkletInstance, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Each field-1 entry appends an instance read with a null target. A list passed in is appended
	/// to, not cleared. A stream with no entries yields an empty new list.
	/// </summary>
	private static List<DarkletInstance> Read(List<DarkletInstance> obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					List<DarkletInstance> created = new List<DarkletInstance>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					List<DarkletInstance> created = new List<DarkletInstance>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				if (obj == null)
				{
					obj = new List<DarkletInstance>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// A new DarkletInstance is read for every entry, each bounded by its own
					// sub-item.
					DarkletInstance item = DDDSerializer.Read((DarkletInstance)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			List<DarkletInstance> created = new List<DarkletInstance>();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Same layout as the DarkletInstance list, with field 1 repeated once per EquipmentInstance.
	/// </summary>
	private static void Write(List<EquipmentInstance> obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(List<EquipmentInstance>))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(List<EquipmentInstance>), obj.GetType());
		}
		using (List<EquipmentInstance>.Enumerator enumerator = obj.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				EquipmentInstance equipmentInstance = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(equipmentInstance, writer);
				DDDSerializer.Write(equipmentInstance, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Appends each decoded EquipmentInstance to obj, creating the list first if none was supplied.
	/// </summary>
	private static List<EquipmentInstance> Read(List<EquipmentInstance> obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					List<EquipmentInstance> created = new List<EquipmentInstance>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					List<EquipmentInstance> created = new List<EquipmentInstance>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				if (obj == null)
				{
					obj = new List<EquipmentInstance>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					EquipmentInstance item = DDDSerializer.Read((EquipmentInstance)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			List<EquipmentInstance> created = new List<EquipmentInstance>();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Each entry becomes a field-1 sub-item holding the key as field 1 and the string as field 2.
	/// Entries follow the dictionary's enumeration order, which is not sorted by key.
	/// </summary>
	private static void Write(Dictionary<int, string> obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Dictionary<int, string>))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dictionary<int, string>), obj.GetType());
		}
		using (Dictionary<int, string>.Enumerator enumerator = obj.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<int, string> pair = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				// The sub-item is opened with a null instance, since the pair is a struct value
				// rather than a tracked object.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
				DDDSerializer.Write(pair, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Entries are added through ICollection.Add, which for a Dictionary throws when the key is
	/// already present. A key repeated in the stream, or one already in a dictionary passed in,
	/// stops the read with an exception.
	/// </summary>
	private static Dictionary<int, string> Read(Dictionary<int, string> obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					Dictionary<int, string> created = new Dictionary<int, string>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					Dictionary<int, string> created = new Dictionary<int, string>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				if (obj == null)
				{
					obj = new Dictionary<int, string>();
				}
				// Pair entries are messages, so only the repeated-header form is read, one
				// sub-item per pair.
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each pair starts from default, so a missing key reads as 0 and a missing
					// value as null.
					KeyValuePair<int, string> read = DDDSerializer.Read(default(KeyValuePair<int, string>), reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					((ICollection<KeyValuePair<int, string>>)obj).Add(read);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			Dictionary<int, string> created = new Dictionary<int, string>();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Same entry layout as the string dictionary, with the value written as a nested DarkletType
	/// message under the entry's field 2.
	/// </summary>
	private static void Write(Dictionary<int, DarkletType> obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Dictionary<int, DarkletType>))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dictionary<int, DarkletType>), obj.GetType());
		}
		using (Dictionary<int, DarkletType>.Enumerator enumerator = obj.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<int, DarkletType> pair = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
				DDDSerializer.Write(pair, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Adds each decoded key and DarkletType pair. A duplicate key throws from Dictionary's Add.
	/// </summary>
	private static Dictionary<int, DarkletType> Read(Dictionary<int, DarkletType> obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					Dictionary<int, DarkletType> created = new Dictionary<int, DarkletType>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					Dictionary<int, DarkletType> created = new Dictionary<int, DarkletType>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				if (obj == null)
				{
					obj = new Dictionary<int, DarkletType>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					KeyValuePair<int, DarkletType> read = DDDSerializer.Read(default(KeyValuePair<int, DarkletType>), reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					((ICollection<KeyValuePair<int, DarkletType>>)obj).Add(read);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			Dictionary<int, DarkletType> created = new Dictionary<int, DarkletType>();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes each GachaGroup entry as a key and nested message pair under field 1.
	/// </summary>
	private static void Write(Dictionary<int, GachaGroup> obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Dictionary<int, GachaGroup>))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dictionary<int, GachaGroup>), obj.GetType());
		}
		using (Dictionary<int, GachaGroup>.Enumerator enumerator = obj.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<int, GachaGroup> pair = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
				DDDSerializer.Write(pair, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Reads key and GachaGroup pairs. A pair with no field 2 is added with a null group.
	/// </summary>
	private static Dictionary<int, GachaGroup> Read(Dictionary<int, GachaGroup> obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					Dictionary<int, GachaGroup> created = new Dictionary<int, GachaGroup>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					Dictionary<int, GachaGroup> created = new Dictionary<int, GachaGroup>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				if (obj == null)
				{
					obj = new Dictionary<int, GachaGroup>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					KeyValuePair<int, GachaGroup> read = DDDSerializer.Read(default(KeyValuePair<int, GachaGroup>), reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					((ICollection<KeyValuePair<int, GachaGroup>>)obj).Add(read);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			Dictionary<int, GachaGroup> created = new Dictionary<int, GachaGroup>();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes each GachaType entry as a field-1 pair sub-item.
	/// </summary>
	private static void Write(Dictionary<int, GachaType> obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Dictionary<int, GachaType>))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dictionary<int, GachaType>), obj.GetType());
		}
		using (Dictionary<int, GachaType>.Enumerator enumerator = obj.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<int, GachaType> pair = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
				DDDSerializer.Write(pair, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Decodes key and GachaType pairs and inserts them, throwing on any key already present.
	/// </summary>
	private static Dictionary<int, GachaType> Read(Dictionary<int, GachaType> obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					Dictionary<int, GachaType> created = new Dictionary<int, GachaType>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					Dictionary<int, GachaType> created = new Dictionary<int, GachaType>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				if (obj == null)
				{
					obj = new Dictionary<int, GachaType>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					KeyValuePair<int, GachaType> read = DDDSerializer.Read(default(KeyValuePair<int, GachaType>), reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					((ICollection<KeyValuePair<int, GachaType>>)obj).Add(read);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			Dictionary<int, GachaType> created = new Dictionary<int, GachaType>();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes each EquipmentType entry as a field-1 pair sub-item, in enumeration order.
	/// </summary>
	private static void Write(Dictionary<int, EquipmentType> obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Dictionary<int, EquipmentType>))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Dictionary<int, EquipmentType>), obj.GetType());
		}
		using (Dictionary<int, EquipmentType>.Enumerator enumerator = obj.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				KeyValuePair<int, EquipmentType> pair = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(null, writer);
				DDDSerializer.Write(pair, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Decodes key and EquipmentType pairs into obj or into a new dictionary.
	/// </summary>
	private static Dictionary<int, EquipmentType> Read(Dictionary<int, EquipmentType> obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (obj == null)
				{
					Dictionary<int, EquipmentType> created = new Dictionary<int, EquipmentType>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.SkipField();
			}
			else
			{
				if (obj == null)
				{
					Dictionary<int, EquipmentType> created = new Dictionary<int, EquipmentType>();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				if (obj == null)
				{
					obj = new Dictionary<int, EquipmentType>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					KeyValuePair<int, EquipmentType> read = DDDSerializer.Read(default(KeyValuePair<int, EquipmentType>), reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					((ICollection<KeyValuePair<int, EquipmentType>>)obj).Add(read);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (obj == null)
		{
			Dictionary<int, EquipmentType> created = new Dictionary<int, EquipmentType>();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// The key is written on every call, even when it is 0, so it is present in every entry. A null
	/// value is omitted and reads back as null.
	/// </summary>
	private static void Write(KeyValuePair<int, string> obj, ProtoBuf.ProtoWriter writer)
	{
		// Keys are Int32 varints, so a negative key costs ten bytes.
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(key, writer);
		string value = obj.Value;
		if (value != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(value, writer);
		}
	}

	/// <summary>
	/// Starts from obj's key and value and overwrites them as fields arrive. A later duplicate
	/// field 1 replaces the earlier key.
	/// </summary>
	private static KeyValuePair<int, string> Read(KeyValuePair<int, string> obj, ProtoBuf.ProtoReader reader)
	{
		// Called with a default pair from the dictionary reader, so these start as 0 and null.
		int key = obj.Key;
		string value = obj.Value;
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					reader.SkipField();
				}
				else
				{
					// A null result leaves the prior value in place instead of clearing it.
					string read = reader.ReadString();
					if (read != null)
					{
						value = read;
					}
				}
			}
			else
			{
				// Field 1 is read as a varint with no zero check, matching the writer, which
				// always emits the key.
				key = reader.ReadInt32();
			}
		}
		return new KeyValuePair<int, string>(key, value);
	}

	/// <summary>
	/// The key is always written as field 1. The DarkletType value is nested under field 2 only
	/// when it is non-null.
	/// </summary>
	private static void Write(KeyValuePair<int, DarkletType> obj, ProtoBuf.ProtoWriter writer)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(key, writer);
		DarkletType value = obj.Value;
		if (value != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
			DDDSerializer.Write(value, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Field 2 is read into the existing value, so a non-null DarkletType already in obj is merged
	/// into rather than replaced.
	/// </summary>
	private static KeyValuePair<int, DarkletType> Read(KeyValuePair<int, DarkletType> obj, ProtoBuf.ProtoReader reader)
	{
		int key = obj.Key;
		DarkletType value = obj.Value;
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					reader.SkipField();
				}
				else
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Reading into the current value lets repeated field-2 entries accumulate on
					// one DarkletType, for example by appending to its arrays.
					DarkletType read = DDDSerializer.Read(value, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (read != null)
					{
						value = read;
					}
				}
			}
			else
			{
				key = reader.ReadInt32();
			}
		}
		return new KeyValuePair<int, DarkletType>(key, value);
	}

	/// <summary>
	/// Writes the key, then a nested GachaGroup under field 2 when one is present.
	/// </summary>
	private static void Write(KeyValuePair<int, GachaGroup> obj, ProtoBuf.ProtoWriter writer)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(key, writer);
		GachaGroup value = obj.Value;
		if (value != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
			DDDSerializer.Write(value, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Rebuilds a key and GachaGroup pair. Repeated field-2 entries merge into the same group.
	/// </summary>
	private static KeyValuePair<int, GachaGroup> Read(KeyValuePair<int, GachaGroup> obj, ProtoBuf.ProtoReader reader)
	{
		int key = obj.Key;
		GachaGroup value = obj.Value;
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					reader.SkipField();
				}
				else
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					GachaGroup read = DDDSerializer.Read(value, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (read != null)
					{
						value = read;
					}
				}
			}
			else
			{
				key = reader.ReadInt32();
			}
		}
		return new KeyValuePair<int, GachaGroup>(key, value);
	}

	/// <summary>
	/// Writes the key, then a nested GachaType under field 2 when one is present.
	/// </summary>
	private static void Write(KeyValuePair<int, GachaType> obj, ProtoBuf.ProtoWriter writer)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(key, writer);
		GachaType value = obj.Value;
		if (value != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
			DDDSerializer.Write(value, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Rebuilds a key and GachaType pair, keeping the earlier value when a read returns null.
	/// </summary>
	private static KeyValuePair<int, GachaType> Read(KeyValuePair<int, GachaType> obj, ProtoBuf.ProtoReader reader)
	{
		int key = obj.Key;
		GachaType value = obj.Value;
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					reader.SkipField();
				}
				else
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					GachaType read = DDDSerializer.Read(value, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (read != null)
					{
						value = read;
					}
				}
			}
			else
			{
				key = reader.ReadInt32();
			}
		}
		return new KeyValuePair<int, GachaType>(key, value);
	}

	/// <summary>
	/// Writes the key, then a nested EquipmentType under field 2 when one is present.
	/// </summary>
	private static void Write(KeyValuePair<int, EquipmentType> obj, ProtoBuf.ProtoWriter writer)
	{
		int key = obj.Key;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(key, writer);
		EquipmentType value = obj.Value;
		if (value != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
			DDDSerializer.Write(value, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Rebuilds a key and EquipmentType pair from fields 1 and 2 and skips any other field.
	/// </summary>
	private static KeyValuePair<int, EquipmentType> Read(KeyValuePair<int, EquipmentType> obj, ProtoBuf.ProtoReader reader)
	{
		int key = obj.Key;
		EquipmentType value = obj.Value;
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					reader.SkipField();
				}
				else
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					EquipmentType read = DDDSerializer.Read(value, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if (read != null)
					{
						value = read;
					}
				}
			}
			else
			{
				key = reader.ReadInt32();
			}
		}
		return new KeyValuePair<int, EquipmentType>(key, value);
	}

	/// <summary>
	/// Looks up the exact runtime type in knownTypes. Any unlisted type returns -1, including
	/// subclasses of listed classes, because the lookup compares Type objects directly.
	/// </summary>
	protected override int GetKeyImpl(Type type)
	{
		int result;
		// TryGetValue avoids an exception for unknown types and leaves result as the key on
		// success.
		if (DDDSerializer.knownTypes.TryGetValue(type, out result))
		{
			return result;
		}
		return -1;
	}

	/// <summary>
	/// Casts value to the type tied to key and calls the matching Write overload, so key must come
	/// from GetKeyImpl for value's own type. Keys outside 0 to 28 return without writing anything.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
	{
		switch (key)
		{
		case 0:
			DDDSerializer.Write((Darklet_Data.Elements)value, dest);
			return;
		case 1:
			DDDSerializer.Write((Darklet_Data.Ranks)value, dest);
			return;
		case 2:
			DDDSerializer.Write((Darklet_Data.Effects)value, dest);
			return;
		case 3:
			DDDSerializer.Write((Darklet_Data.DarkletSortTypes)value, dest);
			return;
		case 4:
			DDDSerializer.Write((Darklet_Data.NonElementalTeamStats)value, dest);
			return;
		case 5:
			DDDSerializer.Write((Darklet_Data.SpriteIDs)value, dest);
			return;
		case 6:
			DDDSerializer.Write((Darklet_Data.EquipmentEffects)value, dest);
			return;
		case 7:
			DDDSerializer.Write((Darklet_Data.CurrencyCost)value, dest);
			return;
		case 8:
			DDDSerializer.Write((DarkletAttribute)value, dest);
			return;
		case 9:
			DDDSerializer.Write((DarkletEffectsStack)value, dest);
			return;
		case 10:
			DDDSerializer.Write((DarkletInstance)value, dest);
			return;
		case 11:
			DDDSerializer.Write((DarkletType)value, dest);
			return;
		case 12:
			DDDSerializer.Write((GachaGroup)value, dest);
			return;
		case 13:
			DDDSerializer.Write((GachaType)value, dest);
			return;
		case 14:
			DDDSerializer.Write((EquipmentAttribute)value, dest);
			return;
		case 15:
			DDDSerializer.Write((EquipmentType)value, dest);
			return;
		case 16:
			DDDSerializer.Write((EquipmentInstance)value, dest);
			return;
		case 17:
			DDDSerializer.Write((List<DarkletInstance>)value, dest);
			return;
		case 18:
			DDDSerializer.Write((List<EquipmentInstance>)value, dest);
			return;
		case 19:
			DDDSerializer.Write((Dictionary<int, string>)value, dest);
			return;
		case 20:
			DDDSerializer.Write((Dictionary<int, DarkletType>)value, dest);
			return;
		case 21:
			DDDSerializer.Write((Dictionary<int, GachaGroup>)value, dest);
			return;
		case 22:
			DDDSerializer.Write((Dictionary<int, GachaType>)value, dest);
			return;
		case 23:
			DDDSerializer.Write((Dictionary<int, EquipmentType>)value, dest);
			return;
		case 24:
			DDDSerializer.Write((KeyValuePair<int, string>)value, dest);
			return;
		case 25:
			DDDSerializer.Write((KeyValuePair<int, DarkletType>)value, dest);
			return;
		case 26:
			DDDSerializer.Write((KeyValuePair<int, GachaGroup>)value, dest);
			return;
		case 27:
			DDDSerializer.Write((KeyValuePair<int, GachaType>)value, dest);
			return;
		case 28:
			DDDSerializer.Write((KeyValuePair<int, EquipmentType>)value, dest);
			return;
		default:
			return;
		}
	}

	protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source)
	{
		switch (key)
		{
		case 0:
			// Enum and pair keys go through the ReadBoxed helpers, because a value type cannot be
			// cast directly from a possibly null object.
			return DDDSerializer.ReadBoxedElements(value, source);
		case 1:
			return DDDSerializer.ReadBoxedRanks(value, source);
		case 2:
			return DDDSerializer.ReadBoxedEffects(value, source);
		case 3:
			return DDDSerializer.ReadBoxedSortTypes(value, source);
		case 4:
			return DDDSerializer.ReadBoxedTeamStats(value, source);
		case 5:
			return DDDSerializer.ReadBoxedSpriteIDs(value, source);
		case 6:
			return DDDSerializer.ReadBoxedEquipmentEffects(value, source);
		case 7:
			return DDDSerializer.ReadBoxedCurrencyCost(value, source);
		case 8:
			// Class and collection keys cast value directly, and a null value makes the reader
			// create a new object.
			return DDDSerializer.Read((DarkletAttribute)value, source);
		case 9:
			return DDDSerializer.Read((DarkletEffectsStack)value, source);
		case 10:
			return DDDSerializer.Read((DarkletInstance)value, source);
		case 11:
			return DDDSerializer.Read((DarkletType)value, source);
		case 12:
			return DDDSerializer.Read((GachaGroup)value, source);
		case 13:
			return DDDSerializer.Read((GachaType)value, source);
		case 14:
			return DDDSerializer.Read((EquipmentAttribute)value, source);
		case 15:
			return DDDSerializer.Read((EquipmentType)value, source);
		case 16:
			return DDDSerializer.Read((EquipmentInstance)value, source);
		case 17:
			return DDDSerializer.Read((List<DarkletInstance>)value, source);
		case 18:
			return DDDSerializer.Read((List<EquipmentInstance>)value, source);
		case 19:
			return DDDSerializer.Read((Dictionary<int, string>)value, source);
		case 20:
			return DDDSerializer.Read((Dictionary<int, DarkletType>)value, source);
		case 21:
			return DDDSerializer.Read((Dictionary<int, GachaGroup>)value, source);
		case 22:
			return DDDSerializer.Read((Dictionary<int, GachaType>)value, source);
		case 23:
			return DDDSerializer.Read((Dictionary<int, EquipmentType>)value, source);
		case 24:
			return DDDSerializer.ReadBoxedStringPair(value, source);
		case 25:
			return DDDSerializer.ReadBoxedDarkletTypePair(value, source);
		case 26:
			return DDDSerializer.ReadBoxedGachaGroupPair(value, source);
		case 27:
			return DDDSerializer.ReadBoxedGachaTypePair(value, source);
		case 28:
			return DDDSerializer.ReadBoxedEquipmentTypePair(value, source);
		default:
			return null;
		}
	}

	/// <summary>
	/// Unboxes obj, or falls back to Null when obj is null, then boxes the result. The Elements
	/// reader ignores this starting value, so it only selects the overload.
	/// </summary>
	internal static object ReadBoxedElements(object obj, ProtoBuf.ProtoReader reader)
	{
		Darklet_Data.Elements initial;
		if (obj != null)
		{
			initial = (Darklet_Data.Elements)obj;
		}
		else
		{
			initial = Darklet_Data.Elements.Null;
		}
		return DDDSerializer.Read(initial, reader);
	}

	internal static object ReadBoxedRanks(object obj, ProtoBuf.ProtoReader reader)
	{
		Darklet_Data.Ranks initial;
		if (obj != null)
		{
			initial = (Darklet_Data.Ranks)obj;
		}
		else
		{
			initial = Darklet_Data.Ranks.I;
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// Falls back to the Effects default when obj is null. The reader ignores it and returns the
	/// decoded member.
	/// </summary>
	internal static object ReadBoxedEffects(object obj, ProtoBuf.ProtoReader reader)
	{
		Darklet_Data.Effects initial;
		if (obj != null)
		{
			initial = (Darklet_Data.Effects)obj;
		}
		else
		{
			initial = default(Darklet_Data.Effects);
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// Uses the DarkletSortTypes default as the fallback. The decoded value, including None from
	/// -1, is returned boxed.
	/// </summary>
	internal static object ReadBoxedSortTypes(object obj, ProtoBuf.ProtoReader reader)
	{
		Darklet_Data.DarkletSortTypes initial;
		if (obj != null)
		{
			initial = (Darklet_Data.DarkletSortTypes)obj;
		}
		else
		{
			initial = default(Darklet_Data.DarkletSortTypes);
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// Falls back to TeamSize, the wire zero member, before reading.
	/// </summary>
	internal static object ReadBoxedTeamStats(object obj, ProtoBuf.ProtoReader reader)
	{
		Darklet_Data.NonElementalTeamStats initial;
		if (obj != null)
		{
			initial = (Darklet_Data.NonElementalTeamStats)obj;
		}
		else
		{
			initial = Darklet_Data.NonElementalTeamStats.TeamSize;
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// Falls back to Unlocked, the wire zero member, before reading.
	/// </summary>
	internal static object ReadBoxedSpriteIDs(object obj, ProtoBuf.ProtoReader reader)
	{
		Darklet_Data.SpriteIDs initial;
		if (obj != null)
		{
			initial = (Darklet_Data.SpriteIDs)obj;
		}
		else
		{
			initial = Darklet_Data.SpriteIDs.Unlocked;
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// Falls back to the EquipmentEffects default. The reader still rejects raw 0.
	/// </summary>
	internal static object ReadBoxedEquipmentEffects(object obj, ProtoBuf.ProtoReader reader)
	{
		Darklet_Data.EquipmentEffects initial;
		if (obj != null)
		{
			initial = (Darklet_Data.EquipmentEffects)obj;
		}
		else
		{
			initial = default(Darklet_Data.EquipmentEffects);
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// Falls back to Coin, wire number 0, before reading.
	/// </summary>
	internal static object ReadBoxedCurrencyCost(object obj, ProtoBuf.ProtoReader reader)
	{
		Darklet_Data.CurrencyCost initial;
		if (obj != null)
		{
			initial = (Darklet_Data.CurrencyCost)obj;
		}
		else
		{
			initial = Darklet_Data.CurrencyCost.Coin;
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// Unlike the enum helpers, the initial pair matters here: its key and value are the starting
	/// point that fields in the stream overwrite.
	/// </summary>
	internal static object ReadBoxedStringPair(object obj, ProtoBuf.ProtoReader reader)
	{
		KeyValuePair<int, string> initial;
		if (obj != null)
		{
			initial = (KeyValuePair<int, string>)obj;
		}
		else
		{
			initial = default(KeyValuePair<int, string>);
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// A boxed existing pair lets its DarkletType be merged into. A null obj starts from key 0 and
	/// a null value.
	/// </summary>
	internal static object ReadBoxedDarkletTypePair(object obj, ProtoBuf.ProtoReader reader)
	{
		KeyValuePair<int, DarkletType> initial;
		if (obj != null)
		{
			initial = (KeyValuePair<int, DarkletType>)obj;
		}
		else
		{
			initial = default(KeyValuePair<int, DarkletType>);
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// Starts from the unboxed pair or the default, then reads the GachaGroup pair.
	/// </summary>
	internal static object ReadBoxedGachaGroupPair(object obj, ProtoBuf.ProtoReader reader)
	{
		KeyValuePair<int, GachaGroup> initial;
		if (obj != null)
		{
			initial = (KeyValuePair<int, GachaGroup>)obj;
		}
		else
		{
			initial = default(KeyValuePair<int, GachaGroup>);
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// Starts from the unboxed pair or the default, then reads the GachaType pair.
	/// </summary>
	internal static object ReadBoxedGachaTypePair(object obj, ProtoBuf.ProtoReader reader)
	{
		KeyValuePair<int, GachaType> initial;
		if (obj != null)
		{
			initial = (KeyValuePair<int, GachaType>)obj;
		}
		else
		{
			initial = default(KeyValuePair<int, GachaType>);
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// Starts from the unboxed pair or the default, then reads the EquipmentType pair.
	/// </summary>
	internal static object ReadBoxedEquipmentTypePair(object obj, ProtoBuf.ProtoReader reader)
	{
		KeyValuePair<int, EquipmentType> initial;
		if (obj != null)
		{
			initial = (KeyValuePair<int, EquipmentType>)obj;
		}
		else
		{
			initial = default(KeyValuePair<int, EquipmentType>);
		}
		return DDDSerializer.Read(initial, reader);
	}

	/// <summary>
	/// Needs no setup, because all type data is static and is prepared by the static constructor.
	/// </summary>
	public DDDSerializer()
	{
	}

	/// <summary>
	/// Fills knownTypes once, before the class is first used. Dictionary.Add throws on a duplicate
	/// type, so listing a type twice would make the type initializer fail.
	/// </summary>
	static DDDSerializer()
	{
		// The capacity of 29 equals the number of entries added below, keys 0 to 28.
		Dictionary<System.Type, int> dictionary = new Dictionary<System.Type, int>(29);
		dictionary.Add(typeof(Darklet_Data.Elements), 0);
		dictionary.Add(typeof(Darklet_Data.Ranks), 1);
		dictionary.Add(typeof(Darklet_Data.Effects), 2);
		dictionary.Add(typeof(Darklet_Data.DarkletSortTypes), 3);
		dictionary.Add(typeof(Darklet_Data.NonElementalTeamStats), 4);
		dictionary.Add(typeof(Darklet_Data.SpriteIDs), 5);
		dictionary.Add(typeof(Darklet_Data.EquipmentEffects), 6);
		dictionary.Add(typeof(Darklet_Data.CurrencyCost), 7);
		dictionary.Add(typeof(DarkletAttribute), 8);
		dictionary.Add(typeof(DarkletEffectsStack), 9);
		dictionary.Add(typeof(DarkletInstance), 10);
		dictionary.Add(typeof(DarkletType), 11);
		dictionary.Add(typeof(GachaGroup), 12);
		dictionary.Add(typeof(GachaType), 13);
		dictionary.Add(typeof(EquipmentAttribute), 14);
		dictionary.Add(typeof(EquipmentType), 15);
		dictionary.Add(typeof(EquipmentInstance), 16);
		dictionary.Add(typeof(List<DarkletInstance>), 17);
		dictionary.Add(typeof(List<EquipmentInstance>), 18);
		dictionary.Add(typeof(Dictionary<int, string>), 19);
		dictionary.Add(typeof(Dictionary<int, DarkletType>), 20);
		dictionary.Add(typeof(Dictionary<int, GachaGroup>), 21);
		dictionary.Add(typeof(Dictionary<int, GachaType>), 22);
		dictionary.Add(typeof(Dictionary<int, EquipmentType>), 23);
		dictionary.Add(typeof(KeyValuePair<int, string>), 24);
		dictionary.Add(typeof(KeyValuePair<int, DarkletType>), 25);
		dictionary.Add(typeof(KeyValuePair<int, GachaGroup>), 26);
		dictionary.Add(typeof(KeyValuePair<int, GachaType>), 27);
		dictionary.Add(typeof(KeyValuePair<int, EquipmentType>), 28);
		DDDSerializer.knownTypes = dictionary;
	}
}
