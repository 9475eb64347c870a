/*
 * Builds two HotExchanger entries, HH_22 and HH_41, and appends each to the shared m_list. Both
 * methods follow the same sequence. First they reset the shared plate-material dictionary and run
 * the model's Create_ method. Then they set channel records, nozzle sizes, flange figures, three
 * Furniture tables for weight, price and delivery, and frame sets for the 10, 16 and 25 bar
 * classes. The class flags m_bOldParam, m_bWeightXML and m_bLongFrame choose between alternative
 * values, and per-key figures come through GetValue and the GetPriceFromXML, GetDeliveryFromXML
 * and GetWeightFromXML helpers. SetMaxChannels runs last in each method, once every array, table
 * and volume is in place.
 */
using System;

using TalveNex;

using Utility;


namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {

        /// <summary>
        /// Assembles the HH_22 entry. m_dictionaryPlateMaterial gets its new dictionary before
        /// Create_HH_22 runs, and only then is the exchanger given that same reference. Replacing
        /// the field after the hand-off would leave the exchanger holding whatever dictionary the
        /// field held before.
        /// </summary>
        private void Add_HH_22()
        {
            HotExchanger obj_HE = CreateHotExchanger();

            // Both Add_ methods write this one field, so each replaces it before calling its own
            // Create_ method. Every GetValue lookup further down comes after that call.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_22();

            // HF collects the frame lengths and fixed dimensions set through this method and is
            // attached to the exchanger as Features near the end.
            HotFeatures HF = CreateHotFeatures();

            // F is reused for three separate Furniture objects: weight, price and delivery. Each
            // one must be assigned to FWeight, FPrice or FDelivery before F is pointed at the next
            // new instance.
            Furniture F = null;

            // Every setting below and the final m_list.Add apply to this instance, created after
            // Create_HH_22 has run.
            obj_HE = CreateHotExchanger();
            obj_HE.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            obj_HE.UseInROL = true;
            obj_HE.UseOfflineSolvotro = true;
            obj_HE.UseOfflineDorrevia = true;
            obj_HE.UseInCRM = true;
            obj_HE.UseInWebAPI = true;
            obj_HE.WebAdress = @"http://www.vendor.example/products/catalog-rpto/teploobmennik-nn-22";

            obj_HE.components = allComponents;

            // m_bOldParam changes only the third number of each record: 0.00385 in the old set
            // against 0.004 otherwise. All other figures per channel are identical in both
            // branches.
            if (m_bOldParam)
            {
                // There is one record per channel kind: TL, TM and TK. Of the eight numbers after
                // the channel, the first and the last three differ per channel, and the middle
                // four are common to all three records.
                obj_HE.AddHotRecord(Channel.TL, 0.719, 0.43, 0.00385, 0.336, 0.685, 0.2, 12.61, -0.141);
                obj_HE.AddHotRecord(Channel.TM, 0.709, 0.43, 0.00385, 0.336, 0.685, 0.18, 5.566, -0.097);
                obj_HE.AddHotRecord(Channel.TK, 0.718, 0.43, 0.00385, 0.336, 0.685, 0.095, 8.928, -0.275);
            }
            else
            {
                obj_HE.AddHotRecord(Channel.TL, 0.719, 0.43, 0.004, 0.336, 0.685, 0.2, 12.61, -0.141);
                obj_HE.AddHotRecord(Channel.TM, 0.709, 0.43, 0.004, 0.336, 0.685, 0.18, 5.566, -0.097);
                obj_HE.AddHotRecord(Channel.TK, 0.718, 0.43, 0.004, 0.336, 0.685, 0.095, 8.928, -0.275);
            }
            // The figure 0.1 also appears in DyHot1, DyCold1 and the first Dns entry. Each of
            // these is set independently, so they agree only as long as all four are edited
            // together. Dns then lists the other sizes, 0.05 to 0.08.
            obj_HE.SetInvariantValues(m_standartNames.HH_22, 0.1, 0.26);           
            
            obj_HE.DyHot1 = obj_HE.DyCold1 = 0.1;
            obj_HE.crmName = m_crmNames.HH_22;
            obj_HE.guid = new Guid("1dedad04-f1bc-4c20-9225-c7bfaa1ac409");
            
            // Выбор размера штуцера
            obj_HE.Dns = new double[] { 0.1, 0.05, 0.065, 0.08 };

            // SetFlanceAllPrice receives the exchanger before the wrapper prices are assigned. The
            // wrapper array has three slots: the first two read the same key,
            // Pl47_Gask47_res_seal, and the third reads Pl47_Gask39.
            SetFlanceAllPrice(obj_HE);
            obj_HE.FlanceWrapperPrice = new double[] {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask39)) };

            // Delivery follows the same three-slot key pattern as price, but is stored as int
            // values returned by GetDeliveryFromXML.
            SetFlanceAllDelivery(obj_HE);
            obj_HE.FlanceWrapperDelivery = new int[] {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask39))
            };

            // With m_bWeightXML set, flange and wrapper weights are looked up by key. Otherwise
            // fixed literals are used, and FlancePrice builds both weight values from three
            // numbers each.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(obj_HE);
                obj_HE.FlanceWrapperWeight = new double[] { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask39)) 
                };
            }
            else
            {
                obj_HE.FlanceWeight = FlancePrice(3.81, 4.55, 5.8);
                obj_HE.FlanceWrapperWeight = FlancePrice(0.047, 0.047, 0.052);
            }

            // Each material key gets a delta array built from three integers. In HH_22, Titan and
            // AISI_304 get -1 as the third value, while AISI_316 and SMO_254 get 6 there.
            obj_HE.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 5, 6));
            obj_HE.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, 6));
            obj_HE.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, -1));
            obj_HE.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(4, 5, -1));            

            // The weight table is built first. In the XML branch, AISI304 and Titan hold a literal
            // 0 in their third slot, while SMO has three lookups, its first two slots reading the
            // same key, Pl34.
            F = new Furniture();

            if (m_bWeightXML) {

                SetAisi316(GetWeightFromXML, F);
                
                F.AISI304 = new double[] { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl24)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl12)), 0 
                };
                F.SMO = new double[] {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl34)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl34)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl31))
                };
                F.Titan = new double[] {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl35)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl33)), 0
                };               
                SetWrappersAll(GetWeightFromXML, F);
            }
            else {
                
                // Without XML weights, one array object is assigned to AISI, AISI304, SMO and
                // Titan. Writing into an element of any of them later changes all four, whereas
                // Wrappers gets its own array.
                F.AISI = new double[] { 1.24, 1.24, 1.24 };
                F.AISI304 = F.AISI;
                F.SMO = F.AISI;
                F.Titan = F.AISI;
                F.Wrappers = new double[] { 0.153, 0.175, 0.3 };
            }
            obj_HE.FWeight = F;

            // The price table uses the same keys in the same slot positions as the XML weight
            // branch. Index n therefore names the same part in the weight table and in the price
            // table.
            F = new Furniture();

            SetAisi316(GetPriceFromXML, F);
            F.AISI304 = new double[] {
                    GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl24)),
                    GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl12)),
                    0
                };

            F.SMO = new double[] {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl34)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl34)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl31))
            };

            F.Titan = new double[] {
                    GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl35)),
                    GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl33)),
                    0
                };
            
            SetWrappersAll(GetPriceFromXML, F);

            #region Словари для цен плит

            // Each plate dictionary is filled from a four-slot array in which some slots hold a
            // literal 0 instead of a lookup. SMO254 has 0 in slots one and four, Titan in slot
            // one, and AISI304 in slots three and four.
            FillDictPlate(F.dicPlateAISI316, new double[] {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask19)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask22)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask20)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask21))
            });

            FillDictPlate(F.dicPlateSMO254, new double[] { 
                0, 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl18_Gask15)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl18_Gask18)), 
                0
            });
            FillDictPlate(F.dicPlateTitan, new double[] { 
                0, 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask14)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask16)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask17))
            });
            FillDictPlate(F.dicPlateAISI304, new double[] {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl17_Gask13)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl17_Gask16)),
                0, 
                0
            });
            #endregion
            obj_HE.FPrice = F;
            
            
            // The delivery table mirrors the price table key for key. The one difference is that
            // wrappers go through SetWrappers here, whereas weight and price use SetWrappersAll.
            F = new Furniture();
            SetAisi316(GetDeliveryFromXML, F);
            F.AISI304 = new double[] {
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl24)),
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl12)),
                    0
                };


            F.SMO = new double[] {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl34)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl34)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl31))
            };

            F.Titan = new double[] {
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl35)),
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl33)),
                    0
                };
            
            SetWrappers(GetDeliveryFromXML, F);

            #region Словари для доставки плит

            // The four delivery slots use the same keys and zero positions as the price
            // dictionaries above, so slot n refers to the same plate-gasket combination in both.
            FillDictPlate(F.dicPlateAISI316, new double[] {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask19)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask22)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask20)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask21))
            });
            FillDictPlate(F.dicPlateSMO254, new double[] { 
                0, 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl18_Gask15)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl18_Gask18)),
                0 
            });
            FillDictPlate(F.dicPlateTitan, new double[] { 
                0, 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask14)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask16)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask17))
            });
            FillDictPlate(F.dicPlateAISI304, new double[] {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl17_Gask13)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl17_Gask16)),
                0, 
                0
            });
            #endregion
            obj_HE.FDelivery = F;
            
            #region 10 BAR
            // Кол-во комплектов рамы
            obj_HE.VarComplectSize = 4;

            // VarComplectSize is 4, and each frame array, id list, figure list and HF length list
            // for every pressure class also has four entries, one per frame set. Each lower bound
            // is one above the previous upper bound, so the ranges 0–41, 42–84, 85–141 and 142 to
            // the last bound leave no gaps.
            obj_HE.LowFrame10 = new int[] { 0, 42, 85, 142 };
            obj_HE.HighFrame10 = new int[] { 41, 84, 141, 0 };
            // The last upper bound is 0 in the initializer and is then overwritten from
            // m_bLongFrame. A long frame gives 290, otherwise 184, so the fourth range is 142–290
            // or 142–184.
            obj_HE.HighFrame10[3] = m_bLongFrame ? 290 : 184;
           
            {
                // The inner braces scope guidRama and guids, which lets each pressure-class block
                // declare these names again.
                string guidRama = "31C0FBDA-7E3C-4555-AEF6-226CA3BCA5EA";
                string[] guids = new string[] { 
                   "85B9AB8A-52DE-40D6-9814-B1CD3EC30821", 
                   "91DC38E7-7461-4DB1-864B-1D306A5DF2CA",
                   "2CC58DA1-2425-4747-AFEC-882B254DFEE0",
                   "3ED68A10-27BA-4607-A866-DC2A170A8430"
                };
                // SetComplect10 receives the frame id, one id per set, the single figure 234.27
                // and one figure per set. The per-set figures are ordered like the ids and the
                // frame bounds.
                SetComplect10(obj_HE, guidRama, guids, 234.27, new double[] { 17.66, 28.06, 41.06, 50.46 });
            }
            
            
            // There are four lengths, one per frame set in the same order. The 16-bar list is 5
            // larger at each position and the 25-bar list 2 larger.
            HF.L10 = new int[] { 700, 1000, 1400, 1700 };
            #endregion
            #region  16 BAR
            // The 16-bar bounds repeat the 10-bar bounds, including the long-frame choice for the
            // last upper bound.
            obj_HE.LowFrame16 = new int[] { 0, 42, 85, 142 };
            obj_HE.HighFrame16 = new int[] { 41, 84, 141, 0 };
            obj_HE.HighFrame16[3] = m_bLongFrame ? 290 : 184;

            {
                string guidRama = "FBF552E9-D27A-441D-9D8E-9D0B27DD7082";
                string[] guids = new string[] { 
                    "CCE414AD-4FFB-4E78-B49D-064C2C42F1C9", 
                    "91F9C433-44D2-47F1-8886-ECE7FAD0C20D",
                    "3D5C068E-826E-479D-9F1B-398D266ED16E",
                    "ABBEC75F-8267-40F4-9B8B-58D93A207A6D"
                };
                SetComplect16(obj_HE, guidRama, guids, 270.39, new double[] { 23.66, 36.06, 54.06, 66.46 });
            }

            

            HF.L16 = new int[] { 705, 1005, 1405, 1705 };
            #endregion
            #region 25 BAR

            // Here the last upper bound is written directly as 184, so m_bLongFrame has no effect
            // on the 25-bar class.
            obj_HE.LowFrame25 = new int[] { 0, 42, 85, 142 };
            obj_HE.HighFrame25 = new int[] { 41, 84, 141, 184 };
            {
                string guidRama = "85caa55a-a15c-4135-aa70-fbee505f9983";
                string[] guids = new string[] { 
                   "ee7a9a81-1e0c-4f0e-8c74-96116f09a0cc", 
                   "f5f0409a-5df5-4cde-8d41-7ba66c7385b6",
                   "60283358-0963-4b30-8723-1431747eb50e",
                   "5ed07c49-006e-4621-9d42-5392fd3aa733"
                };
                SetComplect25(obj_HE, guidRama, guids, 324.57, new double[] { 31.16, 47.56, 71.56, 87.96 });
            }

                        

            HF.L25 = new int[] { 702, 1002, 1402, 1702 };

            #endregion            
            #region Размеры характеристик рамы не участвующие в выборе

            HF.A = 460;
            HF.B = 1119;
            HF.C = 225;
            HF.D = 719;
            HF.E = 196;

            #endregion
            obj_HE.FrameType = FrameComposition.TC;

            obj_HE.Features = HF;

            // Both volumes get 750.0 / 1000000.0 = 0.00075. The .0 literals keep this a
            // floating-point division; 750 / 1000000 in integers would give 0.
            obj_HE.ChannelVolumeHot = obj_HE.ChannelVolumeCold = 750.0 / 1000000.0;
            // SetMaxChannels is called only after the frames, Features and channel volumes are all
            // assigned, and the exchanger is appended to m_list after that.
            obj_HE.SetMaxChannels();
            m_list.Add(obj_HE);
        }

        /// <summary>
        /// Assembles HH_41 the same way as HH_22, but with six frame sets instead of four and
        /// larger figures throughout. A single exchanger instance is created at the start and used
        /// to the end. The dictionary reset and Create_HH_41 still come before the exchanger
        /// receives m_dictionaryPlateMaterial.
        /// </summary>
        private void Add_HH_41()
        {
            HotExchanger obj_HE = CreateHotExchanger();

            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_41();

            HotFeatures HF = CreateHotFeatures();

            Furniture F = null;

            obj_HE.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            obj_HE.UseInROL = true;
            obj_HE.UseOfflineSolvotro = true;
            obj_HE.UseOfflineDorrevia = true;

            obj_HE.UseInCRM = true;
            obj_HE.UseInWebAPI = true;
            obj_HE.WebAdress = @"http://www.vendor.example/products/catalog-rpto/teploobmennik-nn-41";

            obj_HE.components = allComponents;

            // m_bOldParam switches the third number between 0.00245 and 0.0026. The rest of each
            // record is the same in both branches.
            if (m_bOldParam)
            {
                obj_HE.AddHotRecord(Channel.TL, 0.722, 0.43, 0.00245, 0.457, 0.917, 0.19, 9.286, -0.155);
                obj_HE.AddHotRecord(Channel.TM, 0.719, 0.43, 0.00245, 0.457, 0.917, 0.125, 6, -0.184);
                obj_HE.AddHotRecord(Channel.TK, 0.712, 0.43, 0.00245, 0.457, 0.917, 0.069, 2.387, -0.203);
            }
            else
            {
                obj_HE.AddHotRecord(Channel.TL, 0.722, 0.43, 0.0026, 0.457, 0.917, 0.19, 9.286, -0.155);
                obj_HE.AddHotRecord(Channel.TM, 0.719, 0.43, 0.0026, 0.457, 0.917, 0.125, 6, -0.184);
                obj_HE.AddHotRecord(Channel.TK, 0.712, 0.43, 0.0026, 0.457, 0.917, 0.069, 2.387, -0.203);
            }
            // The figure 0.15 also appears in DyHot1, DyCold1 and the first Dns entry. Dns has six
            // entries: 0.15, followed by 0.05 up to 0.125.
            obj_HE.SetInvariantValues(m_standartNames.HH_41, 0.15, 0.45);            
            
            obj_HE.DyHot1 = obj_HE.DyCold1 = 0.15;
            obj_HE.crmName = m_crmNames.HH_41;
            obj_HE.guid = new Guid("17fecc0f-2ca4-48bc-8ee2-a137596253ed");
            
            // Выбор размера штуцера
            obj_HE.Dns = new double[] { 0.15, 0.05, 0.065, 0.08, 0.1, 0.125};

            SetFlanceAllPrice(obj_HE);
            obj_HE.FlanceWrapperPrice = new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask39)) 
            };

            SetFlanceAllDelivery(obj_HE);
            obj_HE.FlanceWrapperDelivery = new int[] { 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask39)) 
            };

            if (m_bWeightXML)
            {
                SetFlanceAllWeight(obj_HE);
                obj_HE.FlanceWrapperWeight = new double[] { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask47_res_seal)), 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl47_Gask39)) 
                };

            }
            else
            {
                obj_HE.FlanceWeight = FlancePrice(6.62, 7.81, 9.4);
                obj_HE.FlanceWrapperWeight = FlancePrice(0.066, 0.066, 0.075);
            }

            // Titan's third delta is 7 here, where HH_22 uses -1. AISI_304 keeps -1 in both
            // models.
            obj_HE.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 5, 6));
            obj_HE.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, 6));
            obj_HE.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, 7));
            obj_HE.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(4, 5, -1));
            

            F = new Furniture();
            
            // Unlike HH_22, SMO and Titan weights come from SetSmoAll and SetTitanAll rather than
            // explicit key arrays. Only AISI304 is still spelled out, with 0 in its third slot.
            if (m_bWeightXML)
            {
                
                SetAisi316(GetWeightFromXML, F);
                F.AISI304 = new double[] { 
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl24)),
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Pl12)),
                    0
                };
                
                SetSmoAll(GetWeightFromXML, F);
                SetTitanAll(GetWeightFromXML, F);
                SetWrappersAll(GetWeightFromXML, F);                
            }
            else {
                
                // As in HH_22, AISI, AISI304, SMO and Titan share one array object, so changing
                // one element changes all four. Wrappers has its own figures.
                F.AISI = new double[] { 1.88, 1.88, 1.88 };
                F.AISI304 = F.AISI;
                F.SMO = F.AISI;
                F.Titan = F.AISI;
                F.Wrappers = new double[] { 0.171, 0.159, 0.245 };
            }
            obj_HE.FWeight = F;

            
            F = new Furniture();

            SetAisi316(GetPriceFromXML, F);
            F.AISI304 = new double[] { 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl24)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl12)),
                0
            };

            // Price uses the same All variants as the XML weight branch, so these two tables are
            // filled by the same helpers.
            SetSmoAll(GetPriceFromXML, F);
            SetTitanAll(GetPriceFromXML, F);
            SetWrappersAll(GetPriceFromXML, F);

            #region Словари для цен плит

            FillDictPlate(F.dicPlateAISI316, new double[] { 
               GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask19)),
               GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask22)),
               GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask20)),
               GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask21))
            });

           FillDictPlate(F.dicPlateSMO254, new double[] { 
                0, 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl18_Gask15)), 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl18_Gask18)),
                0
            });
           FillDictPlate(F.dicPlateTitan, new double[] { 
                0, 
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask14)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask16)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask17))
            });
            // In HH_41 the AISI304 dictionary has a third key, Pl17_Gask18, and only the fourth
            // slot is 0. HH_22 leaves slots three and four at 0.
            FillDictPlate(F.dicPlateAISI304, new double[] {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl17_Gask13)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl17_Gask16)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Pl17_Gask18)),
                0
            });
            #endregion
            obj_HE.FPrice = F;

            F = new Furniture();
            SetAisi316(GetDeliveryFromXML, F);
            F.AISI304 = new double[] {
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl24)),
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl12)),
                    0
                };

            // Delivery uses SetSmo, SetTitan and SetWrappers, the variants without All, whereas
            // weight and price use the All variants.
            SetSmo(GetDeliveryFromXML, F);
            SetTitan(GetDeliveryFromXML, F);
            SetWrappers(GetDeliveryFromXML, F);

            #region Словари для доставки плит
            FillDictPlate(F.dicPlateAISI316, new double[] {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask19)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask22)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask20)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl27_Gask21))
            });

            FillDictPlate(F.dicPlateSMO254, new double[] { 
                0, 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl18_Gask15)), 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl18_Gask18)),
                0
            });
            FillDictPlate(F.dicPlateTitan, new double[] { 
                0, 
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask14)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask16)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl22_Gask17))
            });
            FillDictPlate(F.dicPlateAISI304, new double[] {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl17_Gask13)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl17_Gask16)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Pl17_Gask18)),
                0
            });
            #endregion
            obj_HE.FDelivery = F;

            // Кол-во комплектов рамы
            obj_HE.VarComplectSize = 6;

            #region 10 BAR

            // The six ranges are 0–68, 69–115, 116–207, 208–300, 301–392, and 393 to the last
            // bound. Each lower bound is one above the previous upper bound.
            obj_HE.LowFrame10 = new int[] { 0, 69, 116, 208, 301, 393};
            obj_HE.HighFrame10 = new int[] { 68, 115, 207, 300, 392, 0 };
            // The last bound is 600 for a long frame and 485 otherwise, giving a sixth range of
            // 393–600 or 393–485.
            obj_HE.HighFrame10[5] = m_bLongFrame ? 600 : 485;
            

            {
                // Braces scope the names again, as in the HH_22 blocks.
                string guidRama = "561A65D2-E955-4772-8FB3-1E5C7CF7A36C";
                string[] guids = new string[] { 
                   "14423414-C08C-486E-B628-BCA4BCC79002", 
                   "825B7BAE-CA96-40A6-BAAE-A98CAF586B11",
                   "09E9D13B-B029-4C76-9084-1875CF0C42A7",
                   "866035C5-C997-4C9C-8D38-56DECEA382E2",
                   "7F120013-30F0-4C1A-A000-D56EB1C41BDB",
                   "89303958-E4B4-4D1E-A631-709B94C86190"
                };
                SetComplect10(obj_HE, guidRama, guids, 512.03, new double[] { 50.75, 83.33, 117.83, 163.23, 206.33, 250.53 });
            }

            

            HF.L10 = new int[] { 805, 1205, 1705, 2205, 2705, 3205 };
            #endregion
            #region  16 BAR
            obj_HE.LowFrame16 = new int[] { 0, 69, 116, 208, 301, 393 };
            obj_HE.HighFrame16 = new int[] { 68, 115, 207, 300, 392, 0 };
            obj_HE.HighFrame16[5] = m_bLongFrame ? 600 : 485;

            {
                string guidRama = "A60EBFBD-5F80-47FE-82D7-5521FBF0301B";
                // These strings repeat the 10-bar set ids in lower case, while the frame id and
                // the 25-bar ids are distinct.
                string[] guids = new string[] { 
                    "14423414-c08c-486e-b628-bca4bcc79002", 
                    "825b7bae-ca96-40a6-baae-a98caf586b11",
                    "09e9d13b-b029-4c76-9084-1875cf0c42a7",
                    "866035c5-c997-4c9c-8d38-56decea382e2",
                    "7f120013-30f0-4c1a-a000-d56eb1c41bdb",
                    "89303958-e4b4-4d1e-a631-709b94c86190"
                };
                SetComplect16(obj_HE, guidRama, guids, 552.16, new double[] { 53.51, 86.09, 120.59, 161.49, 209.09, 253.29 });
            }

            

            HF.L16 = new int[] { 810, 1210, 1710, 2210, 2710, 3210 };
            #endregion
            #region 25 BAR
            // The 25-bar bounds differ from the 10- and 16-bar ones: 0–63, 64–118, 119–208,
            // 209–297, 298–386 and 387–475. The last bound is fixed, so m_bLongFrame is not read
            // here.
            obj_HE.LowFrame25 = new int[] { 0, 64, 119, 209, 298, 387 };
            obj_HE.HighFrame25 = new int[] { 63, 118, 208, 297, 386, 475 };

            {
                string guidRama = "153a0a1a-c72c-46e2-ab57-aedeeeb765af";
                string[] guids = new string[] { 
                   "147e046a-b717-410d-b154-07c824d6c6b1",
                   "7e96b5f3-b35a-438a-8452-b0eccde3feee",
                   "2471e753-62f9-4926-ac8f-8e2354bed1e6",
                   "6f04cb4d-6985-44e0-8fb8-6f62732863b7",
                   "6ed74703-b40d-4f02-9dda-bf94cd7e99a1",
                   "66890fff-66b0-442a-8e27-a7e5d8f19882"
                };
                SetComplect25(obj_HE, guidRama, guids, 796.05, new double[] { 62.35, 98.13, 135.83, 189.83, 240.33, 292.53 });
            }

            // Each 25-bar length is 77 larger than the 10-bar length at the same position, for
            // example 882 against 805. The 16-bar lengths are 5 larger.
            HF.L25 = new int[] { 882, 1282, 1782, 2282, 2782, 3282 };
            #endregion
            #region Размеры характеристик рамы не участвующие в выборе

            HF.A = 608;
            HF.B = 1546;
            HF.C = 296;
            HF.D = 890;
            HF.E = 275;

            #endregion
            obj_HE.FrameType = FrameComposition.TC;

            obj_HE.Features = HF;

            // Both volumes get 1250.0 / 1000000.0 = 0.00125, kept floating-point by the .0
            // literals.
            obj_HE.ChannelVolumeHot = obj_HE.ChannelVolumeCold = 1250.0 / 1000000.0;
            // As in HH_22, SetMaxChannels runs only after every frame array, Features and both
            // volumes are assigned, just before the entry is appended.
            obj_HE.SetMaxChannels();
            m_list.Add(obj_HE);
        }
    }
}
