/*
 * A BaseUtility subtype with no fields of its own; its constructors pass straight through.
 */
using System;

[Serializable()]
public class SoulDoubleUp : BaseUtility
{
	public SoulDoubleUp()
	{
	}

	public SoulDoubleUp(string name, int cost, int activated) : base(name, cost, activated)
	{
	}
}
