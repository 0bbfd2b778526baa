/*
 * Holds one darklet effect: element, int effect ID, float progression list and two floats.
 */
using System.Collections.Generic;

public class DarkletAttribute
{
	public Darklet_Data.Elements mEffectElement;
	public int mEffectID;
	public List<float> mLevelProgression;
	public float mLinearIncrement;
	public float mBase;

	public DarkletAttribute()
	{
	}
}
