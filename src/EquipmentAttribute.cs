/// <summary>
/// One equipment effect: element, EquipmentEffects value and integer power.
/// </summary>
public class EquipmentAttribute
{
	public Darklet_Data.Elements mEffectElement;
	public Darklet_Data.EquipmentEffects mEffectID;
	public int mEffectPower;

	public EquipmentAttribute()
	{
	}
}
