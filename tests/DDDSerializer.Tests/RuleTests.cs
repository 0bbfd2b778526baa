/*
 * Pins the wire rules DDDSerializer must keep: exact DarkletInstance bytes, skipping of default
 * members, refusal of unmapped enum values and subclasses, skipping of unknown fields, packed
 * repeated input, and merging into an existing object. Every case goes through Saved, so each uses
 * a fresh serializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class RuleTests
{
	/// <summary>
	/// A derived type with no members of its own, used to check that a subclass is not accepted in
	/// place of its base record.
	/// </summary>
	private class SpecialDarklet : DarkletInstance
	{
	}

	[Fact]
	public void DarkletInstanceBytesFollowTheFieldNumbers()
	{
		// Every member gets a non-default value, so all eight appear in the output.
		DarkletInstance darklet = new DarkletInstance();
		darklet.Time = new DateTime(1970, 1, 3);
		darklet.DarkletTypeID = 12;
		darklet.Level = 30;
		darklet.Favorited = true;
		darklet.Selected = true;
		darklet.ToNextLevel = 300;
		darklet.New = true;
		darklet.Slot = 3;

		// 1: Time as a sub-message of 2 days (zigzag 4, days being the unwritten default scale); 2 to 8: varints.
		byte[] expected = { 0x0A, 0x02, 0x08, 0x04, 0x10, 0x0C, 0x18, 0x1E, 0x20, 0x01, 0x28, 0x01, 0x30, 0xAC, 0x02, 0x38, 0x01, 0x40, 0x03 };
		Assert.Equal(expected, Saved.Bytes(darklet));
	}

	[Fact]
	public void DefaultMembersAreNotWrittenButTimeAlwaysIs()
	{
		// Only the time member is set; it must still be written, while every defaulted member is
		// left out, and the five records built fresh below give no bytes at all.
		DarkletInstance darklet = new DarkletInstance();
		darklet.Time = new DateTime(1970, 1, 1);
		EquipmentInstance equipment = new EquipmentInstance();
		equipment.mTime = new DateTime(1970, 1, 1);

		Assert.Equal(new byte[] { 0x0A, 0x00 }, Saved.Bytes(darklet));
		Assert.Equal(new byte[] { 0x0A, 0x00 }, Saved.Bytes(equipment));
		Assert.Empty(Saved.Bytes(new DarkletType()));
		Assert.Empty(Saved.Bytes(new DarkletAttribute()));
		Assert.Empty(Saved.Bytes(new EquipmentType()));
		Assert.Empty(Saved.Bytes(new EquipmentAttribute()));
		Assert.Empty(Saved.Bytes(new GachaType()));
	}

	[Fact]
	public void UnmappedEnumValuesAreRefused()
	{
		// mEffectID 9 and SecondElement 16 match no declared member, so saving either record, or
		// an Effects 0 alone, must throw ProtoException instead of writing the raw number.
		EquipmentAttribute attribute = new EquipmentAttribute();
		attribute.mEffectID = (Darklet_Data.EquipmentEffects)9;
		DarkletType type = new DarkletType();
		type.SecondElement = (Darklet_Data.Elements)16;

		Assert.Throws<ProtoBuf.ProtoException>(() => Saved.Bytes(attribute));
		Assert.Throws<ProtoBuf.ProtoException>(() => Saved.Bytes(type));
		Assert.Throws<ProtoBuf.ProtoException>(() => Saved.Bytes((Darklet_Data.Effects)0));
		// Rank 7, and an Elements value of 16.
		Assert.Throws<ProtoBuf.ProtoException>(() => Saved.Load<DarkletType>(new byte[] { 0x08, 0x07 }));
		Assert.Throws<ProtoBuf.ProtoException>(() => Saved.Load<EquipmentAttribute>(new byte[] { 0x08, 0x10 }));
	}

	[Fact]
	public void SubclassOfARecordIsRefused()
	{
		// Though the list's element type is known, a derived element still makes saving throw
		// InvalidOperationException; alone, the subclass is neither defined nor saved.
		List<DarkletInstance> darklets = new List<DarkletInstance> { new SpecialDarklet() };

		Assert.Throws<InvalidOperationException>(() => Saved.Bytes(darklets));
		Assert.False(new DDDSerializer().IsDefined(typeof(SpecialDarklet)));
		Assert.Throws<InvalidOperationException>(() => Saved.Bytes(new SpecialDarklet()));
	}

	[Fact]
	public void UnknownFieldsAreSkipped()
	{
		// 2: type id 5, then field 20 (varint 7) and field 21 ("hi"), which the model does not know, then 8: slot 2.
		byte[] bytes = { 0x10, 0x05, 0xA0, 0x01, 0x07, 0xAA, 0x01, 0x02, 0x68, 0x69, 0x40, 0x02 };

		// Reading must go on past the unknown fields, since Slot comes after them and still has to
		// be set.
		DarkletInstance darklet = Saved.Load<DarkletInstance>(bytes);

		Assert.Equal(5, darklet.DarkletTypeID);
		Assert.Equal(2, darklet.Slot);
	}

	[Fact]
	public void PackedRepeatedInputIsRead()
	{
		// 10 (EvReqIDs): 1 and 150 in one length-delimited field.
		DarkletType type = Saved.Load<DarkletType>(new byte[] { 0x52, 0x03, 0x01, 0x96, 0x01 });
		// 1 (mList): 3 and 4.
		GachaGroup group = Saved.Load<GachaGroup>(new byte[] { 0x0A, 0x02, 0x03, 0x04 });
		// 3 (mLevelProgression): 1.5f and 2f.
		DarkletAttribute attribute = Saved.Load<DarkletAttribute>(new byte[] { 0x1A, 0x08, 0x00, 0x00, 0xC0, 0x3F, 0x00, 0x00, 0x00, 0x40 });

		// The packed form must be accepted for an int array, an int list and a float list alike.
		Assert.Equal(new int[] { 1, 150 }, type.EvReqIDs);
		Assert.Equal(new List<int> { 3, 4 }, group.mList);
		Assert.Equal(new List<float> { 1.5f, 2f }, attribute.mLevelProgression);
	}

	[Fact]
	public void LoadingIntoAnExistingObjectAppendsAndKeepsMembers()
	{
		DarkletType existing = SaveAndLoadTests.SampleDarkletType(1);
		DarkletType input = new DarkletType();
		input.EvReqIDs = new int[] { 403 };
		input.Attributes = new DarkletEffectsStack();
		input.Attributes.mAttributeStack = new List<DarkletAttribute> { new DarkletAttribute() };
		GachaType gacha = new GachaType();
		gacha.mNameID = 800;
		gacha.mGroupList = new List<int> { 1 };
		GachaType gachaInput = new GachaType();
		gachaInput.mGroupList = new List<int> { 2 };

		// Deserializing into an existing object fills that same instance: repeated members append,
		// giving 401, 402, 403 and 2 + 1 = 3 attributes, while the input's default members are not
		// written, so NameID 101, Rank III and mNameID 800 survive.
		DarkletType loaded = Saved.Load(Saved.Bytes(input), existing);
		GachaType loadedGacha = Saved.Load(Saved.Bytes(gachaInput), gacha);

		Assert.Same(existing, loaded);
		Assert.Equal(new int[] { 401, 402, 403 }, loaded.EvReqIDs);
		Assert.Equal(3, loaded.Attributes.mAttributeStack.Count);
		Assert.Equal(101, loaded.NameID);
		Assert.Equal(Darklet_Data.Ranks.III, loaded.Rank);
		Assert.Same(gacha, loadedGacha);
		Assert.Equal(new List<int> { 1, 2 }, loadedGacha.mGroupList);
		Assert.Equal(800, loadedGacha.mNameID);
	}
}
