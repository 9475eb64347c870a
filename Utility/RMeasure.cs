namespace Utility
{
	/// <summary>
	/// Summary description for RMeasure.
	/// </summary>
	public enum RMeasure { kPa, WaterColumn, bar }
}
