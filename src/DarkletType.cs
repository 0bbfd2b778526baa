/// <summary>
/// Describes one darklet kind, stored in a table keyed like TypeID; darklets point to it through
/// DarkletTypeID and its effects sit in Attributes.
/// </summary>
public class DarkletType
{
	public Darklet_Data.Ranks Rank;
	public Darklet_Data.Elements FirstElement;
	public Darklet_Data.Elements SecondElement;
	public int NameID;
	public int[] Descriptions;
	public int[] SpriteNames;
	public int MaxLevel;
	public DarkletEffectsStack Attributes;
	public int EvTgtID;
	public int[] EvReqIDs;
	public int TypeID;
	public int LeaderSkill;
	public int SkillMagnitude;

	public DarkletType()
	{
	}
}
