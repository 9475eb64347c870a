/*
 * Builds two exchanger descriptions, HH_201 and HH_86, and appends each one to m_list once every
 * table on it is filled. Each method follows the same order: it creates the object and a fresh
 * m_dictionaryPlateMaterial, calls the matching Create_ method and attaches that dictionary. It
 * then sets hot-channel records, flange and kit data, three Furniture tables for weight, price and
 * delivery, frame ranges with their complect sets, and the HotFeatures dimensions. Three instance
 * flags steer the values: m_bOldParam picks one of two coefficient sets, m_bWeightXML chooses
 * weights from GetWeightFromXML over fixed numbers, and m_bLongFrame changes the last HH_86 range.
 */
using System;
using Utility;
using TalveNex;

namespace GalsaVan
{
    /// <summary>
    /// Класс для заполнения библиотеки
    /// </summary>
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Добавляет в солвер данные по ПП ТТ 201
        /// </summary>
        private void Add_HH_201()
        {
            // Every later step writes into this object; it becomes visible to the rest of the
            // solver only when it is added to m_list at the end.
            HotExchanger heSell = CreateHotExchanger();
            // m_dictionaryPlateMaterial is a field that both methods use, so it is replaced with
            // an empty dictionary before Create_HH_201 runs. Without this, heSell would receive
            // whatever the field held for the previously built model.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_201();
            // hfe stays detached until the end of the method, where L10 and A–E are filled and it
            // is stored as heSell.Features.
            HotFeatures hfe = CreateHotFeatures();
            heSell.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            // Both models receive the same allComponents value. They share one set of target
            // flags: enabled for ROL, both offline targets and CRM, and disabled for the web API.
            heSell.components = allComponents;
            heSell.UseInROL = true;
            heSell.UseOfflineSolvotro = true;
            heSell.UseOfflineDorrevia = true;
            heSell.UseInCRM = true;
            heSell.UseInWebAPI = false;

            heSell.WebAdress = "http://www.heatvendor.example/products/catalog-rpto/teploobmennik-nn-201";
            heSell.Comment = "Рис. 1 — рамы №1-№3, рис. 2 — рамы №4-№8.";
            // m_bOldParam selects one of two coefficient sets for the channel types TL, TM and TK.
            // For this model the sets differ only in the fourth argument, 0.00345 against 0.0034.
            if (m_bOldParam)
            {
                heSell.AddHotRecord(Channel.TL, 0.7536, 0.33, 0.00345, 1.172, 2.322, 0.194, 2.04, -0.04);
                heSell.AddHotRecord(Channel.TM, 0.7661, 0.33, 0.00345, 1.172, 2.322, 0.126, 0.959, -0.0454);
                heSell.AddHotRecord(Channel.TK, 0.7728, 0.33, 0.00345, 1.172, 2.322, 0.0695, 0.558, -0.0821);
            }
            else
            {
                heSell.AddHotRecord(Channel.TL, 0.7536, 0.33, 0.0034, 1.172, 2.322, 0.194, 2.04, -0.04);
                heSell.AddHotRecord(Channel.TM, 0.7661, 0.33, 0.0034, 1.172, 2.322, 0.126, 0.959, -0.0454);
                heSell.AddHotRecord(Channel.TK, 0.7728, 0.33, 0.0034, 1.172, 2.322, 0.0695, 0.558, -0.0821);
            }

            // The second argument, 0.5, is repeated as the first entry of Dns below.
            heSell.SetInvariantValues(m_bigSize.HH_201, 0.5, 2.1);
            // Chained assignment: DyCold1 and DyHot1 both end up holding 0.482.
            heSell.DyHot1 = heSell.DyCold1 = 0.482;
            heSell.KSI = 1.1;
            heSell.crmName = m_crmNames.HH_201;
            // A fixed Guid literal; each model uses its own.
            heSell.guid = new Guid("c63e77a0-a825-46f4-b1ef-b95ee1bd4fe6");


            // Dns starts with 0.5, matching the SetInvariantValues argument, and is followed by
            // four values in ascending order.
            heSell.Dns = new double[] { 0.5, 0.3, 0.35, 0.4, 0.45 };
            // The flange arrays have three slots. For this model only slot 0 is filled from the
            // XML lookups, and slots 1 and 2 stay at zero.
            heSell.FlancePrice = new double[] {   GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.GaskKitAISI316)),   0.0,  0.0 };


            heSell.FlanceWrapperPrice =
               new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitAISI)), 0.0, 0.0 };

            // Delivery is held in int[]. GetDeliveryFromXML results fit here and also in the
            // double[] Furniture tables below, where int widens to double.
            heSell.FlanceDelivery = new int[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.GaskKitAISI316)), 0, 0 };
            heSell.FlanceWrapperDelivery = new int[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitAISI)), 0, 0 };

            // With m_bWeightXML set, each weight array repeats one XML weight, so all three slots
            // are equal. Otherwise fixed numbers are used and only slot 0 is non-zero (27.7 and
            // 0.21).
            if (m_bWeightXML)
            {
                double dWeight = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.GaskKitAISI316));
                heSell.FlanceWeight = new double[] { dWeight, dWeight, dWeight };

                dWeight = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitAISI));
                heSell.FlanceWrapperWeight = new double[] { dWeight, dWeight, dWeight };
            }
            else
            {
                heSell.FlanceWeight = new double[] { 27.7, 0.0, 0.0 };
                heSell.FlanceWrapperWeight = new double[] { 0.21, 0.0, 0.0 };
            }

            // Each kit material gets a three-value delta array. -1.0 appears in slots 1 and 2, the
            // same slots left at zero in the flange arrays, and in every slot for AISI_304.
            heSell.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(6.0, -1.0, -1.0));
            heSell.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(6.0, -1.0, -1.0));
            heSell.AddKeyValue(KitConstant.Titan, GetDeltaArray(7.0, -1.0, -1.0));
            heSell.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1.0, -1.0, -1.0));

            // Three separate Furniture objects are built in turn: this one for weights (FWeight),
            // then one for prices (FPrice) and one for delivery (FDelivery).
            Furniture f = new Furniture();            

            if (m_bWeightXML)
            {
                f.AISI = new double[]{
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesAisi)), 0.0, 0.0
                };
                f.SMO = new double[]{GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesMO254)),0.0, 0.0};
                f.Titan = new double[]{GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesTitan)),0.0, 0.0};
                // Wrapper weights: slot 0 comes from the AISI rubber key, slot 1 from the SMO254
                // gasket key, and slot 2 is 0.4 in both branches.
                f.Wrappers = new double[]{GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SpecRubberAisi)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialGasketMO254)),0.4};
            }
            else
            {
                f.AISI = new double[] { 14.97, 14.97, 14.97 };
                // SMO and Titan reference the same array as AISI, so writing an element through
                // any of the three changes all of them.
                f.SMO = f.AISI;
                f.Titan = f.AISI;
                f.Wrappers = new double[] { 0.363, 0.372, 0.4 };
            }
            heSell.FWeight = f;

            // A fresh object receives the prices; f now refers to it and is stored as FPrice
            // further down.
            f = new Furniture();
            f.AISI = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesAisi)), 0.0, 0.0 };
            f.SMO = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesMO254)), 0.0, 0.0 };
            f.Titan = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesTitan)), 0.0, 0.0 };


            f.Wrappers =
                  new double[] {  GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SpecRubberAisi)), 
                    GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialGasketMO254)), 
                   0.0};


            // FillDictPlate takes four values per plate material. Here slot 0 is 0.0 for every
            // material, and only AISI316 gets all three remaining slots from lookups.
            FillDictPlate(f.dicPlateAISI316, new double[]{
                 0.0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FiveAIplates)),
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TenAIplates)),
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FifteenAplates))
             });

            FillDictPlate(f.dicPlateSMO254, new double[]{
                 0.0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FiveSIplates)),
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TenSMplates)),
            0.0
             });

            // Titan gets only its fourth slot from a lookup, and AISI304 receives four zeros.
            FillDictPlate(f.dicPlateTitan, new double[]{
            0.0,
            0.0,0.0,
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FifteenTTplates))
             });

            FillDictPlate(f.dicPlateAISI304, new double[]{
            0, 0, 0, 0
            });



            heSell.FPrice = f;

            // The delivery table repeats the key layout of the price table slot for slot, with
            // GetDeliveryFromXML in place of GetPriceFromXML.
            f = new Furniture();
            f.AISI = new double[]{GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesAisi)), 0, 0};
            f.SMO = new double[]{GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesMO254)), 0,0};
            f.Titan = new double[]{GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesTitan)),0,0};
            f.Wrappers = new double[]{
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SpecRubberAisi)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialGasketMO254)),0};

            FillDictPlate(f.dicPlateAISI316, new double[]{
            0.0,
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FiveAIplates)),
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TenAIplates)),
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FifteenAplates))
             });

            FillDictPlate(f.dicPlateSMO254, new double[]{
            0.0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FiveSIplates)),
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TenSMplates)), 0.0
             });

            FillDictPlate(f.dicPlateTitan, new double[]{
            0.0, 0, 0,
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FifteenTTplates))

             });

            FillDictPlate(f.dicPlateAISI304, new double[]{
            0, 0, 0, 0
             });
            heSell.FDelivery = f;

            // 8 matches the count of frame ranges, of csvnames entries and of values passed to
            // SetComplect10 below.
            heSell.VarComplectSize = 8;
            // LowFrame10 and HighFrame10 form eight contiguous ranges, and each low bound is the
            // previous high bound plus one. For example, 0–91 is followed by 92–173, and the last
            // range is 748–921.
            heSell.LowFrame10 = new int[] { 0, 92, 174, 256, 338, 420, 584, 748 };
            heSell.HighFrame10 = new int[] { 91, 173, 255 ,337, 419, 583, 747, 921 };
            string guid = "8e66acb3-d301-4c4e-abd8-375a0f619b98";
            string[] csvnames = new string[]{
                "dbb688a5-c3d5-439c-9260-5b792fd6e390",
                "aa2e033c-7598-4ca8-bcc2-dd931dad083f",
                "7bae715b-3707-4936-a6c8-be134ee15639", 
                "a75af9dc-9de2-4de4-ad0b-398690547aa6",
                "2dd466fa-1a7d-419e-aa84-c4b5f8275ad9",
                "4457b06f-b922-4566-a1d6-33f81dcbe410",
                "25a261c8-cf9d-484b-b9ed-817c781fa384",
                "18983e57-9988-461b-adc7-050e6ecb9ecb"
            };

            // SetComplect10 gets the set guid, the eight csvnames, 0.0 and eight ascending values,
            // the same count as the ranges above.
            SetComplect10(heSell, guid,csvnames , 0.0, new double[]{4760, 4840, 4890, 5150, 5260, 5440, 5840, 6080 });

            // Eight ascending integers, again one entry for each of the eight variants. The
            // dimensions A–E follow.
            hfe.L10 = new int[] { 1295, 1795, 2295, 2860, 3360, 4360, 5385, 6385 };
            heSell.FrameType = FrameComposition.TC;
            hfe.A = 1370; hfe.B = 3212; hfe.C = 672; hfe.D = 1822;
            hfe.E = 450;
            heSell.Features = hfe;
            // Chained assignment gives the hot and cold channel volumes the same value, 0.00939.
            heSell.ChannelVolumeHot = heSell.ChannelVolumeCold = 0.00939;
            // Called only after every other property has been assigned, so it sees the final
            // values on heSell.
            heSell.SetMaxChannels();
            // The object joins m_list only once it is fully configured; list order follows the
            // order in which the Add_ methods are called.
            m_list.Add(heSell);
        }


        /// <summary>
        /// Добавляет в солвер данные по ПП ТТ 86
        /// </summary>
        private void Add_HH_86()
        {
            HotExchanger heSell = CreateHotExchanger();
            // Same reset as for HH_201, so HH_86 gets its own dictionary instance instead of the
            // one built for another model.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_86();            
            HotFeatures hfe = CreateHotFeatures();
            heSell.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            heSell.components = allComponents;

            heSell.UseInROL = true;
            heSell.UseOfflineSolvotro = true;
            heSell.UseOfflineDorrevia = true;
            heSell.UseInCRM = true;
            heSell.UseInWebAPI = false;        
            heSell.WebAdress = "http://www.heatvendor.example/products/catalog-rpto/teploobmennik-nn-86";
            

            // Here the two coefficient sets differ in the fourth argument (0.00245 against 0.0026)
            // and in the TM value after the channel (0.7469 against 0.747).
            if (m_bOldParam)
            {
                heSell.AddHotRecord(Channel.TL, 0.752, 0.33, 0.00245, 0.446, 1.844, 0.24, 5.97, -0.0778);
                heSell.AddHotRecord(Channel.TM, 0.7469, 0.33, 0.00245, 0.446, 1.844, 0.1515, 1.394, -0.0371);

                heSell.AddHotRecord(Channel.TK, 0.761, 0.33, 0.00245, 0.446, 1.844, 0.0808, 0.883, -0.0851);
            }
            else
            {
                heSell.AddHotRecord(Channel.TL, 0.752, 0.33, 0.0026, 0.446, 1.844, 0.24, 5.97, -0.0778);
                heSell.AddHotRecord(Channel.TM, 0.747, 0.33, 0.0026, 0.446, 1.844, 0.1515, 1.394, -0.0371);

                heSell.AddHotRecord(Channel.TK, 0.761, 0.33, 0.0026, 0.446, 1.844, 0.0808, 0.883, -0.0851);
            }

            // As with HH_201, the second argument (0.15) reappears as Dns[0] and also equals
            // DyHot1 and DyCold1.
            heSell.SetInvariantValues(m_bigSize.HH_86, 0.15,0.9);
            heSell.DyHot1 = heSell.DyCold1 = 0.15;
            heSell.KSI = 1.1;
            heSell.crmName = m_crmNames.HH_86;
            heSell.guid = new Guid("1e0da98d-af2f-47c2-83c2-a7d5c2f85e6d");


            // Dns starts with 0.15, followed by five ascending values.
            heSell.Dns = new double[] { 0.15,0.05, 0.065, 0.08, 0.1, 0.125 };
            // Unlike HH_201, the flange price, delivery and weight come from the SetFlanceAll
            // helpers. The wrapper arrays are still built inline: slots 0 and 1 use the AISI key
            // and slot 2 uses the SMO254 key.
            SetFlanceAllPrice(heSell);

            heSell.FlanceWrapperPrice = 
              new double[] { 
                  GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitAISI)),
                   GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitAISI)),
                   GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitSMO254))
              };

            SetFlanceAllDelivery(heSell);
            heSell.FlanceWrapperDelivery = new int[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitAISI)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitAISI)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitSMO254))
            };

            if (m_bWeightXML)
            {
                SetFlanceAllWeight(heSell);

                heSell.FlanceWrapperWeight = new double[]{
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitAISI)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitAISI)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitSMO254))

                };
            }
            else
            {
                // Without XML weights all three flange slots are non-zero here, unlike HH_201
                // where only slot 0 is filled.
                heSell.FlanceWeight = new double[] { 6.62, 7.81, 9.40 };
                heSell.FlanceWrapperWeight = new double[] { 0.066, 0.066, 0.075 };

            }

            // Every material has a delta in each slot except Titan, whose third slot is -1.
            heSell.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 5, 6));
            heSell.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, 6));
            heSell.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, -1));
            heSell.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5.0, 5, 6));



            // This weight table also fills AISI304, which HH_201 does not assign.
            Furniture f = new Furniture();

            if (m_bWeightXML)
            {
                // In AISI, AISI304 and SMO, slots 0 and 1 read the same key and slot 2 reads a
                // different one. Titan's third slot is 0, and the wrappers come from
                // SetWrappersAll with GetWeightFromXML passed as the lookup.
                f.AISI = new double[]{GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.ThreeAplatesAisi)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.ThreeAplatesAisi)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesAisi304))};
                f.AISI304 = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitShortAISI)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitShortAISI)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitShortAISI304))
                };
                f.SMO = new double[]{GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.ThreeAplatesMO254)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.ThreeAplatesMO254)),
                GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesMO254SMO254))};

                f.Titan = new double[]{GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesTitan)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SpecRubberTitan304)),
                0};
                SetWrappersAll(GetWeightFromXML, f);
            }
            else
            {
                f.AISI = new double[] { 3.53, 3.53, 4.23 };
                // AISI304 shares the AISI array and Titan shares the SMO array. They are the same
                // array objects, not copies.
                f.AISI304 = f.AISI;
                f.SMO = new double[] { 3.53, 4.23,4.23 };
                f.Titan = f.SMO;
                f.Wrappers = new double[] { 0.187, 0.192, 0.6 };
            }

            heSell.FWeight = f;

            // In the price table, SetAisi316 and SetSmoAll fill their columns using
            // GetPriceFromXML passed as a method group. AISI304 and Titan are built inline with
            // the same per-slot keys as the weight table.
            f = new Furniture();
            SetAisi316(GetPriceFromXML, f);
            f.AISI304 = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitShortAISI)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitShortAISI)),
          GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitShortAISI304))};

            SetSmoAll(GetPriceFromXML, f);

            f.Titan = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesTitan)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.SpecRubberTitan304)),0.0};
            SetWrappersAll(GetPriceFromXML, f);

            FillDictPlate(f.dicPlateAISI316, new double[]{
                 0.0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FiveAIplates)),
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TenAIplates)),
            0.0
             });

            FillDictPlate(f.dicPlateSMO254, new double[]{
                 0.0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FiveSIplates)),
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TenSMplates)),
            0.0
             });

            FillDictPlate(f.dicPlateTitan, new double[]{
            0.0,
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FiveTTplates)),
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TenTTplates)),
            0.0
             });


            // Only AISI304 gets a non-zero first plate slot (OneAplates304), and all four
            // materials leave the fourth slot at zero.
            FillDictPlate(f.dicPlateAISI304, new double[]{GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.OneAplates304)),GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FiveAplates304)),
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TenAplates304)),
            0
             });

            heSell.FPrice = f;

            // In the delivery table, GetDeliveryFromXML is passed to SetAisi316, SetSmo and
            // SetWrappers. The inline columns and plate dictionaries use the same keys as the
            // price table.
            f = new Furniture();
            SetAisi316(GetDeliveryFromXML, f);
            f.AISI304 = new double[]{GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitShortAISI)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitShortAISI)),
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SpecialPipeKitShortAISI304))};

            SetSmo(GetDeliveryFromXML, f);

            f.Titan = new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FourAplatesTitan)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.SpecRubberTitan304)),0};
            SetWrappers(GetDeliveryFromXML, f);

            FillDictPlate(f.dicPlateAISI316, new double[]{
            0.0,
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FiveAIplates)),
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TenAIplates)), 0.0
             });

            FillDictPlate(f.dicPlateSMO254, new double[]{
            0.0, 
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FiveSIplates)),
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TenSMplates))
            , 0.0
             });

            FillDictPlate(f.dicPlateTitan, new double[]{
            0.0, 
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FiveTTplates)),
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TenTTplates))
            , 0.0
             });

            FillDictPlate(f.dicPlateAISI304, new double[]{
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.OneAplates304)),GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FiveAplates304)),
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TenAplates304)),0
             });
            heSell.FDelivery = f;

            heSell.VarComplectSize = 8;
            // Eight contiguous ranges again: 0–40, 41–113, 114–168 and so on.
            heSell.LowFrame10 = new int[] { 0, 41,114,169,205,296,387,478  };

            // The last upper bound depends on m_bLongFrame: it is 700 when the flag is set and 659
            // otherwise. The other seven bounds are fixed.
            heSell.HighFrame10 = new int[] { 40, 113, 168, 204, 295, 386, 477, m_bLongFrame ? 700 : 659 };
            string guid = "5bd3a6a0-7396-40d4-84e2-a534ec50c04d";
            string[] csvnames = new string[]{
            "0b6a78dc-dca2-4f08-ad08-2d2eacea2250",
            "ce3ae213-8937-4895-8220-10de79fd355c",
            "ee2e7cbe-b324-4f35-b488-685c78dfda03",
            "928b3e5c-4908-4f20-ab82-c0eaf49cc319",
            "10be8c05-c8c3-45ae-8c74-17fab29c7151",
            "fe86b28b-376f-4213-afd5-44de84dd6a03",
            "9d752a25-2904-4025-b138-d193b4d278e6",
            "fef5cff6-a73b-4777-aa29-f4828de31c76"
            };
            SetComplect10(heSell, guid, csvnames, 0.0, new double[]{935, 955, 980, 995, 1035, 1080, 1120, 1200 });


            hfe.L10 = new int[] {810,1210,1510,1710,2210,2710,3210,4210 };

            // LowFrame16 repeats the LowFrame10 bounds, and HighFrame16 always ends at 659,
            // whatever m_bLongFrame holds.
            heSell.LowFrame16 = new int[] { 0, 41, 114, 169, 205, 296, 387, 478 };
            heSell.HighFrame16 = new int[] { 40, 113, 168, 204, 295, 386, 477, 659 };

            guid = "7d44a999-2257-4266-b043-62b06e0f4bbf";
            // This csvnames list holds the same eight entries as the one passed to SetComplect10;
            // only the set guid differs.
            csvnames = new string[]{
            "0b6a78dc-dca2-4f08-ad08-2d2eacea2250",
            "ce3ae213-8937-4895-8220-10de79fd355c",
            "ee2e7cbe-b324-4f35-b488-685c78dfda03",
            "928b3e5c-4908-4f20-ab82-c0eaf49cc319",
            "10be8c05-c8c3-45ae-8c74-17fab29c7151",
            "fe86b28b-376f-4213-afd5-44de84dd6a03",
            "9d752a25-2904-4025-b138-d193b4d278e6",
            "fef5cff6-a73b-4777-aa29-f4828de31c76"
            };
            // SetComplect16 and SetComplect25 receive identical value arrays.
            SetComplect16(heSell, guid, csvnames, 0.0, new double[]{1085, 1105, 1130, 1145, 1185, 1230, 1270, 1350 });


            hfe.L16 = new int[]{ 820,1220,1520,1720,2220,2720,3210,4220 };
            // From the second range on, the Frame25 bounds sit lower than the Frame10 and Frame16
            // ones, for example 41–109 instead of 41–113, and they end at 645.
            heSell.LowFrame25 = new int[] { 0, 41, 110, 163, 199, 289, 378, 467 };
            heSell.HighFrame25 = new int[] { 40, 109, 162, 198, 288, 377, 466, 645 };
            guid = "113d8a95-d5e1-421e-a042-e773ca6443fd";
            csvnames = new string[]{
            "ea28eb96-2c5f-40e4-a16c-d67760f4e736",
            "a0b056d6-5da0-41cb-9820-be878cf71c31",
            "cee4778a-e6af-40ec-9f3c-a19d129fe740",
            "b03b73ef-9184-4458-ab3f-787042a6fd3c",
            "33ef48de-a679-49e4-aa71-4eeb72f05fe5",
            "aa36ef0d-7c65-4f22-8dcf-ec30e0c48e78",
            "ef8e309b-b641-4852-8178-d3682193c815",
            "5daa9d97-514c-4961-9685-ee865df73764"
            };

            SetComplect25(heSell, guid, csvnames, 0.0, new double[]{1085, 1105, 1130, 1145, 1185, 1230, 1270, 1350 });
            // L25 is the same array object as L16, so the two always hold identical values.
            hfe.L25 = hfe.L16;

            hfe.A = 608; hfe.B = 2348; hfe.C = 296; hfe.D = 1694;
            hfe.E = 275;
            heSell.FrameType = FrameComposition.TC;            
            heSell.Features = hfe;
            // The closing steps match HH_201: equal hot and cold channel volumes, then
            // SetMaxChannels once all values are set, then registration in m_list.
            heSell.ChannelVolumeHot = heSell.ChannelVolumeCold = 0.0027;
            heSell.SetMaxChannels();
            m_list.Add(heSell);
        }

    }
}
