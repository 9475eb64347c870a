using System.Xml.Serialization;

namespace Utility
{
    /// <summary>
    /// Наборы теплообменников.
    /// </summary>
    public enum TinkeredType
    {
        /// <summary>
        /// ELNOVEX.
        /// </summary>
        [XmlEnum("Elnovex")]
        Elnovex,

        /// <summary>
        /// Dorrevia.
        /// </summary>
        [XmlEnum("Dorrevia")]
        Dorrevia,

        /// <summary>
        /// Не набор.
        /// </summary>
        [XmlEnum("NotTinkered")]
        NotTinkered,

        /// <summary>
        /// ВДРУ (Form9 writes its names with "№" in place of "-").
        /// </summary>
        [XmlEnum("ВДРУ")]
        ВДРУ,
    }
}
