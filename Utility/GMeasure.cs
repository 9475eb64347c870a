namespace Utility
{
	/// <summary>
	/// Summary description for GMeasure.
	/// </summary>
	public enum GMeasure { T, kg }
}
