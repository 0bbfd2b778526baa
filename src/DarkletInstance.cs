/*
 * One darklet a player holds, linked to its type by DarkletTypeID.
 */
using System;

public class DarkletInstance
{
	public DateTime Time;
	public int DarkletTypeID;
	public int Level;
	public bool Favorited;
	public bool Selected;
	public int ToNextLevel;
	public bool New;
	public int Slot;

	public DarkletInstance()
	{
	}
}
