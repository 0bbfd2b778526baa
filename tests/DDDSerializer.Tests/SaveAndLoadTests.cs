/*
 * Round-trips each kind of game data through DDDSerializer and checks the result matches the input
 * member by member: darklet and equipment lists, darklet, equipment and gacha tables keyed by int,
 * a text table, one value of each enum, and a deep clone. The last test checks that a type outside
 * the model is neither defined nor saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class SaveAndLoadTests
{
	/// <summary>
	/// For a nonzero typeID every member is set to a non-default value, so a round trip that drops
	/// any member fails; NameID is 100 + typeID so two samples differ. RuleTests reuses it as the
	/// object merged into.
	/// </summary>
	public static DarkletType SampleDarkletType(int typeID)
	{
		DarkletAttribute first = new DarkletAttribute();
		first.mEffectElement = Darklet_Data.Elements.Fire;
		// mEffectID is a plain int, so 3 and 5 face no enum check.
		first.mEffectID = 3;
		first.mLevelProgression = new List<float> { 1.5f, 2.25f };
		first.mLinearIncrement = 0.5f;
		first.mBase = 10f;
		DarkletAttribute second = new DarkletAttribute();
		second.mEffectElement = Darklet_Data.Elements.Void;
		second.mEffectID = 5;
		// A negative float is included so sign must survive.
		second.mLevelProgression = new List<float> { -1f, 4f };
		second.mLinearIncrement = 1.25f;
		second.mBase = 7.5f;
		DarkletType type = new DarkletType();
		type.Rank = Darklet_Data.Ranks.III;
		type.FirstElement = Darklet_Data.Elements.Holy;
		type.SecondElement = Darklet_Data.Elements.Shock;
		type.NameID = 100 + typeID;
		type.Descriptions = new int[] { 200, 201 };
		type.SpriteNames = new int[] { 300, 301, 302 };
		type.MaxLevel = 50;
		type.Attributes = new DarkletEffectsStack();
		type.Attributes.mAttributeStack = new List<DarkletAttribute> { first, second };
		type.EvTgtID = 400;
		type.EvReqIDs = new int[] { 401, 402 };
		type.TypeID = typeID;
		type.LeaderSkill = 6;
		type.SkillMagnitude = 25;
		return type;
	}

	[Fact]
	public void PlayerDarkletsSaveAndLoad()
	{
		List<DarkletInstance> darklets = new List<DarkletInstance>();
		for (int i = 1; i <= 2; i++)
		{
			DarkletInstance darklet = new DarkletInstance();
			// Milliseconds 123 and 246 make the round trip keep sub-second time, not only whole
			// seconds.
			darklet.Time = new DateTime(2024, 5, i, 7, 8, 9, 123 * i);
			darklet.DarkletTypeID = 10 + i;
			darklet.Level = 30 + i;
			darklet.Favorited = true;
			darklet.Selected = true;
			darklet.ToNextLevel = 450 + i;
			darklet.New = true;
			darklet.Slot = i;
			darklets.Add(darklet);
		}

		Assert.Equivalent(darklets, Saved.RoundTrip(darklets), true);
	}

	[Fact]
	public void PlayerEquipmentSavesAndLoads()
	{
		List<EquipmentInstance> equipment = new List<EquipmentInstance>();
		for (int i = 1; i <= 2; i++)
		{
			EquipmentInstance item = new EquipmentInstance();
			// Seconds 7 and 14 keep the two times distinct.
			item.mTime = new DateTime(2024, 3, 4, 5, 6, 7 * i);
			item.mEquipmentTypeID = 20 + i;
			item.mLevel = 4 + i;
			item.mFavorited = true;
			item.mEquipSlot = i;
			item.mNew = true;
			item.mToken = 15 + i;
			equipment.Add(item);
		}

		Assert.Equivalent(equipment, Saved.RoundTrip(equipment), true);
	}

	[Fact]
	public void DarkletTypeTableSavesAndLoads()
	{
		Dictionary<int, DarkletType> table = new Dictionary<int, DarkletType>();
		table.Add(1, SaveAndLoadTests.SampleDarkletType(1));
		table.Add(2, SaveAndLoadTests.SampleDarkletType(2));
		// Rank IV makes the second entry differ beyond NameID and TypeID.
		table[2].Rank = Darklet_Data.Ranks.IV;

		Assert.Equivalent(table, Saved.RoundTrip(table), true);
	}

	[Fact]
	public void EquipmentTypeTableSavesAndLoads()
	{
		Dictionary<int, EquipmentType> table = new Dictionary<int, EquipmentType>();
		for (int id = 1; id <= 2; id++)
		{
			EquipmentAttribute element = new EquipmentAttribute();
			element.mEffectElement = Darklet_Data.Elements.Cold;
			element.mEffectID = Darklet_Data.EquipmentEffects.Elemental;
			element.mEffectPower = 10 * id;
			EquipmentAttribute health = new EquipmentAttribute();
			health.mEffectElement = Darklet_Data.Elements.Nature;
			health.mEffectID = Darklet_Data.EquipmentEffects.Rec;
			health.mEffectPower = 7;
			EquipmentType type = new EquipmentType();
			type.mEquipmentLevel = id;
			type.mNameID = 500 + id;
			type.mDescID = new int[] { 600, 601 };
			type.mSpriteID = new int[] { 700, 701 };
			type.mTokensNeeded = 4;
			// The currency value is cast to int, so inside this int array it is not checked as an
			// enum.
			type.mCost = new int[] { (int)Darklet_Data.CurrencyCost.Beads, 250 };
			type.mTypeID = id;
			type.mParentTypeID = 90;
			type.mAttributes = new List<EquipmentAttribute> { element, health };
			table.Add(id, type);
		}

		Assert.Equivalent(table, Saved.RoundTrip(table), true);
	}

	[Fact]
	public void GachaTablesSaveAndLoad()
	{
		GachaGroup common = new GachaGroup();
		common.mList = new List<int> { 1, 2, 3 };
		GachaGroup rare = new GachaGroup();
		rare.mList = new List<int> { 40, 41 };
		Dictionary<int, GachaGroup> groups = new Dictionary<int, GachaGroup> { { 1, common }, { 2, rare } };
		GachaType basic = new GachaType();
		basic.mNameID = 800;
		basic.mGroupList = new List<int> { 1, 2 };
		basic.mGroupListsProbability = new List<float> { 0.9f, 0.1f };
		GachaType premium = new GachaType();
		premium.mNameID = 801;
		premium.mGroupList = new List<int> { 2, 1 };
		premium.mGroupListsProbability = new List<float> { 0.75f, 0.25f };
		Dictionary<int, GachaType> types = new Dictionary<int, GachaType> { { 1, basic }, { 2, premium } };

		Assert.Equivalent(groups, Saved.RoundTrip(groups), true);
		Assert.Equivalent(types, Saved.RoundTrip(types), true);
	}

	[Fact]
	public void TextTableSavesAndLoads()
	{
		// The second text holds a non-ASCII character, so strings must round-trip beyond ASCII.
		Dictionary<int, string> texts = new Dictionary<int, string> { { 101, "Emberling" }, { 102, "Frost ☆ Wisp" } };

		Assert.Equal(texts, Saved.RoundTrip(texts));
	}

	/// <summary>
	/// One value from each Darklet_Data enum is saved as the root object; None covers a negative
	/// value.
	/// </summary>
	[Theory]
	[InlineData(Darklet_Data.Elements.Void)]
	[InlineData(Darklet_Data.Ranks.IV)]
	[InlineData(Darklet_Data.Effects.Rec)]
	[InlineData(Darklet_Data.EquipmentEffects.Fus)]
	[InlineData(Darklet_Data.DarkletSortTypes.None)]
	[InlineData(Darklet_Data.NonElementalTeamStats.FormationRestriction)]
	[InlineData(Darklet_Data.SpriteIDs.New)]
	[InlineData(Darklet_Data.CurrencyCost.TC)]
	public void EnumSavesAndLoadsOnItsOwn(object value)
	{
		// Boxed enums compare equal only when both type and number match, so loading must return
		// the same enum type.
		Assert.Equal(value, Saved.Load(Saved.Bytes(value), null, value.GetType()));
	}

	[Fact]
	public void DeepCloneGivesAnEqualSeparateDarkletType()
	{
		DarkletType type = SaveAndLoadTests.SampleDarkletType(7);

		// DeepClone must copy nested attributes and arrays, not share them, as the NotSame checks
		// require.
		DarkletType clone = (DarkletType)new DDDSerializer().DeepClone(type);

		Assert.Equivalent(type, clone, true);
		Assert.NotSame(type.Attributes.mAttributeStack[0], clone.Attributes.mAttributeStack[0]);
		Assert.NotSame(type.EvReqIDs, clone.EvReqIDs);
	}

	/// <summary>
	/// A class the serializer's model does not include.
	/// </summary>
	private class NotGameData
	{
		public int Value = 1;
	}

	[Fact]
	public void UnknownTypeIsNotDefinedAndIsRefused()
	{
		DDDSerializer serializer = new DDDSerializer();

		Assert.False(serializer.IsDefined(typeof(NotGameData)));
		// A dictionary of a known record counts as defined, unlike the unknown class.
		Assert.True(serializer.IsDefined(typeof(Dictionary<int, EquipmentType>)));
		Assert.Throws<InvalidOperationException>(() => serializer.Serialize(new MemoryStream(), new NotGameData()));
	}
}
