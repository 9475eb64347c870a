namespace GalsaVan
{
    /// <summary>
    /// Values of HotExchanger.PTOType (an int): 0 is a gasketed frame PHE, 1 a brazed one.
    /// </summary>
    public static class HotExchangerPTOType
    {
        public const int nPTO = 0;
        public const int PTO = 1;
    }

    /// <summary>
    /// Values of HotExchanger.connection: 1 threaded pipe ports, 2 flanged ports.
    /// </summary>
    public enum FLANGE_TYPE
    {
        PIPE = 1,
        FLANGE = 2
    }

    /// <summary>
    /// Medium indices of the web media list (PhisicFeatureManager.AddMediumWeb): water and the two
    /// glycols come first, the branded heat carriers start at ChangableHega.
    /// </summary>
    public enum HegdMarkaEnum
    {
        ChangableHega = 3
    }
}
