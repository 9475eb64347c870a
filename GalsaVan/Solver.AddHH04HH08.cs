/*
 * Builds catalogue entries for two heat exchanger models and their variants, and appends each one
 * to m_list. Add_HH_04 and Add_HH_08 each create a HotExchanger and give it a fresh plate-material
 * dictionary. They then fill in hydraulic records, fixed identifiers, weight, price and delivery
 * tables, frame bands and equipment layouts, and add the finished exchanger to the list as their
 * last step. The F and P variants call those builders and then rename and restrict whatever was
 * just appended, so they depend on that append coming last. Create_HH_16 writes into whichever
 * dictionary the shared m_dictionaryPlateMaterial field references when it runs.
 */
using System;
using TalveNex;
using Utility;
using MathCore;


namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        #region Переопределения

        /// <summary>
        /// Adds key-to-identifier entries to the dictionary currently held by
        /// m_dictionaryPlateMaterial, so that field must be assigned first; if it is null, the
        /// first Add throws. Several keys share one identifier string: for example, AISI_304_04,
        /// AISI_316_16 and AISI_316_ATTACHED_04 all map to the same value.
        /// </summary>
        private void Create_HH_16()
        {
            //AISI-304
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI_304_04, "3696ffe5-c246-408d-a46a-a87b0457770e");
            //AISI-316
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI_316_16, "3696ffe5-c246-408d-a46a-a87b0457770e");
            //SMO-254
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SMO_254_16, "31e74607-b31c-4080-97a7-a79cdd36b7f2");
            // Keys with the _04 suffix are added here alongside the _16 keys, so this map also
            // answers lookups by those keys.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Wrapper_A_04, "be4b3dbb-c003-45b6-9c09-fcd8cf82f120");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Wrapper_S_04, "558c6800-9c71-4242-a54a-c343c21468e0");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Wrapper_T_04, "b5003f07-1b9e-47a2-b4f1-8f0359dc951c");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI_316_04, "31e74607-b31c-4080-97a7-a79cdd36b7f2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI_316_ATTACHED_04, "3696ffe5-c246-408d-a46a-a87b0457770e");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.INSERTS_AISI_04, "3daeebf7-d4a9-46d1-a2dc-98aba66aaf1e");
            //Титан - Прилегающие
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.T2_ATTACHED_16, "975c7411-3eb3-457d-91f8-a42d57106f23");
            //Титан - Уплотнения и вставки
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.INSERTS_T_16, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
            //SMO - Уплотнения и вставки
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.INSERTS_SMO_16, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
            //AISI - Уплотнения и вставки
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.INSERTS_AISI_16, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
            //Титан - Обёртки
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Wrapper_T_16, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
            //SMO - Обёртки
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Wrapper_S_16, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
            //AISI - Обёртки
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Wrapper_A_16, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
        }

        /// <summary>
        /// Builds a new HH_04 through Add_HH_04 and then edits that new instance, so the list gains
        /// a separate entry instead of the plain HH_04 being changed.
        /// </summary>
        private void Add_HH_04F()
        {
            Add_HH_04();
            // Add_HH_04 appends its exchanger last, so the final element is the one just built. If
            // that element were not a HotExchanger, the as cast would yield null and the next
            // assignment would throw NullReferenceException.
            HotExchanger hh = m_list[m_list.Count - 1] as HotExchanger;

            hh.Name = m_standartNames.HH_04F;
            // Overrides the connection value of 1 that Add_HH_04 sets; the P variant keeps 1.
            hh.connection = 2;

            // The base model enables all five targets; this variant leaves only CRM enabled.
            hh.UseInROL = false;
            hh.UseOfflineSolvotro = false;
            hh.UseOfflineDorrevia = false;
            hh.UseInCRM = true;
            hh.UseInWebAPI = false;
        }

        /// <summary>
        /// Same pattern as Add_HH_04F, but it keeps the base connection value of 1 and changes only
        /// the name and the usage flags.
        /// </summary>
        private void Add_HH_04P()
        {
            Add_HH_04();

            HotExchanger hh = m_list[m_list.Count - 1] as HotExchanger;

            hh.Name = m_standartNames.HH_04P;

            hh.UseInROL = false;
            hh.UseOfflineSolvotro = false;
            hh.UseOfflineDorrevia = false;
            hh.UseInCRM = true;
            hh.UseInWebAPI = false;
        }

        /// <summary>
        /// Mirrors Add_HH_04F on top of the HH_08 builder: a new list entry with connection 2 that
        /// is enabled only for CRM.
        /// </summary>
        private void Add_HH_08F()
        {
            Add_HH_08();
            HotExchanger hh = m_list[m_list.Count - 1] as HotExchanger;

            hh.Name = m_standartNames.HH_08F;
            hh.connection = 2;

            hh.UseInROL = false;
            hh.UseOfflineSolvotro = false;
            hh.UseOfflineDorrevia = false;
            hh.UseInCRM = true;
            hh.UseInWebAPI = false;
        }

         /// <summary>
         /// Mirrors Add_HH_04P: a new HH_08 entry with the base connection that is enabled only for
         /// CRM.
         /// </summary>
         private void Add_HH_08P()
        {
            Add_HH_08();

            HotExchanger hh = m_list[m_list.Count - 1] as HotExchanger;

            hh.Name = m_standartNames.HH_08P;

            hh.UseInROL = false;
            hh.UseOfflineSolvotro = false;
            hh.UseOfflineDorrevia = false;
            hh.UseInCRM = true;
            hh.UseInWebAPI = false;
        }

        /// <summary>
        /// Configures one HH_04 exchanger completely and appends it to m_list as the final step;
        /// Add_HH_04F and Add_HH_04P read it back from the end of the list.
        /// </summary>
        private void Add_HH_04()
        {
            HotExchanger hh = CreateHotExchanger();
            // A new dictionary is assigned before Create_HH_04 fills it, and the same reference is
            // handed to hh below. Each exchanger therefore keeps its own map, and the next builder
            // that replaces the field leaves this one untouched.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_04();

            HotFeatures hotFeatures = CreateHotFeatures();

            hh.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            // Every target starts enabled here; the F and P variants switch four of them off
            // afterwards.
            hh.UseInROL = true;
            hh.UseOfflineSolvotro = true;
            hh.UseOfflineDorrevia = true;
            hh.UseInCRM = true;
            hh.UseInWebAPI = true;

            #region WebAdress

            hh.WebAdress = "http://www.heatvendor.example/products/catalog-rpto/teploobmennik-nn-04";

            #endregion

            #region Характеристики нагреваемой(охлаждаемой) среды
            // The two records differ only in the third argument: 0.0023 when m_bOldParam is set,
            // 0.0025 otherwise.
            if (m_bOldParam)
                hh.AddHotRecord(Channel.TL, 0.719, 0.43, 0.0023, 0.1135, 0.363, 0.192, 6.805, -0.060);
            else
                hh.AddHotRecord(Channel.TL, 0.719, 0.43, 0.0025, 0.1135, 0.363, 0.192, 6.805, -0.060);
            #endregion

            #region Инвариантные значения

            hh.SetInvariantValues(m_standartNames.HH_04, 0.032, 0.042);

            // The chained assignment gives both sides the same value, equal to the first size
            // passed to SetInvariantValues.
            hh.DyHot1 = hh.DyCold1 = 0.032;

            hh.MinChannels = 4;

            #region CRM
            //CRM

            hh.crmName = m_crmNames.HH_04;

            #endregion

            #region MONTAJ Z PC

            // A fixed literal rather than Guid.NewGuid, so this model carries the same identifier
            // on every run.
            hh.guid = new Guid("0400ee3b-5daa-4b1c-807e-7437e346e799");

            #endregion

            #region MACAD

            hh.Dns = new double[] { 0.032, 0.025 };

            #endregion

            #endregion

            #region Взаимное расположение патрубков

            // Base value of 1; Add_HH_04F overwrites it with 2 after this method returns.
            hh.connection = 1;

            #endregion

            #region Вес

            Furniture fWeight = new Furniture();
            // When m_bWeightXML is set, weights are read from XML through the delegate-based
            // helpers; otherwise the fixed values in the else branch apply. Price and delivery
            // below are always read from XML, with no such switch.
            if (m_bWeightXML)
            {
                SetAisi316(new StringToDouble(GetWeightFromXML), fWeight);

                // Assigns the same array reference, so AISI304 and AISI share one array; writing
                // an element through either one changes both.
                fWeight.AISI304 = fWeight.AISI;

                fWeight.SMO = new double[]
                {
                  GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.INSERTS_SMO_04)),
                  GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.INSERTS_SMO_04)),
                  GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.INSERTS_T_04))
                };
                SetTitanAll(new StringToDouble(GetWeightFromXML), fWeight);
                SetWrappersAll(new StringToDouble(GetWeightFromXML), fWeight);
            }
            else
            {
                // Three values per material, the same count as the three frame bands and
                // VarComplectSize set further down.
                fWeight.AISI = new double[] { 0.240, 0.240, 0.240 };
                fWeight.AISI304 = fWeight.AISI;
                fWeight.SMO = new double[] { 0.240, 0.240, 0.240 };
                fWeight.Titan = new double[] { 0.240, 0.240, 0.240 };
                fWeight.Wrappers = new double[] { 0.038, 0.045, 0.062 };

            }
            hh.FWeight = fWeight;

            // Each kit constant gets a three-value array from GetDeltaArray. AISI_304 receives
            // -1.0 in all three positions, unlike the positive values given to the other
            // materials.
            hh.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4.0, 5.0, 6.0));
            hh.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5.0, 5.0, 6.0));
            hh.AddKeyValue(KitConstant.Titan, GetDeltaArray(5.0, 6.0, 6.0));
            hh.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1.0, -1.0, -1.0));
            #endregion
            #region Цена (в у.е.)

            Furniture fPrice = new Furniture();

            // Price tables use the same helper sequence as the XML weight branch, with the price
            // reader wrapped in StringToDouble.
            SetAisi316(new StringToDouble(GetPriceFromXML), fPrice);

            // The same shared-array assignment as for weight: AISI304 and AISI refer to one array.
            fPrice.AISI304 = fPrice.AISI;

            fPrice.SMO = new double[] { 
                                        GetPriceFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_SMO_04 ) ), 
                                        GetPriceFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_SMO_04 ) ), 
                                        GetPriceFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_T_04 ) ) 
            };

            SetTitanAll(new StringToDouble(GetPriceFromXML), fPrice);

            SetWrappersAll(new StringToDouble(GetPriceFromXML), fPrice);

            // FillDictPlate takes four values per material. AISI-316 fills positions 0–2, while
            // SMO-254 and Titan leave position 0 at 0.0 and fill positions 1 and 2. Position 3 is
            // 0.0 for every material, and AISI-304 is all zeros.
            FillDictPlate(fPrice.dicPlateAISI316, new double[] {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_04)),GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_ATTACHED_04)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.INSERTS_AISI_04)), 0.0
            }); //AISI-316

            FillDictPlate(fPrice.dicPlateSMO254, new double[] {
                0.0,GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_04)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_ATTACHED_04)), 0.0
            }); //SMO-254

            FillDictPlate(fPrice.dicPlateTitan, new double[] {
                0.0,GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T2_16_04)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T2_ATTACHED_04)), 0.0
            }); //Титан B4

            FillDictPlate(fPrice.dicPlateAISI304, new double[] { 0, 0, 0, 0 });//AISI-304

            hh.FPrice = fPrice;
            #endregion
            #region Стоимость доставки

            Furniture fDelivery = new Furniture();

            // Delivery values go through the StringToInt delegate rather than StringToDouble.
            SetAisi316(new StringToInt(GetDeliveryFromXML), fDelivery);

            fDelivery.AISI304 = fDelivery.AISI;

            fDelivery.SMO = new double[] { 
                                        GetDeliveryFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_SMO_04 ) ), 
                                        GetDeliveryFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_SMO_04 ) ), 
                                        GetDeliveryFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_T_04 ) ) 
            };

            // Delivery calls SetTitan rather than SetTitanAll, and builds Wrappers explicitly
            // below instead of calling SetWrappersAll.
            SetTitan(new StringToInt(GetDeliveryFromXML), fDelivery);

            FillDictPlate(fDelivery.dicPlateAISI316, new double[] {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_04)),GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_ATTACHED_04)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.INSERTS_AISI_04)), 0.0
            }); //AISI-316

            FillDictPlate(fDelivery.dicPlateAISI304, new double[] { 0, 0, 0, 0 });//AISI-304

            FillDictPlate(fDelivery.dicPlateSMO254, new double[] {
                0.0,GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_04)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_ATTACHED_04)), 0.0
            }); //SMO-254

            FillDictPlate(fDelivery.dicPlateTitan, new double[] {
                0.0,GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T2_16_04)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T2_ATTACHED_04)), 0.0
            }); //Титан B4

            // Wrapper delivery values follow the A, S, T key order, one per position.
            fDelivery.Wrappers = new double[] { 
                                        GetDeliveryFromXML( GetValue( PlateMaterialAndGasketKeys.Wrapper_A_04) ), 
                                        GetDeliveryFromXML( GetValue( PlateMaterialAndGasketKeys.Wrapper_S_04) ), 
                                        GetDeliveryFromXML( GetValue( PlateMaterialAndGasketKeys.Wrapper_T_04) ) 
            };

            hh.FDelivery = fDelivery;
            #endregion

            #region Компоновка с 16 пластинами

            // Three layout bands; the frame bound arrays, right-side identifier arrays and
            // per-band arrays passed to SetComplect* all have three entries.
            hh.VarComplectSize = 3;

            //Скрытая рама
            hh.LowFrame10 = new int[] { 0, 35, 53 };
            // Read pairwise with LowFrame10, the bounds form back-to-back bands 0–34, 35–52 and
            // 53–90; when m_bLongFrame is set, the last band widens to 53–130.
            hh.HighFrame10 = new int[] { 34, 52, m_bLongFrame ? 130 : 90 };
            
            #region Компоновка оборудования (16 пластин, сборка на левой раме)

            // One left-side identifier for the whole layout, plus one right-side identifier per
            // band.
            string pLeftPnV = "91CFE965-7114-4793-8DBD-C438E0B515E2";
            string[] pRightPnV = new string[] { "6C9D1301-1BC6-415B-964C-9225338DCFAD", 
                                                "41B84A19-DAB3-4498-AEF4-48673DD673C2",
                                                "532DAB58-EFE7-4D9B-B52E-DEAF0246C011"};


            // Passes the identifiers with a single value (31.7) and a three-value array, whose
            // entries line up with the three bands.
            SetComplect10(hh, pLeftPnV, pRightPnV, 31.7, new double[] { 4.44, 6.24, 8.74 });

            #endregion

            #endregion

            #region Компоновка с 10 пластинами

            hh.FrameType = FrameComposition.TO;

            // L10 and L16 hold the same three values, while L25 below is 5 larger in each position
            // (for example, 323 becomes 328).
            hotFeatures.L10 = new int[] { 323, 403, 573 };
            
            //Скрытая рама
            hh.LowFrame16 = new int[] { 0, 35, 53 };
            // The same bands as the 10-plate layout, including the m_bLongFrame widening of the
            // last band.
            hh.HighFrame16 = new int[] { 34, 52, m_bLongFrame ? 130 : 90 };
            
            #region Компоновка оборудования (16 пластин, сборка на правой раме)

            {
                // The locals are reassigned rather than redeclared, and a new array is created, so
                // any array already passed to SetComplect10 keeps its own contents.
                pLeftPnV = "FAE6D864-901A-4B55-A97D-B2365E16F42D";
                pRightPnV = new string[] { "6c9d1301-1bc6-415b-964c-9225338dcfad", 
                                       "41b84a19-dab3-4498-aef4-48673dd673c2", 
                                       "532dab58-efe7-4d9b-b52e-deaf0246c011" };


                SetComplect16(hh, pLeftPnV, pRightPnV, 37.36, new double[] { 3.84, 6.24, 8.74 });

            }
            #endregion

            hotFeatures.L16 = new int[] { 323, 403, 573 };

            // The 25-plate bands are 0–32, 33–50 and 51–87, with no m_bLongFrame option.
            hh.LowFrame25 = new int[] { 0, 33, 51};
            hh.HighFrame25 = new int[] { 32, 50, 87};
            #region Компоновка оборудования (25 пластин, сборка на правой раме)

            {
                pLeftPnV = "dafc59e4-cbcb-455a-a368-9b99a7661611";
                pRightPnV = new string[] { "6c9d1301-1bc6-415b-964c-9225338dcfad", 
                                       "41b84a19-dab3-4498-aef4-48673dd673c2", 
                                       "532dab58-efe7-4d9b-b52e-deaf0246c011" };


                // The 16- and 25-plate layouts use the same three-value array here, while the
                // 10-plate layout starts at 4.44 instead of 3.84.
                SetComplect25(hh, pLeftPnV, pRightPnV, 41.16, new double[] { 3.84, 6.24, 8.74 });

            }
            #endregion

            hotFeatures.L25 = new int[] { 328, 408, 578 };


            // Fixed integer dimensions A–E are stored on hotFeatures, which is attached to hh just
            // after.
            hotFeatures.A = 210;
            hotFeatures.B = 570;
            hotFeatures.C = 70;
            hotFeatures.D = 381;
            hotFeatures.E = 124;

            hh.Features = hotFeatures;

            #endregion

            //Объём каналов, умножается на кол-во каналов и обтказ - используется при расчёте АТМ
            hh.ChannelVolumeHot = hh.ChannelVolumeCold = 0.00017;

            // SetMaxChannels runs once every property is set, and the append comes last so the
            // variant builders find this exchanger at the end of m_list.
            hh.SetMaxChannels();
            m_list.Add(hh);
        }

        /// <summary>
        /// Follows the same sequence as Add_HH_04 for the HH_08 model, with its own coefficients,
        /// weights, layouts and features. It has no m_bOldParam branch, and it additionally sets
        /// KSI and KP.
        /// </summary>
        private void Add_HH_08()
        {
            HotExchanger hh = CreateHotExchanger();
            // As in Add_HH_04, a fresh dictionary replaces the field before it is filled, so the
            // previous exchanger's map is not modified.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_08();

            HotFeatures hotFeatures = CreateHotFeatures();

            hh.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            hh.UseInROL = true;
            hh.UseOfflineSolvotro = true;
            hh.UseOfflineDorrevia = true;
            hh.UseInCRM = true;
            hh.UseInWebAPI = true;

            #region WebAdress

            hh.WebAdress = "http://www.heatvendor.example/products/catalog-rpto/teploobmennik-nn-08";

            #endregion

            #region Характеристики нагреваемой(охлаждаемой) среды

            // These named locals feed AddHotRecord, except a, which is not passed there and is
            // used only for KSI below; changing a leaves the hot record unchanged.
            double b = 0.67;

            double a = 1.3;
            double c = 14.78;
            double s = -0.154;
            double d = 0.3;

            // The third, fourth and second arguments match the HH_04 record taken when m_bOldParam
            // is set; the other coefficients differ.
            hh.AddHotRecord(Channel.TL, b, 0.43, 0.0023, 0.1135, 0.621, d, c, s);

            #endregion

            #region Инвариантные значения

            // The same first size as HH_04 (0.032) with a larger second size, 0.084 instead of
            // 0.042.
            hh.SetInvariantValues(m_standartNames.HH_08, 0.032, 0.084);

            hh.DyHot1 = hh.DyCold1 = 0.032;

            #region CRM

            hh.crmName = m_crmNames.HH_08;

            #endregion

            hh.MinChannels = 4;

            #region MONTAJ Z PC

            hh.guid = new Guid("007507dc-468e-463b-8f9f-539f487591c8");

            #endregion

            #region MACAD

            hh.Dns = new double[] { 0.032, 0.025 };

            #endregion

            #endregion

            #region Взаимное расположение патрубков

            hh.connection = 1;

            // KSI takes the local a, 1.3; KP is fixed at 1.0.
            hh.KSI = a;
            hh.KP = 1.0;

            // The same delta arrays per kit constant as HH_04.
            hh.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4.0, 5.0, 6.0));
            hh.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5.0, 5.0, 6.0));
            hh.AddKeyValue(KitConstant.Titan, GetDeltaArray(5.0, 6.0, 6.0));
            hh.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1.0, -1.0, -1.0));
            #endregion

            #region Вес

            Furniture fWeight = new Furniture();

            // The same XML-versus-fixed choice as HH_04; only the fallback numbers differ.
            if (m_bWeightXML)
            {
                SetAisi316(new StringToDouble(GetWeightFromXML), fWeight);

                fWeight.AISI304 = fWeight.AISI;

                fWeight.SMO = new double[] { 
                                            GetWeightFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_SMO_04) ), 
                                            GetWeightFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_SMO_04) ), 
                                            GetWeightFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_T_04) ) 
                };
                SetTitanAll(new StringToDouble(GetWeightFromXML), fWeight);

                SetWrappersAll(new StringToDouble(GetWeightFromXML), fWeight);

            }
            else
            {
                // Fallback plate weights of 0.39 for every material and band, with wrapper weights
                // rising from 0.050 to 0.083.
                fWeight.AISI = new double[] { 0.39, 0.39, 0.39 };
                fWeight.AISI304 = fWeight.AISI;
                fWeight.SMO = new double[] { 0.39, 0.39, 0.39 };
                fWeight.Titan = new double[] { 0.39, 0.39, 0.39 };
                fWeight.Wrappers = new double[] { 0.050, 0.058, 0.083 };

            }
            hh.FWeight = fWeight;
                        
            #endregion

            #region Цена (в у.е.)

            Furniture fPrice = new Furniture();

            SetAisi316(new StringToDouble(GetPriceFromXML), fPrice);

            fPrice.AISI304 = fPrice.AISI;

            fPrice.SMO = new double[] { 
                                        GetPriceFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_SMO_04 ) ), 
                                        GetPriceFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_SMO_04 ) ), 
                                        GetPriceFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_T_04 ) ) 
            };

            SetTitanAll(new StringToDouble(GetPriceFromXML), fPrice);

            SetWrappersAll(new StringToDouble(GetPriceFromXML), fPrice);

            FillDictPlate(fPrice.dicPlateAISI316, new double[] {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_04)),GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_ATTACHED_04)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.INSERTS_AISI_04)), 0.0
            }); //AISI-316

            // AISI-304 price entries are all zero, as in HH_04.
            FillDictPlate(fPrice.dicPlateAISI304, new double[] {0,0,0,0});

            FillDictPlate(fPrice.dicPlateSMO254, new double[] {
                0.0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_04)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_ATTACHED_04)), 0.0
            }); //SMO-254

            FillDictPlate(fPrice.dicPlateTitan, new double[] {
                0.0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T2_16_04)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.T2_ATTACHED_04)), 0.0
            }); //Титан B4
            
            // Wrappers is assigned after SetWrappersAll, so this explicit array is what Wrappers
            // holds when fPrice is stored on hh.
            fPrice.Wrappers = new double[] { 
                                        GetPriceFromXML( GetValue( PlateMaterialAndGasketKeys.Wrapper_A_04 ) ), 
                                        GetPriceFromXML( GetValue( PlateMaterialAndGasketKeys.Wrapper_S_04 ) ), 
                                        GetPriceFromXML( GetValue( PlateMaterialAndGasketKeys.Wrapper_T_04 ) ) 
            };

            hh.FPrice = fPrice;

            #endregion

            #region Стоимость доставки

            Furniture fDelivery = new Furniture();

            SetAisi316(new StringToInt(GetDeliveryFromXML), fDelivery);

            fDelivery.AISI304 = fDelivery.AISI;

            fDelivery.SMO = new double[] { 
                                        GetDeliveryFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_SMO_04 ) ), 
                                        GetDeliveryFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_SMO_04 ) ), 
                                        GetDeliveryFromXML( GetValue( PlateMaterialAndGasketKeys.INSERTS_T_04 ) ) 
            };

            // Delivery uses SetTitan and SetWrappers instead of the All versions used for price.
            SetTitan(new StringToInt(GetDeliveryFromXML), fDelivery);

            SetWrappers(new StringToInt(GetDeliveryFromXML), fDelivery);

            FillDictPlate(fDelivery.dicPlateAISI316, new double[] {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_04)),GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.AISI_316_ATTACHED_04)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.INSERTS_AISI_04)), 0.0
            }); //AISI-316

            FillDictPlate(fDelivery.dicPlateAISI304, new double[] { 0, 0, 0, 0 });//AISI-304

            FillDictPlate(fDelivery.dicPlateSMO254, new double[] {
                0.0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_04)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SMO_254_ATTACHED_04)), 0.0
            }); //SMO-254

            FillDictPlate(fDelivery.dicPlateTitan, new double[] {
                0.0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T2_16_04)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.T2_ATTACHED_04)), 0.0
            }); //Титан B4

            hh.FDelivery = fDelivery;
            #endregion

            #region Компоновка с 16 пластинами

            hh.VarComplectSize = 3;

            //Скрытая рама
            hh.LowFrame10 = new int[] { 0, 35, 53 };
            // The same 10-plate bands as HH_04: 0–34, 35–52 and 53–90, or 53–130 with
            // m_bLongFrame.
            hh.HighFrame10 = new int[] { 34, 52, m_bLongFrame ? 130 : 90 };
            
            #region Компоновка оборудования (16 пластин, сборка на правой раме)

            string pLeftPnV = "9465D848-CD23-4A53-B678-EC9C7B2ABABD";
            string[] pRightPnV = new string[] { "98E1E1B5-9B17-46E2-869B-8CD5C3E64E02", 
                                                "5F5FDE46-8C00-4062-BD0D-51E7BB6BFEBA",
                                                "517B3485-F7A2-40CE-9625-1F1247D42866"};


            // The same call shape as in HH_04, with HH_08's own value (46.32) and three-value
            // array.
            SetComplect10(hh, pLeftPnV, pRightPnV, 46.32, new double[] { 5.32, 7.52, 10.52 });

            #endregion

            #endregion

            #region Компоновка с 10 пластинами

            hh.FrameType = FrameComposition.TO;

            hotFeatures.L10 = new int[] { 323, 403, 573 };

            //Скрытая рама
            hh.LowFrame16 = new int[] { 0, 35, 53 };
            hh.HighFrame16 = new int[] { 34, 52, m_bLongFrame ? 130 : 90 };
            
            #region Компоновка оборудования (16 пластин, сборка на правой раме)

            {
                pLeftPnV = "781BAE86-5510-4346-9688-05F777E3D311";
                // The right-side identifiers repeat those of the 10-plate layout.
                pRightPnV = new string[] { "98E1E1B5-9B17-46E2-869B-8CD5C3E64E02", 
                                       "5F5FDE46-8C00-4062-BD0D-51E7BB6BFEBA", 
                                       "517B3485-F7A2-40CE-9625-1F1247D42866" };


                SetComplect16(hh, pLeftPnV, pRightPnV, 51.22, new double[] { 5.32, 7.52, 10.52 });

            }
            #endregion

            hotFeatures.L16 = new int[] { 323, 403, 573 };

            // The middle band here ends at 49 and the last starts at 50, one lower than HH_04's 50
            // and 51, giving bands 0–32, 33–49 and 50–87.
            hh.LowFrame25 = new int[] { 0, 33, 50 };
            hh.HighFrame25 = new int[] { 32, 49, 87 };
            #region Компоновка оборудования (25 пластин, сборка на правой раме)

            {
                // Unlike the 10- and 16-plate layouts, the 25-plate layout has its own three
                // right-side identifiers.
                pLeftPnV = "ec0381b7-619d-4291-a4c8-54484f51fee0";
                pRightPnV = new string[] { "1567aaf3-5780-4699-aa36-d962ed4643c1",
                                            "df33e160-80f5-41bb-98f7-10cef1b407e9", 
                                            "2cef2586-6372-40b6-8a05-f9550576856c" };


                // Both the single value and the per-band array are larger here than in the
                // 16-plate call (62.95 against 51.22).
                SetComplect25(hh, pLeftPnV, pRightPnV, 62.95, new double[] { 6.20, 8.80, 12.20 });

            }
            #endregion

            hotFeatures.L25 = new int[] { 328, 408, 578 };


            // Fixed dimensions for HH_08; C matches HH_04 (70), while the other four differ.
            hotFeatures.A = 200;
            hotFeatures.B = 850;
            hotFeatures.C = 70;
            hotFeatures.D = 656;
            hotFeatures.E = 129;

            hh.Features = hotFeatures;

            #endregion

            //Объём каналов, умножается на кол-во каналов и обтказ - используется при расчёте АТМ
            hh.ChannelVolumeHot = hh.ChannelVolumeCold = 0.00021;

            // As in Add_HH_04, the append must stay last, because Add_HH_08F and Add_HH_08P read
            // the final list element.
            hh.SetMaxChannels();
            m_list.Add(hh);
        }
        #endregion
    }
}
