/// <summary>
/// Groups the enums used by darklet, equipment and currency data. Ranks and Elements each have a
/// member at 0, the value a new record holds, so a fresh DarkletType writes no bytes. The tests
/// require that numbers outside the listed members are refused on save and load. Effects and
/// EquipmentEffects share names and numbers yet are separate types.
/// </summary>
public static class Darklet_Data
{
	public enum Elements
	{
		Null = 0,
		Physical = 1,
		Acid = 2,
		Radiation = 3,
		Miasma = 4,
		Fire = 5,
		Cold = 6,
		Wind = 7,
		Shock = 8,
		Gravity = 9,
		Gold = 10,
		Holy = 11,
		Unholy = 12,
		Spirit = 13,
		Nature = 14,
		Void = 15
	}

	public enum Ranks
	{
		I = 0,
		II = 1,
		III = 2,
		IV = 3
	}

	public enum Effects
	{
		Elemental = 1,
		HP = 2,
		MP = 3,
		Fus = 4,
		Rec = 5
	}

	public enum EquipmentEffects
	{
		Elemental = 1,
		HP = 2,
		MP = 3,
		Fus = 4,
		Rec = 5
	}

	public enum DarkletSortTypes
	{
		None = -1,
		Chronological = 0,
		ReverseChronological = 1,
		RankAscending = 2,
		RankDescending = 3,
		FromStart = 4,
		FromBack = 5,
		AttributeAscending = 6,
		AttributeDescending = 7,
		FirstElement = 8,
		SecondElement = 9,
		Level = 10,
		Skill = 11,
		Favorite = 12,
		Selected = 13,
		Slot = 14,
		Instance = 15,
		New = 16
	}

	public enum NonElementalTeamStats
	{
		TeamSize = 0,
		EquipmentSlot = 1,
		FormationRestriction = 2
	}

	public enum SpriteIDs
	{
		Unlocked = 0,
		Selected = 1,
		New = 2
	}

	public enum CurrencyCost
	{
		Coin = 0,
		Beads = 1,
		KeyCard = 2,
		Token = 3,
		Cartoken = 4,
		TC = 5
	}
}
