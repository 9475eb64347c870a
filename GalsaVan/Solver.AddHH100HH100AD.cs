/*
 * Builds two heat exchanger definitions, HH_100 and HH_100AD, and appends each one to m_list. Both
 * methods follow the same path. They create the exchanger and its feature object, give it a fresh
 * plate material dictionary, add three channel records and set the sizing coefficients. They then
 * fill three separate Furniture tables for weight, price and delivery, mostly through lookups
 * keyed by PlateMaterialAndGasketKeys. Two solver flags steer the data: m_bOldParam picks the
 * third AddHotRecord argument for HH_100, and m_bWeightXML decides whether weights come from XML
 * lookups or from fixed arrays. Frame bands, complect identifiers and lengths are set per size,
 * and SetMaxChannels runs just before the exchanger is listed.
 */
using System;
using TalveNex;
using Utility;

// ReSharper disable once CheckNamespace
namespace GalsaVan
{

    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Configures the HH_100 model and appends it to m_list. If any lookup or the Guid parse
        /// throws first, nothing is added.
        /// </summary>
        private void Add_HH_100()
        {
            HotExchanger he;
            HotFeatures hf;
            Furniture fur;

            he = CreateHotExchanger();

            // A new dictionary is created for every model before Create_HH_100 runs, so this
            // exchanger's PlateMaterialDictionary is its own instance and not the one left behind
            // by a previously added model.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();

            Create_HH_100();

            // hf is filled during the rest of the method and is attached as he.Features only after
            // the frame lengths and the A to E dimensions are set.
            hf = CreateHotFeatures();

            he.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            he.components = allComponents;

            he.UseInROL = true;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = true;
            he.UseInCRM = true;
            he.UseInWebAPI = true;
            he.WebAdress = @"http://www.catalog.example/products/catalog-rpto/teploobmennik-nn-100";

            // The two branches differ only in the third argument of each record: 2.5 / 1000 gives
            // 0.0025 and 2.6 / 1000 gives 0.0026. Every other value for TL, TM and TK is identical
            // in both branches.
            if (m_bOldParam)
            {
                he.AddHotRecord(Channel.TL, 0.663, 0.330, 2.5 / 1000, 0.595, 1.689, 0.420, 2.550, -0.0362);
                he.AddHotRecord(Channel.TM, 0.677, 0.330, 2.5 / 1000, 0.595, 1.689, 0.256, 2.989, -0.1631);
                he.AddHotRecord(Channel.TK, 0.690, 0.330, 2.5 / 1000, 0.595, 1.689, 0.166, 1.522, -0.1798);
            }
            else
            {
                he.AddHotRecord(Channel.TL, 0.663, 0.330, 2.6 / 1000, 0.595, 1.689, 0.420, 2.550, -0.0362);
                he.AddHotRecord(Channel.TM, 0.677, 0.330, 2.6 / 1000, 0.595, 1.689, 0.256, 2.989, -0.1631);
                he.AddHotRecord(Channel.TK, 0.690, 0.330, 2.6 / 1000, 0.595, 1.689, 0.166, 1.522, -0.1798);
            }
            // The 0.20 passed here matches the first entry of Dns assigned below.
            he.SetInvariantValues(m_bigSize.HH_100, 0.20, 1.0);
            // The chained assignment gives both the hot and the cold side 0.212.
            he.DyHot1 = he.DyCold1 = 0.212;

            he.KSI = 1.1;

            he.crmName = m_crmNames.HH_100;

            // new Guid throws FormatException if this literal is malformed, which aborts the
            // method before the exchanger reaches m_list.
            he.guid = new Guid(@"c0f5c434-692d-477a-807c-086251cdfb17");

            // Four entries: the first repeats the 0.20 given to SetInvariantValues and the rest
            // rise from 0.100 to 0.150.
            he.Dns = new[] {0.200, 0.100, 0.125, 0.150};

            he.KM = 1.2;

            SetFlanceAllPrice(he);

            // Each wrapper table has three entries. The first two read the WrapperAISI316 key and
            // the third reads WrapperAISI304. The delivery and weight tables below keep this same
            // key order.
            he.FlanceWrapperPrice = new[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI304)) };

            SetFlanceAllDelivery(he);

            he.FlanceWrapperDelivery = new[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI304)) };

            // When m_bWeightXML is set, flange and wrapper weights come from XML lookups in the
            // same way as prices and deliveries. Otherwise the fixed three-element arrays in the
            // else branch are used.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(he);

                he.FlanceWrapperWeight = new[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI304)) };
            }
            else
            {
                he.FlanceWeight = new[] { 8.050, 10.100, 13.340 };

                he.FlanceWrapperWeight = new[] { 0.086, 0.086, 0.105 };
            }

            // AISI_316 and AISI_304 receive identical deltas. SMO_254 and Titan put -1 in the
            // third position where the AISI entries have 7, and Titan also starts one higher, at 6
            // and 7.
            he.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 6, 7));
            he.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 6, -1));
            he.AddKeyValue(KitConstant.Titan, GetDeltaArray(6, 7, -1));
            he.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5, 6, 7));

            // Three separate Furniture objects are built in turn, for weight, price and delivery.
            // Each is assigned to its property before fur is pointed at a new one.
            fur = new Furniture();

            if (m_bWeightXML)
            {
                SetAisi316(GetWeightFromXML, fur);
                SetAisi304(GetWeightFromXML, fur);

                // The SMO and Titan rows read a _P key and a _Base key and hold a literal 0.00 as
                // their third element, while the AISI rows are filled by the SetAisi helpers.
                fur.SMO = new[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_P)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_Base)), 0.00 };
                fur.Titan = new[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_P)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_Base)), 0.00 };

                // The wrapper row mixes two gasket lookups with a fixed third value of 0.32.
                fur.Wrappers = new[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket09)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket13)), 0.32 };
            }
            else
            {
                fur.AISI = new[] { 4.100, 4.920, 4.920 }; ;
                fur.AISI304 = new[] { 4.120, 4.520, 4.920 }; ;
                // Arrays are reference types, so SMO and Titan share the same array that was
                // assigned to AISI, and writing an element through any of the three fields changes
                // all of them. AISI304 keeps its own array.
                fur.SMO = fur.AISI;
                fur.Titan = fur.AISI;

                fur.Wrappers = new[] { 0.205, 0.210, 0.320 };
            }

            he.FWeight = fur;

            fur = new Furniture();

            // The price table uses the same helpers as the weight table, with GetPriceFromXML
            // passed as the reader, so one helper serves weight, price and delivery.
            SetAisi316(GetPriceFromXML, fur);
            SetAisi304(GetPriceFromXML, fur);

            fur.SMO = new[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_P)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_Base)), 0.00 };
            fur.Titan = new[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_P)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_Base)), 0.00 };


            // The price table calls SetWrappersAll, while the delivery table below calls
            // SetWrappers.
            SetWrappersAll(GetPriceFromXML, fur);

            // Each plate dictionary gets four values in key order. AISI316 and AISI304 read four
            // gasket keys each, while SMO254 and Titan start with a literal 0 and read three.
            FillDictPlate(fur.dicPlateAISI316, new[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket01)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket02)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket03)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket04)) });
            FillDictPlate(fur.dicPlateSMO254, new[] { 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket05)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket06)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket07)) });
            FillDictPlate(fur.dicPlateTitan, new[] { 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket10)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket11)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket12)) });
            FillDictPlate(fur.dicPlateAISI304, new[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket14)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket15)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket16)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket17)) });

            he.FPrice = fur;

            fur = new Furniture();

            SetAisi316(GetDeliveryFromXML, fur);
            SetAisi304(GetDeliveryFromXML, fur);

            fur.SMO = new[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_P)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_Base)), 0.00 };
            fur.Titan = new[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_P)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_Base)), 0.00 };

            SetWrappers(GetDeliveryFromXML, fur);

            // Same key layout as the price dictionaries above, with GetDeliveryFromXML as the
            // reader. Here the element type is written out as double[], whereas the price block
            // lets new[] infer it.
            FillDictPlate(fur.dicPlateAISI316, new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket01)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket02)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket03)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket04)) });
            FillDictPlate(fur.dicPlateSMO254, new double[] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket05)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket06)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket07)) });
            FillDictPlate(fur.dicPlateTitan, new double[] { 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket10)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket11)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket12)) });
            FillDictPlate(fur.dicPlateAISI304, new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket14)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket15)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket16)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket17)) });

            he.FDelivery = fur;

            // There are eight complect variants. Every Low and High frame array, each identifier
            // array and each value array passed to SetComplect10/16/25, and each L array below
            // holds eight entries to match.
            he.VarComplectSize = 8;

            // Paired by index, the two arrays form contiguous bands in which each Low is one past
            // the previous High: 0–66, 67–132, 133–185 and so on up to 491–668.
            he.LowFrame10 = new[] { 0, 67, 133, 186, 222, 311, 401, 491 };
            he.HighFrame10 = new[] { 66, 132, 185, 221, 310, 400, 490, 668 };

            // sha is added to every base length of L10 and is then changed before L16 is computed,
            // so L10 must be assigned before the reassignment. For example, 600 + 225 gives 825
            // and 4000 + 225 gives 4225.
            int sha = 225;

            SetComplect10(he, "34829374-f37c-4793-b35e-113e052e8bdf", new[] { "dbb688a5-c3d5-439c-9260-5b792fd6e390", "aa2e033c-7598-4ca8-bcc2-dd931dad083f", "7bae715b-3707-4936-a6c8-be134ee15639", "a75af9dc-9de2-4de4-ad0b-398690547aa6", "2dd466fa-1a7d-419e-aa84-c4b5f8275ad9", "4457b06f-b922-4566-a1d6-33f81dcbe410", "25a261c8-cf9d-484b-b9ed-817c781fa384", "18983e57-9988-461b-adc7-050e6ecb9ecb" }, 0.000, new[] { 1504.000, 1552.000, 1589.000, 1613.000, 1674.000, 1735.000, 1796.000, 1917.000 });
            hf.L10 = new[] { 600 + sha, 1000 + sha, 1300 + sha, 1500 + sha, 2000 + sha, 2500 + sha, 3000 + sha, 4000 + sha };

            he.LowFrame16 = new[] { 0, 67, 133, 186, 222, 311, 401, 491 };
            he.HighFrame16 = new[] { 66, 132, 185, 221, 310, 400, 490, 668 };

            // With 235, the L16 entries run from 835 to 4235.
            sha = 235;

            SetComplect16(he, "53bfd6af-ca52-49e9-98cf-a3c512ab7ff2", new[] { "dbb688a5-c3d5-439c-9260-5b792fd6e390", "aa2e033c-7598-4ca8-bcc2-dd931dad083f", "7bae715b-3707-4936-a6c8-be134ee15639", "a75af9dc-9de2-4de4-ad0b-398690547aa6", "2dd466fa-1a7d-419e-aa84-c4b5f8275ad9", "4457b06f-b922-4566-a1d6-33f81dcbe410", "25a261c8-cf9d-484b-b9ed-817c781fa384", "18983e57-9988-461b-adc7-050e6ecb9ecb" }, 0.000, new[] { 1610.000, 1640.000, 1685.000, 1720.000, 1770.000, 1840.000, 1905.000, 2025.000 });

            hf.L16 = new[] { 600 + sha, 1000 + sha, 1300 + sha, 1500 + sha, 2000 + sha, 2500 + sha, 3000 + sha, 4000 + sha };

            // The 25 table has its own bands, from 0–41 up to 470–648, which are still contiguous
            // and still eight long.
            he.LowFrame25 = new[] { 0, 42, 114, 167, 202, 292, 381, 470 };
            he.HighFrame25 = new[] { 41, 113, 166, 201, 291, 380, 469, 648 };

            SetComplect25(he, "fe181232-7cb6-44d9-b9f2-b9244af727f6", new[] { "335b9a70-4759-4884-bc24-5c2aef0adf9d", "6673902c-ed0d-48c8-aff6-342b49a2dc50", "8a0699fe-2292-4267-9682-de716346ba99", "df64cff2-c014-4e0a-8bfe-481356cba7ec", "996f6f9f-2650-4140-9737-dcadad5a99c0", "ee42898f-97a1-4284-9b97-349decf3fe3a", "b2faf324-ae1f-4515-b6f2-974f4b8edf57", "87d2a973-8082-4794-811a-3334028bc916" }, 0.000, new[] { 1610.000, 1640.000, 1685.000, 1720.000, 1770.000, 1840.000, 1905.000, 2025.000 });
            // These values are written out directly. Each is the same base length plus 255, for
            // example 600 + 255 = 855 and 4000 + 255 = 4255.
            hf.L25 = new[] { 855, 1255, 1555, 1755, 2255, 2755, 3255, 4255 };

            he.FrameType = FrameComposition.TC;

            // The A to E dimensions use the same literals in both models.
            hf.A = 770;
            hf.B = 2297;
            hf.C = 395;
            hf.D = 1489;
            hf.E = 314;

            he.Features = hf;

            // 2.5E-3 + 0.00001 evaluates to 0.00251, and the chained assignment gives the hot and
            // cold sides the same volume.
            he.ChannelVolumeHot = he.ChannelVolumeCold = 2.5E-3 + 0.00001;

            // Called after the features, frame tables and channel volumes are all assigned, and
            // before the exchanger is added to m_list.
            he.SetMaxChannels();

            // The exchanger enters m_list only here, at the very end, so a partially configured
            // object is never listed by this method.
            m_list.Add(he);
        }


        /// <summary>
        /// Configures the HH_100AD variant in the same sequence as Add_HH_100 and appends it to
        /// m_list. It differs in the channel records, coefficients, flags, plate dictionaries and
        /// frame tables.
        /// </summary>
        private void Add_HH_100AD()
        {

            HotExchanger he;
            HotFeatures hf;
            Furniture fur;

            he = CreateHotExchanger();

            // As in Add_HH_100, a fresh dictionary is created before Create_HH_100AD runs.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();

            Create_HH_100AD();

            hf = CreateHotFeatures();

            he.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            he.components = allComponents;

            // All five Use flags are false here, where HH_100 sets them true, and no WebAdress is
            // assigned.
            he.UseInROL = false;
            he.UseOfflineSolvotro = false;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = false;
            he.UseInWebAPI = false;

            // The record arguments go through named locals. s, len and Le are set once and shared
            // by all three channels, while m, kit_m, mut, Prt and ro are reassigned before each
            // AddHotRecord.
            double m, kit_m, s, len, Le, mut, Prt, ro;
            // cp, dns and dy hold the same 1.0, 0.20 and 0.212 that Add_HH_100 passes as literals.
            // ksi is 1.417, compared with 1.1 there.
            double cp = 1, dns = 0.2, dy = 0.212, ksi = 1.417;
            Le = 1.689;
            len = 0.595;
            s = 0.0045;

            m = 0.710;
            kit_m = 0.430;
            mut = 0.144;
            Prt = 1.031;
            ro = -0.05;
            // Records are added in TK, TM, TL order, the reverse of Add_HH_100.
            he.AddHotRecord(Channel.TK, m, kit_m, s, len, Le, mut, Prt, ro);

            m = 0.700;
            kit_m = 0.430;
            mut = 0.212;
            Prt = 0.506;
            ro = 0.1;
            he.AddHotRecord(Channel.TM, m, kit_m, s, len, Le, mut, Prt, ro);

            m = 0.700;
            kit_m = 0.430;
            mut = 0.296;
            Prt = 10.778;
            ro = -0.15;
            he.AddHotRecord(Channel.TL, m, kit_m, s, len, Le, mut, Prt, ro);

            he.SetInvariantValues(m_bigSize.HH_100AD, dns, cp);
            he.DyHot1 = he.DyCold1 = dy;

            he.KSI = ksi;

            // Both coefficients are 1.0 here, whereas Add_HH_100 sets KM to 1.2 and never assigns
            // KP.
            he.KM = 1.0;
            he.KP = 1.0;

            he.crmName = m_crmNames.HH_100AD;

            he.guid = new Guid(@"1044aaa0-7814-4bb8-a861-65144dff65a4");

            he.Dns = new[] { 0.200, 0.100, 0.125, 0.150 };

            SetFlanceAllPrice(he);

            he.FlanceWrapperPrice = new[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI304)) };

            SetFlanceAllDelivery(he);

            he.FlanceWrapperDelivery = new[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI304)) };

            if (m_bWeightXML)
            {
                SetFlanceAllWeight(he);

                he.FlanceWrapperWeight = new[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI316)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.WrapperAISI304)) };
            }
            else
            {
                he.FlanceWeight = new[] { 8.050, 10.100, 13.340 };

                he.FlanceWrapperWeight = new[] { 0.086, 0.086, 0.105 };
            }

            he.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 6, 7));
            he.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 6, -1));
            he.AddKeyValue(KitConstant.Titan, GetDeltaArray(6, 7, -1));
            he.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5, 6, 7));

            fur = new Furniture();

            if (m_bWeightXML)
            {
                SetAisi316(GetWeightFromXML, fur);
                SetAisi304(GetWeightFromXML, fur);

                fur.SMO = new[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_P)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_Base)), 0.00 };
                fur.Titan = new[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_P)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_Base)), 0.00 };

                // The third wrapper weight here is 0.00, where Add_HH_100 uses 0.32. The fixed
                // branch below also uses different first two values, 0.2574 and 0.264.
                fur.Wrappers = new[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket09)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket13)), 0.00 };
            }
            else
            {
                fur.AISI = new[] { 4.100, 4.920, 4.920 }; ;
                fur.AISI304 = new[] { 4.120, 4.520, 4.920 }; ;
                fur.SMO = fur.AISI;
                fur.Titan = fur.AISI;

                fur.Wrappers = new[] { 0.2574, 0.264, 0.320 };
            }

            he.FWeight = fur;

            fur = new Furniture();

            SetAisi316(GetPriceFromXML, fur);
            SetAisi304(GetPriceFromXML, fur);

            fur.SMO = new[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_P)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_Base)), 0.00 };
            fur.Titan = new[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_P)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_Base)), 0.00 };

            SetWrappersAll(GetPriceFromXML, fur);

            // Each plate dictionary still gets four entries, but every first entry is 0.00.
            // AISI316 and SMO254 also end with 0.00, so only their middle two gasket keys are
            // read, while Titan and AISI304 read three keys each.
            FillDictPlate(fur.dicPlateAISI316, new[] { 0.00, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket02)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket03)), 0.00 });
            FillDictPlate(fur.dicPlateSMO254, new[] { 0.00, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket05)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket06)), 0.00 });
            FillDictPlate(fur.dicPlateTitan, new[] { 0.00, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket10)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket11)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket12)) });
            FillDictPlate(fur.dicPlateAISI304, new[] { 0.00, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket15)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket16)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket17)) });

            he.FPrice = fur;

            fur = new Furniture();

            SetAisi316(GetDeliveryFromXML, fur);
            SetAisi304(GetDeliveryFromXML, fur);

            fur.SMO = new[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_P)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateSMO254_Base)), 0.00 };
            fur.Titan = new[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_P)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PlateTitanAISI316_Base)), 0.00 };

            SetWrappers(GetDeliveryFromXML, fur);

            // The delivery dictionaries mirror the price layout above entry for entry, with the
            // same zero positions.
            FillDictPlate(fur.dicPlateAISI316, new[] { 0.00, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket02)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket03)), 0.00 });
            FillDictPlate(fur.dicPlateSMO254, new[] { 0.00, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket05)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket06)), 0.00 });
            FillDictPlate(fur.dicPlateTitan, new[] { 0.00, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket10)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket11)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket12)) });
            FillDictPlate(fur.dicPlateAISI304, new[] { 0.00, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket15)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket16)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.Gasket17)) });

            he.FDelivery = fur;

            he.VarComplectSize = 8;


            // The bands become 0–56, 57–117 and so on up to 426–579, and the 16 and 25 tables
            // below repeat these same arrays.
            he.LowFrame10 = new[] { 0, 57, 118, 164, 195, 272, 349, 426 };
            he.HighFrame10 = new[] { 56, 117, 163, 194, 271, 348, 425, 579 };

            SetComplect10(he, "34829374-f37c-4793-b35e-113e052e8bdf", new[] { "dbb688a5-c3d5-439c-9260-5b792fd6e390", "aa2e033c-7598-4ca8-bcc2-dd931dad083f", "7bae715b-3707-4936-a6c8-be134ee15639", "a75af9dc-9de2-4de4-ad0b-398690547aa6", "2dd466fa-1a7d-419e-aa84-c4b5f8275ad9", "4457b06f-b922-4566-a1d6-33f81dcbe410", "25a261c8-cf9d-484b-b9ed-817c781fa384", "18983e57-9988-461b-adc7-050e6ecb9ecb" }, 0.000, new[] { 1504.000, 1552.000, 1589.000, 1613.000, 1674.000, 1735.000, 1796.000, 1917.000 });
            // No sha offset is used here: L10, L16 and L25 all hold the bare base lengths from 600
            // to 4000.
            hf.L10 = new[] { 600, 1000, 1300, 1500, 2000, 2500, 3000, 4000 };

            he.LowFrame16 = new[] { 0, 57, 118, 164, 195, 272, 349, 426 };
            he.HighFrame16 = new[] { 56, 117, 163, 194, 271, 348, 425, 579 };

            SetComplect16(he, "fe181232-7cb6-44d9-b9f2-b9244af727f6", new[] { "dbb688a5-c3d5-439c-9260-5b792fd6e390", "aa2e033c-7598-4ca8-bcc2-dd931dad083f", "7bae715b-3707-4936-a6c8-be134ee15639", "a75af9dc-9de2-4de4-ad0b-398690547aa6", "2dd466fa-1a7d-419e-aa84-c4b5f8275ad9", "4457b06f-b922-4566-a1d6-33f81dcbe410", "25a261c8-cf9d-484b-b9ed-817c781fa384", "18983e57-9988-461b-adc7-050e6ecb9ecb" }, 0.000, new[] { 1610.000, 1640.000, 1685.000, 1720.000, 1770.000, 1840.000, 1905.000, 2025.000 });
            hf.L16 = new[] { 600, 1000, 1300, 1500, 2000, 2500, 3000, 4000 };

            he.LowFrame25 = new[] { 0, 57, 118, 164, 195, 272, 349, 426 };
            he.HighFrame25 = new[] { 56, 117, 163, 194, 271, 348, 425, 579 };

            SetComplect25(he, "dafc59e4-cbcb-455a-a368-9b99a7661611", new[] { "335b9a70-4759-4884-bc24-5c2aef0adf9d", "6673902c-ed0d-48c8-aff6-342b49a2dc50", "8a0699fe-2292-4267-9682-de716346ba99", "df64cff2-c014-4e0a-8bfe-481356cba7ec", "996f6f9f-2650-4140-9737-dcadad5a99c0", "ee42898f-97a1-4284-9b97-349decf3fe3a", "b2faf324-ae1f-4515-b6f2-974f4b8edf57", "87d2a973-8082-4794-811a-3334028bc916" }, 0.000, new[] { 1610.000, 1640.000, 1685.000, 1720.000, 1770.000, 1840.000, 1905.000, 2025.000 });
            hf.L25 = new[] { 600, 1000, 1300, 1500, 2000, 2500, 3000, 4000 };

            he.FrameType = FrameComposition.TC;

            hf.A = 770;
            hf.B = 2297;
            hf.C = 395;
            hf.D = 1489;
            hf.E = 314;

            he.Features = hf;

            he.ChannelVolumeHot = he.ChannelVolumeCold = 2.5E-3 + 0.00001;

            // Same closing order as Add_HH_100: SetMaxChannels runs once all values are set, and
            // only then is the exchanger added to m_list.
            he.SetMaxChannels();

            m_list.Add(he);
        }
    }
}
