/*
 * One equipment kind; mAttributes lists its effects, and the tests fill mCost with a currency
 * value then an amount.
 */
using System.Collections.Generic;

public class EquipmentType
{
	public int mEquipmentLevel;
	public int mNameID;
	public int[] mDescID;
	public int[] mSpriteID;
	public int mTokensNeeded;
	public int[] mCost;
	public int mTypeID;
	public int mParentTypeID;
	public List<EquipmentAttribute> mAttributes;

	public EquipmentType()
	{
	}
}
