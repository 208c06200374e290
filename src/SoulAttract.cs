/*
 * A BaseUtility subtype with no fields of its own; its constructors pass straight through.
 */
using System;

[Serializable()]
public class SoulAttract : BaseUtility
{
	public SoulAttract()
	{
	}

	public SoulAttract(string name, int cost, int activated) : base(name, cost, activated)
	{
	}
}
