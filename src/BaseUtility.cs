using System;

/// <summary>
/// A one-run power-up bought with coins in the pre-run shop. Activated is set by the purchase or a
/// pickup and read during the run.
/// </summary>
[Serializable()]
public class BaseUtility
{
	public string name;
	public int Cost;
	public string Description;
	public bool Activated;

	public BaseUtility()
	{
	}

	/// <summary>
	/// activated is 0 or 1: whether the power-up starts switched on.
	/// </summary>
	public BaseUtility(string name, int cost, int activated)
	{
		this.name = name;
		Cost = cost;
		Activated = activated != 0;
	}
}
