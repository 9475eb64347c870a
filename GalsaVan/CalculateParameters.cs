/*
 * Carries calculation inputs as strings and rewrites the decimal separator of the numeric ones to
 * match the current thread culture. Only properties marked with RealNumberAttribute are touched.
 * ConvertToCurrentCulture finds them by reflection, reads each value through the name stored in
 * its attribute, and writes it back with '.' or ',' replaced by the culture's separator. Call it
 * before these strings are parsed as numbers in the current culture.
 */
using System;
using System.Reflection;
using System.Threading;

namespace GalsaVan
{
    /// <summary>
    /// Marks a string property as a real number. The stored name must equal a public property name
    /// of the same class, because ConvertToCurrentCulture looks the property up by that name and
    /// not by the marked property itself.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RealNumberAttribute: Attribute
    {
        public RealNumberAttribute(string propName)
        {
            name = propName;
        }

        public string name { get; private set; }
    }
    public class CalculateParameters
    {
        public string curDnsIndex { get; set; }

        public string QMeasureID { get; set; }
        public string GMeasureID { get; set; }
        public string RMeasureID { get; set; }
        public string PlateMaterialID { get; set; }
        public string GasketMaterialID { get; set; }
        public string SearchProperty { get; set; }
        public string IncludeFlance { get; set; }

        [RealNumber("DeltaPHot")]
        public string DeltaPHot { get; set; }
        [RealNumber("DeltaPCold")]
        public string DeltaPCold { get; set; }
        public string MediumHotIndex { get; set; }
        public string MediumColdIndex { get; set; }
        public string PercentHot{get;set;}
        public string PercentCold{get;set;}

        [RealNumber("G1")]
        public string G1 { get; set; }
        [RealNumber("G2")]
        public string G2 { get; set; }
        [RealNumber("T")]
        public string T { get; set; }
        [RealNumber("T1")]
        public string T1 { get; set; }
        [RealNumber("T2")]
        public string T2 { get; set; }
        [RealNumber("T3")]
        public string T3 { get; set; }
        [RealNumber("T4")]
        public string  T4 { get; set; }
        [RealNumber("Q")]
        public string Q { get; set; }
        [RealNumber("XX")]
        public string XX { get; set; }

        [RealNumber("P")]
        public string P { get; set; }
        public string PGasHot { get; set; }
        public string PGasCold { get; set; }
        [RealNumber("PollutionFactor")]
        public string PollutionFactor { get; set; }
        public string PlateThicknessIndex { get; set; }
        public string OnePtoManyDN { get; set; }
        public string PtoIndex { get; set; }
        public string PlatesNumber { get; set; }
        public string ArrangementIndex { get; set; }
        public string ArrangementPercent { get; set; }
        public string PlatesNumberOfFirstBlock { get; set; }
        public string CalcType { get; set; }

        [RealNumber("CalcCoeffLimit")]
        public string CalcCoeffLimit { get; set; }

        public bool ExternalUser { get; set; }

        /// <summary>
        /// Only the first attribute returned for each property is checked, so RealNumberAttribute
        /// must be that property's only or first attribute. Null values are left as they are, and
        /// non-null values are handled as strings.
        /// </summary>
        public void ConvertToCurrentCulture()
        {
            Type type = this.GetType();
            PropertyInfo[] properties = type.GetProperties();
            System.Globalization.NumberFormatInfo nfi = Thread.CurrentThread.CurrentCulture.NumberFormat;
            char[] delimetrSymbols = { '.', ',' };
            foreach (PropertyInfo propInfo in properties)
            {
                object[] attributes = propInfo.GetCustomAttributes(true);
                if (attributes.Length > 0 && attributes[0] is RealNumberAttribute)
                {
                    RealNumberAttribute realAttr = attributes[0] as RealNumberAttribute;
                    PropertyInfo pInfo = type.GetProperty(realAttr.name);
                    object val = pInfo.GetValue(this, null);
                    if (val != null)
                    {
                        string str = val as string;
                        string trueVal = str;
                        // The first separator found, checked in the order '.' then ',', decides
                        // the outcome: all its occurrences become the culture separator and the
                        // other one is left alone. Under a ',' culture, "1.5" becomes "1,5", "1,5"
                        // is written back unchanged, and "1.000,5" becomes "1,000,5". A string
                        // with neither separator is not written.
                        foreach (char smb in delimetrSymbols)
                        {
                            if (str.Contains(smb.ToString()))
                            {
                                // Only the first character of NumberDecimalSeparator is used.
                                trueVal = trueVal.Replace(smb, nfi.NumberDecimalSeparator[0]);
                                pInfo.SetValue(this, trueVal, null);
                                break;
                            }
                        }
                    }
                }
            }
        }
    }

    public class GvsPropertyType
    {
        public string gvsType { get; set; }
        public string CalcType { get; set; } 
    }
}
