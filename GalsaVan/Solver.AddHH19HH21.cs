/*
 * Builds two heat exchanger models, HH_19 and HH_21, and appends each to m_list. Each Add method
 * first resets m_dictionaryPlateMaterial, calls the matching Create method and attaches that
 * dictionary to a new HotExchanger. It then sets usage flags, hot-record coefficients and nozzle
 * sizes. Next come flange and Furniture tables for weight, price and delivery, read through
 * GetWeightFromXML, GetPriceFromXML and GetDeliveryFromXML. Frame ranges, complect sets and the
 * HotFeatures come last, followed by SetMaxChannels. The flags m_bWeightXML, m_bLongFrame and
 * m_bOldParam pick which branch fills several of these values.
 */
using System;
using TalveNex;

namespace GalsaVan
{
    using Utility;

    /// <summary>
    /// СПЕЦИФИЧЕСКИЙ для Завода СОЛВЕР
    /// </summary>
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Builds HH_19 and adds it to m_list. It reads m_bWeightXML and m_bLongFrame and replaces
        /// m_dictionaryPlateMaterial, but the exchanger keeps the dictionary object built during
        /// this call even after a later Add call assigns a new one to the field.
        /// </summary>
        private void Add_HH_19()
        {
            // The exchanger is created before the dictionary reset here, while Add_HH_21 resets
            // the dictionary first and creates the exchanger afterwards.
            HotExchanger exchanger = CreateHotExchanger();
            // A new dictionary object is made for each model, so HH_19 and HH_21 never share one,
            // and Create_HH_19 runs against this fresh field.
            this.m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            this.Create_HH_19();

            // Only the reference is stored, so reassigning m_dictionaryPlateMaterial later does
            // not change which dictionary this exchanger holds.
            exchanger.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            // All five usage flags are switched on, the same five that Add_HH_21 sets.
            exchanger.UseInROL = true;
            exchanger.UseOfflineSolvotro = true;
            exchanger.UseOfflineDorrevia = true;
            exchanger.UseInCRM = true;
            exchanger.UseInWebAPI = true;

            exchanger.WebAdress = @"http://www.plates.example/products/catalog-rpto/teploobmennik-nn-19";

            // HH_19 takes the full allComponents set directly, without the CalcMix test used in
            // Add_HH_21.
            exchanger.components = allComponents;
            
            
            // One record per channel: TL, TM, TK. Only the first and the last three
            // coefficients differ between channels, while 0.43, 0.0023, 0.226 and 0.693 are
            // shared.
            exchanger.AddHotRecord(Channel.TL, 0.6338, 0.43, 0.0023, 0.226, 0.693, 0.4044, 5.906, -0.1124);
            exchanger.AddHotRecord(Channel.TM, 0.845, 0.43, 0.0023, 0.226, 0.693, 0.0437, 1.0563, -0.0633);
            exchanger.AddHotRecord(Channel.TK, 0.7068, 0.43, 0.0023, 0.226, 0.693, 0.0975, 0.5097, -0.033);

            // The 0.065 passed here is repeated in DyHot1, DyCold1 and as the first Dns entry, so
            // all three need the same change to stay equal.
            exchanger.SetInvariantValues(this.m_standartNames.HH_19, 0.065, 0.22);
            exchanger.DyHot1 = exchanger.DyCold1 = 0.065;
            // KP is assigned only for HH_19; Add_HH_21 leaves it as CreateHotExchanger returns it.
            exchanger.KP = 1;

            exchanger.crmName = this.m_crmNames.HH_19;
            // A fixed identifier for this model; HH_21 gets a different literal.
            exchanger.guid = new Guid("57099fad-fb86-4ee9-ba61-8a3cda9f56ba");

            // Two nozzle sizes, the first equal to the 0.065 used for DyHot1 and DyCold1 above.
            exchanger.Dns = new[] { 0.065, 0.050 };



            // Each flange array has three slots in AISI, SMO, PTFE order, as the inline labels
            // show. The PTFE slot is a literal 0 for HH_19. Flange price, delivery and weight read
            // the same key for each slot.
            exchanger.FlancePrice = new double[]
                        {
                            /*AISI*/GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH19AISI316nozzle)),
                            /*SMO*/GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH19SMO254nozzle)),
                            /*PTFE*/0
                        };

            exchanger.FlanceWrapperPrice = new double[]
                        {
                            /*AISI*/GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeWrapperPriceHH19AISI316nozzle)),
                            /*SMO*/GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeWrapperPriceHH19SMO254nozzle)),
                            /*PTFE*/0
                        };

            // GetDeliveryFromXML results are kept in int arrays here, while the Furniture delivery
            // tables further down store them as doubles.
            exchanger.FlanceDelivery = new int[]
                            {
                                /*AISI*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH19AISI316nozzle)),
                                /*SMO*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH19SMO254nozzle)),
                                /*PTFE*/0
                            };

            exchanger.FlanceWrapperDelivery = new int[]
                            {
                                /*AISI*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeWrapperPriceHH19AISI316nozzle)),
                                /*SMO*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeWrapperPriceHH19SMO254nozzle)),
                                /*PTFE*/0
                            };

            // m_bWeightXML picks the weight source: either XML lookups keyed like the price
            // entries, or fixed literals.
            if (m_bWeightXML)
            {
                exchanger.FlanceWeight = new double[]
                                 {
                                     /*AISI*/GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH19AISI316nozzle)),
                                     /*SMO*/GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH19SMO254nozzle)),
                                     /*PTFE*/0
                                 };

                exchanger.FlanceWrapperWeight = new double[]
                                 {
                                     /*AISI*/GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeWrapperPriceHH19AISI316nozzle)),
                                     /*SMO*/GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeWrapperPriceHH19AISI316nozzle)),
                                     /*PTFE*/0
                                 };
            }
            else
            {
                // если динамическая цена то подставляются цены из прошлой структуры
                exchanger.FlanceWeight = this.FlancePrice(/*AISI*/2.8, /*SMO*/3.42, /*PTFE*/0);
                // The fixed fallback weights go through FlancePrice in the same AISI, SMO, PTFE
                // order as the XML branch, with zero for PTFE.
                exchanger.FlanceWrapperWeight = this.FlancePrice(/*AISI*/0.033, /*SMO*/0.033, /*PTFE*/0);
            }

            // Each material gets a three-number array from GetDeltaArray. Here -1 is the last
            // value for AISI_316 and SMO_254, while in Add_HH_21 only AISI_304 gets -1.
            exchanger.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 5, -1));
            exchanger.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, -1));
            exchanger.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, 6));
            exchanger.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(4, 5, 6));

            // Weight, price and delivery each live in a separate Furniture filled the same way.
            // Some materials are written as direct arrays and others through Set* helpers. The
            // matching XML getter is passed as a method group, so one helper can fill any of the
            // three tables.
            Furniture wei = new Furniture();

            if (this.m_bWeightXML)
            {

                // In the XML branch, AISI holds the AISI_316 and AISI_304 values in its first two
                // slots and 0 in the third. Wrappers keeps a fixed 0.158 in its third slot.
                wei.AISI = new[]
                               {
                                   this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_316)),
                                   this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_304)), 0
                               };

                this.SetAisi304(this.GetWeightFromXML, wei);

                this.SetSmoAll(this.GetWeightFromXML, wei);

                
                this.SetTitanAll(this.GetWeightFromXML, wei);

                wei.Wrappers = new[]
                                   {
                                       this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.GasketPriceHH19_50_AISI_316)),
                                       this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.GasketPriceHH19_50_AISI_304)),
                                       0.158
                                   };
            }
            else
            {
                // The fixed branch fills all three slots with 1.03 and points AISI304, SMO and
                // Titan at that same array instance, so writing one element through any of these
                // four fields changes it for all of them.
                wei.AISI = new[] { 1.03, 1.03, 1.03 };
                wei.AISI304 = wei.AISI;
                wei.SMO = wei.AISI;
                wei.Titan = wei.AISI;
                wei.Wrappers = new[] { 0.096, 0.094, 0.158 };
            }
            // The weight table is complete before it is attached; the price and delivery tables
            // follow the same build-then-assign order.
            exchanger.FWeight = wei;

            Furniture pri = new Furniture();

            // Price reads the same two AISI keys as the XML weight branch, through
            // GetPriceFromXML, and leaves its third slot at 0.
            pri.AISI = new[]
                           {
                               this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_316)),
                               this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_304)),
                               0
                           };

            this.SetAisi304(this.GetPriceFromXML, pri);

            this.SetSmoAll(this.GetPriceFromXML, pri);
            

            // Titan is written inline for price, with PriceHH19_50_Titan read for both the second
            // and third slots, whereas the weight branch uses SetTitanAll.
            pri.Titan = new[]
                            {
                                this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19Titan)),
                                this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19_50_Titan)),
                                this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19_50_Titan)),
                            };

            // Price wrappers come from SetWrappersAll, whereas the XML weight branch builds its
            // wrappers inline.
            this.SetWrappersAll(this.GetPriceFromXML, pri);

            // Each FillDictPlate call receives a four-element array for one plate dictionary of
            // the Furniture, and unused positions are passed as 0. How each position maps into the
            // dictionary is decided inside FillDictPlate.
            this.FillDictPlate(pri.dicPlateAISI316, new[]
                        {
                            this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21AISI_316)),
                            this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_316_HOT)),
                            this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_316_WARM)),
                            0
                        });
            this.FillDictPlate(pri.dicPlateSMO254, new[]
                        {
                            /*Hot*/0,
                            /*Cold*/this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19SMO254)),
                            /*Warm*/0,0
                        });
            this.FillDictPlate(pri.dicPlateTitan, new[]
                        {
                            /*Hot*/0,
                            /*Cold*/this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19TitanPlateHotWithHoles)),
                            /*Warm*/this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19TitanPlateHotWithoutHoles)),0
                        });

            // AISI304 fills only its first two positions, from the _HOT and _COLD keys.
            this.FillDictPlate(pri.dicPlateAISI304, new[]
                        {
                            this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_304_HOT)),
                            this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_304_COLD)),0,0
                        });


            exchanger.FPrice = pri;

            Furniture del = new Furniture();

            // Delivery reads the same AISI keys as price, but its third slot is 1 rather than 0,
            // and the int results of GetDeliveryFromXML widen to double here.
            del.AISI = new double[]
                           {
                               GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_316)),
                               GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_304)),
                               1
                           };

            this.SetAisi304(GetDeliveryFromXML, del);

            // Delivery calls SetSmo here and SetWrappers below, not the SetSmoAll and
            // SetWrappersAll used for price; what each variant fills is decided in those helpers.
            this.SetSmo(GetDeliveryFromXML, del);

            del.Titan = new double[]
                            {
                                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19Titan)),
                                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19_50_Titan)),
                                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19_50_Titan))
                            };

            this.SetWrappers(GetDeliveryFromXML, del);

            // The four delivery plate dictionaries use the same keys at the same positions as the
            // price table, so a key added to one table's array belongs at the same position in the
            // other.
            this.FillDictPlate(del.dicPlateAISI316, new double[]
                        {
                         
                                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21AISI_316)),
                                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_316_HOT)),
                                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_316_WARM)),
                                0
                        });

            this.FillDictPlate(del.dicPlateSMO254, new double[]
                        {
                            0,
                            /*Cold*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19SMO254)),
                            /*Warm*/0
                                 ,0
                        });

            this.FillDictPlate(del.dicPlateTitan, new double[]
                        {
                            0,
                            /*Cold*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19TitanPlateHotWithHoles)),
                            /*Warm*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19TitanPlateHotWithoutHoles))
                                 ,0
                        });
            this.FillDictPlate(del.dicPlateAISI304, new double[]
                        {
                            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_304_HOT)),
                            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH19AISI_304_COLD)),
                            0,0
                        });

            exchanger.FDelivery = del;

            // VarComplectSize matches the five entries in each LowFrame, HighFrame and L array and
            // in each SetComplect set and value array below.
            exchanger.VarComplectSize = 5;

            // LowFrame10 and HighFrame10 pair up by index into contiguous ranges, each low one
            // above the previous high: 11–35, 36–55, 56–75, 76–105, and 106 up to 155, or up to
            // 230 when m_bLongFrame is set.
            exchanger.LowFrame10 = new[] { 11, 36, 56, 76,106 };
            exchanger.HighFrame10 = new[] { 35, 55, 75, 105,m_bLongFrame?230:155 };
            string guid;
            string[] set;
            // The guid and set locals are assigned inside the argument list and reused for the 16
            // and 25 calls. SetComplect10 gets one GUID, five set GUIDs, a single number and five
            // numbers, one per frame range.
            SetComplect10(exchanger, guid = "ac5c2a87-5b7d-434e-a01b-a40574ba4a10", set = new[] { "7fd74c93-88d5-4612-91cf-333b0c32fb7e", /*1*/"52012a4d-425a-4e79-a702-3fbaac743260", "896a1e3b-df40-4360-9ad2-d214f09790ec", "5f152ff1-fd71-4dc0-8aa2-abc1afe7278b", "527e180b-3fcc-4cae-a0b5-5796f45ae676" }, 169.38,
                new[] { 12.79, 15.59, 19, 22.39, 29.19 });

            // Features is created here and filled alongside the frame blocks, so L10, L16 and L25
            // each hold one length per range.
            HotFeatures features = CreateHotFeatures();

            // габарит длины каркаса 10 мм
            features.L10 = new[] { 525, 625, 725, 875, 1125 };

            // The 16 ranges repeat the 10 ranges exactly, including the m_bLongFrame switch on the
            // last upper bound.
            exchanger.LowFrame16 = new[] { 11, 36, 56, 76,106 };
            exchanger.HighFrame16 = new[] { 35, 55, 75, 105, m_bLongFrame ? 230 : 155 };
            SetComplect16(exchanger, guid = "a48c0daa-a832-4c65-8f65-3f20f0a72938", set = new[] { /*1*/"e1bf37ed-7214-48ee-a502-31fef490527b", "e4730d4f-c8a8-474a-bb7c-900f95c2f81e", "ae3c15f7-66fe-461b-9736-25b473bffcad", "6007b1aa-5938-45b0-95d8-c20ab99021c9", "a44be17b-80ef-4610-8f1c-1e0090cf9e22" }, 199.55,
                new[] { 15.59, 20.79, 25, 29.19, 37.59 });

            // габарит длины каркаса 16 мм
            features.L16 = new[] { 530, 630, 730, 880, 1130 };

            //25 пластин
            exchanger.LowFrame25 = new[] { 11, 41, 61, 81,111 };
            // The 25 ranges start at different points (11–40, 41–60, 61–80, 81–110, 111–160), and
            // their last bound does not depend on m_bLongFrame.
            exchanger.HighFrame25 = new[] { 40, 60, 80,110,160};
            SetComplect25(exchanger, guid = "a48c0daa-a832-4c65-8f65-3f20f0a72938", set = new[] { /*1*/"e1bf37ed-7214-48ee-a502-31fef490527b", "e4730d4f-c8a8-474a-bb7c-900f95c2f81e", "ae3c15f7-66fe-461b-9736-25b473bffcad", "6007b1aa-5938-45b0-95d8-c20ab99021c9", "a44be17b-80ef-4610-8f1c-1e0090cf9e22" }, 199.55,
            new[] { 15.59, 20.79, 25, 29.19, 37.59 });


            features.L25 = new[] { 540, 640, 740, 890, 1140 };

            // A to E are fixed sizes for this model; Add_HH_21 sets the same five fields with its
            // own values.
            features.A = 395;
            features.B = 956;
            features.C = 192;
            features.D = 700;
            features.E = 142;

            // HH_19 uses FrameComposition.TO, while HH_21 uses TC.
            exchanger.FrameType = FrameComposition.TO;

            exchanger.Features = features;

            // SetMaxChannels is called only after the channel volumes and every frame range are in
            // place. The exchanger is appended to m_list as the last step.
            exchanger.ChannelVolumeHot = exchanger.ChannelVolumeCold = 0.0006;
            exchanger.SetMaxChannels();
            m_list.Add(exchanger);
        }

        /// <summary>
        /// Builds HH_21 in the same sequence as Add_HH_19. It differs in choosing hot records by
        /// m_bOldParam, testing CalcMix, filling flanges through Set* helpers, and using four frame
        /// ranges instead of five.
        /// </summary>
        private void Add_HH_21()
        {            
            // Here the dictionary is reset and Create_HH_21 is called before the exchanger exists;
            // the exchanger then takes the reference just as in Add_HH_19.
            this.m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            this.Create_HH_21();

            HotExchanger exchanger = CreateHotExchanger();
            exchanger.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            exchanger.UseInROL = true;
            exchanger.UseOfflineSolvotro = true;
            exchanger.UseOfflineDorrevia = true;
            exchanger.UseInCRM = true;
            exchanger.UseInWebAPI = true; 

            exchanger.WebAdress = @"http://www.plates.example/products/catalog-rpto/teploobmennik-nn-21";
            // m_bOldParam chooses between two record sets that differ only in the third
            // coefficient, 0.00245 against 0.0026. The other seven numbers per channel are the
            // same in both branches.
            if (m_bOldParam)
            {
                exchanger.AddHotRecord(Channel.TL, 0.675, 0.43, 0.00245, 0.3455, 0.706, 0.28, 11, -0.136);
                exchanger.AddHotRecord(Channel.TM, 0.706, 0.43, 0.00245, 0.3455, 0.706, 0.145, 4.182, -0.147);
                exchanger.AddHotRecord(Channel.TK, 0.714, 0.43, 0.00245, 0.3455, 0.706, 0.084, 5.028, -0.248);
            }
            else
            {
                exchanger.AddHotRecord(Channel.TL, 0.675, 0.43, 0.0026, 0.3455, 0.706, 0.28, 11, -0.136);
                exchanger.AddHotRecord(Channel.TM, 0.706, 0.43, 0.0026, 0.3455, 0.706, 0.145, 4.182, -0.147);
                exchanger.AddHotRecord(Channel.TK, 0.714, 0.43, 0.0026, 0.3455, 0.706, 0.084, 5.028, -0.248);
            }


            // The 0.100 is repeated as DyHot1 and DyCold1 and as the first of the four Dns
            // entries.
            exchanger.SetInvariantValues(this.m_standartNames.HH_21, 0.100, 0.24);
            exchanger.DyHot1 = exchanger.DyCold1 = 0.1;

            exchanger.crmName = this.m_crmNames.HH_21;
            exchanger.guid = new Guid("5c23e9a2-a618-40a6-a18d-60dbedac20db");

            exchanger.Dns = new[] { 0.100, 0.05, 0.065, 0.080 };

            exchanger.CalcMix = true; // Будем ли отрисовывать и расчитывать миксы на других материалах?
            
            // Because CalcMix is set to true just above, the allComponents branch is the one
            // taken; the other branch lists only TK, TM and TL.
            if (exchanger.CalcMix)
            {
                exchanger.components = allComponents;
            }
            else
            {
                exchanger.components = new[] {KitConstant.TK , KitConstant.TM ,KitConstant.TL };
            }

            // SetFlanceAllPrice runs first and FlanceWrapperPrice is assigned afterwards, so this
            // array replaces whatever the helper set. Its AISI and SMO slots both read
            // FlangePriceHH21Gasket, and its third slot reads FlangeWrapperPriceHH21.
            this.SetFlanceAllPrice(exchanger);


            exchanger.FlanceWrapperPrice = new double[]
                        {
                            /*AISI*/GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH21Gasket)),
                            /*SMO*/GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH21Gasket)),
                            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeWrapperPriceHH21)),
                        };
            // Delivery follows the same split: SetFlanceAllDelivery first, then the wrapper array
            // written directly from the same two keys.
            this.SetFlanceAllDelivery(exchanger);

            exchanger.FlanceWrapperDelivery = new int[]
                            {
                                /*AISI*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH21Gasket)),
                                /*SMO*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH21Gasket)),
                                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeWrapperPriceHH21))
                            };


            // The XML branch uses SetFlanceAllWeight plus the same two wrapper keys. The fixed
            // fallback, unlike HH_19's, has non-zero PTFE values of 5.8 and 0.052.
            if (m_bWeightXML)
            {
                this.SetFlanceAllWeight(exchanger);
                exchanger.FlanceWrapperWeight = new double[]
                                 {
                                     /*AISI*/GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH21Gasket)),
                                     /*SMO*/GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlangePriceHH21Gasket)),
                                     GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.FlangeWrapperPriceHH21)),
                                 };
            }
            else
            {
                exchanger.FlanceWeight = this.FlancePrice(/*AISI*/3.81, /*SMO*/4.55, /*PTFE*/5.8);
                exchanger.FlanceWrapperWeight = this.FlancePrice(/*AISI*/0.047, /*SMO*/0.047, /*PTFE*/0.052);
            }
            //Дельта массу фланца с прокладкой и переходом на фитинг НЕ берем.
            exchanger.AddKeyValue(KitConstant.AISI_316, this.GetDeltaArray(4, 5, 6));
           
            exchanger.AddKeyValue(KitConstant.SMO_254, this.GetDeltaArray(5, 5, 6));
          
            exchanger.AddKeyValue(KitConstant.Titan, this.GetDeltaArray(5, 6, 7));

            // For HH_21, AISI_304 is the material with -1 as its last value.
            exchanger.AddKeyValue(KitConstant.AISI_304, this.GetDeltaArray(4, 5, -1));

            Furniture wei = new Furniture();

            if (this.m_bWeightXML)
            {
                // In the XML branch, AISI304 reads PriceHH21_3_AISI304 for both of its first two
                // slots, while AISI, SMO, Titan and the wrappers come from Set* helpers.
                this.SetAisi316(this.GetWeightFromXML, wei);
                wei.AISI304 = new[]
                                  {
                                      this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21_3_AISI304)),
                                      this.GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21_3_AISI304)), 0
                                  };
                this.SetSmoAll(this.GetWeightFromXML, wei);
                this.SetTitanAll(this.GetWeightFromXML, wei);
                this.SetWrappersAll(this.GetWeightFromXML, wei);
            }
            else
            {
                // The fixed branch shares one 1.240 array among AISI, AISI304, SMO and Titan, so
                // an element change through one field shows in all four.
                wei.AISI = new[] { 1.240, 1.240, 1.240 };
                wei.AISI304 = wei.AISI;
                wei.SMO = wei.AISI;
                wei.Titan = wei.AISI;
                wei.Wrappers = new[] { 0.095, 0.098, 0.155 };
            }
            exchanger.FWeight = wei;

            Furniture pri = new Furniture();

            SetAisi316(this.GetPriceFromXML, pri);

            // Price AISI304 differs from the XML weight entry: its first slot reads the height-320
            // key and its second the _3 key.
            pri.AISI304 = new[]
                              {
                                  this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21_2_height_320_AISI304)),
                                  this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21_3_AISI304)),
                                  0
                              };
            this.SetSmoAll(this.GetPriceFromXML, pri);
            this.SetTitanAll(this.GetPriceFromXML, pri);
            this.SetWrappersAll(this.GetPriceFromXML, pri);
            // Unlike HH_19, the AISI316 plate dictionary fills all four positions, from the base,
            // _HOT, _WARM and _COLD keys.
            this.FillDictPlate(pri.dicPlateAISI316, new[]
                        {
                            this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21AISI_316)),
                            this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21AISI_316_HOT)),
                            this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21AISI_316_WARM)),
                            this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21AISI_316_COLD))
                        });
            this.FillDictPlate(pri.dicPlateSMO254, new[]
                        {
                            /*Hot*/0,
                            /*Cold*/this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21SMO254)),
                            /*Warm*/this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21SMO254_WARM)),0
                        });
            // Titan fills all four positions from four distinct keys, and SMO254 fills its second
            // and third positions.
            this.FillDictPlate(pri.dicPlateTitan, new[]
                        {
                            /*Hot*/this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21Titan)),
                            /*Warm*/this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21TitanPlateHotWithHoles)),
                            /*Hot*/this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21Titan_WARM)),
                            /*Cold*/this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21TitanPlateHotWithoutHoles))
                        });

            this.FillDictPlate(pri.dicPlateAISI304, new[]
                        {
                            this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21_2_height_320_AISI304_hot)),
                            this.GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21_2_height_320_AISI304_cold)),
                            0,0
                        });
            exchanger.FPrice = pri;

            Furniture del = new Furniture();

            // Delivery reads the same AISI316 and AISI304 keys as price. SMO, Titan and the
            // wrappers come from SetSmo, SetTitan and SetWrappers rather than the All variants
            // used for price.
            SetAisi316(GetDeliveryFromXML, del);
            del.AISI304 = new double[]
                              {
                                  GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21_2_height_320_AISI304)),
                                  GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21_3_AISI304)), 0
                              };
            this.SetSmo(GetDeliveryFromXML, del);
            this.SetTitan(GetDeliveryFromXML, del);
            this.SetWrappers(GetDeliveryFromXML, del);
            // The four delivery plate dictionaries take the same keys at the same positions as the
            // price table above.
            this.FillDictPlate(del.dicPlateAISI316, new double[]
                        {
                            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21AISI_316)),
                            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21AISI_316_HOT)),
                            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21AISI_316_WARM)),
                            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21AISI_316_COLD))
                        });
            this.FillDictPlate(del.dicPlateSMO254, new double[]
                        {
                            /*Hot*/0,
                            /*Cold*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21SMO254)),
                            /*Warm*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21SMO254_WARM)),0
                        });
            this.FillDictPlate(del.dicPlateTitan, new double[]
                        {
                            /*Hot*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21Titan)),
                            /*Warm*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21TitanPlateHotWithHoles)),
                            /*Hot*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21Titan_WARM)),
                            /*Cold*/GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21TitanPlateHotWithoutHoles))
                        });

            this.FillDictPlate(del.dicPlateAISI304, new double[]
                        {
                            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21_2_height_320_AISI304_hot)),
                            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PriceHH21_2_height_320_AISI304_cold)),
                            0,0
                        });

            exchanger.FDelivery = del;

            // Four ranges here, matching the four entries in every frame, L and SetComplect array
            // below.
            exchanger.VarComplectSize = 4;

            // The ranges run 0–50, 51–105, 106–178, and 179 up to 232, or up to 510 when
            // m_bLongFrame is set.
            exchanger.LowFrame10 = new int[] { 0, 51, 106, 179 };
            exchanger.HighFrame10 = new[] { 50, 105, 178, m_bLongFrame?510:232 };

            string guid;
            string[] set;
            // Same argument shape as in Add_HH_19, with four set GUIDs and four per-range numbers
            // to match the four frame ranges.
            SetComplect10(exchanger, guid = "31C0FBDA-7E3C-4555-AEF6-226CA3BCA5EA", set = new[] { "85B9AB8A-52DE-40D6-9814-B1CD3EC30821", /*1*/"91DC38E7-7461-4DB1-864B-1D306A5DF2CA", "2CC58DA1-2425-4747-AFEC-882B254DFEE0", "3ED68A10-27BA-4607-A866-DC2A170A8430" }, 234.27,
                new[] { 17.66, 28.06, 41.06, 50.46 });

            HotFeatures features = CreateHotFeatures();

            // габарит длины каркаса 10 мм
            features.L10 = new[] { 700, 1000, 1400, 1700 };


            // The 16 ranges repeat the 10 ranges here too, with the same m_bLongFrame switch.
            exchanger.LowFrame16 = new int[] { 0, 51, 106, 179 }; ;
            exchanger.HighFrame16 = new[] { 50, 105, 178, m_bLongFrame ? 510 : 232 }; 
            SetComplect16(exchanger, guid = "FBF552E9-D27A-441D-9D8E-9D0B27DD7082", set = new[] { /*1*/"CCE414AD-4FFB-4E78-B49D-064C2C42F1C9", "91F9C433-44D2-47F1-8886-ECE7FAD0C20D", "3D5C068E-826E-479D-9F1B-398D266ED16E", "ABBEC75F-8267-40F4-9B8B-58D93A207A6D" }, 270.39,
                new[] { 23.66, 36.06, 54.06, 66.46 });

            // габарит длины каркаса 16 мм
            features.L16 = new[] { 705, 1005, 1405, 1705 };

            //25 пластин
            exchanger.LowFrame25 = new[] { 0, 53, 107, 178 };
            // The 25 ranges are 0–52, 53–106, 107–177 and 178–231, fixed whatever m_bLongFrame
            // holds.
            exchanger.HighFrame25 = new[] { 52, 106, 177, 231 };
            SetComplect25(exchanger, guid = "85caa55a-a15c-4135-aa70-fbee505f9983", set = new[] { /*1*/"ee7a9a81-1e0c-4f0e-8c74-96116f09a0cc", "f5f0409a-5df5-4cde-8d41-7ba66c7385b6", "60283358-0963-4b30-8723-1431747eb50e", "5ed07c49-006e-4621-9d42-5392fd3aa733" }, 324.57,
            new[] { 31.16, 47.56, 71.56, 87.96 });

            features.L25 = new[] { 702, 1002, 1402, 1702 };
            // HH_21's own A to E sizes, set in the same fields as for HH_19.
            features.A = 460;
            features.B = 1119;
            features.C = 225;
            features.D = 719;
            features.E = 196;

            exchanger.FrameType = FrameComposition.TC;

            exchanger.Features = features;

            // Same closing order as Add_HH_19: channel volumes, then SetMaxChannels, then the
            // append to m_list.
            exchanger.ChannelVolumeHot = exchanger.ChannelVolumeCold = 0.0006;
            exchanger.SetMaxChannels();
            m_list.Add(exchanger);
        }
    }
}
