using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using PhisicsDependency;
using System.Data;
using Utility;

namespace TalveNex
{    
    /// <summary>
    /// This contract covers a single solver: inputs, media properties, selection runs, catalogue
    /// and price loading, persistence and logging. The two-section cooler methods return two
    /// solvers, one per section.
    /// </summary>
    public interface Solver_Base
    {
        int SearchProperty { get; set; }        

        string[] ExcludeList { get ; set; }        
        HotExchanger CreateHotExchanger(HotExchanger he);
        /// <summary>
        /// The manager is taken by ref, so an implementation may replace the caller's reference.
        /// </summary>
        void SetManager(ref PhisicsDependency.PhisicFeatureManager manager);
        bool HeatChoose(int index);
        bool AirHeatChoose(int index);
        /// <summary>
        /// Results are added to the list the caller passes in.
        /// </summary>
        bool AirHeatChooseTech1(int index, ref ArrayList list);
        /// <summary>
        /// The parameter object is passed by ref so the solver can write the computed result values
        /// back into it. The two out records hold the two selected exchangers, in the same 2 and 1
        /// order as the parameter fields.
        /// </summary>
        bool ProcessGVS(ref GVSCalcParams gvsCalcParam, out HotRecord re2, out HotRecord re1);
        bool PerformChoosing();
        bool AirChoosing();
        bool AirCuttingQ(ArrayList CurrentList);
        double OutDQ {get; set;}
        double Q { get; set; }
        double dQ { get; set; }
        double T1 { get; set; }
        double T2 { get; set; }
        double T3 { get; set; }
        double T4 { get; set; }
        double Ts { get; set; }
        double G1 { get; set; }
        double G2 { get; set; }
        double LambdaP { get; set; }
        double LambdaHot { get; set; }
        double LambdaCold { get; set; }
        double RoHot { get; set; }
        double RoCold { get; set; }
        double VfHot { get; set; }
        double VfCold { get; set; }
        double VwHot { get; set; }
        double VwCold { get; set; }
        double CpHot { get; set; }
        double CpCold { get; set; }
        double DeltaPHot { get; set; }
        double DeltaPCold { get; set; }
        double DeltaAirP { get; set; }
        int MaxPowerIndex { get; set; }
        double Rolt { get; set; }
        string ShellHotName {get; set;}
        string ShellColdName {get; set;}
        Guid mediumHotGuid { get; set; }
        Guid mediumColdGuid { get; set; }

        ArrayList Solution { get; set; }
        ArrayList HotExchangerList { get; set; }
        HotFeatures GetHotFeaturesByName(string Name);
        int GetIndexByName(string HeName);
        int GetMaxPlanes(HotExchanger HeatExchnager, int nPlanes, int nMaxPowerIndex, string config);

        int ShellHotIndex { get; set;}
        int ShellColdIndex {get; set;}
        int ShellHotProc {get; set;}
        int ShellColdProc {get; set;}
        int ZFactor { get; set; }
        void AddMainList();
        void AddWebList();
        void AddWebAPI();        
        void CreateCurrentListFromXML(string hexPropertyName);
        double Xin { get; set; }
        double Xout { get; set; }
        bool IsXin();
        bool IsXout();
        /// <summary>
        /// bXin picks which of Xin or Xout drives the calculation. IsXin and IsXout report which
        /// one is set.
        /// </summary>
        HotRecord AirProcess(bool bXin, double Xin, int nHeIndex, int nConfigIndex, int N, int HotIndex, int ColdIndex);
        void SetDoEvents(MyDoEvents myDoEvents);
        /// <summary>
        /// AsyncStop lets the caller ask a running selection to stop when AsyncMode is on.
        /// SetDoEvents supplies the callback used to keep the UI responsive.
        /// </summary>
        bool AsyncMode { get; set; }
        bool AsyncStop { get; set; }
        int SolutionCounter { get; }
        bool ForwardFlow { get; set; }
        void RemoveAll();
        System.Data.DataTable Prices { get; set; }
        double EURO { get; set; }
        /// <summary>
        /// The exchanger is passed by ref so the conversion can act on the caller's instance. The
        /// result depends on the plate material name.
        /// </summary>
        double ConvertDeltaP(ref HotExchanger he, string material);
        int GetMaxPower();        
        bool TechPolitic { get; set; }
        string Wrapper { get; set; }
        String Material { get; set; }
        double Kmax { get; set; }
        bool FlangeInclude { get; set; }
        void SetupMultyPlayer(HotExchanger he);
        void AddTempPTO();
        int plateThicknessIndex { get; set; }
        int GetMaxPowerIndex(double power);
        void WriteLog(string path, bool bAir, bool bHot, bool bCold);
        USER_ROL userRol { get; set; }
        int GetPheBySimilarNumber(string name);
        HotExchanger GetMonoblock(int index);
        int monoblockCount { get;}
        Assortment flangeHot { get; set; }
        Assortment flangeCold { get; set; }
        bool onePtoManyDn {get;set;}
        bool useMultyThread {get;set;}

        void AddSinglePhe(HotExchanger hex);

        void WriteToXML(string path);
        string WriteToEncodeXml(string path, string name);
        void ReadFromEncodeFile(string path);
        /// <summary>
        /// The property selects the catalogue source used for loading, one of the enTakePhe modes.
        /// </summary>
        void ReadFromEncodeFile(string path, enTakePhe property);
        void ReadStringFromXML(string path);

