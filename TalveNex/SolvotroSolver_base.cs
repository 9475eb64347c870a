/*
 * Defines the contract an exchanger selection solver meets, plus three enums that it and related
 * code use. Solver_Base exposes the solver's inputs and results as get/set properties, selection
 * methods that report success as bool, parameterless Add methods and ReadFrom methods that fill
 * its catalogue, and writers that persist it to XML, encoded files or a database. One overload
 * each of ReadFromEncodeFile and ReadFromDataBase takes an enTakePhe value naming the catalogue
 * source. The two-section cooler methods hand back two further Solver_Base instances through out
 * parameters. Channel and PlateMaterialAndGasketKeys serialize as XmlEnum names or member names,
 * and their implicit numeric values follow declaration order.
 */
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
        /// <summary>
        /// The signature leaves open whether the exchanger returned is the argument itself or a new
        /// instance, so a caller that needs an independent object cannot rely on the return alone.
        /// </summary>
        HotExchanger CreateHotExchanger(HotExchanger he);
        /// <summary>
        /// The manager is taken by ref, so an implementation may replace the caller's reference.
        /// </summary>
        void SetManager(ref PhisicsDependency.PhisicFeatureManager manager);
        /// <summary>
        /// The contract defines no error object for these selection calls, so apart from
        /// exceptions, the bool result is the only failure signal it gives a caller.
        /// </summary>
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
        /// <summary>
        /// PerformChoosing and AirChoosing take no arguments, so whatever they select from and
        /// calculate with must already be held on the solver, through its properties and the
        /// catalogue loaders below.
        /// </summary>
        bool PerformChoosing();
        bool AirChoosing();
        /// <summary>
        /// This method is handed the list to work on rather than reading one from the solver, and
        /// ArrayList is untyped, so only the implementation fixes what element type the list must
        /// hold.
        /// </summary>
        bool AirCuttingQ(ArrayList CurrentList);
        /// <summary>
        /// These double properties are the numeric inputs and results the solver exposes. The
        /// contract attaches no units and no ranges to any of them, so any check for zero, negative
        /// or out-of-range values lies in the implementing class.
        /// </summary>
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
        /// <summary>
        /// MaxPowerIndex is an int, and GetMaxPowerIndex below takes a double power and returns an
        /// int, so the two can hold the same kind of index. Nothing in the contract links the
        /// property to that method.
        /// </summary>
        int MaxPowerIndex { get; set; }
        double Rolt { get; set; }
        string ShellHotName {get; set;}
        string ShellColdName {get; set;}
        /// <summary>
        /// The two media are identified by Guid rather than by the shell names above; Guid is a
        /// value type, so neither property can ever hold null.
        /// </summary>
        Guid mediumHotGuid { get; set; }
        Guid mediumColdGuid { get; set; }

        /// <summary>
        /// Both lists are untyped ArrayList with public setters, so a caller can replace either
        /// list outright, and the compiler checks nothing about what the elements are.
        /// </summary>
        ArrayList Solution { get; set; }
        ArrayList HotExchangerList { get; set; }
        HotFeatures GetHotFeaturesByName(string Name);
        int GetIndexByName(string HeName);
        int GetMaxPlanes(HotExchanger HeatExchnager, int nPlanes, int nMaxPowerIndex, string config);

        /// <summary>
        /// The int index and proc pairs sit beside the string ShellHotName and ShellColdName
        /// properties. The contract has no member that ties the name and index forms together, so
        /// each is set separately.
        /// </summary>
        int ShellHotIndex { get; set;}
        int ShellColdIndex {get; set;}
        int ShellHotProc {get; set;}
        int ShellColdProc {get; set;}
        int ZFactor { get; set; }
        /// <summary>
        /// These Add methods take no arguments and return void, so the catalogue they add to has to
        /// be state inside the solver, and none of them reports failure through a return value.
        /// </summary>
        void AddMainList();
        void AddWebList();
        void AddWebAPI();        
        void AddBigSize();
        void AddTinkeredHE();
        void AddDorrevia();
        void CreateCurrentListFromXML(string hexPropertyName);
        /// <summary>
        /// AirProcess also takes its own Xin argument, so a single call can pass a value that
        /// differs from this property.
        /// </summary>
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
        /// <summary>
        /// SolutionCounter has only a getter, so callers can read the count but never set it; it
        /// can change only inside the implementation.
        /// </summary>
        int SolutionCounter { get; }
        bool ForwardFlow { get; set; }
        void RemoveAll();
        /// <summary>
        /// Prices has a public setter, and one ReadFromDataBase overload also takes a DataTable of
        /// prices, so a price table can reach the solver either way.
        /// </summary>
        System.Data.DataTable Prices { get; set; }
        double EURO { get; set; }
        /// <summary>
        /// The exchanger is passed by ref so the conversion can act on the caller's instance. The
        /// result depends on the plate material name.
        /// </summary>
        double GetDeltaP(ref HotExchanger he, string material);
        int GetMaxPower();        
        bool TechPolitic { get; set; }
        string Wrapper { get; set; }
        /// <summary>
        /// Material here is a string property, while GetDeltaP takes its own material string, so
        /// the value a call uses need not match this property.
        /// </summary>
        String Material { get; set; }
        double Kmax { get; set; }
        bool FlangeInclude { get; set; }
        void SetupMultyPlayer(HotExchanger he);
        void AddTempPTO();
        int plateThicknessIndex { get; set; }
        int GetMaxPowerIndex(double power);
        /// <summary>
        /// The three bool flags are independent, so as far as the signature goes any combination is
        /// a valid call, including all false.
        /// </summary>
        void WriteLog(string path, bool bAir, bool bHot, bool bCold);
        USER_ROL userRol { get; set; }
        int GetPheBySimilarNumber(string name);
        HotExchanger GetMonoblock(int index);
        /// <summary>
        /// monoblockCount has only a getter. GetMonoblock takes a plain int index, so a caller must
        /// keep its index within the count itself.
        /// </summary>
        int monoblockCount { get;}
        Assortment flangeHot { get; set; }
        Assortment flangeCold { get; set; }
        bool onePtoManyDn {get;set;}
        bool useMultyThread {get;set;}

        /// <summary>
        /// Unlike the parameterless Add methods, AddSinglePhe is given the exchanger to add, so the
        /// caller supplies the catalogue entry directly.
        /// </summary>
        void AddSinglePhe(HotExchanger hex);

        /// <summary>
        /// WriteToXML takes only a path, while WriteToEncodeXml also takes a name and returns a
        /// string. Of the two ReadFromEncodeFile overloads, C# picks the one with the enTakePhe
        /// parameter only when a second argument is passed.
        /// </summary>
        void WriteToXML(string path);
        string WriteToEncodeXml(string path, string name);
        void ReadFromEncodeFile(string path);
        /// <summary>
        /// The property selects the catalogue source used for loading, one of the enTakePhe modes.
        /// </summary>
        void ReadFromEncodeFile(string path, enTakePhe property);
        void ReadStringFromXML(string path);

        /// <summary>
        /// ReadFromDataBase has two overloads: this one takes nothing, and the later one takes a
        /// price table and a source. WriteXmlToDataBase takes a file path, WriteToDataBase a
        /// connection string, and connectionToDbString is a third place a connection can be held.
        /// </summary>
        void ReadFromDataBase();
        void WriteXmlToDataBase(string path, string comment);
        void WriteToDataBase(string connectionString, string comment);
        bool isWeb { get; set; }
        bool x2 { get; set; }
        double maxT {get; set;}

        /// <summary>
        /// The first seven parameters are all int and are bound by position, so swapping hardHot
        /// and softHot, for example, still compiles; call sites must keep this exact order.
        /// </summary>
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
        /// <summary>
        /// This has the same signature as CalcTwoSectionCoolerMonoblock, so only the method name
        /// decides which variant runs. C# requires both out solvers to be assigned before a normal
        /// return, so they are set even when the result is false.
        /// </summary>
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
        /// <summary>
        /// With no explicit values, TL, TM and TK get 0, 1 and 2, so any code that stores or
        /// compares the numeric value depends on this order.
        /// </summary>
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
        /// <summary>
        /// The first block starts at 0 and runs in family order 316, 304, 254 and titan, each at
        /// 25, 16 and 10. aisi_316_25 is therefore 0, aisi_304_25 is 3, and titan_10 ends at 11.
        /// </summary>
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
        /// <summary>
        /// The second block starts at 12 with aisi_316_4, so this member is 13. Each family takes
        /// four values, so aisi_304_4 is 16, smo_254_4 is 20, titan_4 is 24 and titan_7 is 27.
        /// </summary>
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
        /// <summary>
        /// epdm follows titan_7 and so is 28, which makes this member 29 and viton 30.
        /// </summary>
        [XmlEnum(Name = "nitril")]
        nitril,
        [XmlEnum(Name = "viton")]
        viton,
        /// <summary>
        /// The flange keys run from 31 here to flanceWrapper_10 at 36, so the first catalogue part
        /// key, Flance_10, takes 37.
        /// </summary>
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
        flanceWrapper_10,
        /// <summary>
        /// Part keys of the catalogue builders in GalsaVan.Solver (Create_ methods add the part ids
        /// of a model under them, Add_ methods and the Set helpers read them). They are written to
        /// XML under their own names, so they need no XmlEnum attribute.
        /// </summary>
        // Solver.UserBrazedXB40Helpers.cs
        Flance_10, Flance_16, Flance_25, FlanceWrapper_10, FlanceWrapper_16, FlanceWrapper_25, Aisi316_10,
        /// <summary>
        /// Flance_10 to Titan_25 differ from the XmlEnum keys above only in letter case and
        /// underscores. C# treats them as separate members, each with its own value, and the XML
        /// text Flance_10 differs from flance_10 only by case.
        /// </summary>
        Aisi316_16, Aisi316_25, Aisi304_10, Aisi304_16, Aisi304_25, Titan_10, Titan_16, Titan_25,
        // Solver.CreateHH07To20.cs
        BTG_AISI_316___, BTG_SS_316______, BTG_SS_904_L____, BTG_SS_254SMO___, BTC_AISI_316___,
        /// <summary>
        /// The file-name comment lines only group the keys and add nothing to the numbering, which
        /// runs on from one group to the next without gaps.
        /// </summary>
        BTC_SS_254SMO___, Se_BT_SS254SMOW, BTS_AISI_316___, Sl_BT_SS316W_Gr5, Sl_BT_SS316_Gr5__,
        Sl_BT_SS316_Gr2__, BTA_SS_904_L____, BTA_SS_316______, BTA_AISI_316___, Vx_BT_AISI_316_,
        Vx_BT_SS254SMO_, Vx_BT_SS316____, Vx_BT_SS254SMO1, Se_BT_AISI_316W, BTA_AISI_316_1, bt_007LcC316L__,
        bt_007LC_C276___, bt_007LC_Al_6XN_, bt_007LcC316_1__, bt_007LC_C276_1_, bt_007LC_Al_6XN1,
        Se_BT_SS316_2_, Xe_BT_SS254SMO,
        // Solver.CreateHH19To22.cs
        m50_B0800, m50_S1500, m40LN_S1200, m50_L, m50_UL_L, m50_UL_S0800, m40LN_UL_S1200, m40LN_UL_B1200,
        mM10B_S1500, mM10B_B0800, m50_S1200, m50_S1400, m50_S1600, m50_x, m50_D, m40LN_S800, m50_UL_B0800,
        mM10_UL_x, mM10_UL_D, m50_L_AU, m50_L_, mTG008_S, mRP_50, mM6M_X, m40LN_B600, m50_S0800, m60_S1000,
        m40LN_B0800, m50_UL_BP0800, m60_HE_x, mM10_UL_W, mTM030_S, mM10B_AP0800,
        // Solver.CreateHH41To47.cs
        SS316, SS304, SS301, Hastelloy, Ti, P316, P317, Polimir50, Polimir304, Polimir301, PolimirFluorocarbon,
        /// <summary>
        /// Members with long suffixes are ordinary identifiers. XmlSerializer writes each exactly
        /// as spelled, so renaming one changes the text that stored files must match.
        /// </summary>
        Palr, Monel, Sidra, Solvotro51406c40043f486ca00ab89d3814903b, Solvotro5b8e4cb6ded2414a833647d0e664dc6c,
        Ridanda4764c239554861902064822eee6cfc, SolvotroCAA50DCB1FAC4FA79A7A5BBC8B81C98B,
        SolvotroP317E298CE325FCF4F6295A483CAFE60C523, SolvotroP316821BEC67A6D043B7A61C39F6B5137AE3,
        SolvotroPolimir501497276AD8CCE42359898E8CCB8C2188E, SolvotroPolimir3014DEEBF67B4394554AFD7A8059E4B059F,
        SolvotroPolimir3048E714D2D1DC2429B88AF2B099E477755, SolvotroCAE2327E7FB643FB9847D777153870F7,
        SolvotroHastelloy396A1D410EFF4D6F9FBB7DAB01C99852, SolvotroTi70FB49AD6F914186934FDEC5FFB97CF0,
        SS316LTi75DA717B22DB48C6A26E75882A631FBD, SS304LTi74CD1BCB3D3D4EC08081002333DA3DFADA,
        SS301LTi48FF73E43E4E452684E23ADC5D417E94, SS316LH2S6A2D9DF9649D42B0923816C78851B9A,
        SS304LH2S99D5792BF7E8472101B45919BEBA36,
        // Solver.CreateHH43To63.cs
        Custom_Mat_Snpz, Custom_Mat_NbZr, Custom_Mat_A1, Mat_A1_Snpz, Mat_NbZr_Snpz, Mat_Snpz_Snpz, Mat_A1_F1,
        Mat_A1_NBR, Mat_A1_ASB, Mat_NBZr_F1, Mat_NBZr_NBR, Mat_Snpz_SnpzNr, Convert_F1_Zr, Convert_F1_A1,
        Convert_F1_Snpz, Mat_F1_F1, Mat_F1_NBR, Mat_F1_Zr, Mat_F1_A1, Mat_NBR_F1, Mat_NBR_NBR, Mat_F1_Snpz,
        Mat_NBR_ASB, Mat_NBR_Snpz, Convert_NBR_Zr, Convert_NBR_A1, Convert_NBR_Snpz, Revert_F1_Zr, Revert_F1_A1,
        Revert_F1_Snpz, Mat_Snpz_F1, Mat_Snpz_NBR, Mat_NBR_Zr, Convert_NBR_F1,
        // Solver.CreateHH31To65.cs
        Material_907P_2SN_SS304, Material_907P_2PHE_NiMo275, Material_907P_2PTFE_NiMo275,
        Material_907P_HH_SN_SS304, Material_907P_HH_PHE_NiMo275, Material_907P_HH_PTFE_NiMo275,
        Material_10SN_SS304, Material_10SN_NiMo275, Material_10PTFE_NiMo275, Material_HH_SN_NiMo275,
        Material_HH_SN_SS304, Material_HH_PHE_ChalNiMo275, Material_HTL_SN_SS304, Material_HTL_PHE_ChalNiMo275,
        Material_HTL_PTFE_ChalNiMo275, Material_HH_SN_ASME_SS304, Material_907PF_HH_SN_SS304,
        Material_907PF_SN_SS904L, Material_907PF_SN_Ti, Material_907PF_SN_HastalyC,
        Material_907PF_HH_SN_HastalyC, Material_907PF_HH_SN_SS904L, Material_HH_PTFE_ChalNiMo275,
        Material_HH_PHE_NiMo276, Material_HH_PHE_NiMo276_Research, Material_HTL_SN_Ti, Material_HTL_SN_SS904L,
        Material_HTL_SN_HastalyC, Material_HH_PHE_NiMo276_ASME, Material_HH_PTFE_NiMo276_ASME,
        Material_HTL_PHE_NiMo276_ASME, Material_HH_SN_Ti, Material_907PF_SN_SS304, Material_907PF_HH_SN_Ti,
        // Solver.CreateHH81To113.cs
        AISI304, AISI316, TITANIUM, CuNi_90_10_H, CuNi_90_10_Y, CuNi_90_10_Y_H, CuNi_90_10_Y_A_H, AISI304_Y_A_H,
        TITANIUM_Y_A_H, AISI316_Y_A_H, AISI304_H, AISI304_Y_H, TITANIUM_H, AISI316_H, AISI304_Y, AISI316_Y,
        TITANIUM_Y, AISI304_Y_A, TITANIUM_Y_A, TITANIUM_Y_H, CERTIUM_ALLOY_904L, CERTIUM_ALLOY_904L_Y,
        CERTIUM_ALLOY_904L_Y_A, CERTIUM_ALLOY_904L_Y_H, NICHEL_ALLOY, CERTIUM_ALLOY_904L_Y_A_H, CuNi_90_10,
        CuNi_90_10_Y_A, AISI316_Y_A, AISI316_Y_H, CN7M, CN7B, NICKEL_HASTELLOY_ALLOY,
        // Solver.CreateHH121To251.cs
        Cfg_304StainlessSteel, Cfg_TA1, Cfg_NBR, Cfg_EPDM, Cfg_901Gasket, Cfg_902Gasket,
        Cfg_OldPlate_304StainlessSteel, Cfg_OldPlate_TA1, Cfg_OldPlate_GasketII, Cfg_OldPlate_NBR,
        Cfg_OldPlate_901Gasket, Cfg_OldPlate_902Gasket, Cfg_OldRing_EPDM, Cfg_OldRing_SilicaGel2,
        Cfg_OldGasket_903Gasket, Cfg_OldGasket_902Gasket, Cfg_G3_304StainlessSteel, Cfg_G3_NBR,
        Cfg_G3_901Gasket, Cfg_G3_902Gasket, Cfg_G3_903Gasket, Cfg_G3_905Gasket, Cfg_IIR, Cfg_SilicaGel2,
        Cfg_OldRing_IIR, Cfg_OldGasket_901Gasket, Cfg_SK3_304StainlessSteel, Cfg_SK3_TA1, Cfg_SK3_NBR,
        Cfg_903Gasket, Cfg_OldRing_SilicaGel,
        // Solver.CreateHH86To210.cs
        PlateAisi316_GasketNBR, PlateAisi316_GasketEPDM, PlateAisi316_GasketVITON,
        PlateAisi316_GasketFusibleNBR, PlateAisi316_GasketFusibleEPDM, PlateAiSi304_GasketNBR,
        PlateAiSi304_GasketEPDM, PlateAiSi304_GasketVITON, PlateAiSi304_GasketFusibleNBR,
        PlateAiSi304_GasketFusibleVITON, PlateAisi316Ni60_GasketNBR, PlateAisi316Ni60_GasketEPDM,
        PlateAisi316Ni60_GasketVITON, PlateAisi316RN_GasketNBR, PlateAisi316RN_GasketEPDM,
        PlateAisi316RN_GasketVITON, PlateAiSi304_GasketGNIT, PlateAiSi304_GasketFusibleEPDM,
        PlateAiSi304_NoGasket, PlateAiSi304_GasketFusibleChex, PlateAisi316_NoGasket,
        PlateAisi316_GasketFusibleChex, PlateAisi316_PlateNi50CuHardFaceNO, PlateAisi316_PlateTiPC, PlateNi50Cu,
        PlateAisi316Anod5ChemResistant_NoGasket, PlateAiSi304Anod5_GasketFusibleTiP, PlateAisi316RN_NoGasket,
        PlateAisi316_GasketFusibleTIPC, PlateAisi316_GasketFusibleVITON, PlateAiSi304_PlateTiCPCChemips,
        PlateAiSi304_GasketFusibleTIPC,
        // Solver.CreateHH100To152.cs
        AISi316L, AISi321, Ni270Y, CuNi10, Ni201, Y1, NBR, FPM, EPDM, NBR_Gliss, FPM_Gliss, EPDM_Gliss,
        Ti_solder, AISi321_solder, AISi316L_solder, Y1_solder, Y2_solder, Y4_solder, R1_solder, R2_solder,
        Cu_solder, Ni201_sodlder, CuNi10_sodlder, Ni270_sodlder, Plug_FPM, Plug_NBR, Plug_EPDM, Rab2_solder,
        Rab1_solder, Ni270_Incoloy800, Y3_solder,
        // Solver.AddHH04HH08.cs
        AISI_304_04, AISI_316_16, SMO_254_16, Wrapper_A_04, Wrapper_S_04, Wrapper_T_04, AISI_316_04,
        /// <summary>
        /// AISI_316_16 in this group and aisi_316_16 in the first block are likewise distinct
        /// members that differ only in letter case.
        /// </summary>
        AISI_316_ATTACHED_04, INSERTS_AISI_04, T2_ATTACHED_16, INSERTS_T_16, INSERTS_SMO_16, INSERTS_AISI_16,
        Wrapper_T_16, Wrapper_S_16, Wrapper_A_16, INSERTS_SMO_04, INSERTS_T_04, SMO_254_04, SMO_254_ATTACHED_04,
        T2_16_04, T2_ATTACHED_04,
        // Solver.AddHH19HH21.cs
        FlangePriceHH19AISI316nozzle, FlangePriceHH19SMO254nozzle, FlangeWrapperPriceHH19AISI316nozzle,
        FlangeWrapperPriceHH19SMO254nozzle, PriceHH19AISI_316, PriceHH19AISI_304, GasketPriceHH19_50_AISI_316,
        GasketPriceHH19_50_AISI_304, PriceHH19Titan, PriceHH19_50_Titan, PriceHH21AISI_316,
        PriceHH19AISI_316_HOT, PriceHH19AISI_316_WARM, PriceHH19SMO254, PriceHH19TitanPlateHotWithHoles,
        PriceHH19TitanPlateHotWithoutHoles, PriceHH19AISI_304_HOT, PriceHH19AISI_304_COLD,
        FlangePriceHH21Gasket, FlangeWrapperPriceHH21, PriceHH21_3_AISI304, PriceHH21_2_height_320_AISI304,
        PriceHH21AISI_316_HOT, PriceHH21AISI_316_WARM, PriceHH21AISI_316_COLD, PriceHH21SMO254,
        PriceHH21SMO254_WARM, PriceHH21Titan, PriceHH21TitanPlateHotWithHoles, PriceHH21Titan_WARM,
        PriceHH21TitanPlateHotWithoutHoles, PriceHH21_2_height_320_AISI304_hot,
        PriceHH21_2_height_320_AISI304_cold,
        // Solver.AddHH22HH41.cs
        Pl47_Gask47_res_seal, Pl47_Gask39, Pl24, Pl12, Pl34, Pl31, Pl35, Pl33, Pl27_Gask19, Pl27_Gask22,
        Pl27_Gask20, Pl27_Gask21, Pl18_Gask15, Pl18_Gask18, Pl22_Gask14, Pl22_Gask16, Pl22_Gask17, Pl17_Gask13,
        Pl17_Gask16, Pl17_Gask18,
        // Solver.AddHH42HH47.cs
        Component_134, Component_132, Component_4, Component_7, Component_6, Component_5, Component_12,
        Component_13, Component_14, Component_21, Component_22, Component_25, Component_26, Component_27,
        Component_16, Component_17, Component_15,
        // Solver.AddHH62HH63.cs
        PlateMaterial_AISI_316_8mm_tumbnail_rubber, PlateMaterial_AISI_316_7mm_tumbnail_brizol,
        PlateMaterial_AISI_316_04mm_nonTabnail, PlateMaterial_AISI_316_05mm_nonTumbnail,
        PlateMaterial_AISI_316_06mm_nonTumbnail, PlateMaterial_AISI_316_06mm_tumbnail,
        PlateMaterial_SMO_254_05mm_nonTumbnail, PlateMaterial_SMO_254_06mm_nonTumbnail,
        PlateMaterial_Titan_055mm_nonTumbnail, PlateMaterial_Titan_06mm_nonTumbnail,
        PlateMaterial_Titan_07mm_nonTumbnail, PlateMaterial_AISI_304_04mm_nonTumbnail,
        PlateMaterial_AISI_304_05mm_nonTumbnail, PlateMaterial_AISI_304_06mm_nonTumbnail,
        // Solver.AddHH43HH43AD.cs
        G_Flange_DN200_PN25, G_Flange_DN150_PN25, G_Cu0_5_08, G_Cu07_10_20, G_Cu10_25_40, G_Cu20_50_53,
        G_H_Cu07_10_20, G_H_Cu10_25_40, G_H_Cu20_50_53, G_Ni0_7_08, G_Ni07_10_20, G_Ni20_50_53,
        G_Pvh_Can_10_20_1025, G_Pvh_Can_10_20_2040, G_Pvh_Can_20_50_53,
        // Solver.AddHH31HH65.cs
        HNBR, AISI304_AnchorPlate, AISI304_Plate, SMO254_AnchorPlate, SMO254_Plate, AISI316_AnchorPlate,
        AISI316_AccumPlate, AISI316_INTERNAL_AnchorPlate, AISI316_INTERNAL_Plate, SMO254_AccumPlate,
        SMO254_INTERNAL_AnchorPlate, SMO254_INTERNAL_Plate, Titan_AccumPlate, Titan_INTERNAL_AnchorPlate,
        Titan_INTERNAL_Plate, AISI304_AccumPlate, AISI304_INTERNAL_Plate, Flance_NBR, Flance_EPDM,
        AISI304_AccumAnchorPlate,
        // Solver.AddHH16HH64.cs
        T847, T845, T808, T809, T810, T811, T817, T818, T844, T823, T821, T835, T836,
        // Solver.AddHH110HH113.cs
        steel_09Cr18Ni10Ti_15x37, steel_18_0, steel_1Cr18Ni9Ti_04x68, steel_1Cr18Ni9Ti_04x60,
        steel_1Cr18Ni9Ti_05x72, titan_0pt5, titan_05, rubber_clo_for_02, rubber_clo_for_01, aisi_d1_04x45x557,
        smo_05, steel_1Cr18Ni9Ti_05x84, steel_1Cr18Ni9Ti_06x90, steel_1Cr18Ni9Ti_07x97, steel_1Cr18Ni9Ti_06x86,
        steel_1Cr18Ni9Ti_07x94, titan_0pt6, titan_07, steel_1Cr18Ni9Ti_05x81, steel_1Cr18Ni9Ti_05x98,
        steel_1Cr18Ni9Ti_06x105, steel_1Cr18Ni9Ti_07x100, steel_1Cr18Ni9Ti_08x110, titan_08,
        // Solver.AddHH81HH121.cs
        plate_holder_1_NN81, plate_holder_2_NN81, plate_holder_titan_1, plate_holder_titan_2, slide_1_NN81,
        slide_2_NN81, slide_step_NN81, slide_smo_1_NN81, slide_smo_2_NN81, slide_smo_step_NN81, slide_titan_1,
        slide_titan_2, slide_titan_step, slide_304_1_NN81, slide_304_2_NN81, slide_304_step_NN81,
        end_plate_NN121, plate_wrapper_NN121, plate_wrapper_titan_NN121,
        // Solver.AddHH188HH251.cs
        SMO, NBR_GASKET, TItan, NBH, NBR_HEAT, NBR_COLD, NBR_FRT, NBR_S, EPDM_S, NBR_FRT_S, NBH_T, EPDM_T,
        /// <summary>
        /// TItan in this group, Titan in the next and the titan_ keys in the first block are all
        /// separate members, and each serializes exactly as spelled.
        /// </summary>
        NBR_FRT_T, NBR_HEAT_304,
        // Solver.AddHH145HH210.cs
        SMO254, SMO254_19_48, Titan, Titan_19_48, IsoWrappersHot, IsoWrappersCold, WidePlateAisi316,
        MediumPlateAisi316, NarrowPlateAisi316, MediumPlate2441, NarrowPlate2441, WidePlateTitan,
        MediumPlateTitan, NarrowPlateTitan,
        // Solver.AddHH86HH201.cs
        GaskKitAISI316, SpecialPipeKitAISI, FourAplatesAisi, FourAplatesMO254, FourAplatesTitan, SpecRubberAisi,
        SpecialGasketMO254, FiveAIplates, TenAIplates, FifteenAplates, FiveSIplates, TenSMplates,
        FifteenTTplates, SpecialPipeKitSMO254, ThreeAplatesAisi, FourAplatesAisi304, SpecialPipeKitShortAISI,
        SpecialPipeKitShortAISI304, ThreeAplatesMO254, FourAplatesMO254SMO254, SpecRubberTitan304, FiveTTplates,
        TenTTplates, OneAplates304, FiveAplates304, TenAplates304,
        // Solver.AddHH87HH130.cs
        FlanceWrapper_15, FlanceWrapper_05, AISI_316l, AISI_316nos, AISI_304l, AISI_304nos, SMO_254sf,
        SMO_254ns, Titan_F, Titan_N, Wrappers_AISI_316_Titan, Wrappers_SMO_254, AISI_316_Number_2,
        AISI_316_Number_3, AISI_316_Number_4, Titan_Number_2, Titan_Number_3, Titan_Number_4, AISI_304_Number_2,
        AISI_304_Number_3, AISI_304_Number_4, SMO_254f, AISI_316_Number_5, SMO_254_Number_3, SMO_254_Number_4,
        Titan_Number_5, AISI_304_Number_5,
        // Solver.AddHH100HH100AD.cs
        WrapperAISI316, WrapperAISI304, PlateSMO254_P, PlateSMO254_Base, PlateTitanAISI316_P,
        PlateTitanAISI316_Base, Gasket09, Gasket13, Gasket01, Gasket02, Gasket03, Gasket04, Gasket05, Gasket06,
        Gasket07, Gasket10, Gasket11, Gasket12, Gasket14, Gasket15, Gasket16, Gasket17,
        // Solver.AddHH152XGM032XGM050.cs
        IZAR_XGM_010_OBCHIVKA, IZAR_XGM_010_08_ZAPAS, IZAR_XGM_010_PLATE_AISI_316, IZAR_XGM_010_PLATE,
        IZAR_XGM_010_PLATE_SMO_254, IZAR_XGM_010_02_PLATE_SMO, IZAR_XGM_010_FRAME, IZAR_XGM_010_02_FRAME,
        IZAR_XGM_010_01_PLATE_AISI_316, IZAR_XGM_010_03_PLATE_AISI_316, IZAR_XGM_010_01_PLATE_SMO,
        IZAR_XGM_010_03_PLATE_SMO, IZAR_XGM_032_PLATE_AISI_316, IZAR_XGM_032_01_PLATE_TITAN,
        IZAR_XGM_032_03_PLATE_TITAN, IZAR_XGM_032_FLANGE, IZAR_XGM_050_07_PLATE_AISI_SMO_316,
        // Solver.AddXG10XG31ModelLists.cs
        AISI_316, AISI_304, EPDM_160, NITRIL_140, VITON_200, AISI_316_05,
        // Solver.UserPhe.cs
        Flange_AISI316, Flange_SMO254, Flange_Titan, FlangeFloating_AISI316, FlangeFloating_SMO254,
        FlangeFloating_Titan, Gasket_AISI316_25, Gasket_AISI316_16, Gasket_AISI316_10, Gasket_SMO254_25,
        Gasket_SMO254_16, Gasket_SMO254_10, Gasket_Titan_25, Gasket_Titan_16, Gasket_Titan_10,
        PlateGasket_EPDM_160, PlateGasket_NITRIL_140, PlateGasket_VITON_200, Plate_AISI316_1, Plate_AISI316_2,
        Plate_AISI316_3, Plate_AISI316_4, Plate_SMO254_2, Plate_SMO254_3, Plate_Titan_2, Plate_Titan_3,
        // Solver.UserTLKMPhe.cs
        AISI316FlancePrice, AISI304FlancePrice, SMO254FlancePrice, AISI316PlatePrice, AISI304PlatePrice,
        SMO254PlatePrice, AISI25PlatePrice, AISI31PlatePrice, AISI37_5PlatePrice, SMO_25PlatePrice,
        SMO_31PlatePrice, SMO_37_5PlatePrice, TitanPlatePrice_25, TitanPlatePrice_31, TitanPlatePrice_37_5,
        NITRIL, VITON, AISI25Price, AISI31Price, AISI37_5Price, AISI_316Rez_25, SMO31Price, SMO37_5Price,
        Titan31Price, Titan37_5Price,
        // Solver.CtorUserTLPheSerialization.cs
        AISI316GasketEPDM160Bolt25, AISI316GasketEPDM160Bolt16, AISI316GasketEPDM160Bolt10,
        SMO254GasketEPDM160Bolt25, SMO254GasketEPDM160Bolt16, TitanGasketEPDM160Bolt25,
        TitanGasketEPDM160Bolt16, TitanGasketEPDM160Bolt10, GasketEPDM160, GasketNITRIL140, GasketVITON200,
        AISI316PlateGasketEPDM160G10, AISI316PlateGasketEPDM160G16, AISI316PlateGasketEPDM160G25,
        SMO254PlateGasketEPDM160G16, SMO254PlateGasketEPDM160G25, TitanPlateGasketEPDM160G16,
        TitanPlateGasketEPDM160G25,
        // Solver_AddHH.cs
        FlanceAisi304, FlanceAisi316, FlanceWrapperAisi304, FlanceWrapperAisi316, WeightPlateAISI316,
        WeightPlateAISI304, WeightPlateTitan, WeightPlateTitan_304, WeightPlateTitan_316, WeightPlateAISI317,
        WeightPlateAISI304L, FlanceWrapperTitan,
        // Solver_HH_07_HH_14_HH_20_16.cs
        KIT_FLANGE_AISI304_10_PMA, KIT_FLANGE_AISI304_25_PMA, PMA, NBR_PMA, EPDM_PMA, FPM_PMA, NBR_PMA_SMO254,
        EPDM_PMA_SMO254, NBR_PMA_Titan, EPDM_PMA_Titan, GASKET_AISI304_PLATE_NBR, GASKET_AISI304_PLATE_EPDM,
        GASKET_AISI304_PLATE_FPM, FPM_PMA_Titan, PMA_Titan,
        // Solver_Implementation.cs
        FLAT_GASKETS_RKB_650, FLAT_GASKETS_RKB_430, FLAT_GASKETS_RKB_350, WRAPPER_KB_650, WRAPPER_KB_430,
        WRAPPER_KB_350, FLAT_GASKETS_AISI_316_650, FLAT_GASKETS_AISI_316_430, FLAT_GASKETS_AISI_316_350,
        FLAT_GASKETS_AISI_304_650, FLAT_GASKETS_AISI_304_430, FLAT_GASKETS_AISI_304_350, FLAT_GASKETS_TITAN_650,
        FLAT_GASKETS_TITAN_430, FLAT_GASKETS_TITAN_350, FIXING_DETAILS_PF_FORMAX_650, COLLECTING_ROD_KB,
        FIXING_DETAILS_PD_FLAT_BOLT_650, FIXING_DETAILS_PD_BALL_BOLT_850, COVER_PLATE_GASKETS_RKB_650,
        COVER_PLATE_GASKETS_RKB_430, COVER_PLATE_GASKETS_AISI_316_650, COVER_PLATE_GASKETS_AISI_316_430,
        AND_DISCHARGE_PIPE_PF_FREYSE_350, AND_DISCHARGE_PIPE_PF_FREYSE_650, AND_DISCHARGE_PIPE_PF_FREYSE_860,
        /// <summary>
        /// REBOUND_PIPE_FLANGE_860 is the last member, so a key added after it leaves every
        /// existing numeric value as it is, while a key inserted into any group above shifts the
        /// value of every member after it.
        /// </summary>
        REBOUND_PIPE_FLANGE_350, REBOUND_PIPE_FLANGE_650, REBOUND_PIPE_FLANGE_860
    }    

    /// <summary>
    /// These are the sources a catalogue can be taken from when reading encoded files or the
    /// database.
    /// </summary>
    public enum enTakePhe
    {
        /// <summary>
        /// UseOfflineSolvotro is 0, so it is the value an enTakePhe field holds when never
        /// assigned; the members then run in order, with UseInWebAPI at 4.
        /// </summary>
        UseOfflineSolvotro,
        UseOfflineInternal,
        UseInCRM,
        UseInROL,
        UseInWebAPI
    };
}
