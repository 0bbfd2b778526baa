/*
 * Wraps the attribute list that a DarkletType keeps in Attributes.
 */
using System.Collections.Generic;

public class DarkletEffectsStack
{
	public List<DarkletAttribute> mAttributeStack;

	public DarkletEffectsStack()
	{
	}
}
