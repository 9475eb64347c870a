/*
 * Builds the definitions for two heat-exchanger models, HH_188 and HH_251, and appends each one to
 * m_list. Both methods run the same sequence. They create a HotExchanger and a HotFeatures, reset
 * the shared m_dictionaryPlateMaterial field and call the model's Create_ routine, then set usage
 * flags and hydraulic records. Next they fill three separate Furniture objects for weight, price
 * and delivery, then ten-step frame tables for the 10, 16 and 25 variants, and finish with
 * dimensions, channel volume and SetMaxChannels. Two fields steer the choices: m_bOldParam selects
 * one of two AddHotRecord parameter sets, and m_bWeightXML selects XML lookups or literal arrays
 * for weights.
 */
using System;
using System.Data.Sql;
using TalveNex;
using Utility;
using System.Data.SqlClient;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        private void Add_HH_188()
        {
            HotExchanger ex = CreateHotExchanger();
            // The field gets a new dictionary object instead of being cleared. The dictionary
            // already handed to an earlier exchanger's PlateMaterialDictionary therefore stays as
            // it was, and this model's exchanger receives its own instance at the assignment
            // below.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_188();

            Furniture fur;
            HotFeatures fe = CreateHotFeatures();
            ex.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            ex.components = allComponents;

            ex.UseInROL = true;
            ex.UseOfflineSolvotro = true;
            ex.UseOfflineDorrevia = true;
            ex.UseInCRM = true;
            ex.UseInWebAPI = false;
            ex.WebAdress = "http://www.heatvendor.example/products/catalog-rpto/teploobmennik-nn-188";
            // The two branches add the same three records, TL, TM and TK. They differ only in the
            // fourth argument, which is 0.00345 in the old mode and 0.0034 otherwise.
            if (m_bOldParam)
            {
                ex.AddHotRecord(Channel.TL, 0.6313, 0.33, 0.00345, 0.78, 2.42, 0.621, 32.23, -0.3283);
                ex.AddHotRecord(Channel.TM, 0.6441, 0.33, 0.00345, 0.78, 2.42, 0.418, 16.07, -0.327);
                ex.AddHotRecord(Channel.TK, 0.6688, 0.33, 0.00345, 0.78, 2.42, 0.209, 9.15, -0.3453);
            }
            else
            {
                ex.AddHotRecord(Channel.TL, 0.6313, 0.33, 0.0034, 0.78, 2.42, 0.621, 32.23, -0.3283);
                ex.AddHotRecord(Channel.TM, 0.6441, 0.33, 0.0034, 0.78, 2.42, 0.418, 16.07, -0.327);
                ex.AddHotRecord(Channel.TK, 0.6688, 0.33, 0.0034, 0.78, 2.42, 0.209, 9.15, -0.3453);
            }

            ex.SetInvariantValues(m_bigSize.HH_188, 0.3, 1.963);
            ex.DyHot1 = ex.DyCold1 = 0.305;
            ex.KSI = 1.1;
            ex.crmName = m_crmNames.HH_188;
            ex.guid = new Guid("7912af82-c226-493e-a9d4-e3c8ca624962 ");
            ex.Dns = new double[] { 0.3, 0.2, 0.25 };

            // Flange price and delivery always come from these setters. Only flange weight has a
            // literal fallback, chosen by m_bWeightXML below.
            SetFlanceAllPrice(ex);
            SetFlanceWrapperAllPrice(ex);
            SetFlanceAllDelivery(ex);
            SetFlanceWrapperAllDelivery(ex);

            if (m_bWeightXML)
            {
                SetFlanceAllWeight(ex);
                SetFlanceWrapperWeightAll(ex);
            }
            else
            {
                ex.FlanceWeight = new double[] { 12.9, 17.78, 23.8 };
                ex.FlanceWrapperWeight = new double[] { 0.129, 0.144, 0.183 };
            }

            // Each material key gets a three-element array built from three integers, and some
            // slots are -1. In this model Titan has -1 in its last slot and AISI_304 has -1 in
            // every slot.
            ex.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 6, 7));
            ex.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 6, 7));
            ex.AddKeyValue(KitConstant.Titan, GetDeltaArray(6, 7, -1));
            ex.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1, -1, -1));
            fur = new Furniture();

            // The weight Furniture takes either XML lookups or fixed arrays. In both branches the
            // third Wrappers entry is a literal: 0.62 with XML and 0.79 without.
            if (m_bWeightXML)
            {
                SetAisi316(GetWeightFromXML, fur);
                fur.SMO = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.SMO)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_GASKET)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_GASKET)) };
                fur.Titan = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.TItan)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.NBH)), 0 };
                fur.Wrappers = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_HEAT)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_COLD)), 0.62 };
            }
            else
            {
                fur.AISI = new double[] { 8.75, 10.5, 10.5 };
                fur.SMO = fur.AISI;
                fur.Titan = fur.AISI;
                fur.Wrappers = new double[] { 0.349, 0.358, 0.79 };
            }

            ex.FWeight = fur;
            // Each stage starts with a new Furniture, so FWeight, FPrice and FDelivery each hold a
            // distinct object even though the local variable fur is reused.
            fur = new Furniture();
            // The price stage fills SMO and Wrappers with the *All helpers, while the delivery
            // stage below uses SetSmo and SetWrappers. Titan is built by hand, with 0 as its third
            // entry.
            SetAisi316(GetPriceFromXML, fur);
            SetSmoAll(GetPriceFromXML, fur);
            fur.Titan = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.TItan)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBH)), 0 };
            SetWrappersAll(GetPriceFromXML, fur);

            // Each plate dictionary receives four values: a leading 0 and then lookups for the
            // NBR, EPDM and NBR_FRT keys. SMO254 and Titan use the _S and _T key variants, and
            // AISI304 gets all zeros for this model.
            FillDictPlate(fur.dicPlateAISI316, new double[] { 0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT))});
            FillDictPlate(fur.dicPlateSMO254, new double[] { 0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_S)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_S)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT_S))});
            FillDictPlate(fur.dicPlateTitan, new double[]{0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBH_T)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_T)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT_T))});
            FillDictPlate(fur.dicPlateAISI304, new double[]{0, 0, 0, 0});

            ex.FPrice = fur;

            fur = new Furniture();
            // The delivery stage repeats the price layout but reads through GetDeliveryFromXML.
            SetAisi316(GetDeliveryFromXML, fur);
            SetSmo(GetDeliveryFromXML, fur);
            fur.Titan = new double[]{GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.TItan)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBH)), 0};
            SetWrappers(GetDeliveryFromXML, fur);
            FillDictPlate(fur.dicPlateAISI316,
                new double[]{0, 
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR)), 
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM)),
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT))});
            FillDictPlate(fur.dicPlateSMO254, new double[]{0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_S)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_S)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT_S))});
            FillDictPlate(fur.dicPlateTitan, new double[]{0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBH_T)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_T)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT_T))});
            FillDictPlate(fur.dicPlateAISI304, new double[]{0, 0, 0, 0});
            
            ex.FDelivery = fur;
            // Ten matches the length of each LowFrame/HighFrame pair, each GUID list and each
            // value list passed to the SetComplect calls.
            ex.VarComplectSize = 10;
            // Paired entries form ten contiguous, non-overlapping integer ranges in which each low
            // bound is the previous high bound plus 1. For example, 0–31, then 32–98, then 99–148,
            // up to 766–931.
            ex.LowFrame10 = new int[] { 0, 32, 99, 149,  182, 266,  349,  432,  599,  766 };
            ex.HighFrame10 = new int[]{ 31, 98,  148, 181, 265, 348,  431,  598,  765,  931};

            string s = "f20cdc9f-9b50-47cd-a3ed-3b8119419898";
            string[] ss = new string[]{"72087ebe-5a15-4fc7-af88-62953a38949d", "371782e9-15eb-4820-b346-5009c1864af4", "b3411266-451f-4b7b-9393-7ea8821dcb5e", "f7f1b158-5b17-4b95-8c9a-3ceeab501df1", "f7506cbd-fe49-455c-84d2-14316f002158", "61d0c60f-5c8d-48f8-afa2-7ca42555b594", "55f14380-1e88-4ad7-b1b3-06e04c237426", "0d6279ed-ce82-44ca-befe-094d47da0114", "0247de4f-23ee-42a6-bef2-05395bf3f162", "2c73c5a3-a7ca-4470-9f90-cf4d43538ec3" };
            // SetComplect10 receives one GUID string, ten more GUIDs, a single figure (2795) and
            // ten ascending values, one per frame range above.
            SetComplect10(ex, s, ss, 2795, new double[]{169.23, 196.21, 230.83, 261.91, 313.23, 380.81,500.00, 624.21, 956.25, 1141.15});
            // The first eight L10 entries are a base plus the offset: 600+330=930, 1000+330=1330,
            // and so on up to 4000+330=4330. The last two, 5355 and 6355, are written directly.
            int offset = 330;
            fe.L10 = new int[] { 600 + offset, 1000 + offset, 1300 + offset, 1500 + offset, 2000 + offset, 2500 + offset, 3000 + offset, 4000 + offset, 5355, 6355};

            // The 16 variant follows the same pattern: contiguous ranges 0–29 and 30–96 up to
            // 753–930, then its GUIDs and values, then L16 with offset 350 (950 up to 4350, then
            // 5375 and 6375).
            ex.LowFrame16 = new int[] { 0, 30, 97, 144,  181,  264,  347,  425,  589,  753};
            ex.HighFrame16 = new int[] { 29, 96, 143, 180, 263,  346,  424,  588,  752, 930};
            s = "cd7ac561-ae03-4f60-8a5b-83876f6fded3";
            ss = new string[]{"f4df4d87-c4c0-430d-8bcd-f5622385b360", "25981e1a-df68-48d6-b96a-afb6191e7c46", "970c8630-b80e-4353-93e9-e267272516e5", "83f54ec8-a324-47f0-aef6-0eacc21ff3d5", "9dc682ac-9fa4-4d65-83ad-0a4fde8e3232", "0399a47a-cc4b-4e67-9a5f-d838a997ffa6", "1420da6b-c549-4c31-9a28-21ef78031300", "af2b5992-d27e-4a9f-ad40-26204e978a3a", "ddbaf00c-77f3-4b2d-bc7a-e1da9e43fb6a", "8a37b9ac-ccff-412d-81e8-3355a22709f4" };
            SetComplect16(ex, s, ss, 3367.48, new double[] { 243.00, 273.23, 328.65, 386.93, 462.25, 577.83, 745.33, 925.43,  1354.08, 1635.48 });
            offset = 350;
            fe.L16 = new int[] { 600 + offset, 1000 + offset, 1300 + offset, 1500 + offset, 2000 + offset, 2500 + offset, 3000 + offset, 4000 + offset, 5375, 6375};
            
            // The 25 variant uses ranges 0–27 and 28–85 up to 731–908 and offset 370 (970 up to
            // 4370, then 5395 and 6395).
            ex.LowFrame25 = new int[] { 0, 28,  86,  134,  167, 247,  328,  409,  570,  731 };
            ex.HighFrame25 = new int[]{ 27, 85, 133, 166, 246,  327, 408,  569,  730,  908};
            s = "26a66992-4786-46c5-a8d5-275f7e87b4b8";
            ss = new string[]{"06524671-b0e1-4081-9ceb-3061c59a467c", "ff7e453c-2b90-45d5-a38a-84ce8bdefbb1", "dbe416a0-5cde-4d2a-a049-66cbfc6fea09", "5c8b6c98-bddd-49b3-8d0e-b52b190421de", "de2081c7-1e72-467d-84a4-51cba1148f15", "f43470fb-4d25-4268-a11f-edd37ab97cff", "271e804d-0b93-43cb-8919-bf0f2975471e", "c6d80410-aac5-4595-ad75-26f221ab058a", "b55eba16-2cfa-4392-b3da-b0770ffdf539", "65ebe491-5965-4c73-9d80-447f15186995" };
            SetComplect25(ex, s, ss, 4349.46, new double[] { 303.09, 337.33, 409.49,  491.03,  586.19,  787.67,  949.77, 1177.87, 1686.91, 2049.11});
            offset = 370;
            fe.L25 = new int[] { 600 + offset, 1000 + offset, 1300 + offset, 1500 + offset, 2000 + offset, 2500 + offset, 3000 + offset, 4000 + offset, 5395, 6395};

            // The frame dimensions A to E are set and stored on the exchanger through Features.
            ex.FrameType = FrameComposition.TC;
            fe.A = 970;
            fe.B = 3340;
            fe.C = 480;
            fe.D = 2120;
            fe.E = 363;
            ex.Features = fe;
            ex.ChannelVolumeHot = ex.ChannelVolumeCold = 0.0073;
            // SetMaxChannels runs only after every other field, including Features and both
            // channel volumes, has been assigned. Adding to m_list is the final step, so the model
            // becomes visible only once it is fully configured.
            ex.SetMaxChannels();
            m_list.Add(ex);
        }

        private void Add_HH_251()
        {
            HotExchanger ex = CreateHotExchanger();
            // The dictionary is reset here for the same reason as in Add_HH_188, before
            // Create_HH_251 runs.
            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_251();

            Furniture fur;
            HotFeatures fe = CreateHotFeatures();
            ex.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            ex.components = allComponents;

            ex.UseInROL = true;
            ex.UseOfflineSolvotro = true;
            ex.UseOfflineDorrevia = true;
            ex.UseInCRM = true;
            ex.UseInWebAPI = false;
            ex.WebAdress = "http://www.heatvendor.example/products/catalog-rpto/teploobmennik-nn-251";
            // Only TL exists for this model; the old and new modes again differ only in
            // 0.00345 versus 0.0034.
            if (m_bOldParam)
                ex.AddHotRecord(Channel.TL, 0.6397, 0.33, 0.00345, 0.78, 3.05, 0.629, 39.44, -0.3381);
            else
            {
                ex.AddHotRecord(Channel.TL, 0.6397, 0.33, 0.0034, 0.78, 3.05, 0.629, 39.44, -0.3381);
            }

            // HH_251 passes 2.625 where HH_188 passes 1.963. The remaining invariant arguments and
            // the Dy, KSI and Dns values match HH_188.
            ex.SetInvariantValues(m_bigSize.HH_251, 0.3, 2.625);
            ex.DyHot1 = ex.DyCold1 = 0.305;
            ex.KSI = 1.1;
            ex.crmName = m_crmNames.HH_251;
            ex.guid = new Guid("a8585793-9b8d-4e3b-bbd8-c179798e3b67");
            ex.Dns = new double[] { 0.3, 0.2, 0.25 };

            SetFlanceAllPrice(ex);
            SetFlanceWrapperAllPrice(ex);
            SetFlanceAllDelivery(ex);
            SetFlanceWrapperAllDelivery(ex);

            if (m_bWeightXML)
            {
                SetFlanceAllWeight(ex);
                SetFlanceWrapperWeightAll(ex);
            }
            else
            {
                ex.FlanceWeight = new double[] { 12.9, 17.78, 23.8 };
                ex.FlanceWrapperWeight = new double[] { 0.129, 0.144, 0.183 };
            }

            // Unlike HH_188, AISI_304 gets the same delta array as AISI_316 here, and Titan has no
            // -1 slot.
            ex.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 6, -1));
            ex.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 6, -1));
            ex.AddKeyValue(KitConstant.Titan, GetDeltaArray(6, 7, 8));
            ex.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5, 6, -1));
            fur = new Furniture();
            // With XML weights, all four materials are filled through helpers, including AISI304,
            // which HH_188 leaves unset. The third Wrappers entry, 0.751, is the same literal in
            // both branches.
            if (m_bWeightXML)
            {
                SetAisi316(GetWeightFromXML, fur);
                SetAisi304(GetWeightFromXML, fur);
                SetSmoAll(GetWeightFromXML, fur);
                SetTitanAll(GetWeightFromXML, fur);
                fur.Wrappers = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_HEAT)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_COLD)), 0.751 };
            }
            else
            {
                fur.AISI = new double[] { 10.98, 13.18, 13.18 };
                fur.AISI304 = new double[] { 11, 13.18, 13.18 };
                fur.SMO = fur.AISI;
                fur.Titan = fur.AISI;
                fur.Wrappers = new double[] { 0.456, 0.468, 0.751 };
            }

            ex.FWeight = fur;
            fur = new Furniture();
            SetAisi316(GetPriceFromXML, fur);
            SetAisi304(GetPriceFromXML, fur);
            SetSmoAll(GetPriceFromXML, fur);
            SetTitanAll(GetPriceFromXML, fur);
            // The price Wrappers use the NBR_HEAT and NBR_COLD lookups, with 0 as the third entry.
            fur.Wrappers = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_HEAT)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_COLD)), 0 };
            FillDictPlate(fur.dicPlateAISI316, new double[] { 0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT))});
            FillDictPlate(fur.dicPlateSMO254, new double[] { 0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_S)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_S)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT_S))});
            FillDictPlate(fur.dicPlateTitan, new double[]{0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBH_T)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_T)),
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT_T))});
            // AISI304 plates get a price only in slot 1, from the NBR_HEAT_304 key, while slots 2
            // and 3 stay 0. The delivery dictionary below follows the same pattern.
            FillDictPlate(fur.dicPlateAISI304, new double[]{0,
                GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_HEAT_304)),
                0, 0});

            ex.FPrice = fur;
            fur = new Furniture();

            SetAisi316(GetDeliveryFromXML, fur);
            SetAisi304(GetDeliveryFromXML, fur);
            // Delivery uses SetSmo and SetTitan, while the price stage above uses SetSmoAll and
            // SetTitanAll.
            SetSmo(GetDeliveryFromXML, fur);
            SetTitan(GetDeliveryFromXML, fur);
            fur.Wrappers = new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_HEAT)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_COLD)), 0};
            FillDictPlate(fur.dicPlateAISI316, new double[]{0, 
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR)), 
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM)),
                    GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT))});
            FillDictPlate(fur.dicPlateSMO254, new double[]{0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_S)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_S)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT_S))});
            FillDictPlate(fur.dicPlateTitan, new double[]{0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBH_T)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_T)),
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_FRT_T))});
            FillDictPlate(fur.dicPlateAISI304, new double[] { 0,
                GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_HEAT_304)),
                0, 0 });

            ex.FDelivery = fur;
            ex.VarComplectSize = 10;
            // The ranges here are also contiguous: 0–33, 34–100, 101–150, and so on up to 767–933.
            ex.LowFrame10 = new int[] { 0, 34, 101, 151,  184, 267,  351,  434,  601,  767 };
            ex.HighFrame10 = new int[]{ 33, 100, 150, 183, 266,  350, 433,  600,  766, 933};

            string s = "f02669cc-b216-4fc4-810f-0cf05ee3f625";
            string[] ss = new string[]{"29dcc3c6-e2fc-4fd6-9044-b783788dd4a7", "6bae4fa8-50a7-4ddb-a5e0-856aab179ff8", "6ad193e2-18c0-4271-9973-b8539065bcc4", "bc5c4677-19c5-4e53-8f14-8cd4ffb7321e", "707e3f10-a5e3-407f-93e3-c9e01ff9669b", "e51ee006-bfb9-4dff-93a8-0536afb90ced", "ca964e75-d56e-40af-b188-121a84dbb9a8", "ceb33f1c-db76-4831-99db-cc41b190df70", "858cbb8d-8521-4d0e-be62-8eeee1168db9", "ddef5617-e050-43df-980f-6c8674874b59" };
            // This model passes 0 as the single figure and puts the full amounts in the ten
            // values, from 3710 up to 5140.
            SetComplect10(ex, s, ss, 0, new double[] { 3710, 3740, 3790, 3835, 3905, 4100, 4220, 4400, 4860, 5140 });
            int offset = 330;
            fe.L10 = new int[] { 600 + offset, 1000 + offset, 1300 + offset, 1500 + offset, 2000 + offset, 2500 + offset, 3000 + offset, 4000 + offset, 5355, 6335 };

            ex.LowFrame16 = new int[] { 0, 30,  97,  144,  181,  264,  344,  426,  590,  754};
            ex.HighFrame16 = new int[] { 29, 96, 143, 180, 263, 343, 425, 589, 753, 930 };
            s = "6435d74c-2389-4140-acfc-8bd77379769a";
            ss = new string[]{ "9f03b41b-6260-43da-952d-3c59e595c867", "a2782452-0f85-4ed4-a5fa-62a7815f4a50", "24e85f21-e220-4ff5-9945-158202e9a028", "b5ebf09a-a2d9-4337-880e-fd30e5045eed", "81198031-bf28-4c6f-b513-c5a8fbbb9da9", "c70447b4-56e8-4340-bb8d-f4aefe0cca34", "9db2d446-948a-412d-bdd0-f419a2a29b64", "17e6fac2-336f-4759-99b0-ca6db3a749d3", "11ba3bee-c936-45af-b0d4-02b424b81dbf", "b98d910b-e70f-4bd2-bfeb-eed8fd8afd4c" };
            // The 16 and 25 variants below receive identical ten-value arrays, from 4450 up to
            // 6080.
            SetComplect16(ex, s, ss, 0, new double[] { 4450, 4485, 4545, 4610, 4690, 4910, 5045, 5260, 5765, 6080 });
            offset = 350;
            fe.L16 = new int[] { 600 + offset, 1000 + offset, 1300 + offset, 1500 + offset, 2000 + offset, 2500 + offset, 3000 + offset, 4000 + offset, 5375, 6375};

            ex.LowFrame25 = new int[] { 0, 26, 88, 137, 169,  249,  330,  411,  572,  757 };
            ex.HighFrame25 = new int[] { 25, 87, 136, 168, 248, 329, 410, 571, 756, 933 };
            s = "54d1b073-834b-4d86-af9f-4ce36c242554";
            ss = new string[]{ "fbddd5bc-868c-4400-a467-b39892add5cb", "6ee3491c-e06b-43b0-bb10-2c7e4838bde2", "6902f5eb-9915-416f-9a35-1e1cd123ec77", "5bdcbf0e-64a1-4adf-a223-67418055a868", "6f4c2c81-97bb-45f8-a560-2e9a09ca794f", "958b6a49-8a74-4f38-bfcd-38a96a68c9f8", "289604bf-a073-4a05-9b10-71e6657611ee", "79932301-1748-4323-b711-a7127fcc3a40", "86511ecf-f2e8-4f48-8244-d6717439f012", "a63775fe-abe7-4e47-9e85-c335eb20d9e1" };
            SetComplect25(ex, s, ss, 0, new double[] { 4450, 4485, 4545, 4610, 4690, 4910, 5045, 5260, 5765, 6080 });
            // With offset 380 the first eight L25 entries run 980, 1380, 1680, 1880, 2380, 2880,
            // 3380 and 4380, followed by the literals 5405 and 6355.
            offset = 380;
            fe.L25 = new int[] { 600 + offset, 1000 + offset, 1300 + offset, 1500 + offset, 2000 + offset, 2500 + offset, 3000 + offset, 4000 + offset, 5405, 6355};

            ex.FrameType = FrameComposition.TC;
            fe.A = 970;
            // Only B and D differ from HH_188: 4070 versus 3340 and 2750 versus 2120.
            fe.B = 4070;
            fe.C = 480;
            fe.D = 2750;
            fe.E = 363;
            ex.Features = fe;
            // Both channel volumes are set to 0.0098 here, against 0.0073 for HH_188, before
            // SetMaxChannels runs.
            ex.ChannelVolumeHot = ex.ChannelVolumeCold = 0.0098;
            ex.SetMaxChannels();
            m_list.Add(ex);
        }
    }
}
