/*
 * A named entry listing group IDs beside one float probability each in the test data.
 */
using System.Collections.Generic;

public class GachaType
{
	public int mNameID;
	public List<int> mGroupList;
	public List<float> mGroupListsProbability;

	public GachaType()
	{
	}
}