        void ReadFromDataBase();
        void WriteXmlToDataBase(string path, string comment);
        void WriteToDataBase(string connectionString, string comment);
        bool isWeb { get; set; }
        double maxT {get; set;}

        HotRecord BaseValidateProcess(int totalCount, int proc, int geometry, int hardHot, int softHot, int hardCold, int softCold, HotExchanger he);

        void SetupCalcMix(bool b, string name);
        string connectionToDbString { get; set; }
        /// <summary>
        /// This overload takes an already loaded price table instead of reading one itself.
        /// </summary>
        void ReadFromDataBase(DataTable prices, enTakePhe property);
        
        /// <summary>
        /// Each out solver receives one cooler section. The monoblock and separate variants take
        /// the same source data.
        /// </summary>
        bool CalcTwoSectionCoolerMonoblock(SourceData2sectionCool sd,
                                       out Solver_Base solver1,
                                       out Solver_Base solver2);
        bool CalcTwoSectionCoolerSeparate(SourceData2sectionCool sd,
                                       out Solver_Base solver1,
                                       out Solver_Base solver2);        
        /// <summary>
        /// passFilter sits next to pass and restricts which pass counts are considered.
        /// </summary>
        int pass { get; set; }
        int passFilter { get; set; }
    }

    /// <summary>
    /// The XmlEnum names fix the serialized text. Renaming a member alone keeps files readable, but
    /// changing a Name breaks reading stored XML.
    /// </summary>
    public enum Channel
    {
        [XmlEnum(Name = "TL")]
        TL,        
        [XmlEnum(Name = "TM")]
        TM,           
        [XmlEnum(Name = "TK")]
        TK    
    }

    /// <summary>
    /// Materials come in four families at several suffixes. Gaskets and flange keys share this
    /// enum, so code indexing by these keys has to tell the groups apart.
    /// </summary>
    public enum PlateMaterialAndGasketKeys
    {
        [XmlEnum(Name = "aisi_316_25")]
        aisi_316_25,
        [XmlEnum(Name = "aisi_316_16")]
        aisi_316_16,
        [XmlEnum(Name = "aisi_316_10")]
        aisi_316_10,
        [XmlEnum(Name = "aisi_304_25")]
        aisi_304_25,
        [XmlEnum(Name = "aisi_304_16")]
        aisi_304_16,
        [XmlEnum(Name = "aisi_304_10")]
        aisi_304_10,
        [XmlEnum(Name = "smo_254_25")]
        smo_254_25,
        [XmlEnum(Name = "smo_254_16")]
        smo_254_16,
        [XmlEnum(Name = "smo_254_10")]
        smo_254_10,
        [XmlEnum(Name = "titan_25")]
        titan_25,
        [XmlEnum(Name = "titan_16")]
        titan_16,
        [XmlEnum(Name = "titan_10")]
        titan_10,
        /// <summary>
        /// Suffixes 4 to 7 are added after the whole 25/16/10 block rather than next to their
        /// families. Reordering would shift the numeric values of later members.
        /// </summary>
        [XmlEnum(Name = "aisi_316_4")]
        aisi_316_4,
        [XmlEnum(Name = "aisi_316_5")]
        aisi_316_5,
        [XmlEnum(Name = "aisi_316_6")]
        aisi_316_6,
        [XmlEnum(Name = "aisi_316_7")]
        aisi_316_7,        
        [XmlEnum(Name = "aisi_304_4")]
        aisi_304_4,
        [XmlEnum(Name = "aisi_304_5")]
        aisi_304_5,
        [XmlEnum(Name = "aisi_304_6")]
        aisi_304_6,
        [XmlEnum(Name = "aisi_304_7")]
        aisi_304_7,
        [XmlEnum(Name = "smo_254_4")]
        smo_254_4,
        [XmlEnum(Name = "smo_254_5")]
        smo_254_5,
        [XmlEnum(Name = "smo_254_6")]
        smo_254_6,
        [XmlEnum(Name = "smo_254_7")]
        smo_254_7,
        [XmlEnum(Name = "titan_4")]
        titan_4,
        [XmlEnum(Name = "titan_5")]
        titan_5,
        [XmlEnum(Name = "titan_6")]
        titan_6,
        [XmlEnum(Name = "titan_7")]
        titan_7,
        /// <summary>
        /// Gasket keys come after all plate keys and before the flange keys.
        /// </summary>
        [XmlEnum(Name = "epdm")]
        epdm,
        [XmlEnum(Name = "nitril")]
        nitril,
        [XmlEnum(Name = "viton")]
        viton,
        [XmlEnum(Name = "flance_25")]
        flance_25,
        [XmlEnum(Name = "flance_16")]
        flance_16,
        [XmlEnum(Name = "flance_10")]
        flance_10,
        [XmlEnum(Name = "flanceWrapper_25")]
        flanceWrapper_25,
        [XmlEnum(Name = "flanceWrapper_16")]
        flanceWrapper_16,
        [XmlEnum(Name = "flanceWrapper_10")]
        flanceWrapper_10
    }    

    /// <summary>
    /// These are the sources a catalogue can be taken from when reading encoded files or the
    /// database.
    /// </summary>
    public enum enTakePhe
    {
        UseOfflineSolvotro,
        UseOfflineInternal,
        UseInCRM,
        UseInROL,
        UseInWebAPI
    };
}
