namespace Utility
{
	/// <summary>
	/// Summary description for HeSide.
	/// </summary>
    public enum HeSide { Hot, Cold   ,  }
}
