/*
 * A list of int IDs; the tests keep groups in an int-keyed table.
 */
using System.Collections.Generic;

public class GachaGroup
{
	public List<int> mList;

	public GachaGroup()
	{
	}
}
