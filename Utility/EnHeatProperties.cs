namespace Utility
{
	/// <summary>
	/// Enumirator for type of heat properties.
	/// </summary>
	public enum EnHeatProperties
	{
		/// <summary>
		/// None comes last, so the other members keep values zero to three.
		/// </summary>
		HeatCapacity,
        Conductivity,
        Viscosity,
        Density,
        None
	}
}
