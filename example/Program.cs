/*
 * Builds a small darklet type table, three darklets and one equipment item, then saves each
 * collection to its own file and reads it back as the same collection type. Darklets are printed
 * with their type's rank and elements, found by their DarkletTypeID in the reloaded table, so
 * every darklet's type ID must be a key there. A single DDDSerializer serves every save and load.
 */
using System;
using System.Collections.Generic;
using System.IO;

// Saves a darklet type table and a player's darklets and equipment with DDDSerializer, loads them back and prints them.
public static class Program
{
	public static void Main(string[] args)
	{
		// The folder defaults to the working directory; CreateDirectory does nothing for an
		// existing folder and is needed because File.Create makes no missing folders.
		string folder = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
		Directory.CreateDirectory(folder);

		Dictionary<int, DarkletType> types = new Dictionary<int, DarkletType>();
		// Each key equals the TypeID passed to MakeType, and the darklets below use only keys 1
		// and 2.
		types.Add(1, Program.MakeType(1, Darklet_Data.Ranks.II, Darklet_Data.Elements.Fire, Darklet_Data.Elements.Wind));
		types.Add(2, Program.MakeType(2, Darklet_Data.Ranks.IV, Darklet_Data.Elements.Holy, Darklet_Data.Elements.Null));

		List<DarkletInstance> darklets = new List<DarkletInstance>();
		darklets.Add(Program.MakeDarklet(1, 12, 1, new DateTime(2024, 5, 6, 7, 8, 9)));
		darklets.Add(Program.MakeDarklet(2, 30, 2, new DateTime(2024, 6, 1, 12, 0, 0)));
		// Slot 0 is the int default, which the serializer's tests show is left out of the file yet
		// still loads back as 0.
		darklets.Add(Program.MakeDarklet(1, 3, 0, new DateTime(2024, 7, 15, 18, 30, 0)));

		List<EquipmentInstance> equipment = new List<EquipmentInstance>();
		EquipmentInstance sword = new EquipmentInstance();
		sword.mTime = new DateTime(2024, 5, 7, 10, 0, 0);
		sword.mEquipmentTypeID = 21;
		sword.mLevel = 4;
		sword.mEquipSlot = 1;
		sword.mToken = 2;
		equipment.Add(sword);

		DDDSerializer serializer = new DDDSerializer();
		string typesFile = Program.Save(serializer, folder, "darklet_types.bin", types);
		string darkletsFile = Program.Save(serializer, folder, "darklets.bin", darklets);
		string equipmentFile = Program.Save(serializer, folder, "equipment.bin", equipment);

		// Load returns object, so the Type passed must match what Save wrote for the cast to
		// succeed.
		Dictionary<int, DarkletType> loadedTypes = (Dictionary<int, DarkletType>)Program.Load(serializer, typesFile, typeof(Dictionary<int, DarkletType>));
		List<DarkletInstance> loadedDarklets = (List<DarkletInstance>)Program.Load(serializer, darkletsFile, typeof(List<DarkletInstance>));
		List<EquipmentInstance> loadedEquipment = (List<EquipmentInstance>)Program.Load(serializer, equipmentFile, typeof(List<EquipmentInstance>));

		foreach (DarkletInstance darklet in loadedDarklets)
		{
			// A DarkletTypeID that is not a key of the table would throw KeyNotFoundException
			// here.
			DarkletType type = loadedTypes[darklet.DarkletTypeID];
			Console.WriteLine("darklet type {0} (rank {1}, {2}/{3}) level {4} slot {5} time {6:yyyy-MM-dd HH:mm:ss}", darklet.DarkletTypeID, type.Rank, type.FirstElement, type.SecondElement, darklet.Level, darklet.Slot, darklet.Time);
		}
		foreach (EquipmentInstance item in loadedEquipment)
		{
			Console.WriteLine("equipment type {0} level {1} slot {2} tokens {3} time {4:yyyy-MM-dd HH:mm:ss}", item.mEquipmentTypeID, item.mLevel, item.mEquipSlot, item.mToken, item.mTime);
		}
		foreach (string file in new string[] { typesFile, darkletsFile, equipmentFile })
		{
			Console.WriteLine("{0}: {1} bytes", file, new FileInfo(file).Length);
		}
	}

	/// <summary>
	/// Each type gets an elemental attribute in its first element with a three-entry progression
	/// list, and an HP attribute whose element stays Null; Effects values are cast because
	/// mEffectID is an int.
	/// </summary>
	private static DarkletType MakeType(int typeID, Darklet_Data.Ranks rank, Darklet_Data.Elements first, Darklet_Data.Elements second)
	{
		DarkletAttribute attack = new DarkletAttribute();
		attack.mEffectElement = first;
		attack.mEffectID = (int)Darklet_Data.Effects.Elemental;
		attack.mLevelProgression = new List<float> { 1f, 1.5f, 2f };
		attack.mLinearIncrement = 0.5f;
		attack.mBase = 10f;
		DarkletAttribute health = new DarkletAttribute();
		health.mEffectID = (int)Darklet_Data.Effects.HP;
		health.mBase = 100f;
		DarkletType type = new DarkletType();
		type.TypeID = typeID;
		type.Rank = rank;
		type.FirstElement = first;
		type.SecondElement = second;
		type.MaxLevel = 50;
		type.Attributes = new DarkletEffectsStack();
		type.Attributes.mAttributeStack = new List<DarkletAttribute> { attack, health };
		return type;
	}

	private static DarkletInstance MakeDarklet(int typeID, int level, int slot, DateTime time)
	{
		DarkletInstance darklet = new DarkletInstance();
		darklet.DarkletTypeID = typeID;
		darklet.Level = level;
		darklet.Slot = slot;
		darklet.Time = time;
		return darklet;
	}

	/// <summary>
	/// File.Create replaces any file of that name, and the using block closes the stream before the
	/// path is returned, so Load opens a finished file.
	/// </summary>
	private static string Save(DDDSerializer serializer, string folder, string name, object value)
	{
		string path = Path.Combine(folder, name);
		using (FileStream stream = File.Create(path))
		{
			serializer.Serialize(stream, value);
		}
		return path;
	}

	/// <summary>
	/// A null existing object makes the serializer build a new one, while a non-null one would be
	/// filled in place.
	/// </summary>
	private static object Load(DDDSerializer serializer, string path, Type type)
	{
		using (FileStream stream = File.OpenRead(path))
		{
			return serializer.Deserialize(stream, null, type);
		}
	}
}
