/*
 * A BaseUtility subtype with no fields of its own; its constructors pass straight through.
 */
using System;

[Serializable()]
public class StoneSkin : BaseUtility
{
	public StoneSkin()
	{
	}

	public StoneSkin(string name, int cost, int activated) : base(name, cost, activated)
	{
	}
}
