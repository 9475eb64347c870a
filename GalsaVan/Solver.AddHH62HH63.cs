/*
 * Builds two HotExchanger entries, HH_62 and HH_63, for the partial Solver class and appends each
 * one to m_list. Both methods follow the same order. Each creates a HotExchanger and a
 * HotFeatures, resets the shared m_dictionaryPlateMaterial field and runs the matching Create_
 * call. It then fills the channel records, the flange price, delivery and weight arrays, three
 * separate Furniture tables (weight, price, delivery), the frame-size bands with their kit strings
 * and lengths, and the overall dimensions. Values come from XML lookups keyed through GetValue, or
 * from literals chosen by the m_bWeightXML and m_bOldParam flags, and SetMaxChannels is the final
 * call before the entry is listed.
 */
using System;
using TalveNex;

using Utility;

namespace GalsaVan
{
    public partial class Solver: Solver_Base
    {
        /// <summary>
        /// Configures HH_62: every Use flag is set to true, the channel records are chosen by
        /// m_bOldParam, and there are six frame-size bands for each of the 10, 16 and 25 kit sets.
        /// </summary>
        void Add_HH_62()
        {
            #region Исходные данные
            HotExchanger hex = CreateHotExchanger();
            // A fresh dictionary is assigned before Create_HH_62 and before every later GetValue
            // lookup, and this same instance goes to hex.PlateMaterialDictionary. Without the
            // reset, both exchangers would share one dictionary object.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();

            Create_HH_62();
            HotFeatures hotFeatures = CreateHotFeatures();

            // One variable holds three Furniture objects in turn: the weight table, then the price
            // table, then the delivery table.
            Furniture furniture = null;

            hex.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            
            hex.UseInROL = true;
            hex.UseOfflineSolvotro = true;
            hex.UseOfflineDorrevia = true;
            hex.UseInCRM = true;
            hex.UseInWebAPI = true;
            // Only HH_62 sets WebAdress; HH_63 leaves it untouched.
            hex.WebAdress = "http://www.vendor.example/products/catalog-rpto/teploobmennik-nn-62";

            hex.components = allComponents;

            // m_bOldParam changes only the third argument of each record, 0.00245 against 0.0026.
            // The other seven values per channel are identical in both branches.
            if (m_bOldParam)
            {
                hex.AddHotRecord(Channel.TL, 0.688, 0.430, 0.00245, 0.457, 1.316, 0.26, 11.774, -0.151);
                hex.AddHotRecord(Channel.TM, 0.759, 0.430, 0.00245, 0.457, 1.316, 0.1, 5.02, -0.162);
                hex.AddHotRecord(Channel.TK, 0.734, 0.430, 0.00245, 0.457, 1.316, 0.07, 4.69, -0.280);
            }
            else
            {
                hex.AddHotRecord(Channel.TL, 0.688, 0.430, 0.0026, 0.457, 1.316, 0.26, 11.774, -0.151);
                hex.AddHotRecord(Channel.TM, 0.759, 0.430, 0.0026, 0.457, 1.316, 0.1, 5.02, -0.162);
                hex.AddHotRecord(Channel.TK, 0.734, 0.430, 0.0026, 0.457, 1.316, 0.07, 4.69, -0.280);
            }
           
            // The 0.150 passed here matches DyHot1, DyCold1 and the first entry of Dns.
            hex.SetInvariantValues(m_standartNames.HH_62, 0.150, 0.68);
            hex.DyHot1 = hex.DyCold1 = 0.150;
            hex.crmName = m_crmNames.HH_62;

            hex.guid = new Guid("eb8305b3-7c0c-4cb3-9a23-9c3f6b0fecab");
            // Six values: the leading 0.150 is repeated from above, and the remaining five rise
            // from 0.050 to 0.125.
            hex.Dns = new double[] { 0.150, 0.050, 0.065, 0.080, 0.100, 0.125 };

            // Fills the general flange prices. The wrapper price array that follows has three
            // slots: the first two are read through the same 8mm rubber key and the third through
            // the 7mm brizol key.
            SetFlanceAllPrice(hex);

            hex.FlanceWrapperPrice = new double[]
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_7mm_tumbnail_brizol))
            };

            SetFlanceAllDelivery(hex);

            // Uses the same three-slot key pattern as the wrapper prices, but reads through
            // GetDeliveryFromXML into an int array.
            hex.FlanceWrapperDelivery = new int[]
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_7mm_tumbnail_brizol))
            };

            // m_bWeightXML picks XML weights or fixed literals. Prices and deliveries have no such
            // switch and are read from XML on both paths.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(hex);

                hex.FlanceWrapperWeight = new double[]
                {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_7mm_tumbnail_brizol))
                };
            }
            else
            {
                // FlancePrice returns a three-slot array here built from literal weights: 6.62,
                // 7.81 and 9.4 for the flange, and 0.066, 0.066 and 0.075 for the wrapper. The
                // slots keep the same order as the XML branch.
                hex.FlanceWeight =          FlancePrice(6.62, 7.81, 9.4);
                hex.FlanceWrapperWeight =   FlancePrice(0.066, 0.066, 0.075);
            }

            // Per-material triples. HH_63 differs only for AISI_316 and AISI_304, which use 5, 5,
            // 6 there instead of 4, 5, 6 here.
            hex.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 5, 6));
            hex.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, 6));
            hex.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, 7));
            hex.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(4, 5, 6));

            // A new Furniture is created before each table. If FWeight, FPrice and FDelivery
            // received one shared instance, the later price and delivery fills would overwrite the
            // weight values.
            furniture = new Furniture();

            if (m_bWeightXML)
            {
                // Each setter receives a lookup delegate, so one setter can fill a weight, price
                // or delivery table depending on which XML reader is passed in.
                SetAisi316(delegate(string s) { return GetWeightFromXML(s); }, furniture);
                SetAisi304(delegate(string s) { return GetWeightFromXML(s); }, furniture);
                SetSmoAll(delegate(string s) { return GetWeightFromXML(s); }, furniture);
                SetTitanAll(delegate(string s) { return GetWeightFromXML(s); }, furniture);
                SetWrappersAll(delegate(string s) { return GetWeightFromXML(s); }, furniture);
            }
            else
            {
                
                // Literal weight triples. Titan is assigned the SMO array itself, not a copy, so
                // both fields point at one array and a change made through either one shows in the
                // other.
                furniture.AISI = new double[] { 2.66, 2.66, 2.66 };
                furniture.AISI304 = new double[] { 2.50, 2.60, 2.66 };
                furniture.SMO = new double[] { 2.66, 2.66, 2.66 };
                furniture.Titan = furniture.SMO;
                furniture.Wrappers = new double[]{0.160, 0.180, 0.264};
            }
            
            hex.FWeight = furniture;

            #region Fprice
            //////////////////////////////АЙСИ316////////////////
            furniture = new Furniture();

            // Prices are read from XML whatever m_bWeightXML holds.
            SetAisi316(delegate(string s) { return GetPriceFromXML(s); }, furniture);
            SetAisi304(delegate(string s) { return GetPriceFromXML(s); }, furniture);
            SetSmoAll(delegate(string s) { return GetPriceFromXML(s); }, furniture);
            SetTitanAll(delegate(string s) { return GetPriceFromXML(s); }, furniture);
            SetWrappersAll(delegate(string s) { return GetPriceFromXML(s); }, furniture);

            // Each plate dictionary takes four values in a fixed slot order. For AISI316 the slots
            // are the 04mm, 05mm and 06mm non-tumbnail keys followed by the 06mm tumbnail key.
            FillDictPlate(furniture.dicPlateAISI316,
                    new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_04mm_nonTabnail)),
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_05mm_nonTumbnail)),
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_06mm_nonTumbnail)), 
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_06mm_tumbnail))
                    });

            // A literal 0 fills each slot that has no lookup for the material. SMO254 has only the
            // middle two slots, Titan the last three, and AISI304 the first three.
            FillDictPlate(furniture.dicPlateSMO254,
                    new double[] { 0,
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_SMO_254_05mm_nonTumbnail)),
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_SMO_254_06mm_nonTumbnail)),
                              0

                    });


            FillDictPlate(furniture.dicPlateTitan,
                new double[] { 0,
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_055mm_nonTumbnail)),
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_06mm_nonTumbnail)),
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_07mm_nonTumbnail))
                });


            FillDictPlate(furniture.dicPlateAISI304,
                    new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_304_04mm_nonTumbnail)), 
                                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_304_05mm_nonTumbnail)), 
                                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_304_06mm_nonTumbnail)),
                                0
                    });

            hex.FPrice = furniture;


            ////////////////АЙСИ316/////////////
            furniture = new Furniture();

            // Delivery uses SetSmo, SetTitan and SetWrappers, where the weight and price tables
            // use the ...All variants.
            SetAisi316(delegate(string s) { return GetDeliveryFromXML(s); }, furniture);
            SetAisi304(delegate(string s) { return GetDeliveryFromXML(s); }, furniture);
            SetSmo(delegate(string s) { return GetDeliveryFromXML(s); }, furniture);
            SetTitan(delegate(string s) { return GetDeliveryFromXML(s); }, furniture);
            SetWrappers(delegate(string s) { return GetDeliveryFromXML(s); }, furniture);
            // The four delivery plate dictionaries repeat the price section's keys and zero slots
            // exactly, only with delivery lookups. A slot edited in one section needs the matching
            // edit in the other.
            FillDictPlate(furniture.dicPlateAISI316,
                    new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_04mm_nonTabnail)), 
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_05mm_nonTumbnail)), 
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_06mm_nonTumbnail)),
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_06mm_tumbnail))
                    });

            FillDictPlate(furniture.dicPlateSMO254,
                    new double[] { 0,
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_SMO_254_05mm_nonTumbnail)),
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_SMO_254_06mm_nonTumbnail)),
                              0

                    });
            FillDictPlate(furniture.dicPlateTitan,
                    new double[] { 0,
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_055mm_nonTumbnail)),
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_06mm_nonTumbnail)),
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_07mm_nonTumbnail))
                    });
            FillDictPlate(furniture.dicPlateAISI304,
                    new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_304_04mm_nonTumbnail)), 
                                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_304_05mm_nonTumbnail)), 
                                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_304_06mm_nonTumbnail)),
                                0
                    });

            hex.FDelivery = furniture;

            // Equals the length of every per-band array below: six low and high bounds, six kit
            // strings and numbers, and six lengths.
            hex.VarComplectSize = 6;

            // Low and high bounds pair up by index and tile without gaps, each low being one above
            // the previous high. The bands are 0–68, 69–115, 116–207, 208–300, 301–392, then 393
            // up to 485, or up to 600 when m_bLongFrame is set, so any integer from 0 to the top
            // lands in exactly one band.
            hex.LowFrame10 = new int[] { 0, 69, 116, 208, 301, 393 };
            hex.HighFrame10 = new int[] { 68, 115, 207, 300, 392, m_bLongFrame ? 600 : 485 };
            // Takes one leading kit string, six per-band strings, a base number and six per-band
            // numbers. The per-band entries follow the same band order as the frame arrays.
            SetComplect10(hex,
                "2376F2F1-B5D8-420B-968F-FEEB9C37C1B5", 
                new string[] { "157DC29A-FF6B-4590-B235-44638B02750A", "E8C895C7-FA33-4140-A38D-55D3B105E6E3", "9064F91F-3F67-4E22-86A4-B1178E77172C", "A0C19942-A2CF-40CC-AE1A-74E3A32078FF", "4B325E45-AFF1-4CD2-9F27-8B07074868EC", "473498F9-9558-497F-8680-77DD9C2AFCDA" },
                704.210, new double[] { 53.510, 84.910, 119.410, 163.610, 207.910, 252.110 });
            

            // Lengths per band for the 10 set. The 16 set adds 5 to each entry (810 becomes 815)
            // and the 25 set adds 72 (810 becomes 882).
            hotFeatures.L10 = new int[] { 810, 1210, 1710, 2210, 2710, 3210 };

            // The 16 set reuses the 10 set's bands, per-band strings and per-band numbers; only
            // the leading string and 747.910 differ.
            hex.LowFrame16 = new int[] { 0, 69, 116, 208, 301, 393 };
            hex.HighFrame16 = new int[] { 68, 115, 207, 300, 392, m_bLongFrame ? 600 : 485 };
            SetComplect16(hex, "BE7B01B5-44BC-4F58-B466-4B8683D44712", 
                new string[] { "157DC29A-FF6B-4590-B235-44638B02750A", "E8C895C7-FA33-4140-A38D-55D3B105E6E3", "9064F91F-3F67-4E22-86A4-B1178E77172C", "A0C19942-A2CF-40CC-AE1A-74E3A32078FF", "4B325E45-AFF1-4CD2-9F27-8B07074868EC", "473498F9-9558-497F-8680-77DD9C2AFCDA" },
                747.910, new double[] { 53.510, 84.910, 119.410, 163.610, 207.910, 252.110 });
            
            hotFeatures.L16 = new int[] { 815, 1215, 1715, 2215, 2715, 3215 };

            // The 25 set has its own bands, 0–60 through 382–470, which tile the same way but have
            // no m_bLongFrame extension. It also has its own leading string, six per-band strings
            // and numbers, and 873.500.
            hex.LowFrame25 = new int[] { 0, 61, 114, 203, 292, 382 };
            hex.HighFrame25 = new int[] { 60, 113, 202, 291, 381, 470 };
            SetComplect25(hex, "35a313e5-62c3-426a-8165-71ed18781b70", 
                new string[] { "f9e538ec-ed96-4214-9e38-a50a1ac758c1", "e232937e-db94-4ab6-a7fb-24210b6108c1", "13f6afbe-4cb0-4943-9fd3-4d6c9989b17b", "405ae949-5780-44f2-a8b4-673c0e3aee05", "1ebcfd8f-3250-4920-a8b5-801ade7ad5af", "bed1502b-ea6a-46f3-933a-aad7633a731e" },
                873.500, new double[] { 71.190, 109.000, 150.000, 210.000, 270.390, 330.590 });

            #endregion

            hotFeatures.L25 = new int[] { 882, 1282, 1782, 2282, 2782, 3282 };

            // Fixed dimensions. HH_63 uses the same values except B, which is 1949 there and 1948
            // here.
            hotFeatures.A = 608;
            hotFeatures.B = 1948;
            hotFeatures.C = 296;
            hotFeatures.D = 1292;
            hotFeatures.E = 275;
            
            
            hex.FrameType = FrameComposition.TC;

            hex.Features = hotFeatures;

            // A literal volume, 2100 × 0.000001 = 0.0021, shared by the hot and cold sides. It
            // stays the same on either m_bOldParam branch.
            hex.ChannelVolumeHot = hex.ChannelVolumeCold = 2100 * 0.000001;

            // Runs after the frame bands, Features and channel volumes are assigned, as the last
            // change to hex before it is listed.
            hex.SetMaxChannels();

            // Appending to m_list is the method's only output.
            this.m_list.Add(hex);

            #endregion
        }

        /// <summary>
        /// Configures HH_63: every Use flag is false, the channel records are built from the named
        /// H, W and S, and there are seven frame-size bands for each kit set.
        /// </summary>
        void Add_HH_63()
        {
            #region Исходные данные
            HotExchanger hex = CreateHotExchanger();
            // Reset before Create_HH_63 in the same way as for HH_62, so the two exchangers end up
            // with distinct dictionary objects.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();

            Create_HH_63();
            HotFeatures hotFeatures = CreateHotFeatures();

            Furniture furniture = null;

            hex.components = allComponents;
            hex.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            hex.UseInROL = false;
            hex.UseOfflineSolvotro = false;
            hex.UseOfflineDorrevia = false;
            hex.UseInCRM = false;
            hex.UseInWebAPI = false;

            // H, W and S feed both the channel records and the channel volume, so editing one of
            // them keeps both in step.
            double H = 1.316;
            double W = 0.457;
            double S = 0.0038;

            // Arguments are in the same order as the HH_62 records. S, W and H sit in the third,
            // fourth and fifth places, where HH_62 passes 0.0026 (or 0.00245), 0.457 and 1.316.
            hex.AddHotRecord(Channel.TL, 0.74, 0.43, S, W, H, 0.204, 6.421, -0.05);
            hex.AddHotRecord(Channel.TM, 0.74, 0.43, S, W, H, 0.133, 0.870, 0.05);
            hex.AddHotRecord(Channel.TK, 0.74, 0.43, S, W, H, 0.080, 0.767, -0.05);

            hex.SetInvariantValues(m_standartNames.HH_63, 0.150, 0.68);
            hex.DyHot1 = hex.DyCold1 = 0.150;
            hex.crmName = m_crmNames.HH_63;

            // KSI, KM and KP are assigned only for HH_63 in this file.
            hex.KSI = 1.114;
            hex.KM = 1;
            hex.KP = 1;

            hex.guid = new Guid("75aad9d2-d9a9-47a1-916b-74f79d04840c");


            hex.Dns = new double[] { 0.150, 0.050, 0.065, 0.080, 0.100, 0.125 };



            SetFlanceAllPrice(hex);

            hex.FlanceWrapperPrice = new double[]
            {
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_7mm_tumbnail_brizol))
            };

            
            SetFlanceAllDelivery(hex);


            hex.FlanceWrapperDelivery = new int[]
            {
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_7mm_tumbnail_brizol))
            };

            if (m_bWeightXML)
            {
                SetFlanceAllWeight(hex);
                hex.FlanceWrapperWeight = new double[]
                {
                    GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_8mm_tumbnail_rubber)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_7mm_tumbnail_brizol))
                };
            }
            else
            {
                // The literal weights are identical to HH_62's.
                hex.FlanceWeight =          (FlancePrice(6.62, 7.81, 9.4));
                hex.FlanceWrapperWeight =   (FlancePrice(0.066, 0.066, 0.075));
                
            }


            hex.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 5, 6));
            hex.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, 6));
            hex.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, 7));
            hex.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5, 5, 6));

            furniture = new Furniture();

            if (m_bWeightXML)
            {
                SetAisi316(delegate(string s) { return GetWeightFromXML(s); }, furniture);
                SetAisi304(delegate(string s) { return GetWeightFromXML(s); }, furniture);
                SetSmoAll(delegate(string s) { return GetWeightFromXML(s); }, furniture);
                SetTitanAll(delegate(string s) { return GetWeightFromXML(s); }, furniture);
                SetWrappersAll(delegate(string s) { return GetWeightFromXML(s); }, furniture);

            }
            else
            {
                
                furniture.AISI = new double[] { 2.66, 2.66, 2.66 };
                furniture.AISI304 = new double[] { 2.50, 2.60, 2.66 };
                // SMO and Titan both take the AISI array reference, so all three fields share one
                // array. HH_62 instead gives SMO an array of its own, and its literal wrapper
                // weights also differ.
                furniture.SMO = furniture.AISI;
                furniture.Titan = furniture.AISI;
                furniture.Wrappers = new double[] { 0.1638, 0.168, 0.264 };
            }

            
            hex.FWeight = furniture;

            //////////////////////////////АЙСИ316////////////////
            furniture = new Furniture();

            SetAisi316(delegate(string s) { return GetPriceFromXML(s); }, furniture);
            SetAisi304(delegate(string s) { return GetPriceFromXML(s); }, furniture);
            SetSmoAll(delegate(string s) { return GetPriceFromXML(s); }, furniture);
            SetTitanAll(delegate(string s) { return GetPriceFromXML(s); }, furniture);
            SetWrappersAll(delegate(string s) { return GetPriceFromXML(s); }, furniture);

            // HH_63's AISI316 table has lookups only for the 05mm and 06mm keys, with zeros in the
            // first and last slots. Its AISI304 table further down fills only the first two slots.
            FillDictPlate(furniture.dicPlateAISI316,
                new double[] { 0,
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_05mm_nonTumbnail)),
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_06mm_nonTumbnail)),
                              0

                });

            FillDictPlate(furniture.dicPlateSMO254,
                 new double[] { 0,
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_SMO_254_05mm_nonTumbnail)),
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_SMO_254_06mm_nonTumbnail)),
                              0

                 });

            FillDictPlate(furniture.dicPlateTitan,
                new double[] { 0,
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_055mm_nonTumbnail)),
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_06mm_nonTumbnail)),
                              GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_07mm_nonTumbnail))
                });


            FillDictPlate(furniture.dicPlateAISI304,
                    new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_304_04mm_nonTumbnail)), 
                                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_304_05mm_nonTumbnail)), 
                                0,
                                0
                    });

            hex.FPrice = furniture;

            ////////////////АЙСИ316/////////////
            furniture = new Furniture();

            // The delivery tables mirror this method's price keys and zero slots one for one.
            SetAisi316(delegate(string s) { return GetDeliveryFromXML(s); }, furniture);
            SetAisi304(delegate(string s) { return GetDeliveryFromXML(s); }, furniture);
            SetSmo(delegate(string s) { return GetDeliveryFromXML(s); }, furniture);
            SetTitan(delegate(string s) { return GetDeliveryFromXML(s); }, furniture);
            SetWrappers(delegate(string s) { return GetDeliveryFromXML(s); }, furniture);
            FillDictPlate(furniture.dicPlateAISI316,
                new double[] { 0,
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_05mm_nonTumbnail)), 
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_316_06mm_nonTumbnail)),
                              0
                });

            FillDictPlate(furniture.dicPlateSMO254,
                    new double[] { 0,
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_SMO_254_05mm_nonTumbnail)),
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_SMO_254_06mm_nonTumbnail)),
                              0

                    });

            FillDictPlate(furniture.dicPlateTitan,
                    new double[] { 0,
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_055mm_nonTumbnail)),
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_06mm_nonTumbnail)),
                              GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_Titan_07mm_nonTumbnail))
                    });

            FillDictPlate(furniture.dicPlateAISI304,
                  new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_304_04mm_nonTumbnail)), 
                                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateMaterial_AISI_304_05mm_nonTumbnail)), 
                                0,
                                0
                  });

            hex.FDelivery = furniture;

            // Seven bands here, so every per-band array below has seven entries.
            hex.VarComplectSize = 7;
            // The bands are 0–34, 35–96, 97–142, 143–173, 174–250, 251–326, then 327 up to 403, or
            // up to 500 with m_bLongFrame. Each low is one above the previous high, so the bands
            // leave no gaps.
            hex.LowFrame10 = new int[] { 0, 35, 97, 143, 174, 251, 327 };
            hex.HighFrame10 = new int[] { 34, 96, 142, 173, 250, 326, m_bLongFrame ? 500 : 403 };
            // The seventh per-band string and its number, 119.410, repeat the third entry's pair.
            SetComplect10(hex,
                "2376F2F1-B5D8-420B-968F-FEEB9C37C1B5", 
                new string[] { "157DC29A-FF6B-4590-B235-44638B02750A", "E8C895C7-FA33-4140-A38D-55D3B105E6E3", "9064F91F-3F67-4E22-86A4-B1178E77172C", "A0C19942-A2CF-40CC-AE1A-74E3A32078FF", "4B325E45-AFF1-4CD2-9F27-8B07074868EC", "473498F9-9558-497F-8680-77DD9C2AFCDA", "9064F91F-3F67-4E22-86A4-B1178E77172C" },
                704.210, new double[] { 53.510, 84.910, 119.410, 163.610, 207.910, 252.110, 119.410 });

            // All three kit sets use this same list of lengths, unlike HH_62, where each set is
            // offset from the 10 set.
            hotFeatures.L10 = new int[] { 600, 1000, 1300, 1500, 2000, 2500, 3000 };

            hex.LowFrame16 = new int[] { 0, 35, 97, 143, 174, 251, 327 };
            hex.HighFrame16 = new int[] { 34, 96, 142, 173, 250, 326, m_bLongFrame ? 500 : 403 };
            SetComplect16(hex, "BE7B01B5-44BC-4F58-B466-4B8683D44712", 
                new string[] { "157DC29A-FF6B-4590-B235-44638B02750A", "E8C895C7-FA33-4140-A38D-55D3B105E6E3", "9064F91F-3F67-4E22-86A4-B1178E77172C", "A0C19942-A2CF-40CC-AE1A-74E3A32078FF", "4B325E45-AFF1-4CD2-9F27-8B07074868EC", "473498F9-9558-497F-8680-77DD9C2AFCDA", "9064F91F-3F67-4E22-86A4-B1178E77172C" },
                747.910, new double[] { 53.510, 84.910, 119.410, 163.610, 207.910, 252.110, 119.410 });

            hotFeatures.L16 = new int[] { 600, 1000, 1300, 1500, 2000, 2500, 3000 };

            // The 25 set uses the same bands as the 10 and 16 sets but always ends at 403. It
            // reuses their per-band strings and numbers, with its own leading string and 873.500.
            hex.LowFrame25 = new int[] { 0, 35, 97, 143, 174, 251, 327 };
            hex.HighFrame25 = new int[] { 34, 96, 142, 173, 250, 326, 403 };
            SetComplect25(hex, "35a313e5-62c3-426a-8165-71ed18781b70", 
                new string[] { "157DC29A-FF6B-4590-B235-44638B02750A", "E8C895C7-FA33-4140-A38D-55D3B105E6E3", "9064F91F-3F67-4E22-86A4-B1178E77172C", "A0C19942-A2CF-40CC-AE1A-74E3A32078FF", "4B325E45-AFF1-4CD2-9F27-8B07074868EC", "473498F9-9558-497F-8680-77DD9C2AFCDA", "9064F91F-3F67-4E22-86A4-B1178E77172C" },
                873.500, new double[] { 53.510, 84.910, 119.410, 163.610, 207.910, 252.110, 119.410 });

            hotFeatures.L25 = new int[] { 600, 1000, 1300, 1500, 2000, 2500, 3000 };

            hotFeatures.A = 608;
            hotFeatures.B = 1949;
            hotFeatures.C = 296;
            hotFeatures.D = 1292;
            hotFeatures.E = 275;
            
            hex.FrameType = FrameComposition.TC;

            hex.Features = hotFeatures;

            // A derived volume: 1.316 × 0.457 × 0.0038 ≈ 0.0022854, shared by the hot and cold
            // sides.
            hex.ChannelVolumeHot = hex.ChannelVolumeCold = H * W * S;

            hex.SetMaxChannels();

            this.m_list.Add(hex);

            #endregion
        }
    }
}
