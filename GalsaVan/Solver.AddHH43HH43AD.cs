/*
 * Builds two plate heat exchanger models as HotExchanger objects and appends each to m_list, one
 * method per model. Each method first starts a fresh m_dictionaryPlateMaterial and calls its
 * Create_ helper, then fills channel records, flange data, plate thickness sets, and three
 * separate Furniture objects for weight, price and delivery. After that come seven-step complect
 * tables for the 10, 16 and 25 variants, the overall dimensions and the channel limits. The
 * m_bWeightXML flag picks XML-read weights or fixed arrays, while price and delivery are always
 * read through GetPriceFromXML and GetDeliveryFromXML. m_bOldParam affects only the HH_43 channel
 * records.
 */
using System;
using TalveNex;
using Utility;

namespace GalsaVan
{
    ///<summary>Класс необходимый для инициализации списка пластинчатых теплообменников</summary>
    ///<version>1.0 </version>
    ///<date>23/12/2009 </date>
    public partial class Solver : Solver_Base
    {
        #region Processing Methods

        /// <summary>
        /// Configures the HH_43 model with three channel records (TL, TM, TK), all usage flags on,
        /// and the full component list, then adds it to m_list as the last step.
        /// </summary>
        private void Add_HH_43()
        {
            // Made through CreateHotExchanger, while Add_HH_43AD calls the HotExchanger
            // constructor directly.
            HotExchanger hotExchanger = CreateHotExchanger();
            // A new dictionary per model means the exchanger added below does not share its
            // PlateMaterialDictionary with the one built by the other method.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();

            // Заполняем другие поля ТПТ
            Create_HH_43();

            // Both locals are reassigned before each SetComplect call, so each call reads only the
            // values set just above it.
            string guid;
            string[] tmpGuid;

            #region Заполняем поля рабочих характеристик

            // Filled over the whole method and attached to the exchanger only at the Features
            // assignment near the end.
            HotFeatures hotFeatures = CreateHotFeatures();

            #region Заполняем расчетные размеры

            // задаем вес эл-в каркаса, адаптация к nt2000
            Furniture furniture = null;

            // The same dictionary instance created above is stored, not a copy of its current
            // contents.
            hotExchanger.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            // All five usage flags are true for this model; Add_HH_43AD sets every one of them to
            // false.
            hotExchanger.UseInROL = true;
            hotExchanger.UseOfflineSolvotro = true;
            hotExchanger.UseOfflineDorrevia = true;
            hotExchanger.UseInCRM = true;
            hotExchanger.UseInWebAPI = true;
            // Only this model gets a catalog address; Add_HH_43AD leaves WebAdress unset.
            hotExchanger.WebAdress = "http://www.heatvendor.example/products/catalog-rpto/teploobmennik-nn-43";
            // The full component list pairs with the three channel records below, while
            // Add_HH_43AD uses only KitConstant.TK with a single TK record.
            hotExchanger.components = allComponents;
            #region Характеристики пластин
            // The two branches differ only in the third value of each record, 0.0025 when
            // m_bOldParam is set and 0.0026 otherwise; all other values are the same.
            if (m_bOldParam)
            {
                // Each record takes eight numbers in a fixed order. TL, TM and TK channels
                // share the second through fifth values and differ in the rest.
                hotExchanger.AddHotRecord(Channel.TL,
                    0.695, 0.43,
                    0.0025, 0.622,
                    0.872, 0.27,
                    4.06, -0.06);

                hotExchanger.AddHotRecord(Channel.TM,
                    0.692, 0.43,
                    0.0025, 0.622,
                    0.872, 0.18,
                    4.25, -0.182);

                hotExchanger.AddHotRecord(Channel.TK,
                    0.72, 0.43,
                    0.0025, 0.622,
                    0.872, 0.095,
                    2.39, -0.18);
            }
            else
            {
                // Same records as the branch above except for the third value, 0.0026.
                hotExchanger.AddHotRecord(Channel.TL,
                    0.695, 0.43,
                    0.0026, 0.622,
                    0.872, 0.27,
                    4.06, -0.06);

                hotExchanger.AddHotRecord(Channel.TM,
                    0.692, 0.43,
                    0.0026, 0.622,
                    0.872, 0.18,
                    4.25, -0.182);

                hotExchanger.AddHotRecord(Channel.TK,
                    0.72, 0.43,
                    0.0026, 0.622,
                    0.872, 0.095,
                    2.39, -0.18);
            }

            #endregion

            // задаем согланованные с пользователем инвариантные величины
            hotExchanger.SetInvariantValues(m_bigSize.HH_43, 0.2, 0.46);
            // The chained assignment gives the hot and cold sides the same value, 0.212.
            hotExchanger.DyHot1 = hotExchanger.DyCold1 = 0.212;
            hotExchanger.crmName = m_crmNames.HH_43;

            // new Guid(string) throws FormatException if the literal is malformed, so an edit here
            // that breaks the format stops the whole method before the model is added.
            hotExchanger.guid = new Guid("c69f0314-7d47-4de4-a962-7ce306caaf0b");
            // Four values are set here, while the wrapper price, delivery and weight arrays below
            // each have three entries.
            hotExchanger.Dns = new double[] { 0.200, 0.100, 0.125, 0.150 };
            // The shared helper runs first, and then FlanceWrapperPrice is set by hand from three
            // keys rather than through SetFlanceWrapperAllPrice, which Add_HH_43AD uses.
            SetFlanceAllPrice(hotExchanger);
            // The first two entries read the same DN200 key and the third reads the DN150 key, so
            // the first two prices are always equal.
            hotExchanger.FlanceWrapperPrice = new double[]
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Flange_DN200_PN25)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Flange_DN200_PN25)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Flange_DN150_PN25))
            };

            SetFlanceAllDelivery(hotExchanger);
            // Uses the same three keys in the same order as FlanceWrapperPrice, which keeps the
            // price and delivery entries index for index.
            hotExchanger.FlanceWrapperDelivery = new int[]
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Flange_DN200_PN25)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Flange_DN200_PN25)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Flange_DN150_PN25))
            };

            // When set, flange weights come from the XML helpers; otherwise the fixed arrays below
            // are used.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(hotExchanger);
                SetFlanceWrapperWeightAll(hotExchanger);
            }
            else
            {
                #region Hack
                // Fixed fallback weights, three values for each array; Add_HH_43AD uses identical
                // numbers.
                hotExchanger.FlanceWeight = new double[] { 8.05, 10.1, 13.34 };
                hotExchanger.FlanceWrapperWeight = new double[] { 0.086, 0.086, 0.105 };
                #endregion
            }

            #region Толщины плит

            // AISI_316, SMO_254 and AISI_304 share the set 5, 6, 7, while Titan is one higher at
            // each position: 6, 7, 8.
            hotExchanger.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 6, 7));
            hotExchanger.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 6, 7));
            hotExchanger.AddKeyValue(KitConstant.Titan, GetDeltaArray(6, 7, 8));
            hotExchanger.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5, 6, 7));

            #endregion
            
            #region Оборудование

            // One Furniture object per kind of figure: this one receives weights, then new
            // instances are made for price and delivery.
            furniture = new Furniture();
            
            if (m_bWeightXML)
            {
                // The same Set helpers serve weight, price and delivery, and the delegate passed
                // in decides which XML reader produces the values.
                SetAisi316(new StringToDouble(GetWeightFromXML), furniture);
                SetAisi304(new StringToDouble(GetWeightFromXML), furniture);
                SetSmoAll(new StringToDouble(GetWeightFromXML), furniture);
                SetTitanAll(new StringToDouble(GetWeightFromXML), furniture);
                SetWrappersAll(new StringToDouble(GetWeightFromXML), furniture);
            }
            else
            {
                // Fixed fallback weights used when m_bWeightXML is false.
                furniture.AISI = new double[] { 2.61, 2.61, 2.61 };
                furniture.AISI304 = new double[] { 2.50, 2.6, 2.7 };
                // SMO and Titan are assigned the same array object as AISI, not copies, so
                // changing an element through any one of the three fields changes all three.
                furniture.SMO = furniture.AISI;
                furniture.Titan = furniture.AISI;
                furniture.Wrappers = new double[] { 0.153, 0.163, 0.24 };
            }

            // FWeight keeps a reference to this object, which is why a new Furniture is created
            // before the price figures are filled.
            hotExchanger.FWeight = furniture;

            // Reusing the previous object here would make FWeight and FPrice point to one
            // instance, and the price values would overwrite the weights.
            furniture = new Furniture();

            // Prices are always read through GetPriceFromXML; m_bWeightXML does not affect this
            // block.
            SetAisi316(new StringToDouble(GetPriceFromXML), furniture);
            SetAisi304(new StringToDouble(GetPriceFromXML), furniture);
            SetSmoAll(new StringToDouble(GetPriceFromXML), furniture);
            SetTitanAll(new StringToDouble(GetPriceFromXML), furniture);
            SetWrappersAll(new StringToDouble(GetPriceFromXML), furniture);

            // AISI316 is the only material whose first slot gets a key lookup; the three
            // FillDictPlate calls that follow pass 0 as their first value.
            FillDictPlate(furniture.dicPlateAISI316,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Cu0_5_08)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Cu07_10_20)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Cu10_25_40)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Cu20_50_53)));

            FillDictPlate(furniture.dicPlateSMO254, 0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_H_Cu07_10_20)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_H_Cu10_25_40)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_H_Cu20_50_53)));

            FillDictPlate(furniture.dicPlateTitan, 0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Ni0_7_08)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Ni07_10_20)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Ni20_50_53)));

            FillDictPlate(furniture.dicPlateAISI304, 0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Pvh_Can_10_20_1025)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Pvh_Can_10_20_2040)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Pvh_Can_20_50_53)));

            hotExchanger.FPrice = furniture;

            // A third fresh instance keeps the delivery figures apart from FPrice.
            furniture = new Furniture();

            // The delivery block uses SetSmo, SetTitan and SetWrappers, while the weight and price
            // blocks call the SetSmoAll, SetTitanAll and SetWrappersAll variants.
            SetAisi316(new StringToInt(GetDeliveryFromXML), furniture);
            SetAisi304(new StringToInt(GetDeliveryFromXML), furniture);
            SetSmo(new StringToInt(GetDeliveryFromXML), furniture);
            SetTitan(new StringToInt(GetDeliveryFromXML), furniture);
            SetWrappers(new StringToInt(GetDeliveryFromXML), furniture);
            // Same keys and slot layout as the price dictionaries above, read as delivery values
            // instead.
            FillDictPlate(furniture.dicPlateAISI316,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Cu0_5_08)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Cu07_10_20)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Cu10_25_40)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Cu20_50_53)));

            FillDictPlate(furniture.dicPlateSMO254, 0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_H_Cu07_10_20)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_H_Cu10_25_40)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_H_Cu20_50_53)));

            FillDictPlate(furniture.dicPlateTitan, 0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Ni0_7_08)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Ni07_10_20)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Ni20_50_53)));

            FillDictPlate(furniture.dicPlateAISI304, 0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Pvh_Can_10_20_1025)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Pvh_Can_10_20_2040)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Pvh_Can_20_50_53)));

            hotExchanger.FDelivery = furniture;
            #endregion
            
            #region Уставновка комплектности

            // Варьируемые параметры
            hotExchanger.VarComplectSize = 7;

            // Комплект из 10 пластин для HTE
            hotExchanger.LowFrame10 = new int[] { 0, 66, 141, 232, 323, 414, 505 };
            // The seven Low/High pairs form ranges that touch without gaps: 0–65, 66–140, 141–231
            // and so on up to 505–686. A value of 200, for example, falls in the third range, 141
            // to 231.
            hotExchanger.HighFrame10 = new int[] { 65, 140, 231, 322, 413, 504, 686 };
            guid = "0E3BC299-B2F7-436A-9AB9-7CE565C05A01";		// Guid каркаса
            tmpGuid = new string[] { "BB3F9690-6B57-4945-979E-1EC1BAF0B380",
                "78FACABE-1DC2-40F5-A5E5-4D208D705986",
                "0D21B310-ACC5-4DB6-8B0B-C40D6BA0F0EF",
                "580D5386-BBE7-4B42-94E4-0511610960C4",
                "334EC3F8-94E3-4F21-A238-83C0A9DB45B4",	
                "2192C285-7232-4DFE-A3BE-D2F192134284",	// 10		
                "ADB9D1B5-71E5-4105-9654-9611B2DE6AA7" };// 3	
            // The part GUID list, the numeric array and VarComplectSize each have seven entries,
            // matching the seven Low/High ranges.
            SetComplect10(hotExchanger, guid, tmpGuid, 
                647.07,
                new double[] { 57.34, 94.45, 134.67, 181.34, 228.17, 274.67, 351.97 });
            // Seven lengths, 810 to 4210, one for each of the seven variants.
            hotFeatures.L10 = new int[] { 810, 1210, 1710, 2210, 2710, 3210, 4210 };

            // Комплект из 16 пластин для HTE
            hotExchanger.LowFrame16 = new int[] { 0, 66, 138, 227, 317, 406, 495 };
            // The 16 variant uses its own ranges, 0–65 up to 495–673, which differ from the 10
            // variant from the second range on.
            hotExchanger.HighFrame16 = new int[] { 65, 137, 226, 316, 405, 494, 673 };
            guid = "7565A825-5D12-423A-90D6-4BD3465BCEE9";		// Guid каркаса
            tmpGuid = new string[] { "BB3F9690-6B57-4945-979E-1EC1BAF0B380",
                "78FACABE-1DC2-40F5-A5E5-4D208D705986",
                "0D21B310-ACC5-4DB6-8B0B-C40D6BA0F0EF",
                "580D5386-BBE7-4B42-94E4-0511610960C4",
                "334EC3F8-94E3-4F21-A238-83C0A9DB45B4",
                "2192C285-7232-4DFE-A3BE-D2F192134284",	// 16
                "ADB9D1B5-71E5-4105-9654-9611B2DE6AA7"};// 4						

            // Takes the same seven-value array as SetComplect10 but a different single value,
            // 755.3.
            SetComplect16(hotExchanger, guid, tmpGuid, 
                755.3,
                new double[] { 57.34, 94.45, 134.67, 181.34, 228.17, 274.67, 351.97 });

            // Each entry is 10 greater than the matching L10 entry.
            hotFeatures.L16 = new int[] { 820, 1220, 1720, 2220, 2720, 3220, 4220 };
            // Комплект пластин НМ для ТПТ
            hotExchanger.LowFrame25 = new int[] { 0, 66, 138, 227, 317, 406, 495 };
            // Same ranges as the 16 variant.
            hotExchanger.HighFrame25 = new int[] { 65, 137, 226, 316, 405, 494, 673 };
            // Same frame GUID as the 16 variant, and the part GUID list below is identical to both
            // earlier lists.
            guid = "7565A825-5D12-423A-90D6-4BD3465BCEE9";		// Guid каркаса
            tmpGuid = new string[] { "BB3F9690-6B57-4945-979E-1EC1BAF0B380",
                "78FACABE-1DC2-40F5-A5E5-4D208D705986",
                "0D21B310-ACC5-4DB6-8B0B-C40D6BA0F0EF",
                "580D5386-BBE7-4B42-94E4-0511610960C4",
                "334EC3F8-94E3-4F21-A238-83C0A9DB45B4",	
                "2192C285-7232-4DFE-A3BE-D2F192134284", // 25	
                "ADB9D1B5-71E5-4105-9654-9611B2DE6AA7"};// 6				
            // The first two array entries, 75 and 94, differ from the 10 and 16 variants; the
            // other five are the same.
            SetComplect25(hotExchanger, guid, tmpGuid, 
                1124.41,
                new double[] { 75, 94, 134.67, 181.34, 228.17, 274.67, 351.97 });
            // Unlike L10 and L16, the last step here is 20 greater than the one before it plus
            // 1000: 3218 is followed by 4238.
            hotFeatures.L25 = new int[] { 818, 1218, 1718, 2218, 2718, 3218, 4238 };
            #endregion

            // Разборка по плитам
            hotExchanger.FrameType = FrameComposition.TC;

            // The A to E values are the same in both methods.
            hotFeatures.A = 770;
            hotFeatures.B = 1497;
            hotFeatures.C = 395;
            hotFeatures.D = 791;
            hotFeatures.E = 314;

            #endregion

            // Attached only after every field set on hotFeatures above.
            hotExchanger.Features = hotFeatures;
            // A fixed literal not computed from the record values, so editing the channel records
            // leaves this volume unchanged, whereas Add_HH_43AD computes its volume from its
            // record values.
            hotExchanger.ChannelVolumeHot = hotExchanger.ChannelVolumeCold = 0.0013000000000000002;

            #endregion

            #region Уставновка Max и Min количества каналов

            // The last configuration step; moving it earlier would run it against an exchanger
            // that is only partly set up.
            hotExchanger.SetMaxChannels();

            #endregion

            // Added only at the end, so if any step above throws, the list gets no partly built
            // HH_43 entry.
            m_list.Add(hotExchanger);

        }
        /// <summary>
        ///  Добавляет в список стандартных ТПТ - HH_43AD
        /// </summary>
        private void Add_HH_43AD()
        {
            // A fresh dictionary is started before Create_HH_43AD, for the same reason as in
            // Add_HH_43.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();

            // Заполняем другие поля ТПТ
            Create_HH_43AD();

            string guid;
            string[] tmpGuid;

            #region Заполняем поля рабочих характеристик

            HotFeatures hotFeatures = CreateHotFeatures();
            // These locals feed AddHotRecord, SetInvariantValues, DyHot1/DyCold1, KSI and the
            // channel volume, so a change to one of them reaches every place it is used.
            double lp = 0.43;       //!< ширина пластины 
            double cdzl = 0.2;      //!< диаметр штуцера
            double dtk = 0.201;     //!< диаметр чанала
            double ksi = 1.3;       //!< коэффициент гидравлического сопротивления
            double l1p1 = 0.73;     //!< длина пластины 0.7300000
            double hc = 0.43;       //!< высота рифленой части
            double n = 0.0045;      //!< NS
            double hp1 = 0.622;     //!< расстояние между опорными поверхностями 0.622000
            double dec = 0.872;     //!< ширина опорной поверхности 0.872
            double b = 0.127;       //!< ширина проходного сечения B
            double dh = 0.601;      //!< гидравлический диаметр канала межпластинчатого
            double cp = -0.050;      //!< параметр гидравлического сопротивления 
            // Built with the constructor rather than CreateHotExchanger, unlike Add_HH_43.
            HotExchanger hotExchanger = new HotExchanger();
            #region Заполняем расчетные размеры

            // задаем вес эл-в каркаса, адаптация к nt2000
            Furniture furniture = null;
            // A single component entry matches the single TK channel record below.
            hotExchanger.components = new string[] { KitConstant.TK };
            hotExchanger.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            // All usage flags are false for this model.
            hotExchanger.UseInROL = false;
            hotExchanger.UseOfflineSolvotro = false;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = false;
            hotExchanger.UseInWebAPI = false;
            #region Характеристики пластин
            // A single TK record, unlike the three channel records in Add_HH_43.
            hotExchanger.AddHotRecord(Channel.TK,
                    l1p1, hc,
                    n, hp1,
                    dec, b,
                    dh, cp);
            #endregion

            // задаем согланованные с пользователем инвариантные величины
            hotExchanger.SetInvariantValues(m_bigSize.HH_43AD, cdzl, lp);
            // Both sides get dtk, 0.201, instead of the 0.212 used for HH_43.
            hotExchanger.DyHot1 = hotExchanger.DyCold1 = dtk;
            hotExchanger.crmName = m_crmNames.HH_43AD;
            // KSI, KM and KP are set only for this model; Add_HH_43 leaves them as they are.
            hotExchanger.KSI = ksi;
            hotExchanger.KM = 1;
            hotExchanger.KP = 1;
            hotExchanger.guid = new Guid("FA27D1B5-EB2F-4709-9D99-6A1643C77799");
            hotExchanger.Dns = new double[] { 0.200, 0.100, 0.125, 0.150 };
            SetFlanceAllPrice(hotExchanger);
            // Wrapper price and delivery come from the shared helpers here, rather than from key
            // lookups written out by hand as in Add_HH_43.
            SetFlanceWrapperAllPrice(hotExchanger);

            SetFlanceAllDelivery(hotExchanger);
            SetFlanceWrapperAllDelivery(hotExchanger);

            // Same flag switch and same fallback numbers as in Add_HH_43.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(hotExchanger);
                SetFlanceWrapperWeightAll(hotExchanger);
            }
            else
            {
                #region Hack
                hotExchanger.FlanceWeight = new double[] { 8.05, 10.1, 13.34 };
                hotExchanger.FlanceWrapperWeight = new double[] { 0.086, 0.086, 0.105 };
                #endregion
            }

            #region Толщины плит

            // Every material's set ends in -1 here, where Add_HH_43 passes 7 or 8; only SMO_254
            // has 6 in the middle position.
            hotExchanger.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 5, -1));
            hotExchanger.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 6, -1));
            hotExchanger.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 5, -1));
            hotExchanger.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5, 5, -1));

            #endregion

            #region Оборудование

            furniture = new Furniture();

            if (m_bWeightXML)
            {
                SetAisi316(new StringToDouble(GetWeightFromXML), furniture);
                SetAisi304(new StringToDouble(GetWeightFromXML), furniture);
                SetSmoAll(new StringToDouble(GetWeightFromXML), furniture);
                SetTitanAll(new StringToDouble(GetWeightFromXML), furniture);
                SetWrappersAll(new StringToDouble(GetWeightFromXML), furniture);
            }
            else
            {
                // The fallback weights match Add_HH_43 except for Wrappers, whose first two values
                // are 0.1404 and 0.1440.
                furniture.AISI = new double[] { 2.61, 2.61, 2.61 };
                furniture.AISI304 = new double[] { 2.50, 2.60, 2.70 };
                // As in Add_HH_43, SMO and Titan share the AISI array object.
                furniture.SMO = furniture.AISI;
                furniture.Titan = furniture.AISI;
                furniture.Wrappers = new double[] { 0.1404, 0.1440, 0.24 };
            }

            hotExchanger.FWeight = furniture;

            // A new instance is needed so that FWeight and FPrice stay separate objects.
            furniture = new Furniture();

            SetAisi316(new StringToDouble(GetPriceFromXML), furniture);
            SetAisi304(new StringToDouble(GetPriceFromXML), furniture);
            SetSmoAll(new StringToDouble(GetPriceFromXML), furniture);
            SetTitanAll(new StringToDouble(GetPriceFromXML), furniture);
            SetWrappersAll(new StringToDouble(GetPriceFromXML), furniture);
            // Only the second slot is read from XML; the other three are 0.
            FillDictPlate(furniture.dicPlateAISI316,
                0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Cu07_10_20)),
                0, 0);

            // SMO254 and Titan get zeros in all four slots, so no price key is read for them.
            FillDictPlate(furniture.dicPlateSMO254, 0, 0, 0, 0);

            FillDictPlate(furniture.dicPlateTitan, 0, 0, 0, 0);

            FillDictPlate(furniture.dicPlateAISI304, 0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.G_Pvh_Can_10_20_1025)),
                   0, 0);

            hotExchanger.FPrice = furniture;

            // A new instance keeps FDelivery apart from FPrice.
            furniture = new Furniture();

            SetAisi316(new StringToInt(GetDeliveryFromXML), furniture);
            SetAisi304(new StringToInt(GetDeliveryFromXML), furniture);
            // Like Add_HH_43, delivery uses the non-All variants of these helpers.
            SetSmo(new StringToInt(GetDeliveryFromXML), furniture);
            SetTitan(new StringToInt(GetDeliveryFromXML), furniture);
            SetWrappers(new StringToInt(GetDeliveryFromXML), furniture);
            // Mirrors the price dictionaries: only the second slot of AISI316 and AISI304 is read,
            // and the rest are 0.
            FillDictPlate(furniture.dicPlateAISI316,
                0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Cu07_10_20)),
                0, 0);

            FillDictPlate(furniture.dicPlateSMO254, 0, 0, 0, 0);

            FillDictPlate(furniture.dicPlateTitan, 0, 0, 0, 0);

            FillDictPlate(furniture.dicPlateAISI304, 0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.G_Pvh_Can_10_20_1025)),
                   0, 0);

            hotExchanger.FDelivery = furniture;
            #endregion

            #region Уставновка комплектности

            // Варьируемые параметры
            hotExchanger.VarComplectSize = 7;

            // Комплект из 10 пластин для HTE
            hotExchanger.LowFrame10 = new int[] { 0, 57, 118, 164, 195, 272, 349 };
            // The seven ranges touch without gaps: 0–56, 57–117, 118–163, 164–194, 195–271,
            // 272–348, 349–425. A value of 180 falls in the fourth range, 164 to 194.
            hotExchanger.HighFrame10 = new int[] { 56, 117, 163, 194, 271, 348, 425 };
            guid = "0E3BC299-B2F7-436A-9AB9-7CE565C05A01";		// Guid каркаса
            tmpGuid = new string[] { "BB3F9690-6B57-4945-979E-1EC1BAF0B380",
                "78FACABE-1DC2-40F5-A5E5-4D208D705986",
                "0D21B310-ACC5-4DB6-8B0B-C40D6BA0F0EF",
                "580D5386-BBE7-4B42-94E4-0511610960C4",
                "334EC3F8-94E3-4F21-A238-83C0A9DB45B4",	
                "2192C285-7232-4DFE-A3BE-D2F192134284",	// 10		
                "ADB9D1B5-71E5-4105-9654-9611B2DE6AA7" };// 3	
            // Same frame GUID, part GUID list and numbers as the 10 variant in Add_HH_43; only the
            // ranges and lengths differ.
            SetComplect10(hotExchanger, guid, tmpGuid,
                647.07,
                new double[] { 57.34, 94.45, 134.67, 181.34, 228.17, 274.67, 351.97 });
            // L10, L16 and L25 are identical here, 600 to 3000, unlike Add_HH_43 where each set
            // has its own values.
            hotFeatures.L10 = new int[] { 600, 1000, 1300, 1500, 2000, 2500, 3000 };

            // Комплект из 16 пластин для HTE
            hotExchanger.LowFrame16 = new int[] { 0, 57, 118, 164, 195, 272, 349 };
            // The 10, 16 and 25 variants all use the same ranges in this model.
            hotExchanger.HighFrame16 = new int[] { 56, 117, 163, 194, 271, 348, 425 };
            guid = "7565A825-5D12-423A-90D6-4BD3465BCEE9";		// Guid каркаса
            tmpGuid = new string[] { "BB3F9690-6B57-4945-979E-1EC1BAF0B380",
                "78FACABE-1DC2-40F5-A5E5-4D208D705986",
                "0D21B310-ACC5-4DB6-8B0B-C40D6BA0F0EF",
                "580D5386-BBE7-4B42-94E4-0511610960C4",
                "334EC3F8-94E3-4F21-A238-83C0A9DB45B4",
                "2192C285-7232-4DFE-A3BE-D2F192134284",	// 16
                "ADB9D1B5-71E5-4105-9654-9611B2DE6AA7"};// 4						
            // Same arguments as the 16 variant in Add_HH_43.
            SetComplect16(hotExchanger, guid, tmpGuid,
                755.3,
                new double[] { 57.34, 94.45, 134.67, 181.34, 228.17, 274.67, 351.97 });

            hotFeatures.L16 = new int[] { 600, 1000, 1300, 1500, 2000, 2500, 3000 };
            // Комплект пластин НМ для ТПТ
            hotExchanger.LowFrame25 = new int[] { 0, 57, 118, 164, 195, 272, 349 };
            hotExchanger.HighFrame25 = new int[] { 56, 117, 163, 194, 271, 348, 425 };
            guid = "7565A825-5D12-423A-90D6-4BD3465BCEE9";		// Guid каркаса
            tmpGuid = new string[] { "BB3F9690-6B57-4945-979E-1EC1BAF0B380",
                "78FACABE-1DC2-40F5-A5E5-4D208D705986",
                "0D21B310-ACC5-4DB6-8B0B-C40D6BA0F0EF",
                "580D5386-BBE7-4B42-94E4-0511610960C4",
                "334EC3F8-94E3-4F21-A238-83C0A9DB45B4",	
                "2192C285-7232-4DFE-A3BE-D2F192134284", // 25	
                "ADB9D1B5-71E5-4105-9654-9611B2DE6AA7"};// 6				
            // Same arguments as the 25 variant in Add_HH_43, including the first two array
            // entries, 75 and 94.
            SetComplect25(hotExchanger, guid, tmpGuid,
                1124.41,
                new double[] { 75, 94, 134.67, 181.34, 228.17, 274.67, 351.97 });
            hotFeatures.L25 = new int[] { 600, 1000, 1300, 1500, 2000, 2500, 3000 };
            #endregion

            // Разборка по плитам
            hotExchanger.FrameType = FrameComposition.TC;

            //!!!У сборной и стянутой конструйций одинаковые габаритные размеры
            hotFeatures.A = 770;
            hotFeatures.B = 1497;
            hotFeatures.C = 395;
            hotFeatures.D = 791;
            hotFeatures.E = 314;

            #endregion

            // Attached once all the A to E and L values have been set.
            hotExchanger.Features = hotFeatures;
            // Computed from the record values: 0.872 × 0.622 × 0.0045 ≈ 0.00244073. Changing dec,
            // hp1 or n therefore changes both the TK record and this volume.
            hotExchanger.ChannelVolumeHot = hotExchanger.ChannelVolumeCold = dec * hp1 * n;

            #endregion

            #region Уставновка Max и Min количества каналов

            // The last configuration step, as in Add_HH_43.
            hotExchanger.SetMaxChannels();

            #endregion

            // Added only after every step above has succeeded, so an exception leaves m_list
            // without an HH_43AD entry.
            m_list.Add(hotExchanger);
        }
        #endregion
    }
}
