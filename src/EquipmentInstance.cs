/*
 * One piece of equipment a player holds, with time, type ID, level, slot and tokens.
 */
using System;

public class EquipmentInstance
{
	public DateTime mTime;
	public int mEquipmentTypeID;
	public int mLevel;
	public bool mFavorited;
	public int mEquipSlot;
	public bool mNew;
	public int mToken;

	public EquipmentInstance()
	{
	}
}
