/*
 * Builds six HotExchanger entries on the Solver, one per method, and appends each fully configured
 * exchanger to the shared m_list. Each Add_ method follows the same path: it records channel
 * coefficients with AddHotRecord and sets usage flags. It then fills a TinkeredProperty with one
 * guid string and one plate split per index, and sets geometry through SetInvariantValues and
 * SetMaxChannels. Identity, CRM and frame settings come next. A final loop turns each plate split
 * into an L16 value with a per-model linear formula, and fetches that entry's weight, price and
 * delivery by its guid string. Only then is the exchanger added to m_list.
 */
using System;
using TalveNex;
using Utility;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Builds the XB06L entry: a TK record, 11 entries with plate splits 8 to 70, L16 = 7 +
        /// 1.60 × split, and a channel volume of 2.5e-5 on each side.
        /// </summary>
        private void Add_XB6L()
        {
            // XB_Names supplies both the model key passed to SetInvariantValues and the Prefix
            // used as crmPtoType; each builder makes its own instance.
            XB_Names xr6lNames = new XB_Names();
            HotExchanger he = new HotExchanger();
            double x1, x2, l1, lb1, lb2, dy, ksi, b3;
            
            x1 = 0.79; x2 = 0.43; l1 = 0.00135; lb1 = 0.315; lb2 = 0.09;
            dy = 0.12749; ksi = 11.2138; b3 = -0.200;
            // These eight values feed the single hot record for this model; the call lists lb2
            // before lb1, so edited values must stay matched to that argument order.
            he.AddHotRecord(Channel.TK, x1, x2, l1, lb2, lb1, dy, ksi, b3);
            // Enabled for ROL, offline Solvotro, CRM and WebAPI, and disabled for offline
            // Dorrevia; all six builders here set the same flags.
            he.UseInROL = true;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = true;
            he.UseInWebAPI = true;

            double cp, da, db, ksik;
            int i = 0;
            // The loop below walks tp.Count entries and reads GuidString[t] and GetPlateSplit(t)
            // at the same index, so every guid string and plate split must sit at matching
            // positions; here the literal indices 0 to 10 pair with the 11 guid strings.
            TinkeredProperty tp = CreateTinkeredProperty(11, 1);
            // 250.0 / 1e+006 gives 0.00025, the same deltaP in every builder in this file.
            tp.deltaP = 250.0 / 1e+006;
            tp.GuidString[i++] = "2bbe5c37-0155-4027-9171-503193be82b2";
            tp.GuidString[i++] = "cc3015e7-d9f8-46d1-a6c8-e1616636700e";
            tp.GuidString[i++] = "1aafe48a-3258-4827-aa73-8093391159df";
            tp.GuidString[i++] = "fbe25fc0-83bb-4659-89e5-5f2276ced049";
            tp.GuidString[i++] = "4e8f51c4-79a0-4a5c-9e06-90dfe2c66b47";
            tp.GuidString[i++] = "5081702b-53fe-470f-850e-f7252c526492";
            tp.GuidString[i++] = "d531b947-1e9a-4b71-9a75-b92f6fe56039";
            tp.GuidString[i++] = "c13d3428-1b37-4558-8bb2-7946c3abbcba";
            tp.GuidString[i++] = "1102d650-eef0-464f-b783-2eeb21516bb5";
            tp.GuidString[i++] = "d598704e-9077-46c3-9915-1e7292cbe52e";
            tp.GuidString[i++] = "1f4d82f1-05fe-404c-b593-b3609da29bde";
            tp.SetPlateSplit(0, 8);
            tp.SetPlateSplit(1, 10);
            tp.SetPlateSplit(2, 16);
            tp.SetPlateSplit(3, 20);
            tp.SetPlateSplit(4, 26);
            tp.SetPlateSplit(5, 30);
            tp.SetPlateSplit(6, 36);
            tp.SetPlateSplit(7, 40);
            tp.SetPlateSplit(8, 50);
            tp.SetPlateSplit(9, 60);
            tp.SetPlateSplit(10, 70);
            // Dimensions are written as thousandths divided by 1000, e.g. 20.0 / 1000.0 = 0.020;
            // da and cp go to SetInvariantValues, db goes to DyHot1 and DyCold1, and ksik goes to
            // KSI.
            da = 20.0 / 1000.0; db = 18.5 / 1000.0; cp = 27.0 / 1000.0; ksik = 1.16515;
            he.SetInvariantValues(xr6lNames.XB06L, da, cp);
            he.SetMaxChannels();

            // A fixed Guid literal gives this model the same identity on every run; each builder
            // here uses a different one.
            he.guid = new Guid("818EF882-C6F1-4EBC-813B-AE3D9276DA5D");
            // Chained assignment: both DyHot1 and DyCold1 receive db, 0.0185 here.
            he.DyHot1 = he.DyCold1 = db;
            // PTOType, KM, KP, FrameType and connection take the same values in all six builders.
            he.PTOType = 1;
            he.KM = 1;
            he.KP = 1;
            // KSI takes ksik, which is separate from the ksi coefficient already passed to
            // AddHotRecord.
            he.KSI = ksik;
            he.FrameType = FrameComposition.BR;
            //CRM
            he.crmName = m_crmNames.XB06L;
            he.crmPtoType = xr6lNames.Prefix;
            // Builds a one-element array from he.DyHot as it reads at this point, after the
            // settings above.
            he.Dns = new double[] { he.DyHot };
            he.connection = 1;
            he.components = new string[] { KitConstant.L };


            // A, B, C and D are fixed integers per model; XB06L and XB06H share 95, 320, 45 and
            // 270.
            HotFeatures hotFeatures = new HotFeatures();
            hotFeatures.A = 95;
            hotFeatures.B = 320;
            hotFeatures.C = 45;
            hotFeatures.D = 270;

            int[] L16 = new int[tp.Count];
            int[] wght = new int[tp.Count];
            for (int t = 0; t < tp.Count; t++)
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to even: split
                // 8 gives 7 + 12.8 = 19.8 → 20, and split 70 gives 7 + 112 = 119.
                L16[t] = Convert.ToInt32(7.0 + 1.60 * tp.GetPlateSplit(t));
                // Weight, price and delivery are all looked up by the same guid string, so a guid
                // string at the wrong index gives that entry another entry's data in all three;
                // price is narrowed to float by Convert.ToSingle.
                wght[t] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[t]));
                tp.SetPrice(t, Convert.ToSingle(GetPriceFromXML(tp.GuidString[t])));
                tp.SetDelivery(t, GetDeliveryFromXML(tp.GuidString[t]));
            }
            // L16 goes to the features and the weight array to tp; price and delivery were already
            // stored on tp inside the loop.
            hotFeatures.L16 = L16;
            tp.Weight = wght;
            he.TP = tp;
            he.Features = hotFeatures;
            // (25.0 / 1000.0) / 1000.0 = 2.5e-5, assigned to both the hot and the cold channel
            // volume.
            he.ChannelVolumeHot = he.ChannelVolumeCold = (25.0 / 1000.0) / 1000.0;
            // Appended last, once TP and Features are attached; m_list is shared Solver state, and
            // every builder here adds one entry to it.
            m_list.Add(he);
        }

        /// <summary>
        /// Builds XB06H: the same 11 plate splits as XB06L, but a TL record, ksik 1.29679, L16 = 7
        /// + 1.25 × split and a channel volume of 1.7e-5.
        /// </summary>
        private void Add_XB6H()
        {
            XB_Names xr6hNames = new XB_Names();
            HotExchanger he = new HotExchanger();
            double x1, x2, l1, lb1, lb2, dy, ksi, b3;

            x1 = 0.63; x2 = 0.43; l1 = 0.00100; lb1 = 0.315; lb2 = 0.09;
            dy = 0.34921; ksi = 10.4141; b3 = -0.22;
            // Shares x2, lb1 and lb2 with XB06L; x1, l1, dy, ksi and b3 differ, and the record
            // uses the TL channel.
            he.AddHotRecord(Channel.TL, x1, x2, l1, lb2, lb1, dy, ksi, b3);
            he.UseInROL = true;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = true;
            he.UseInWebAPI = true;

            double cp, da, db, ksik;
            int i = 0;
            // Eleven guid strings pair by index with the eleven splits set by literal indices
            // below.
            TinkeredProperty tp = CreateTinkeredProperty(11, 1);
            tp.deltaP = 250.0 / 1e+006;
            tp.GuidString[i++] = "82863d63-9244-4a9f-9eb1-04a3e6b41964";
            tp.GuidString[i++] = "9f7fe1c4-e062-4d8b-bdfc-bd347870c1e1";
            tp.GuidString[i++] = "57e09123-705d-4cf5-95da-269e0650b4b2";
            tp.GuidString[i++] = "fb77101e-0c82-4631-936a-7014689a5157";
            tp.GuidString[i++] = "908dbe4e-9d41-49d2-80bf-9d61c817639d";
            tp.GuidString[i++] = "35c8084f-73b0-4d9b-8e0c-cb4f3b90c9c5";
            tp.GuidString[i++] = "e21941f3-e32d-4cc1-b7d2-df8919900580";
            tp.GuidString[i++] = "59032723-5181-493b-bebb-c41b16e9603a";
            tp.GuidString[i++] = "b7fc3fb9-46d8-461e-8393-91d23c4f2ccd";
            tp.GuidString[i++] = "a5a7fcbd-75ff-4304-a774-0d32e336f9c7";
            tp.GuidString[i++] = "2bd0b850-2859-43ea-bc74-f5ab4d397c26";
            tp.SetPlateSplit(0, 8);
            tp.SetPlateSplit(1, 10);
            tp.SetPlateSplit(2, 16);
            tp.SetPlateSplit(3, 20);
            tp.SetPlateSplit(4, 26);
            tp.SetPlateSplit(5, 30);
            tp.SetPlateSplit(6, 36);
            tp.SetPlateSplit(7, 40);
            tp.SetPlateSplit(8, 50);
            tp.SetPlateSplit(9, 60);
            tp.SetPlateSplit(10, 70);
            da = 20.0 / 1000.0; db = 18.5 / 1000.0; cp = 27.0 / 1000.0; ksik = 1.29679;
            he.SetInvariantValues(xr6hNames.XB06H, da, cp);
            he.SetMaxChannels();

            he.guid = new Guid("281D7139-B0ED-4FEF-8F1B-D6CA6577BC27");
            he.DyHot1 = he.DyCold1 = db;
            he.PTOType = 1;
            he.KM = 1;
            he.KP = 1;
            he.KSI = ksik;
            he.FrameType = FrameComposition.BR;
            //CRM
            he.crmName = m_crmNames.XB06H;
            he.crmPtoType = xr6hNames.Prefix;
            he.Dns = new double[] { he.DyHot };
            he.connection = 1;
            he.components = new string[] { KitConstant.H };

            HotFeatures hotFeatures = new HotFeatures();
            hotFeatures.A = 95;
            hotFeatures.B = 320;
            hotFeatures.C = 45;
            hotFeatures.D = 270;

            int[] L16 = new int[tp.Count];
            int[] wght = new int[tp.Count];
            for (int t = 0; t < tp.Count; t++)
            {
                // With 1.25 the halves show up: split 10 gives 19.5 → 20, split 30 gives 44.5 →
                // 44, and split 50 gives 69.5 → 70, because Convert.ToInt32 rounds halves to the
                // even integer.
                L16[t] = Convert.ToInt32(7.0 + 1.25 * tp.GetPlateSplit(t));
                wght[t] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[t]));
                tp.SetPrice(t, Convert.ToSingle(GetPriceFromXML(tp.GuidString[t])));
                tp.SetDelivery(t, GetDeliveryFromXML(tp.GuidString[t]));
            }
            hotFeatures.L16 = L16;
            tp.Weight = wght;
            he.TP = tp;
            he.Features = hotFeatures;
            // 17.0 / 1000 / 1000 = 1.7e-5 for both channel sides.
            he.ChannelVolumeHot = he.ChannelVolumeCold = (17.0 / 1000.0) / 1000.0;
            m_list.Add(he);
        }

        /// <summary>
        /// Builds XB12L: a TK record, 14 entries with splits 10 to 110, L16 = 10 + 1.40 × split and
        /// a channel volume of 4.2e-5.
        /// </summary>
        private void Add_XB12L()
        {
            XB_Names xb12lNames = new XB_Names();
            HotExchanger he = new HotExchanger();
			double x1, x2, l1, lb1, lb2, dy, ksi, b3;

            dy = 0.17447; ksi = 6.5728; b3 = -0.14;
            x1 = 0.78; x2 = 0.43; l1 = 0.00150; lb1 = 0.2832; lb2 = 0.1122;
            // The XB12 builders share x2, lb1 and lb2 (0.43, 0.2832, 0.1122); this one uses the TK
            // channel.
            he.AddHotRecord(Channel.TK, x1, x2, l1, lb2, lb1, dy, ksi, b3);
            he.UseInROL = true;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = true;
            he.UseInWebAPI = true;

            double cp, da, db, ksik;
            int i = 0;
            // 14 entries here; GuidString is filled first, then the counter i is reused for the
            // splits.
            TinkeredProperty tp = CreateTinkeredProperty(14, 1);
            tp.deltaP = 250.0 / 1e+006;
            tp.GuidString[i++] = "73b0ba18-16fb-4da3-ab52-f7f226b0d2fc";
            tp.GuidString[i++] = "800352b7-09ea-4154-b664-54ce6df14d74";
            tp.GuidString[i++] = "0b320814-c061-41d9-8f55-b6eedaaad78b";
            tp.GuidString[i++] = "6492e8cc-431c-4a3c-a2a1-73fb697673ab";
            tp.GuidString[i++] = "d044c6b2-7499-4f6d-b1f2-a3eb8772c37f";
            tp.GuidString[i++] = "62775883-9c6a-497e-a999-6ef8d46e5fbc";
            tp.GuidString[i++] = "496761bb-40bf-476d-8d5e-c38b6c82af64";
            tp.GuidString[i++] = "8e4fce0e-3161-411c-a029-d8ec4d539e5b";
            tp.GuidString[i++] = "bc4eef27-c425-4b03-80ec-0b02d0033ea8";
            tp.GuidString[i++] = "0f1fd7d5-7533-4e8f-8c20-fcb183be8ba5";
            tp.GuidString[i++] = "a0cb651b-b110-4b9b-8c2c-0f85322f4f16";
            tp.GuidString[i++] = "46ca8ae4-26d0-4d69-8bad-8fd5b941567d";
            tp.GuidString[i++] = "c4a2e694-f3c8-4f40-b1da-bddc75cbdb8e";
            tp.GuidString[i++] = "06392c67-0d86-46f3-9e03-6e7ec5961354";
            // i has reached 14 after the guid strings; resetting it makes the first SetPlateSplit
            // land at index 0, so each split lines up with the guid string at the same index.
            i = 0;
            tp.SetPlateSplit(i++, 10);
            tp.SetPlateSplit(i++, 16);
            tp.SetPlateSplit(i++, 20);
            tp.SetPlateSplit(i++, 26);
            tp.SetPlateSplit(i++, 30);
            tp.SetPlateSplit(i++, 36);
            tp.SetPlateSplit(i++, 40);
            tp.SetPlateSplit(i++, 50);
            tp.SetPlateSplit(i++, 60);
            tp.SetPlateSplit(i++, 70);
            tp.SetPlateSplit(i++, 80);
            tp.SetPlateSplit(i++, 90);
            tp.SetPlateSplit(i++, 100);
            tp.SetPlateSplit(i++, 110);
            // da and db are both 0.032 here, so SetInvariantValues and DyHot1/DyCold1 get the same
            // value.
            da = 32.0 / 1000.0; db = 32.0 / 1000.0; cp = 28.0 / 1000.0; ksik = 0.99788;
            he.SetInvariantValues(xb12lNames.XB12L, da, cp);
            he.SetMaxChannels();

            he.guid = new Guid("9816E708-35D1-4B9D-9E71-61FE168077D6");
            he.DyHot1 = he.DyCold1 = db;
            he.PTOType = 1;
            // The literal 1.0 here and the int 1 in the other builders give KM and KP the same
            // value.
            he.KM = 1.0;
            he.KP = 1.0;
            he.KSI = ksik;
            he.FrameType = FrameComposition.BR;
            //CRM
            he.crmName = m_crmNames.XB12L;
            he.crmPtoType = xb12lNames.Prefix;
            he.Dns = new double[] { he.DyHot };
            he.connection = 1;
            he.components = new string[] { KitConstant.L };


            HotFeatures hotFeatures = new HotFeatures();
            // All three XB12 builders share A = 118, B = 289, C = 63 and D = 234.
            hotFeatures.A = 118;
            hotFeatures.B = 289;
            hotFeatures.C = 63;
            hotFeatures.D = 234;

            int[] L16 = new int[tp.Count];
            int[] wght = new int[tp.Count];
            for (int t = 0; t < tp.Count; t++)
            {
                // Split 10 gives 10 + 14 = 24, split 16 gives 32.4 → 32, and split 110 gives 164.
                L16[t] = Convert.ToInt32(10.0 + 1.40 * tp.GetPlateSplit(t));
                wght[t] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[t]));
                tp.SetPrice(t, Convert.ToSingle(GetPriceFromXML(tp.GuidString[t])));
                tp.SetDelivery(t, GetDeliveryFromXML(tp.GuidString[t]));
            }
            hotFeatures.L16 = L16;
            tp.Weight = wght;
            he.TP = tp;
            he.Features = hotFeatures;
            // 42.0 / 1000 / 1000 = 4.2e-5 per side.
            he.ChannelVolumeHot = he.ChannelVolumeCold = (42.0 / 1000.0) / 1000.0;
            m_list.Add(he);
        }

        /// <summary>
        /// Builds XB12M: a TM record, the same 14 splits and L16 formula as XB12L, ksik 0.99770 and
        /// a channel volume of 3.2e-5.
        /// </summary>
        private void Add_XB12M()
        {
            XB_Names xb12mNames = new XB_Names();
            HotExchanger he = new HotExchanger();
            double x1, x2, l1, lb1, lb2, dy, ksi, b3;

            dy = 0.14980; ksi = 5.61992; b3 = -0.13;
            x1 = 0.79; x2 = 0.43; l1 = 0.00115; lb1 = 0.2832; lb2 = 0.1122;
            // Differs from XB12L in x1 0.79, l1 0.00115, dy, ksi and b3, and uses the TM channel.
            he.AddHotRecord(Channel.TM, x1, x2, l1, lb2, lb1, dy, ksi, b3);
            he.UseInROL = true;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = true;
            he.UseInWebAPI = true;

            double cp, da, db, ksik;
            int i = 0;
            TinkeredProperty tp = CreateTinkeredProperty(14, 1);
            tp.deltaP = 250.0 / 1e+006;
            tp.GuidString[i++] = "57efa81b-01bf-4e11-b114-2012e41b9f51";
            tp.GuidString[i++] = "8fd2c2ff-85ff-486f-9024-4eef17a4193f";
            tp.GuidString[i++] = "e2c90345-cd71-4866-b488-10798198584f";
            tp.GuidString[i++] = "a11a7cf4-133f-4a6c-bfd1-7650e236d481";
            tp.GuidString[i++] = "ffa8ebfc-6382-4e05-bb90-9040b57b0c0c";
            tp.GuidString[i++] = "7e4976fd-2854-4d4c-afff-be70cd888458";
            tp.GuidString[i++] = "f4d31719-5c04-4b23-92eb-0b92337451f1";
            tp.GuidString[i++] = "4ce6523c-417d-4604-ba9a-8bca24689080";
            tp.GuidString[i++] = "ca8c09b9-1e6f-4848-8c9d-17cd54adf76c";
            tp.GuidString[i++] = "21202d94-8588-4f78-ab77-24018b3b5e7a";
            tp.GuidString[i++] = "10aa4cca-3e5c-46c8-bb88-8a443c8e11a4";
            tp.GuidString[i++] = "856067b6-5079-4e98-9604-dfbc4fc69793";
            tp.GuidString[i++] = "ac9cce19-58b9-4c1e-8acd-7b40bb3ec17b";
            tp.GuidString[i++] = "3c5b690e-4ba5-47e1-be58-d9e4a017ce10";
            // Same reset as in Add_XB12L; without it the splits would start at index 14, past the
            // last guid string.
            i = 0;
            tp.SetPlateSplit(i++, 10);
            tp.SetPlateSplit(i++, 16);
            tp.SetPlateSplit(i++, 20);
            tp.SetPlateSplit(i++, 26);
            tp.SetPlateSplit(i++, 30);
            tp.SetPlateSplit(i++, 36);
            tp.SetPlateSplit(i++, 40);
            tp.SetPlateSplit(i++, 50);
            tp.SetPlateSplit(i++, 60);
            tp.SetPlateSplit(i++, 70);
            tp.SetPlateSplit(i++, 80);
            tp.SetPlateSplit(i++, 90);
            tp.SetPlateSplit(i++, 100);
            tp.SetPlateSplit(i++, 110);
            da = 32.0 / 1000.0; db = 32.0 / 1000.0; cp = 28.0 / 1000.0; ksik = 0.99770;
            he.SetInvariantValues(xb12mNames.XB12M, da, cp);
            he.SetMaxChannels();

            he.guid = new Guid("26AC5708-144C-4049-8F80-D962FF268BC9");
            he.DyHot1 = he.DyCold1 = db;
            he.PTOType = 1;
            he.KM = 1;
            he.KP = 1;
            he.KSI = ksik;
            he.FrameType = FrameComposition.BR;
            //CRM
            he.crmName = m_crmNames.XB12M;
            he.crmPtoType = xb12mNames.Prefix;
            he.Dns = new double[] { he.DyHot };
            he.connection = 1;
            // KitConstant.M is the single component here; the other builders use KitConstant.L or
            // KitConstant.H.
            he.components = new string[] { KitConstant.M };

            HotFeatures hotFeatures = new HotFeatures();
            hotFeatures.A = 118;
            hotFeatures.B = 289;
            hotFeatures.C = 63;
            hotFeatures.D = 234;

            int[] L16 = new int[tp.Count];
            int[] wght = new int[tp.Count];
            for (int t = 0; t < tp.Count; t++)
            {
                L16[t] = Convert.ToInt32(10.0 + 1.40 * tp.GetPlateSplit(t));
                wght[t] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[t]));
                tp.SetPrice(t, Convert.ToSingle(GetPriceFromXML(tp.GuidString[t])));
                tp.SetDelivery(t, GetDeliveryFromXML(tp.GuidString[t]));
            }
            hotFeatures.L16 = L16;
            tp.Weight = wght;
            he.TP = tp;
            he.Features = hotFeatures;
            // 32.0 / 1000 / 1000 = 3.2e-5 per side.
            he.ChannelVolumeHot = he.ChannelVolumeCold = (32.0 / 1000.0) / 1000.0;
            m_list.Add(he);
        }

        /// <summary>
        /// Builds XB12H: a TL record, 16 entries with splits up to 140, L16 = 10 + 1.20 × split and
        /// a channel volume of 2.67e-5.
        /// </summary>
        private void Add_XB12H()
        {
            XB_Names xb12hNames = new XB_Names();
            HotExchanger he = new HotExchanger();
            double x1, x2, l1, lb1, lb2, dy, ksi, b3;

            dy = 0.12937; ksi = 4.66653; b3 = -0.11;
            x1 = 0.81; x2 = 0.43; l1 = 0.00095; lb1 = 0.2832; lb2 = 0.1122;
            he.AddHotRecord(Channel.TL, x1, x2, l1, lb2, lb1, dy, ksi, b3);
            he.UseInROL = true;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = true;
            he.UseInWebAPI = true;

            double cp, da, db, ksik;
            int i = 0;
            // 16 entries, two more than XB12L and XB12M, with splits 120 and 140 added at indices
            // 14 and 15.
            TinkeredProperty tp = CreateTinkeredProperty(16, 1);
            tp.deltaP = 250.0 / 1e+006;
            tp.GuidString[i++] = "c51bed0c-49b7-40a7-90b9-594c8aa0bf13";
            tp.GuidString[i++] = "a73f260a-eac1-4d75-ada6-ef2d09cb3311";
            tp.GuidString[i++] = "c660685e-47c3-4940-87b4-a2bd1ba204ee";
            tp.GuidString[i++] = "d8ee78a4-a12c-4dc6-b644-3ad99995776c";
            tp.GuidString[i++] = "7f7e3198-e37c-4c6b-98e5-052a8c98a024";
            tp.GuidString[i++] = "5a5d0870-46fa-4a34-8103-df64706ac3e8";
            tp.GuidString[i++] = "54bf1b2f-f270-4d3a-b7ab-457dc2543dea";
            tp.GuidString[i++] = "ddde3560-141d-41f4-a78d-1445667285af";
            tp.GuidString[i++] = "5cdab1eb-bffe-4613-9b39-310e4a5d5bd9";
            tp.GuidString[i++] = "7fa75488-a956-4fd8-85e6-b26b8457d049";
            tp.GuidString[i++] = "01a5b635-c33a-48b5-b708-a4a212ba5d6b";
            tp.GuidString[i++] = "548912a4-cc0b-4bcc-b20a-8881668b6aa9";
            tp.GuidString[i++] = "66cdbf8a-cf09-4d3a-aedb-5508f72aa2f6";
            tp.GuidString[i++] = "52db91e7-d794-4cc2-89e1-eb33b75f39d8";
            tp.GuidString[i++] = "f9d8ed9a-e99e-4511-af89-c9f68402c61e";
            tp.GuidString[i++] = "d34ba90b-1bae-45a4-bc8c-f473c84a354c";
            i = 0;
            tp.SetPlateSplit(i++, 10);
            tp.SetPlateSplit(i++, 16);
            tp.SetPlateSplit(i++, 20);
            tp.SetPlateSplit(i++, 26);
            tp.SetPlateSplit(i++, 30);
            tp.SetPlateSplit(i++, 36);
            tp.SetPlateSplit(i++, 40);
            tp.SetPlateSplit(i++, 50);
            tp.SetPlateSplit(i++, 60);
            tp.SetPlateSplit(i++, 70);
            tp.SetPlateSplit(i++, 80);
            tp.SetPlateSplit(i++, 90);
            tp.SetPlateSplit(i++, 100);
            tp.SetPlateSplit(i++, 110);
            tp.SetPlateSplit(i++, 120);
            tp.SetPlateSplit(i++, 140);
            // Same da, db, cp and ksik as XB12M.
            da = 32.0 / 1000.0; db = 32.0 / 1000.0; cp = 28.0 / 1000.0; ksik = 0.99770;
            he.SetInvariantValues(xb12hNames.XB12H, da, cp);
            he.SetMaxChannels();

            he.guid = new Guid("3065E244-5193-4B07-AA71-0A336D96B952");
            he.DyHot1 = he.DyCold1 = db;
            he.PTOType = 1;
            he.KM = 1;
            he.KP = 1;
            he.KSI = ksik;
            he.FrameType = FrameComposition.BR;
            //CRM
            he.crmName = m_crmNames.XB12H;
            he.crmPtoType = xb12hNames.Prefix;
            he.Dns = new double[] { he.DyHot };
            he.connection = 1;
            he.components = new string[] { KitConstant.H };


            HotFeatures hotFeatures = new HotFeatures();
            hotFeatures.A = 118;
            hotFeatures.B = 289;
            hotFeatures.C = 63;
            hotFeatures.D = 234;

            int[] L16 = new int[tp.Count];
            int[] wght = new int[tp.Count];
            for (int t = 0; t < tp.Count; t++)
            {
                // Split 10 gives 22, split 16 gives 29.2 → 29, and split 140 gives 10 + 168 = 178.
                L16[t] = Convert.ToInt32(10.0 + 1.20 * tp.GetPlateSplit(t));
                wght[t] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[t]));
                tp.SetPrice(t, Convert.ToSingle(GetPriceFromXML(tp.GuidString[t])));
                tp.SetDelivery(t, GetDeliveryFromXML(tp.GuidString[t]));
            }
            hotFeatures.L16 = L16;
            tp.Weight = wght;
            he.TP = tp;
            he.Features = hotFeatures;
            // 26.7 / 1000 / 1000 = 2.67e-5 per side.
            he.ChannelVolumeHot = he.ChannelVolumeCold = (26.7 / 1000.0) / 1000.0;
            m_list.Add(he);
        }

        /// <summary>
        /// Builds XB37L: a TK record, 15 entries with splits 10 to 120, L16 = 10 + 2.25 × split and
        /// a channel volume of 1.02e-4.
        /// </summary>
        private void Add_XB37L()
        {
            XB_Names xb37lNames = new XB_Names();
            HotExchanger he = new HotExchanger();
            double x1, x2, l1, lb1, lb2, dy, ksi, b3;

            x1 = 0.73; x2 = 0.43; l1 = 0.00148; lb1 = 0.5192; lb2 = 0.1122;
            dy = 0.191510; ksi = 1.98401; b3 = -0.140;
            // lb1 is 0.5192 here, larger than the 0.2832 of the XB12 builders, while lb2 stays
            // 0.1122.
            he.AddHotRecord(Channel.TK, x1, x2, l1, lb2, lb1, dy, ksi, b3);
            he.UseInROL = true;
            he.UseOfflineSolvotro = true;
            he.UseOfflineDorrevia = false;
            he.UseInCRM = true;
            he.UseInWebAPI = true;

            double cp, da, db, ksik;
            int i = 0;
            // 15 guid strings, then i is reset so the 15 splits fill indices 0 to 14.
            TinkeredProperty tp = CreateTinkeredProperty(15, 1);
            tp.deltaP = 250.0 / 1e+006;
            tp.GuidString[i++] = "3bfb7710-0c83-4456-b047-a5924099bced";
            tp.GuidString[i++] = "7c05b5ab-b1b7-4435-8f6c-d91383244d37";
            tp.GuidString[i++] = "ee75304c-ed37-45f0-b505-3446cf403729";
            tp.GuidString[i++] = "60f2e38f-cd0d-4f7b-b699-c68852ac4dad";
            tp.GuidString[i++] = "fdc4ea91-635d-423a-b522-37520f766421";
            tp.GuidString[i++] = "06d34e41-4f38-4847-b899-b63646a38909";
            tp.GuidString[i++] = "e8b1746d-e9fc-479c-ba9b-ca747a486598";
            tp.GuidString[i++] = "aac681a5-452d-4c8a-aa55-9e5efab296f6";
            tp.GuidString[i++] = "c5f0e65d-9f8e-4b84-b19c-295778ab0a24";
            tp.GuidString[i++] = "c652377c-27c2-45b9-8d59-d7752739f575";
            tp.GuidString[i++] = "ae3f4c25-f80a-4d32-8826-7e89b3d5d680";
            tp.GuidString[i++] = "972d916a-4b6d-4d83-8e63-4e2aec38009a";
            tp.GuidString[i++] = "c06b5b78-a4d0-43bf-8b66-ae025a9b241f";
            tp.GuidString[i++] = "2d045889-3b65-4283-bada-57238954b9eb";
            tp.GuidString[i++] = "3106c7d0-cef7-49ad-bb81-60092aaa2fa9";
            i = 0;
            tp.SetPlateSplit(i++, 10);
            tp.SetPlateSplit(i++, 16);
            tp.SetPlateSplit(i++, 20);
            tp.SetPlateSplit(i++, 26);
            tp.SetPlateSplit(i++, 30);
            tp.SetPlateSplit(i++, 36);
            tp.SetPlateSplit(i++, 40);
            tp.SetPlateSplit(i++, 50);
            tp.SetPlateSplit(i++, 60);
            tp.SetPlateSplit(i++, 70);
            tp.SetPlateSplit(i++, 80);
            tp.SetPlateSplit(i++, 90);
            tp.SetPlateSplit(i++, 100);
            tp.SetPlateSplit(i++, 110);
            tp.SetPlateSplit(i++, 120);
            // da 0.025 and db 0.022 differ here, so SetInvariantValues gets 0.025 while DyHot1 and
            // DyCold1 get 0.022; cp is 0.056.
            da = 25.0 / 1000.0; db = 22.0 / 1000.0; cp = 56.0 / 1000.0; ksik = 1.040370;
            he.SetInvariantValues(xb37lNames.XB37L, da, cp);
            he.SetMaxChannels();

            he.guid = new Guid("47B803E7-9EA2-4BDB-B639-650F5A428FC6");
            he.DyHot1 = he.DyCold1 = db;
            he.PTOType = 1;
            he.KM = 1;
            he.KP = 1;
            he.KSI = ksik;
            he.FrameType = FrameComposition.BR;
            //CRM
            he.crmName = m_crmNames.XB37L;
            he.crmPtoType = xb37lNames.Prefix;
            he.Dns = new double[] { he.DyHot };
            he.connection = 1;
            he.components = new string[] { KitConstant.L };


            HotFeatures hotFeatures = new HotFeatures();
            // The largest A to D values in this file: 119, 525, 72 and 479.
            hotFeatures.A = 119;
            hotFeatures.B = 525;
            hotFeatures.C = 72;
            hotFeatures.D = 479;

            int[] L16 = new int[tp.Count];
            int[] wght = new int[tp.Count];
            for (int t = 0; t < tp.Count; t++)
            {
                // Quarter steps meet half-even rounding: split 10 gives 32.5 → 32, split 30 gives
                // 77.5 → 78, and split 120 gives 280.
                L16[t] = Convert.ToInt32(10.0 + 2.25 * tp.GetPlateSplit(t));
                wght[t] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[t]));
                tp.SetPrice(t, Convert.ToSingle(GetPriceFromXML(tp.GuidString[t])));
                tp.SetDelivery(t, GetDeliveryFromXML(tp.GuidString[t]));
            }
            hotFeatures.L16 = L16;
            tp.Weight = wght;
            he.TP = tp;
            he.Features = hotFeatures;
            // 102.0 / 1000 / 1000 = 1.02e-4 per side, the largest channel volume here.
            he.ChannelVolumeHot = he.ChannelVolumeCold = (102.0 / 1000.0) / 1000.0;
            // As in every builder here, the entry joins m_list only after all its settings are in
            // place.
            m_list.Add(he);
        }	


    }
}
