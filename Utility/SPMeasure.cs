namespace Utility
{
	/// <summary>
	/// Summary description for SPMeasure.
	/// </summary>
    public enum SPMeasure { ata, bar }
}
