/*
 * Builds catalogue entries of the Dorrevia type and appends each finished HotExchanger to m_list.
 * Add_Dorrevia_D55, Add_Dorrevia_B3_095 and Add_Dorrevia_XB66 add one entry each, and
 * Add_Dorrevia_XB70 adds three. Every method follows the same order. First, correlation records
 * are added per channel from the plate dimensions and coefficients. Next, a TinkeredProperty is
 * filled with article GUIDs, whose price and delivery come from GetPriceFromXML and
 * GetDeliveryFromXML. Then HotFeatures and a weight table are attached, SetMaxChannels runs, and
 * the entry is added to m_list only after all of this.
 */
using System;
using TalveNex;
using Utility;

namespace GalsaVan
{            		
	public partial class Solver: Solver_Base
	{
		/// <summary>
		/// Builds one entry with two priced channels, TL and TM, and ten sizes, using a GUID table
		/// that holds both channels' articles one block after the other.
		/// </summary>
		private void Add_Dorrevia_D55()
		{
			int i, j;
			// d does two jobs here: first it is the last argument of each AddHotRecord call, then
			// it holds the plate volume assigned to both channel volumes.
			double d;

            TinkeredProperty tp;
			HotExchanger he;
            int[] tp_L16 = null;
            int[] tp_weight = null;
            HotFeatures hf = null;

            // j indexes GuidString across both GUID blocks and is never reset, so the second block
            // continues where the first stops; i is reused by each loop below.
            i = 0; j = 0;
	
            // CreateHotExchanger supplies the instance here, whereas Add_Dorrevia_XB70 builds its
            // exchangers with new and sets the usage flags itself.
            he = CreateHotExchanger();

            #region Установка горячих параметров
        
            double HotWidthPlate, HotLengthPlate, HotThicknessPlate;

            //НАЛИЧИЕ ГОРЯЧИХ ПАРАМЕТРОВ:
            //---------------------------
            HotWidthPlate = 0.1032; //Ширина, м
            // The three plate dimensions are in metres and feed both AddHotRecord calls and the
            // plate volume product computed after the GUID tables.
            HotLengthPlate = 0.5192; //Длина, м
            HotThicknessPlate = 0.0015; //Толщина пластины, м
            //---------------------------

            double HotLength, HotTx, HotKx, HotBx;

            HotLength = 0.663; HotTx = 0.33;
            HotBx = +0.4456;
            HotKx = +3.295;
            d = 0;
            // The arguments go in the order channel, length, Tx, plate thickness, plate width,
            // plate length, Bx, Kx and d, so a swap of the two plate sizes would go unnoticed by
            // the compiler; d = 0 here.
            he.AddHotRecord(Channel.TL, HotLength, HotTx, HotThicknessPlate,
                            HotWidthPlate, HotLengthPlate, HotBx, HotKx, d);

            // The same locals are overwritten for the TM record, so each AddHotRecord call must
            // run before the next set of values is assigned.
            HotLength = 0.663; HotTx = 0.33;
            HotBx = +0.3243;
            HotKx = +1.365;
            d = 0;
            he.AddHotRecord(Channel.TM, HotLength, HotTx, HotThicknessPlate,
                            HotWidthPlate, HotLengthPlate, HotBx, HotKx, d);

            #endregion

            #region NormalChannelConfig
            // The ten-entry GUID, L16 and weight blocks below and the two priced channels, TL and
            // TM, line up with the arguments 10 and 2.
            tp = CreateTinkeredProperty(10, 2);
            tp.deltaP = 0.00025;
            // TP must be assigned before the later he.TP.Weight and he.TP.tinkeredType writes,
            // which reach tp through this property.
            he.TP = tp;
	        he.SetInvariantValues(m_dorreviaCollection.D55, 0.23E-1, 51E-3);
	        // The chained assignment sets both DyHot1 and DyCold1 to 0.028.
	        he.DyHot1 = he.DyCold1 = 28E-3;
	        he.PTOType = 1;
	        he.FrameType = FrameComposition.BR;
	        he.KSI = 1.125;
            he.crmName = m_crmNames.Dorrevia_55;
            he.crmPtoType = m_dorreviaCollection.Prefix;
            // Dns gets a new one-element array holding the value of DyHot at this moment; because
            // double is a value type, a later change to DyHot does not reach Dns.
            he.Dns = new double[] {he.DyHot};
			he.connection = 1;
            // The first ten GUIDs, written at j = 0 to 9, are the TL articles; position i pairs
            // with the i-th L16 and weight value set further down.
            tp.GuidString[j++] = "296c1746-21bc-4ca9-a6a0-0911438ab6f8";
            tp.GuidString[j++] = "9a22c269-1588-482a-ae21-80fe7f828c42";
            tp.GuidString[j++] = "9cbd1b41-90f6-4d89-85a5-45799d51a74f";
            tp.GuidString[j++] = "5096d027-452e-467f-beb9-561374aa3184";
            tp.GuidString[j++] = "b6ca0a91-1581-4466-bf11-a9e6739b9d9c";
            tp.GuidString[j++] = "90edd3d4-c61e-4080-862b-5848232c5b6a";
            tp.GuidString[j++] = "eb53dcf1-ae3d-411b-86da-a69a3ec59037";
            tp.GuidString[j++] = "ce36872c-4f85-4280-b863-084c7590390b";
            tp.GuidString[j++] = "dd84bd72-85a5-44f1-8aae-fa611548f894";
            tp.GuidString[j++] = "1358ac4d-5b20-4858-8ef7-56f4cd64d84f";
            for (i = 0; i < tp.Count; i++)
            {
                // GetPriceFromXML's result is narrowed to float by Convert.ToSingle before
                // SetPrice stores it under TL for size i.
                tp.SetPrice(i, Channel.TL, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }
            // The TM block lands at j = 10 to 19, straight after the TL block, because j was left
            // at 10 by the writes above.
            tp.GuidString[j++] = "b56ce1c7-eb03-465a-bb06-6552404b12c9";
            tp.GuidString[j++] = "be09e405-15d7-45ea-8df0-e95ef15765db";
            tp.GuidString[j++] = "a1b8a55b-a4a8-4d86-853c-f37fe1896772";
            tp.GuidString[j++] = "ab709126-e615-45f7-95a2-d0339a047a22";
            tp.GuidString[j++] = "5d62e402-cec6-4cf0-b3ea-20836c98f45e";
            tp.GuidString[j++] = "002fa643-098c-4a1b-b732-1d22eb6f79b4";
            tp.GuidString[j++] = "21cec962-70fb-4a3b-8602-d11d6993ba97";
            tp.GuidString[j++] = "da7b2c96-120a-48a2-9fb1-d45de1b5a781";
            tp.GuidString[j++] = "d8643c91-408c-41ce-869b-a621586ad841";
            tp.GuidString[j++] = "3ce811a5-4215-4d54-a6a9-58b9e8408458";
            for (i = 0; i < tp.Count; i++)
            {
                // The offset i + tp.Count reads the second block. With tp.Count equal to 10, i = 0
                // reads GuidString[10], the first TM GUID, so the offset only lines up while Count
                // matches the block length.
                tp.SetPrice(i, Channel.TM, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i + tp.Count])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i + tp.Count]));
            }
            #endregion

            // The plate volume is length × width × thickness: 0.5192 × 0.1032 × 0.0015 ≈ 8.04e-5
            // m³.
            d = HotLengthPlate * HotWidthPlate * HotThicknessPlate;

            #region HotFeatures
            hf = CreateHotFeatures();

            // A to D are whole-number dimensions stored on HotFeatures, the same for every size.
            hf.A = 109; hf.B = 525;
            hf.C = 50; hf.D = 466;
            // GetFrames(tp.Count) must return an array of at least tp.Count entries, since ten
            // values are written positionally from index 0.
            tp_L16 = GetFrames(tp.Count);
            i = 0;
            // L16 rises from 27 to 184 in steps of 17 or 18, one value per size, in the same order
            // as the GUIDs.
            tp_L16[i++] = 27;
            tp_L16[i++] = 44;
            tp_L16[i++] = 62;
            tp_L16[i++] = 79;
            tp_L16[i++] = 97;
            tp_L16[i++] = 114;
            tp_L16[i++] = 131;
            tp_L16[i++] = 149;
            tp_L16[i++] = 166;
            tp_L16[i++] = 184;
            hf.L16 = tp_L16;
            he.Features = hf;

            // The weight table is filled positionally like L16, so entry i belongs to the same
            // size as GuidString[i].
            tp_weight = AllocateWeightMemory(tp.Count);
            i = 0;
            tp_weight[i++] = 4;
            tp_weight[i++] = 5;
            tp_weight[i++] = 7;
            tp_weight[i++] = 8;
            tp_weight[i++] = 9;
            tp_weight[i++] = 11;
            tp_weight[i++] = 12;
            tp_weight[i++] = 14;
            tp_weight[i++] = 15;
            tp_weight[i++] = 16;
            // Every stored weight ends up one less than written above; for example 4 becomes 3 and
            // 16 becomes 15.
            for (i = 0; i < tp_weight.Length; i++)
            {
                tp_weight[i]--;
            }
            he.TP.Weight = tp_weight;
            #endregion

            he.TP.tinkeredType = TinkeredType.Dorrevia;
			// Hot and cold channel volumes both get the same plate volume of about 8.04e-5 m³.
			he.ChannelVolumeHot = he.ChannelVolumeCold = d;
            // SetMaxChannels runs after TP, Features, Weight and the volumes are set, so whatever
            // it reads from the exchanger is already final.
            he.SetMaxChannels();

            // Only the fully configured exchanger is added to the shared m_list.
            m_list.Add(he);
        }			
		
		/// <summary>
		/// Builds one entry with TL and TK correlation records and 25 sizes. It uses the same
		/// two-block GUID layout as the D55 method, with each block 25 long.
		/// </summary>
		private void Add_Dorrevia_B3_095()
		{
			int i, j;
			double d;
            TinkeredProperty tp;
			HotExchanger he;
            int[] tp_L16 = null;
            int[] tp_weight = null;
            HotFeatures hf = null;

            i = 0; j = 0;
	
            he = CreateHotExchanger();

            #region Установка горячих параметров

            double HotWidthPlate, HotLengthPlate, HotThicknessPlate;

            //НАЛИЧИЕ ГОРЯЧИХ ПАРАМЕТРОВ:
            //---------------------------
            HotWidthPlate = 0.17756; //Ширина, м
            HotLengthPlate = 0.60456; //Длина, м
            HotThicknessPlate = 0.002; //Толщина пластины, м
            //---------------------------

            double HotLength, HotTx, HotKx, HotBx;

            // TL record values; the plate is 0.17756 m wide, 0.60456 m long and 0.002 m thick, and
            // these are used again for the volume.
            HotLength = 0.6338; HotTx = 0.43;
            HotBx = +0.4472;
            HotKx = +3.7026;
            // The correlation term for the TL channel is passed through d. The variable is
            // overwritten before each record.
            d = -0.0436;
            he.AddHotRecord(Channel.TL, HotLength, HotTx, HotThicknessPlate,
                            HotWidthPlate, HotLengthPlate, HotBx, HotKx, d);

            // The TK record uses a different length, 0.663, than the TL record, 0.6338, and a
            // negative d of -0.024.
            HotLength = 0.663; HotTx = 0.43;
            HotBx = +0.3082;
            HotKx = +5.712E-001;
            d = -2.4000E-002;
            he.AddHotRecord(Channel.TK, HotLength, HotTx, HotThicknessPlate,
                            HotWidthPlate, HotLengthPlate, HotBx, HotKx, d);

            #endregion

            #region NormalChannelConfig Приводится к первому виду для горячей среды
            // The 25-entry blocks and the two priced channels, TL and TK, line up with the
            // arguments 25 and 2.
            tp = CreateTinkeredProperty(25, 2);
            he.TP = tp;
            he.SetInvariantValues(m_dorreviaCollection.B3_095, 0.53E-1, 9.5e-2);
	        // Sets both DyHot1 and DyCold1 to 0.054.
	        he.DyHot1 = he.DyCold1 = 0.054;
	        he.PTOType = 1;
	        he.FrameType = FrameComposition.BR;
	        he.KSI = 1.1;
            he.crmName = m_crmNames.Dorrevia_95;
            he.crmPtoType = m_dorreviaCollection.Prefix;
            // Copies DyHot's current value into a one-element array; later changes to DyHot do not
            // reach Dns.
            he.Dns = new double[] { he.DyHot };
			he.connection = 1;
            // Первый вид
            tp.GuidString[j++] = "0d49d727-3870-423f-a25e-c445508b71e0";
            tp.GuidString[j++] = "4ed0fefe-4287-47f7-bd19-658bda3cf176";
            tp.GuidString[j++] = "e9cbd9b0-19e5-4269-b97e-7b36c0b6a39d";
            tp.GuidString[j++] = "df87f7b7-19cf-47e2-853b-283c8bf9d1e5";
            tp.GuidString[j++] = "7716223e-a4db-4338-94e9-c167970b0bbe";
            tp.GuidString[j++] = "5636ab7e-c80c-4d99-b2ab-3547063094e6";
            tp.GuidString[j++] = "029a617e-8253-4f1e-bd07-ec56f676d634";
            tp.GuidString[j++] = "b3131854-21ee-4f52-b5a1-36af342fddb6";
            tp.GuidString[j++] = "8b1ab631-06d3-47e1-8eec-795caa3d3755";
            tp.GuidString[j++] = "997d26ae-675a-4dd8-84c6-5379373fca87";
            tp.GuidString[j++] = "83962d97-26f1-4dbb-8492-65d0a70663e3"; 
            tp.GuidString[j++] = "790f55f6-954c-4cbe-be90-edc633723342";
            tp.GuidString[j++] = "0c1f0bd8-3e2f-452d-b1c2-fb6729caaf67";
            tp.GuidString[j++] = "4bbf4adf-a9fb-47bc-8db7-383ed9f073a5";
            tp.GuidString[j++] = "ec9d91b4-2c25-4f3e-a31f-2fd56cfbfbb6";
            tp.GuidString[j++] = "029003b6-ead9-4b87-89ba-286913da7fab";
            tp.GuidString[j++] = "96cb08b9-9c85-45bf-b389-17eaa0eabb53";
            tp.GuidString[j++] = "810008f0-4756-46cf-bdb1-cbfa75467ced";
            tp.GuidString[j++] = "7cd65c58-8924-4185-b6ad-071b65fe4666";
            tp.GuidString[j++] = "16102395-2c66-4289-9987-8a11fdd45421";
            tp.GuidString[j++] = "247464a0-d5b9-410d-8964-ef85daa0d298";
            tp.GuidString[j++] = "3e0b2506-b5b2-41cf-a940-cc59566592ce";
            tp.GuidString[j++] = "2c6c518b-0009-466f-ae49-c1a80ab4af9e";
            tp.GuidString[j++] = "6379dbbf-cba9-44ca-84d9-1990235c55fe";
            tp.GuidString[j++] = "7cf2c3ef-f271-408a-8f64-19f22db2a402";
            // Prices the first block, GuidString[0] to [24], under TL; j is 25 when this loop
            // runs, so the next block starts at 25.
            for (i = 0; i < tp.Count; i++)
            {
                tp.SetPrice(i, Channel.TL, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }
            // Второй вид
            tp.GuidString[j++] = "f0e19db9-d2c8-4400-a9b2-56175c492be1";
            tp.GuidString[j++] = "7df31fff-1cfd-4a93-8242-46d24ce4b8ac";
            tp.GuidString[j++] = "9590afc5-e9f5-4c05-b477-5b800b9eb43b";
            tp.GuidString[j++] = "054e7911-b6a5-4d25-b1ab-f14812197f6d";
            tp.GuidString[j++] = "051abb16-eb3e-450b-8aad-3fe4f45cf8eb";
            tp.GuidString[j++] = "978b9889-96bd-477a-ab86-482be4bd7e20";
            tp.GuidString[j++] = "eeb2eac1-0173-4e5e-a326-a3eeb988ca14";
            tp.GuidString[j++] = "a587cb3c-5fe3-4bb6-8621-5849bb9f3343";
            tp.GuidString[j++] = "732bb684-cba3-4d6e-966c-f024dad993f8";
            tp.GuidString[j++] = "e6d29642-5f60-40cd-9bd7-d0ed44f7e887";
            tp.GuidString[j++] = "a574f973-b0bb-48a1-b1e6-05d95a10d6fc";
            tp.GuidString[j++] = "d59ef576-f7c9-4549-ac8d-4a6692d69576";
            tp.GuidString[j++] = "11bd9fa8-7aa6-4aa5-a826-922ec1c94db7";
            tp.GuidString[j++] = "10bcc89a-ddfe-420c-ae8d-1c7ed4bb3fba";
            tp.GuidString[j++] = "0ffe27d6-8b52-4320-b270-4cdd626700d8";
            tp.GuidString[j++] = "eae6cca1-231d-41dc-ad5f-d68c05184a33";
            tp.GuidString[j++] = "61ef1fb4-0b71-4142-be25-ef0105937ed7";
            tp.GuidString[j++] = "02754984-c05c-4911-8914-ba3c7dd6b096";
            tp.GuidString[j++] = "b9d34bb3-9b5f-4bb5-91ca-982ada89188a";
            tp.GuidString[j++] = "97e219fb-a21b-46fc-b7d4-022a384ae008";
            tp.GuidString[j++] = "ff412740-805b-4e9b-b6f5-3d4c28875c13";
            tp.GuidString[j++] = "c7099f32-3961-48e6-8f45-860e91e933d8";
            tp.GuidString[j++] = "306e6060-1e5e-4144-ac93-f1a8adab3d73";
            tp.GuidString[j++] = "504140b3-fa7d-4928-8f81-24556b57eb48";
            tp.GuidString[j++] = "cce28804-3467-4d60-a48d-b7949f27b9ff";
            // The TK block is read at i + tp.Count: with Count 25, i = 0 reads GuidString[25] and
            // i = 24 reads GuidString[49], the last TK GUID.
            for (i = 0; i < tp.Count; i++)
            {
                tp.SetPrice(i, Channel.TK, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i + tp.Count])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i + tp.Count]));
            }
            #endregion

            // Plate volume: 0.60456 × 0.17756 × 0.002 ≈ 2.147e-4 m³, later used for both channel
            // volumes.
            d = HotLengthPlate * HotWidthPlate * HotThicknessPlate;

            #region HotFeatures
            hf = CreateHotFeatures();

            // Fixed A to D dimensions for this model, shared by all 25 sizes.
            hf.A = 188; hf.B = 615;
            hf.C = 92; hf.D = 519;
            // L16 takes 25 ascending values from 36 to 602, stepping 23 or 24, with position i
            // matching GuidString[i].
            tp_L16 = GetFrames(tp.Count);
            i = 0;
            tp_L16[i++] = 36;
            tp_L16[i++] = 59;
            tp_L16[i++] = 83;
            tp_L16[i++] = 106;
            tp_L16[i++] = 130;
            tp_L16[i++] = 154;
            tp_L16[i++] = 177;
            tp_L16[i++] = 201;
            tp_L16[i++] = 224;
            tp_L16[i++] = 248;
            tp_L16[i++] = 272;
            tp_L16[i++] = 295;
            tp_L16[i++] = 319;
            tp_L16[i++] = 342;
            tp_L16[i++] = 366;
            tp_L16[i++] = 390;
            tp_L16[i++] = 413;
            tp_L16[i++] = 437;
            tp_L16[i++] = 460;
            tp_L16[i++] = 484;
            tp_L16[i++] = 508;
            tp_L16[i++] = 531;
            tp_L16[i++] = 555;
            tp_L16[i++] = 578;
            tp_L16[i++] = 602;
            hf.L16 = tp_L16;
            he.Features = hf;
           
            // The 25 weights run from 10 to 109 in steps of 4 or 5 and are paired with sizes by
            // position.
            tp_weight = AllocateWeightMemory(tp.Count);
            i = 0;
            tp_weight[i++] = 10;
            tp_weight[i++] = 14;
            tp_weight[i++] = 18;
            tp_weight[i++] = 22;
            tp_weight[i++] = 27;
            tp_weight[i++] = 31;
            tp_weight[i++] = 35;
            tp_weight[i++] = 39;
            tp_weight[i++] = 43;
            tp_weight[i++] = 47;
            tp_weight[i++] = 51;
            tp_weight[i++] = 55;
            tp_weight[i++] = 59;
            tp_weight[i++] = 63;
            tp_weight[i++] = 68;
            tp_weight[i++] = 72;
            tp_weight[i++] = 76;
            tp_weight[i++] = 80;
            tp_weight[i++] = 84;
            tp_weight[i++] = 88;
            tp_weight[i++] = 92;
            tp_weight[i++] = 96;
            tp_weight[i++] = 100;
            tp_weight[i++] = 104;
            tp_weight[i++] = 109;
            // Lowers each weight by one, so the stored table runs from 9 to 108.
            for (i = 0; i < tp_weight.Length; i++)
            {
                tp_weight[i]--;
            }
            he.TP.Weight = tp_weight;
            #endregion

            he.TP.tinkeredType = TinkeredType.Dorrevia;
			// The same 2.147e-4 m³ plate volume is used for both the hot and the cold channel.
			he.ChannelVolumeHot = he.ChannelVolumeCold = d;

            // SetMaxChannels runs once TP, Features and volumes are in place.
            he.SetMaxChannels();

            m_list.Add(he);
        }		

		/// <summary>
		/// Builds one single-channel entry, TL only, with 13 sizes. Here L16 and weights are
		/// computed from each size's plate split with linear formulas instead of being listed.
		/// </summary>
		private void Add_Dorrevia_XB66()
		{
			int i, j;
			double d;
            TinkeredProperty tp;
			HotExchanger he;
            int[] tp_L16 = null;
            int[] tp_weight = null;
            HotFeatures hf = null;

            i = 0; j = 0;
	        he = CreateHotExchanger();

            #region Установка горячих параметров
                        
            double HotWidthPlate, HotLengthPlate, HotThicknessPlate;

            //НАЛИЧИЕ ГОРЯЧИХ ПАРАМЕТРОВ:
            //---------------------------
            HotWidthPlate = 0.290; //Ширина, м
            HotLengthPlate = 0.700; //Длина, м
            HotThicknessPlate = 0.0024; //Толщина пластины, м
            //---------------------------

            double HotLength, HotTx, HotKx, HotBx;

            // The only correlation record is on TL, with Kx = 143.4 and d = -0.3.
            HotLength = 0.663; HotTx = 0.33;
            HotBx = +0.63;
            HotKx = +1.434E2;
            d = -0.3E0;
            he.AddHotRecord(Channel.TL, HotLength, HotTx, HotThicknessPlate,
                            HotWidthPlate, HotLengthPlate, HotBx, HotKx, d);

            #endregion
            
			#region NormalChannelConfig
			// The thirteen GUIDs and thirteen plate splits line up with the first argument, and
			// the single TL channel lines up with the second.
			tp  = CreateTinkeredProperty(13, 1);
			tp.deltaP = 0.00025;
	        he.TP = tp;
	        he.SetInvariantValues(m_dorreviaCollection.XB66, 0.65e-001, 0.183E0);
	        // Sets both DyHot1 and DyCold1 to 0.075.
	        he.DyHot1 = he.DyCold1 = 0.075E0;
	        he.PTOType = 1;
	        he.FrameType = FrameComposition.BR;
	        he.KSI = 1.25;
            he.crmName = m_crmNames.Dorrevia_66;
            he.crmPtoType = m_dorreviaCollection.Prefix;
            // Dns holds a copy of DyHot's value taken here.
            he.Dns = new double[] { he.DyHot };

            // Thirteen TL article GUIDs at indices 0 to 12; j ends at 13 and is not used again in
            // this method.
            tp.GuidString[j++] = "93b1d5e5-6204-49d3-bce9-97ad457773ea";
            tp.GuidString[j++] = "739bf4fa-6ef9-495f-b8d9-501b9eecfd9b";
            tp.GuidString[j++] = "292409bf-d509-48ef-bf68-0be85d3c6b01";
            tp.GuidString[j++] = "9761eb52-e137-4306-be94-b6c419cb31f5";
            tp.GuidString[j++] = "892474e4-7e7c-42fb-865e-059eeb6aa57a";
            tp.GuidString[j++] = "b4af143e-bbdf-4384-a99f-a812f5d0546f";
            tp.GuidString[j++] = "579f0492-cff4-43ff-a05c-a7927e7e3513";
            tp.GuidString[j++] = "81e80f0b-0ded-469e-a530-b23a3d424a61";
            tp.GuidString[j++] = "ea93fbb0-af55-4f63-ac78-2f240c752103";
            tp.GuidString[j++] = "a42e35f5-604b-4409-8d6f-a743cd557d2a";
            tp.GuidString[j++] = "90873448-fdd0-439c-82a8-79e8af5332c7";
            tp.GuidString[j++] = "f7d00670-065d-478c-b9f5-2388d021f155";
            tp.GuidString[j++] = "ccfca8bd-5bdd-4906-996a-0cd90c959121";

            for (i = 0; i < tp.Count; i++)
            {
                // Each price is narrowed to float and stored under TL for size i, together with
                // that article's delivery value.
                tp.SetPrice(i, Channel.TL, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i])));
                tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));
            }            

            // The plate splits must be set before the L16 and weight loops below, which read them
            // back with GetPlateSplit; entry i is the split for size i, rising from 40 to 200.
            i = 0;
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
            tp.SetPlateSplit(i++, 160);
            tp.SetPlateSplit(i++, 180);
            tp.SetPlateSplit(i++, 200);
			#endregion

            #region HotFeatures
            hf = CreateHotFeatures();

            hf.A = 296; hf.B = 706;
            hf.C = 180; hf.D = 583;
            tp_L16 = GetFrames(tp.Count);
            for (i = 0; i < tp.Count; i++)
            {
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // neighbour. For a split of 40 this gives 13 + 56 = 69, and for 200 it gives 13 +
                // 280 = 293.
                tp_L16[i] = Convert.ToInt32(13.0 + 1.4*tp.GetPlateSplit(i));
            }
            hf.L16 = tp_L16;
            he.Features = hf;

            tp_weight = AllocateWeightMemory(tp.Count);
            for (i = 0; i < tp.Count; i++)
            {
                // For example, a split of 40 gives 13.6 + 17.2 = 30.8, which rounds to 31, and 200
                // gives 13.6 + 86 = 99.6, which rounds to 100. Unlike the listed tables of the
                // other methods, these values are not lowered by one.
                tp_weight[i] = Convert.ToInt32(13.6 + 0.43 * tp.GetPlateSplit(i));
            }            
            he.TP.Weight = tp_weight;
            #endregion

            // The tinkered type is set through he.TP, so this depends on TP being assigned
            // earlier.
            he.TP.tinkeredType = TinkeredType.Dorrevia;

            // Called after TP and Features are attached, just before the entry is added to m_list.
            he.SetMaxChannels();

            m_list.Add(he);
		}

		/// <summary>
		/// Builds three entries that differ by channel, TK, TM or TL, each with its own
		/// correlations, GUIDs and name. They share twelve frame sizes, one HotFeatures setup, one
		/// weight table and fixed channel volumes.
		/// </summary>
		private void Add_Dorrevia_XB70()
		{
			int i, j;
            HotExchanger he;
            TinkeredProperty tp;
            #region Feauture
            // Twelve plate splits; every loop below indexes this array with i up to 11, so it must
            // not be shorter than tp.Count.
            int[] Frames = { 50, 60, 70, 80, 90, 100, 110, 120, 140, 160, 180, 200 };
            // Despite its name, Weights is filled with the L16 values and handed to hf.L16, while
            // Weight becomes TP.Weight.
            int[] Weights = GetFrames(12);
            int[] Weight = AllocateWeightMemory(12);
	        double HotWidthPlate    = 0.355      ;
	        double HotLengthPlate   = 0.98       ;
	        // Channel volumes are given as constants here rather than computed from plate
	        // dimensions, and hot and cold differ.
	        double HotVolume        = 0.00055    ;
	        double ColdVolume       = 0.0007     ;
	
	        i=0;
	        for(; i<12; i++)
	        {
		        // For example, frame 50 gives L16 = 10 + 135 = 145 and weight = 40 + 75 = 115,
		        // while frame 200 gives 550 and 340; Convert.ToInt32 rounds to the nearest
		        // integer.
		        Weights[i]=Convert.ToInt32(10.0 + 2.7*Frames[i]) ;
		        Weight[i]=Convert.ToInt32(40.0 + 1.5*Frames[i]) ;
	        }
	
            // The hf built here, and the arrays behind it, are attached to all three exchangers.
            HotFeatures hf = new HotFeatures();
	        hf.A=280   ;
	        hf.B=520;
	        hf.C=184   ;
	        hf.D =424;
	        hf.L16=Weights    ;
            #endregion
                       
            // Each pass builds one variant: j = 0 uses the TK channel, j = 1 the TM channel
            // and j = 2 the TL channel. Each variant gets its own correlations, articles and
            // name.
            for (j = 0; j < 3; j++)
            {
                // The locals are declared inside the loop, and every branch assigns each one
                // before use, so no value carries over from one pass to the next.
                double HotLength, HotTx, HotKx, HotBx, HotThicknessPlate;

                double d;
                Channel channel;
                // One pressure tolerance, 0.0004, is applied as deltaP to each variant's
                // TinkeredProperty.
                double pressureTolerance = 0.0004;

                // Each pass creates its own exchanger with new and sets the four usage flags
                // directly, so the three m_list entries are separate objects.
                he = new HotExchanger();
                he.UseInROL = false;
                he.UseOfflineSolvotro = true;
                he.UseOfflineDorrevia = false;
                he.UseInCRM = true;

                if (j == 0)
                {
                    #region Установка горячих параметров для OFFLINE SOLVOTRO

                    //НАЛИЧИЕ ГОРЯЧИХ ПАРАМЕТРОВ:
                    //---------------------------
                    HotThicknessPlate = 2.3e-3; //Толщина пластины, м
                    //---------------------------
                    HotLength = 0.66e+000; HotTx = 0.43e+000;
                    // TK hot record values: Bx 0.331, Kx 6.049 and d -0.15, all using the shared
                    // 0.355 by 0.98 m plate.
                    HotBx = 0.331e+000;
                    HotKx = 0.6049e+001;
                    d = -0.15e+000;
                    channel = Channel.TK;

                    he.AddHotRecord(channel, HotLength, HotTx, HotThicknessPlate,
                                    HotWidthPlate, HotLengthPlate, HotBx, HotKx, d);

                    HotLength = 0.6200e+000; HotTx = 0.43e+000;
                    HotBx = 0.368e+000;
                    // The second TK record goes in through AddAsymmRecord, which matches Asymm
                    // being set to true for this variant.
                    HotKx = 0.2025e+001;
                    d = -0.1e+000;
                    channel = Channel.TK;

                    he.AddAsymmRecord(channel, HotLength, HotTx, HotThicknessPlate,
                                    HotWidthPlate, HotLengthPlate, HotBx, HotKx, d);

                    // Twelve sizes on a single channel; each GUID list below has exactly twelve
                    // entries, written with i from 0.
                    tp = CreateTinkeredProperty(12, 1);
                    tp.deltaP = pressureTolerance;
                    i = 0;
                    tp.GuidString[i++] = "e14a1c61-5375-4a1d-82d3-ebb511a0172a";
                    tp.GuidString[i++] = "89627ce0-ae89-4f71-8796-e4a047ff7c31";
                    tp.GuidString[i++] = "65403eed-f960-47fd-af50-e444f188d0cd";
                    tp.GuidString[i++] = "d187dd57-d2fa-445b-abf8-db0ad239460e";
                    tp.GuidString[i++] = "7ddbfca2-3393-444b-a03e-b0268c847963";
                    tp.GuidString[i++] = "ad5cdf65-d79a-4aa5-ae6e-5da72d223fd4";
                    tp.GuidString[i++] = "5f4f7a46-6132-400e-9414-40d0d35b9121";
                    tp.GuidString[i++] = "64e4d2d3-308b-40b3-86c3-30f088487307";
                    tp.GuidString[i++] = "cbbeb62a-aa2a-4895-b70f-deffa51822f8";
                    tp.GuidString[i++] = "68473a99-04b9-4e9d-8f09-7aef8c6f514d";
                    tp.GuidString[i++] = "d6b10908-1818-483d-a3d6-00f085de1009";
                    tp.GuidString[i++] = "9b3f9f09-e131-4ef1-b4c7-c868b79709b7";
                    for (i = 0; i < tp.Count; i++)
                    {
                        // Prices for this variant are stored under TK, the channel of its two
                        // correlation records.
                        tp.SetPrice(i, Channel.TK, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i])));
                        tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));

                        // The plate split for size i is taken from Frames[i], the same frame that
                        // produced Weights[i] and Weight[i].
                        tp.SetPlateSplit(i, Frames[i]);
                    }
                    // TP is assigned after the loop, so the final he.TP.Weight and tinkeredType
                    // writes after the branches reach this tp.
                    he.TP = tp;

                    he.Name = m_dorreviaCollection.XB70L;
                    // The hot and cold Dy values differ, 0.072 against 0.114, and are set both
                    // plain and with the 1 suffix.
                    he.DyHot = 0.72E-1;
                    he.DyCold = 1.14E-1;
                    he.DyHot1 = 0.72E-1;
                    he.DyCold1 = 1.14E-1;
                    he.Sp = .316E0;
                    he.PTOType = 1;
                    he.FrameType = FrameComposition.BR;
                    // Marks the exchanger as using the asymmetric record added above.
                    he.Asymm = true;
                    he.crmName = m_crmNames.Dorrevia_70L;
                    #endregion
                }
                else if (j == 1)
                {
                    #region Установка горячих параметров для OFFLINE SOLVOTRO

                    //НАЛИЧИЕ ГОРЯЧИХ ПАРАМЕТРОВ:
                    //---------------------------
                    HotThicknessPlate = 2.3e-3; //Толщина пластины, м
                    //---------------------------
                    HotLength = 0.66e+000; HotTx = 0.43e+000;
                    // The TM hot record repeats the TK hot record's values on a different channel;
                    // only the asymmetric record, with Kx 8.447 and d -0.2, differs.
                    HotBx = 0.331e+000;
                    HotKx = 0.6049e+001;
                    d = -0.15e+000;
                    channel = Channel.TM;

                    he.AddHotRecord(channel, HotLength, HotTx, HotThicknessPlate,
                                    HotWidthPlate, HotLengthPlate, HotBx, HotKx, d);

                    HotLength = 0.6600e+000; HotTx = 0.43e+000;
                    HotBx = 0.331e+000;
                    HotKx = 0.8447e+001;
                    d = -0.2e+000;
                    channel = Channel.TM;

                    he.AddAsymmRecord(channel, HotLength, HotTx, HotThicknessPlate,
                                    HotWidthPlate, HotLengthPlate, HotBx, HotKx, d);

                    // Same twelve-entry layout as the TK variant, but with its own GUIDs.
                    tp = CreateTinkeredProperty(12, 1);
                    tp.deltaP = pressureTolerance;
                    i = 0;
                    tp.GuidString[i++] = "77eae3c2-4dbd-4f92-9860-bf7b9863e0e4";
                    tp.GuidString[i++] = "d4f37421-914e-4713-b934-ced5123344e4";
                    tp.GuidString[i++] = "f29be169-1acc-4362-8647-c693341b22bc";
                    tp.GuidString[i++] = "f6857ac3-8296-45b2-829b-5ebced387da6";
                    tp.GuidString[i++] = "716b4613-14d2-486c-aed8-3cfb7dd89655";
                    tp.GuidString[i++] = "c0cfee4e-0a50-4908-8f37-4fd4d455b5a0";
                    tp.GuidString[i++] = "67041e12-703c-4194-825c-c99d14ea0dc8";
                    tp.GuidString[i++] = "0cefdaca-3c3a-43a8-a0a0-047c5ce1d6e5";
                    tp.GuidString[i++] = "375d37cf-5a5c-4a69-a665-5e35561a5d58";
                    tp.GuidString[i++] = "f02ec81a-eb97-43eb-9497-9e1a5459d54a";
                    tp.GuidString[i++] = "b179e7e9-37a0-4632-96e6-3fd2236df4ed";
                    tp.GuidString[i++] = "b20a6cf1-93f3-407a-899e-5a74e6ec22ea";
                    for (i = 0; i < tp.Count; i++)
                    {
                        // Prices are stored on the TM channel, the same channel as this
                        // variant's correlation records.
                        tp.SetPrice(i, Channel.TM, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i])));
                        tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));

                        // Uses the same frame list as the other variants, so every variant has
                        // identical plate splits.
                        tp.SetPlateSplit(i, Frames[i]);
                    }
                    he.TP = tp;

                    he.Name = m_dorreviaCollection.XB70M;
                    // The Dy values and Sp of 0.316 are the same for every variant.
                    he.DyHot = 0.72E-1;
                    he.DyCold = 1.14E-1;
                    he.DyHot1 = 0.72E-1;
                    he.DyCold1 = 1.14E-1;
                    he.Sp = .316E0;
                    he.PTOType = 1;
                    he.FrameType = FrameComposition.BR;
                    he.Asymm = true;
                    he.crmName = m_crmNames.Dorrevia_70M;
                    #endregion
                }
                else
                {
                    #region Установка горячих параметров для OFFLINE SOLVOTRO

                    //НАЛИЧИЕ ГОРЯЧИХ ПАРАМЕТРОВ:
                    //---------------------------
                    HotThicknessPlate = 2.3e-3; //Толщина пластины, м
                    //---------------------------
                    HotLength = 0.69e+000; HotTx = 0.43e+000;
                    // The TL variant uses length 0.69 for both records; its hot Kx is 7.705 and
                    // its asymmetric Kx is 10.742.
                    HotBx = 0.295e+000;
                    HotKx = 0.7705e+001;
                    d = -0.1e+000;
                    channel = Channel.TL;

                    he.AddHotRecord(channel, HotLength, HotTx, HotThicknessPlate,
                                    HotWidthPlate, HotLengthPlate, HotBx, HotKx, d);

                    HotLength = 0.69e+000; HotTx = 0.43e+000;
                    HotBx = 0.295e+000;
                    HotKx = 0.10742e+002;
                    d = -0.15e+000;
                    channel = Channel.TL;

                    he.AddAsymmRecord(channel, HotLength, HotTx, HotThicknessPlate,
                                    HotWidthPlate, HotLengthPlate, HotBx, HotKx, d);

                    // Same twelve-entry layout with the TL variant's own GUIDs.
                    tp = CreateTinkeredProperty(12, 1);
                    tp.deltaP = pressureTolerance;
                    i = 0;
                    tp.GuidString[i++] = "d29d6434-c2af-4cb1-a137-db68a4199f54";
                    tp.GuidString[i++] = "daf5f6df-32cc-42f7-8871-9c8102de5f5c";
                    tp.GuidString[i++] = "9847ce49-e8f8-4ebc-af6d-423572737e2e";
                    tp.GuidString[i++] = "c3d5c6ce-e449-4d14-860b-1f9f3bcf7aa6";
                    tp.GuidString[i++] = "a536771c-e7b2-42cb-ab99-f6ae3f3e68d1";
                    tp.GuidString[i++] = "602b3abd-0578-4731-99a6-f0e4ab75bc39";
                    tp.GuidString[i++] = "f9ee8832-3034-4b2f-9ea7-f476b12f4279";
                    tp.GuidString[i++] = "f26f52f4-f791-491b-9aef-b39a7581adf4";
                    tp.GuidString[i++] = "ef1df3eb-8c0c-4fce-a280-76875f242352";
                    tp.GuidString[i++] = "d92af7ad-c6cd-468c-ba29-de9d5e17603c";
                    tp.GuidString[i++] = "43ea4c1f-f040-4dee-a3e5-c6be26c5ec8c";
                    tp.GuidString[i++] = "eede3039-2c82-42ea-9927-e8f2ef263075";
                    for (i = 0; i < tp.Count; i++)
                    {
                        // Prices are stored on the TL channel, the same channel as this variant's
                        // correlation records.
                        tp.SetPrice(i, Channel.TL, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i])));
                        tp.SetDelivery(i, GetDeliveryFromXML(tp.GuidString[i]));

                        // The plate split again comes from Frames[i], which must hold at least
                        // tp.Count entries.
                        tp.SetPlateSplit(i, Frames[i]);
                    }
                    he.TP = tp;

                    // The name and crmName are the only identity members that change between
                    // variants.
                    he.Name = m_dorreviaCollection.XB70H;
                    he.DyHot = 0.72E-1;
                    he.DyCold = 1.14E-1;
                    he.DyHot1 = 0.72E-1;
                    he.DyCold1 = 1.14E-1;
                    he.Sp = .316E0;
                    he.PTOType = 1;
                    he.FrameType = FrameComposition.BR;
                    he.Asymm = true;
                    he.crmName = m_crmNames.Dorrevia_70H;
                    #endregion
                }

                // These settings are the same for every variant and run after the branch, so they
                // apply whichever channel was chosen.
                he.crmPtoType = m_dorreviaCollection.Prefix;
                // Copies the value of DyHot set in the branch, 0.072, into a new array.
                he.Dns = new double[] { he.DyHot };
				he.connection = 1;
                he.KSI = 1.002;

                // All three exchangers reference the same Weights and Weight arrays, so changing
                // an entry through one of them changes it for every variant.
                he.Features = hf;
                he.TP.Weight = Weight;
                he.TP.tinkeredType = TinkeredType.Dorrevia;
                // Fixed volumes of 0.00055 m³ hot and 0.0007 m³ cold, rather than a
                // plate-dimension product.
                he.ChannelVolumeHot = HotVolume;
                he.ChannelVolumeCold = ColdVolume;

                // SetMaxChannels runs once per variant, after that variant's TP, Features and
                // volumes are set.
                he.SetMaxChannels();

                // Each pass adds one exchanger, so m_list gains three entries in the order TK, TM,
                // TL.
                m_list.Add(he);
            }                                
		}
	}
}
