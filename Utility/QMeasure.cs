namespace Utility
{
	/// <summary>
	/// Summary description for QMeasure.
	/// </summary>
	public enum QMeasure { Gcal, Mwat, kWat, kkal }
}
