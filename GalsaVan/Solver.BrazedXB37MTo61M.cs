/*
 * Builds a set of TalveNex.HotExchanger entries and appends each one to the shared m_list of this
 * partial Solver class. Every Add_ method follows the same path: it fills in a channel record,
 * sets flags and coefficients, and creates a TinkeredProperty table of size variants. Each variant
 * pairs a GUID string with a plate count. A loop then looks up weight, price and delivery for each
 * GUID through GetWeightFromXML, GetPriceFromXML and GetDeliveryFromXML, and turns the plate count
 * into an integer length through a linear formula. The methods read m_crmNames and write m_list,
 * and do not depend on each other, but within each method the order of steps matters.
 */
using System;

using Utility;

namespace GalsaVan
{
	public partial class Solver : TalveNex.Solver_Base
	{
		/// <summary>
		/// Adds one model with 15 variants whose plate counts run from 10 to 120. The exchanger is
		/// only added to m_list at the very end, so a lookup that throws part way through leaves
		/// m_list unchanged for this model.
		/// </summary>
		private void Add_XB37M() 
		{
			XB_Names ptoType = new XB_Names();

			TalveNex.HotExchanger hotExchanger = new TalveNex.HotExchanger();
            double width = 0.025;
            double dy = 0.022;
			double height = 0.056;

			// The arguments are positional. Other methods pass locals with different names in the
			// same slots, so the slot, not the local's name, decides what each value feeds. The
			// 0.002 here is a separate value from the local dy, which goes to DyHot1 further down.
			hotExchanger.AddHotRecord(
				TalveNex.Channel.TM, 
				0.74,
				0.43,
				0.002,
				0.1122,
				0.5192,
				0.29103,
				19.21467,
				-0.19);

			// These flags are the same in every method of this file: only UseOfflineDorrevia is
			// false.
			hotExchanger.UseInROL = true;
			hotExchanger.UseOfflineSolvotro = true;
			hotExchanger.UseOfflineDorrevia = false;
			hotExchanger.UseInCRM = true;
			hotExchanger.UseInWebAPI = true;

			int i = 0;
			// Asks for 15 variant slots and 1 as the second count. Index i ties GuidString[i] to
			// plate split i, so adding or removing a variant means editing both lists below in
			// step and keeping their order.
			TalveNex.TinkeredProperty tp = this.CreateTinkeredProperty(15, 1);
			tp.deltaP = 0.00025;
			tp.GuidString[i++] = "23979499-690a-4e1c-ad5a-d74a998be5a5";
            tp.GuidString[i++] = "2fffedec-a0ba-4983-ae66-9b7aaaee4ec7";
            tp.GuidString[i++] = "1d04db17-0c73-4a74-8dcd-2e4dd26ae351";
            tp.GuidString[i++] = "4a7e2a29-f78d-46aa-a1e3-1022da045e90";
            tp.GuidString[i++] = "03a783af-34be-466b-85ff-dc35807b0287";
            tp.GuidString[i++] = "aa0593cf-44a4-43e8-a5ad-a09174d17cae";
            tp.GuidString[i++] = "4cb9b4b6-652b-48f3-9ed5-2aa619707a45";
            tp.GuidString[i++] = "1ea3ad19-f7e7-4ce8-ad8a-6e559f379f06";
            tp.GuidString[i++] = "7765c3f4-0e71-4c52-a722-4cc109b0eb57";
            tp.GuidString[i++] = "002376bb-9a54-49c2-82d3-1552590bc3fd";
            tp.GuidString[i++] = "6f32fc6d-b5f9-44ea-b684-df5fb8a937fa";
            tp.GuidString[i++] = "750c893a-244a-45db-9028-a4bd4da21238";
            tp.GuidString[i++] = "d7763440-6a09-44bc-98a2-377bcd355f96";
            tp.GuidString[i++] = "f088d554-69d6-4118-92c3-471f21ad0af3";
            tp.GuidString[i++] = "a765dd3b-fce0-45da-bb2f-576d8661ca08";
			
			// Resets the shared counter so that the plate splits start at slot 0 and line up with
			// the GUIDs written above.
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

			// Runs before SetMaxChannels and before the guid and Dy assignments. Later lines such
			// as the Dns array read exchanger state, so moving these calls changes what those
			// lines see.
			hotExchanger.SetInvariantValues(ptoType.XB37M, width, height);
            hotExchanger.SetMaxChannels();
			hotExchanger.guid = new Guid("ACF4BC1E-1B45-44C6-B6AF-3D5D4D20C0BC");

			// A chained assignment: both DyHot1 and DyCold1 receive dy (0.022).
			hotExchanger.DyHot1  =
			hotExchanger.DyCold1 = dy;
		
			hotExchanger.PTOType = 1;
			hotExchanger.KM = 1.0;
			hotExchanger.KP = 1.0;
			hotExchanger.KSI = 1.03563;

			hotExchanger.FrameType = FrameComposition.BR;

			hotExchanger.crmName = m_crmNames.XB37M;
			hotExchanger.crmPtoType = ptoType.Prefix;

			// Builds a one-element array from whatever DyHot holds at this point, after the setup
			// calls above. Keep this line after them.
			hotExchanger.Dns = new double[]{hotExchanger.DyHot};
			hotExchanger.connection = 1;
			hotExchanger.components = new string[]{KitConstant.M};
			
			TalveNex.HotFeatures hf = new TalveNex.HotFeatures();
			hf.A = 119;
			hf.B = 525;
			hf.C = 72;
			hf.D = 479;

			// Both arrays are sized from tp.Count, so they match the slot count given to
			// CreateTinkeredProperty, as seen through tp.Count.
			int[] values   = new int[tp.Count];
			int[] weightKg = new int[tp.Count];
			
			// Reads GetPlateSplit for every slot, so the plate splits must already be set above.
			// Each pass does three lookups keyed by the variant's GUID string, and any lookup that
			// throws stops the method before m_list.Add.
			for (int i1 = 0; i1 < tp.Count; i1++)
			{		
                // A length rises by 1.73 for each plate above a base of 10, and Convert.ToInt32
                // rounds to the nearest integer. For example, 10 plates gives 27.3 → 27, and 16
                // plates gives 37.68 → 38.
                values[i1] = Convert.ToInt32(10 + 1.73 * tp.GetPlateSplit(i1));
                // The weight is rounded to an int by Convert.ToInt32, and the price is narrowed to
                // a float before it is stored with SetPrice.
                weightKg[i1] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[i1]));
				tp.SetPrice(i1, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i1])));
				tp.SetDelivery(i1, GetDeliveryFromXML(tp.GuidString[i1]));
			}

			// The array is attached only after the loop has filled every entry.
			hf.L16 = values;

			tp.Weight = weightKg;

			hotExchanger.TP = tp;
			hotExchanger.Features = hf;
			// Hot and cold channel volumes are given the same value through a chained assignment.
			hotExchanger.ChannelVolumeHot =
			hotExchanger.ChannelVolumeCold = 7.000000000000001e-05;

			// The last step: the fully configured exchanger joins the shared list.
			m_list.Add(hotExchanger);
		}

		/// <summary>
		/// Matches Add_XB37M except for the TL channel, the record values, KSI, the 1.45 length
		/// slope, the H component, the guid and the channel volume. It uses the same 15 plate
		/// counts.
		/// </summary>
		private void Add_XB37H() 
		{
			XB_Names ptoType = new XB_Names();
			TalveNex.HotExchanger hotExchanger = new TalveNex.HotExchanger();
			double width = 0.025;
			double dy = 0.022;
			double height = 0.056;

			hotExchanger.AddHotRecord(
				TalveNex.Channel.TL, 
				0.75,
				0.43,
				0.0012,
				0.1122,
				0.5192,
				0.22062,
				5.59728,
				-0.14);

			hotExchanger.UseInROL = true;
			hotExchanger.UseOfflineSolvotro = true;
			hotExchanger.UseOfflineDorrevia = false;
			hotExchanger.UseInCRM = true;
			hotExchanger.UseInWebAPI = true;

			int i = 0;
			// Same layout as Add_XB37M: 15 slots, filled in matching order by the GUID list and
			// the split list below.
			TalveNex.TinkeredProperty tp = this.CreateTinkeredProperty(15, 1);
			tp.deltaP = 0.00025;
			tp.GuidString[i++] = "724fce69-43ee-4106-9b6a-070cd9fcb717";
            tp.GuidString[i++] = "3eab4e8c-067f-44ab-b43b-458b3f6acd93";
            tp.GuidString[i++] = "b02b944b-32a3-4bc1-93bd-158438517d79";
            tp.GuidString[i++] = "a5de7d8f-752d-4998-867e-2734a7859e2d";
            tp.GuidString[i++] = "8d284736-ef2d-40df-ace2-5a906d7daf41";
            tp.GuidString[i++] = "433a20b9-71d0-4991-86b7-e8d28abfd995";
            tp.GuidString[i++] = "0eec8c8c-38c2-48d3-86a9-0d18ac1bf462";
            tp.GuidString[i++] = "ceef6064-b6d4-4c7e-af3d-577a4fdddf32";
            tp.GuidString[i++] = "69e6c6b3-ef5f-4b37-b9ca-d17542950251";
            tp.GuidString[i++] = "b32476d4-f74d-4b5d-8b64-ddfffaac1c17";
            tp.GuidString[i++] = "1488c1e7-9f0f-4b37-aeb2-fe2495fccb07";
            tp.GuidString[i++] = "8cb3530e-556e-4736-a224-ed3573976cac";
            tp.GuidString[i++] = "8d06c004-7b7a-4e20-96d7-148f18a88a03";
            tp.GuidString[i++] = "0db6ce51-a7a8-452d-878b-f11972c77f6c";
            tp.GuidString[i++] = "b9e7f592-7f31-4c3d-9bc8-f662dae31a47";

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

			// The order is the same as in Add_XB37M: invariants, then max channels, then guid.
			hotExchanger.SetInvariantValues(ptoType.XB37H, width, height);
            hotExchanger.SetMaxChannels();
			hotExchanger.guid = new Guid("C4447B27-29E4-4DC6-9E06-E282F0040079");

			hotExchanger.DyHot1 =
			hotExchanger.DyCold1 = dy;

			hotExchanger.PTOType = 1;
			hotExchanger.KM = 1.0;
			hotExchanger.KP = 1.0;
			hotExchanger.KSI = 1.04037;

			hotExchanger.FrameType = FrameComposition.BR;

			hotExchanger.crmName = m_crmNames.XB37H;
			hotExchanger.crmPtoType = ptoType.Prefix;

			hotExchanger.Dns = new double[]{hotExchanger.DyHot};
			hotExchanger.connection = 1;
			hotExchanger.components = new string[]{KitConstant.H};
			
			TalveNex.HotFeatures hf = new TalveNex.HotFeatures();
			hf.A = 119;
			hf.B = 525;
			hf.C = 72;
			hf.D = 479;

			int[] values   = new int[tp.Count];
			int[] weightKg = new int[tp.Count];
			
			for (int i2 = 0; i2 < tp.Count; i2++)
			{		
                // For example, 16 plates gives 10 + 23.2 = 33.2, which Convert.ToInt32 rounds to
                // 33. A plate count that lands the result on exactly .5 would round to the even
                // neighbour.
                values[i2] = Convert.ToInt32(10 + 1.45 * tp.GetPlateSplit(i2));
                weightKg[i2] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[i2]));
				tp.SetPrice(i2, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i2])));
				tp.SetDelivery(i2, GetDeliveryFromXML(tp.GuidString[i2]));
			}

			hf.L16 = values;

			tp.Weight = weightKg;

			hotExchanger.TP = tp;
			hotExchanger.Features = hf;
			hotExchanger.ChannelVolumeHot =
			hotExchanger.ChannelVolumeCold = 5.7e-05;

			// Appends this model after Add_XB37M's entry only if the caller invokes them in that
			// order.
			m_list.Add(hotExchanger);
		}

		/// <summary>
		/// Adds a model with 11 variants. Here the plate counts are kept in a local array and
		/// written inside the loop, instead of through a separate list of SetPlateSplit calls.
		/// </summary>
		private void Add_XB51L() 
		{
			XB_Names ptoType = new XB_Names();
			TalveNex.HotExchanger hotExchanger = new TalveNex.HotExchanger();
			// This array decides the variant count. Its length becomes the first argument of
			// CreateTinkeredProperty, so the GUID list below must have the same number of entries
			// (11).
			int[] platesCount = { 30, 36, 40, 50, 60, 70, 80, 90, 100, 110, 120 };
			int hotChannelsCount = platesCount.Length;
			int coldChannelsCount = 1;
				
			hotExchanger.UseInROL = true;
			hotExchanger.UseOfflineSolvotro = true;
			hotExchanger.UseOfflineDorrevia = false;
			hotExchanger.UseInCRM = true;
			hotExchanger.UseInWebAPI = true;


			double width = 0.81;
			double height = 0.43;
			double dy = 0.0023;


			double Cp = 0.25;
			double Ga = 0.46;
			double Pt = 0.06316;
			double K_Chught = 7.32348;
			double Kp = -0.16;
			double KSI = 0.67069;

			double L_Perehod = 0.05;
			double Height_Truba = 0.052;
			double H_Flanezh = 0.105;
	

			// The local dy (0.0023) goes into the record, while DyHot1 and DyCold1 get
			// Height_Truba further down.
			hotExchanger.AddHotRecord(TalveNex.Channel.TK, 
				width, height, dy,
				Cp, Ga, Pt, K_Chught, Kp);

			TalveNex.TinkeredProperty tp = 
				this.CreateTinkeredProperty(hotChannelsCount, 
				coldChannelsCount);
			tp.deltaP = 0.00030;

			int i = 0;
			tp.GuidString[i++] = "65b7b544-599b-4bef-93b9-d502748f7381";
			tp.GuidString[i++] = "e8228a4d-1580-42fd-8819-4614c56995fe";
			tp.GuidString[i++] = "f43f5133-cff8-49f7-8b8a-294e9dce7e53";
			tp.GuidString[i++] = "e8497cc5-71a0-4f04-84e8-7594adfc5994";
			tp.GuidString[i++] = "84b44f58-dbe0-4eb4-9276-8bc6652b029c";
			tp.GuidString[i++] = "15df241b-cfdc-427d-88fb-3985bbc7d393";
			tp.GuidString[i++] = "252f0bff-d5b0-4360-a6e7-b83fbef22438";
			tp.GuidString[i++] = "ee13be17-9016-40b4-86cf-035b75396ba1";
			tp.GuidString[i++] = "07e716d5-f72b-46a4-871b-32f87a60c95a";
			tp.GuidString[i++] = "ef31ce53-25b4-4bd7-abb8-810597605ee9";
			tp.GuidString[i++] = "ae78e304-f3f4-433e-b0cf-6a2d02ad308f";
	
			// Unlike the XB37 methods, this call receives L_Perehod and H_Flanezh (0.05 and
			// 0.105), not the width and height locals.
			hotExchanger.SetInvariantValues(ptoType.XB51L, L_Perehod, H_Flanezh);
            hotExchanger.SetMaxChannels();
			hotExchanger.guid = new Guid("6AFB403E-36BF-4B99-B278-750A127B39B6");

			// Both values become 0.052.
			hotExchanger.DyHot1  =
			hotExchanger.DyCold1 = Height_Truba;

			hotExchanger.PTOType = 1;
			hotExchanger.KM = 1.0;
			hotExchanger.KP = 1.0;

			hotExchanger.FrameType = FrameComposition.BR;

			hotExchanger.KSI = KSI;

			hotExchanger.crmName = m_crmNames.XB051L;
			hotExchanger.crmPtoType = ptoType.Prefix;

			// DyHot is read here after the assignments above, the same ordering rule as in
			// Add_XB37M.
			hotExchanger.Dns = new double[]{hotExchanger.DyHot};
			hotExchanger.connection = 1;
			hotExchanger.components = new string[]{KitConstant.L};
			
			TalveNex.HotFeatures hf = new TalveNex.HotFeatures();
			hf.A = 256;
			hf.B = 466;
			hf.C = 170;
			hf.D = 380;

			int[] values   = new int[tp.Count];
			int[] weightKg = new int[tp.Count];
			
			// The loop indexes platesCount directly with the slot index. If tp.Count ever exceeded
			// platesCount.Length (11), the loop would throw IndexOutOfRangeException.
			for (int i3 = 0; i3 < tp.Count; i3++)
			{
				// For example, 30 plates gives 12 + 78 = 90, and 36 plates gives 12 + 93.6 = 105.6
				// → 106.
				values[i3] = Convert.ToInt32(12 + 2.6 * platesCount[i3]);
				weightKg[i3] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[i3]));
				tp.SetPrice(i3, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i3])));
				tp.SetDelivery(i3, GetDeliveryFromXML(tp.GuidString[i3]));
				
				// Nothing in the loop reads the plate split back, so setting it after the lookups
				// does not change any computed value.
				tp.SetPlateSplit(i3, platesCount[i3]);
			}

			hf.L16 = values;
			tp.Weight = weightKg;
			
			// Features and TP are assigned in the reverse order from the XB37 methods. Neither
			// assignment reads the other.
			hotExchanger.Features = hf; 
			hotExchanger.TP = tp;
			hotExchanger.ChannelVolumeHot =
			hotExchanger.ChannelVolumeCold = 0.00020999999999999998;

			m_list.Add(hotExchanger);
		}
		/// <summary>
		/// Adds a model built the same way as Add_XB51L, with the same 11 plate counts, a TM
		/// channel and its own coefficients.
		/// </summary>
		private void Add_XB52M() 
		{
			XB_Names ptoType = new XB_Names();
			TalveNex.HotExchanger hotExchanger = new TalveNex.HotExchanger();
			int[] platesCount = { 30, 36, 40, 50, 60, 70, 80, 90, 100, 110, 120 };

			hotExchanger.UseInROL = true;
			hotExchanger.UseOfflineSolvotro = true;
			hotExchanger.UseOfflineDorrevia = false;
			hotExchanger.UseInCRM = true;
			hotExchanger.UseInWebAPI = true;

			double _gln = 0.71;
			double _wdth = 0.43;
			double _dy = 0.0015;

			double _cp = 0.25;
			double _ga = 0.46;
			double _pt = 0.25604;
			double _k_chught = 5.96986;
			double _k_p = -0.15;

			double _ksi = 0.67096;

			double l_perehod = 0.05;
			double _height_truba = 0.052;
			double flanez = 0.105;


			hotExchanger.AddHotRecord(TalveNex.Channel.TM, 
				_gln, _wdth, _dy,
				_cp, _ga, _pt, _k_chught, _k_p);

			// The slot count comes from platesCount.Length, so the 11 GUIDs below must keep pace
			// with the array.
			TalveNex.TinkeredProperty tp = 
				this.CreateTinkeredProperty(platesCount.Length, 
				1);
			tp.deltaP = 0.00025;

			int i = 0;
			tp.GuidString[i++] = "d8895577-0d8e-4eaf-8892-f0678c989f01";
			tp.GuidString[i++] = "c6018993-c900-4f8d-9d4c-3ab685e2410d";
			tp.GuidString[i++] = "8ae1d8d7-c891-47d2-bdca-c13870139ce6";
			tp.GuidString[i++] = "a7469423-0dca-4372-8359-74ad9a347bf5";
			tp.GuidString[i++] = "6164c4c3-8a5f-4507-9722-0dfaca903cec";
			tp.GuidString[i++] = "6dbfbace-8abb-405e-b4c4-76789ad14ffd";
			tp.GuidString[i++] = "366ec0cc-d075-4f5a-a11e-55bef1638418";
			tp.GuidString[i++] = "7918a191-80b9-4bb4-a483-0d30fc335192";
			tp.GuidString[i++] = "e777e4d2-5c4a-4a8e-bde6-f0e972afac27";
			tp.GuidString[i++] = "a204ffc9-a8fe-4937-a15d-ae5d366cfe5c";
			tp.GuidString[i++] = "e7c47920-ae4f-43bc-bc09-f515845447cc";
	
			// Receives l_perehod and flanez (0.05 and 0.105), the same pair as Add_XB51L.
			hotExchanger.SetInvariantValues(ptoType.XB52M, l_perehod, flanez);
            hotExchanger.SetMaxChannels();
			hotExchanger.guid = new Guid("DC552A91-09B9-462D-A60E-96BF45684F77");

			hotExchanger.DyHot1  =
			hotExchanger.DyCold1 = _height_truba;

			hotExchanger.PTOType = 1;
			hotExchanger.KM = 1.0;
			hotExchanger.KP = 1.0;

            hotExchanger.FrameType = FrameComposition.BR;
			hotExchanger.KSI = _ksi;

			hotExchanger.crmName = m_crmNames.XB52M;
			hotExchanger.crmPtoType = ptoType.Prefix;

			hotExchanger.Dns = new double[]{hotExchanger.DyHot};
			hotExchanger.connection = 1;
			hotExchanger.components = new string[]{KitConstant.M};
			
			TalveNex.HotFeatures hf = new TalveNex.HotFeatures();
			hf.A = 256;
			hf.B = 466;
			hf.C = 170;
			// D is 379 here, compared with 380 in Add_XB51L; A, B and C are the same.
			hf.D = 379;

			int[] values   = new int[tp.Count];
			int[] weightKg = new int[tp.Count];
			
			for (int i1 = 0; i1 < tp.Count; i1++)
			{
				// For example, 30 plates gives 17.6 + 52.5 = 70.1 → 70, and 36 plates gives 17.6 +
				// 63 = 80.6 → 81.
				values[i1] = Convert.ToInt32(17.6 + 1.75 * platesCount[i1]);
				weightKg[i1] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[i1]));
				// The split is stored before the price and delivery lookups. Nothing here reads it
				// back, so this order is free.
				tp.SetPlateSplit(i1, platesCount[i1]);
				tp.SetPrice(i1, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i1])));
				tp.SetDelivery(i1, GetDeliveryFromXML(tp.GuidString[i1]));
			}

			hf.L16 = values;
			tp.Weight = weightKg;
			
			hotExchanger.Features = hf; 
			hotExchanger.TP = tp;
			hotExchanger.ChannelVolumeHot =
			hotExchanger.ChannelVolumeCold = 0.000158;

            m_list.Add(hotExchanger);
		}

        /// <summary>
        /// Adds a model with 15 variants whose plate counts run from 30 to 200. It builds
        /// TinkeredProperty with new instead of CreateTinkeredProperty, and assigns no guid, KM or
        /// KP.
        /// </summary>
        private void Add_XB59M()
        {
            XB_Names ptoType = new XB_Names();

            TalveNex.HotExchanger hotExchanger = new TalveNex.HotExchanger();

            double width = 0.73;
            double height = 0.43;
            double dy = 0.0015;
            double boundsWidth = 0.18;
            double boundsHeight = 0.607;
            double perekat = 0.2788;
            double khudGa = 4.06433;
            double khudPt = -0.12;

            double ksi = 0.5476;

            double l_perehod = 0.05;

            double Height_Truba = 0.048;
            double H_Flanezh = 0.1;

            hotExchanger.UseInROL = true;
            hotExchanger.UseOfflineSolvotro = true;
            hotExchanger.UseOfflineDorrevia = false;
            hotExchanger.UseInCRM = true;
            hotExchanger.UseInWebAPI = true;

            // The same positional slots as in the other AddHotRecord calls. Here the fourth to
            // sixth values are named boundsWidth, boundsHeight and perekat.
            hotExchanger.AddHotRecord(TalveNex.Channel.TM,
                width, height, dy, boundsWidth, boundsHeight,
                perekat, khudGa, khudPt);

            // Created directly with 15 slots and 1 as the second count. Both the GUID list and the
            // split list below must fill exactly these 15 slots, in matching order.
            TalveNex.TinkeredProperty tp = new TalveNex.TinkeredProperty(
                15, 1);
            tp.deltaP = 0.00025;

            int i = 0;
            tp.GuidString[i++] = "8954869c-207b-4af8-ad3c-b4523bc7dd76";
            tp.GuidString[i++] = "ee030e11-0906-423d-8714-86ef0b5b5c1c";
            tp.GuidString[i++] = "09827d3a-2e6e-4295-b4af-5a518fdb52a2";
            tp.GuidString[i++] = "2a269260-ee3b-4d72-a99e-f7c09351c84b";
            tp.GuidString[i++] = "39714972-0a13-4eda-824b-b3b9f146f83f";
            tp.GuidString[i++] = "f55750eb-0e46-401a-b288-b27841936b14";
            tp.GuidString[i++] = "1de8b00d-ca85-482e-a82a-64d6ccd929b0";
            tp.GuidString[i++] = "f4715ff4-de0b-47cf-90d6-0304b290bc5a";
            tp.GuidString[i++] = "4ebeace2-a459-44e5-86c2-63e45ed7c439";
            tp.GuidString[i++] = "e67348e0-4f8f-4ee3-b0b1-d0e9d024768a";
            tp.GuidString[i++] = "21ef0f3b-f2dd-47a7-94c9-14eb7e7347be";
            tp.GuidString[i++] = "492aa879-fcf4-4f9e-af8e-d58608021a35";
            tp.GuidString[i++] = "9ef78c25-f5fe-466a-8e9f-af6ff787b5c2";
            tp.GuidString[i++] = "39b8c349-cf23-466f-8dd0-dee4e94e3f5d";
            tp.GuidString[i++] = "39d425de-e86e-410a-96d4-ab503c133f71";

            i = 0;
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
            tp.SetPlateSplit(i++, 160);
            tp.SetPlateSplit(i++, 180);
            tp.SetPlateSplit(i++, 200);

            // Receives l_perehod (0.05) and H_Flanezh (0.1).
            hotExchanger.SetInvariantValues(ptoType.XB59M, l_perehod, H_Flanezh);
            hotExchanger.SetMaxChannels();
            // DyHot1 and DyCold1 both become 0.048.
            hotExchanger.DyHot1 =
            hotExchanger.DyCold1 = Height_Truba;

            hotExchanger.PTOType = 1;
            hotExchanger.FrameType = FrameComposition.BR;
            hotExchanger.KSI = ksi;
            hotExchanger.crmName = m_crmNames.XB59;
            hotExchanger.crmPtoType = ptoType.Prefix;

            hotExchanger.Dns = new double[] { hotExchanger.DyHot };
            hotExchanger.connection = 1;
            hotExchanger.components = new string[] { KitConstant.M };

            TalveNex.HotFeatures hf = new TalveNex.HotFeatures();
            hf.A = 186;
            hf.B = 613;
            hf.C = 92;
            hf.D = 519;
            // Features is assigned here, before hf.L16 is filled below, while the other methods
            // attach Features after L16.
            hotExchanger.Features = hf;

            int[] values = new int[tp.Count];
            int[] weightKg = new int[tp.Count];

            for (int i1 = 0; i1 < tp.Count; i1++)
            {
                // For example, 30 plates gives 11 + 52.5 = 63.5. That is a tie, so Convert.ToInt32
                // rounds to the even neighbour, 64. 36 plates gives 11 + 63 = 74.
                values[i1] = Convert.ToInt32(11 + 1.75 * tp.GetPlateSplit(i1));
                weightKg[i1] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[i1]));
                tp.SetPrice(i1, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i1])));
                tp.SetDelivery(i1, GetDeliveryFromXML(tp.GuidString[i1]));
            }

            hf.L16 = values;
            tp.Weight = weightKg;

            hotExchanger.ChannelVolumeHot =
            hotExchanger.ChannelVolumeCold = 0.00016;

            // TP is attached after tp.Weight has been filled.
            hotExchanger.TP = tp;

            m_list.Add(hotExchanger);
        }

		/// <summary>
		/// Adds a model with 8 variants whose plate counts run from 30 to 90, built with new
		/// TinkeredProperty like Add_XB59M.
		/// </summary>
		private void Add_XB61L() 
		{
			XB_Names ptoType = new XB_Names();

			TalveNex.HotExchanger hotExchanger = new TalveNex.HotExchanger();

			double width     = 0.72;
			double height    = 0.43;
			double dy        = 0.002;
			double boundsWidth  = 0.237;
            double boundsHeight = 0.519;
            double perekat = 0.24251;
			double khudGa = 6.22353;
			double khudPt = -0.13;

			double ksi = 1.17637;

			double l_perehod = 0.05;

			double Height_Truba = 0.04;
            double H_Flanezh = 0.117;

			hotExchanger.UseInROL = true;
			hotExchanger.UseOfflineSolvotro = true;
			hotExchanger.UseOfflineDorrevia = false;
			hotExchanger.UseInCRM = true;
			hotExchanger.UseInWebAPI = true;
	
			// A TK channel record. The argument slots are the same as in Add_XB59M.
			hotExchanger.AddHotRecord(TalveNex.Channel.TK, 
				width, height, dy, boundsWidth, boundsHeight, 
				perekat, khudGa, khudPt);

			TalveNex.TinkeredProperty tp = 
				new TalveNex.TinkeredProperty(8, 1);
			tp.deltaP = 0.00025;

			int i = 0;
			tp.GuidString[i++] = "c2e664d2-054a-4aaa-ae3d-6693d984e757";
			tp.GuidString[i++] = "21f0716e-2a7f-4435-b3af-28e40c73fe9e";
			tp.GuidString[i++] = "dcd416d7-2a71-4be3-b460-a09e702edd82";
			tp.GuidString[i++] = "e12a038a-52c3-4543-aabb-129e93c375b5";
			tp.GuidString[i++] = "e0557019-37cb-453e-a772-411c46a7093f";
			tp.GuidString[i++] = "ee88e774-0678-4fc3-b31f-5025d7d17281";
			tp.GuidString[i++] = "f057c970-2472-4e72-98e0-55c83f915945";
			tp.GuidString[i++] = "48cda6ee-b2cf-4a3a-b830-3023912bcb34";

			i = 0;
			tp.SetPlateSplit(i++, 30);
			tp.SetPlateSplit(i++, 36);
			tp.SetPlateSplit(i++, 40);
			tp.SetPlateSplit(i++, 50);
			tp.SetPlateSplit(i++, 60);
			tp.SetPlateSplit(i++, 70);
			tp.SetPlateSplit(i++, 80);
			tp.SetPlateSplit(i++, 90);

			// Receives l_perehod (0.05) and H_Flanezh (0.117).
			hotExchanger.SetInvariantValues(ptoType.XB61L, l_perehod, H_Flanezh);
            hotExchanger.SetMaxChannels();
			hotExchanger.DyHot1  =
			hotExchanger.DyCold1 = Height_Truba;

			hotExchanger.PTOType = 1;
			hotExchanger.FrameType = FrameComposition.BR;	
			hotExchanger.KSI = ksi;
			hotExchanger.crmName = m_crmNames.XB61L;
			hotExchanger.crmPtoType = ptoType.Prefix;

			hotExchanger.Dns = new double[]{hotExchanger.DyHot};
			hotExchanger.connection = 1;
			hotExchanger.components = new string[]{KitConstant.L};
			
			TalveNex.HotFeatures hf = new TalveNex.HotFeatures();
			hf.A = 243;
			hf.B = 525;
			hf.C = 174;
			hf.D = 456;
			hotExchanger.Features = hf;

			int[] values   = new int[tp.Count];
			int[] weightKg = new int[tp.Count];
			
			for (int i1 = 0; i1 < tp.Count; i1++)
			{
				// The base is 64 instead of 10–18. For example, 30 plates gives 64 + 67.2 = 131.2
				// → 131, and 90 plates gives 64 + 201.6 = 265.6 → 266.
				values[i1] = Convert.ToInt32(64 + 2.24 * tp.GetPlateSplit(i1));
				weightKg[i1] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[i1]));
				tp.SetPrice(i1, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i1])));
				tp.SetDelivery(i1, GetDeliveryFromXML(tp.GuidString[i1]));
			}

			hf.L16 = values;
			tp.Weight = weightKg;

			// The same volume goes to both the hot and the cold channel.
			hotExchanger.ChannelVolumeHot =
			hotExchanger.ChannelVolumeCold = 0.00023400000000000002;

			hotExchanger.TP = tp;

			m_list.Add(hotExchanger);
		}

		/// <summary>
		/// Matches Add_XB61L in size table, plate counts, features and fittings. It differs in the
		/// TM channel, the record values, KSI, the M component and the 1.74 length slope.
		/// </summary>
		private void Add_XB61M() 
		{
			XB_Names ptoType = new XB_Names();

			TalveNex.HotExchanger hotExchanger = new TalveNex.HotExchanger();


			double width     = 0.74;
			double height    = 0.43;
			double dy        = 0.0015;
			double boundsWidth  = 0.237;
            double boundsHeight = 0.519;
            double perekat = 0.18739;
			double khudGa = 7.44111;
			double khudPt = -0.18;

			double ksi = 1.1646;

			double l_perehod = 0.05;

			double Height_Truba = 0.04;
            double H_Flanezh = 0.117;

			hotExchanger.UseInROL = true;
			hotExchanger.UseOfflineSolvotro = true;
			hotExchanger.UseOfflineDorrevia = false;
			hotExchanger.UseInCRM = true;
			hotExchanger.UseInWebAPI = true;
			
			// The same slot layout as Add_XB61L, with a TM channel and a dy of 0.0015.
			hotExchanger.AddHotRecord(TalveNex.Channel.TM, 
				width, height, dy, boundsWidth, boundsHeight, 
				perekat, khudGa, khudPt);

			TalveNex.TinkeredProperty tp = 
				new TalveNex.TinkeredProperty(8, 1);
			tp.deltaP = 0.00025;

			int i = 0;
			tp.GuidString[i++] = "93a392c0-0d46-4bee-8658-b1dcb64103f7";
			tp.GuidString[i++] = "7860f9ea-cd33-40dd-85bb-0c4f6d0f8983";
			tp.GuidString[i++] = "d44a0416-1a92-4971-84e4-d401770999f0";
			tp.GuidString[i++] = "d975cba3-651f-4db2-9ac5-3d22a1ee0190";
			tp.GuidString[i++] = "d02becf8-7c51-4b09-a672-df7677f755c0";
			tp.GuidString[i++] = "77adf501-0a10-4b12-94aa-143543087004";
			tp.GuidString[i++] = "d2f96417-daf9-4465-a8be-cf73e197b092";
			tp.GuidString[i++] = "fb692613-9895-44cf-83fd-0083689e75e7";

			i = 0;
			tp.SetPlateSplit(i++, 30);
			tp.SetPlateSplit(i++, 36);
			tp.SetPlateSplit(i++, 40);
			tp.SetPlateSplit(i++, 50);
			tp.SetPlateSplit(i++, 60);
			tp.SetPlateSplit(i++, 70);
			tp.SetPlateSplit(i++, 80);
			tp.SetPlateSplit(i++, 90);

			// Receives the same 0.05 and 0.117 pair as Add_XB61L.
			hotExchanger.SetInvariantValues(ptoType.XB61M, l_perehod, H_Flanezh);
            hotExchanger.SetMaxChannels();
			hotExchanger.DyHot1  =
			hotExchanger.DyCold1 = Height_Truba;

			hotExchanger.PTOType = 1;
			hotExchanger.FrameType = FrameComposition.BR;	
			hotExchanger.KSI = ksi;

			hotExchanger.crmName = m_crmNames.XB61M;
			hotExchanger.crmPtoType = ptoType.Prefix;

			hotExchanger.Dns = new double[]{hotExchanger.DyHot};
			hotExchanger.connection = 1;
			hotExchanger.components = new string[]{KitConstant.M};
			
			TalveNex.HotFeatures hf = new TalveNex.HotFeatures();
			hf.A = 243;
			hf.B = 525;
			hf.C = 174;
			hf.D = 456;
			hotExchanger.Features = hf;

			int[] values   = new int[tp.Count];
			int[] weightKg = new int[tp.Count];
			
			for (int i1 = 0; i1 < tp.Count; i1++)
			{
				// For example, 30 plates gives 64 + 52.2 = 116.2 → 116, and 90 plates gives 64 +
				// 156.6 = 220.6 → 221.
				values[i1] = Convert.ToInt32(64 + 1.74 * tp.GetPlateSplit(i1));
				weightKg[i1] = Convert.ToInt32(GetWeightFromXML(tp.GuidString[i1]));
				tp.SetPrice(i1, Convert.ToSingle(GetPriceFromXML(tp.GuidString[i1])));
				tp.SetDelivery(i1, GetDeliveryFromXML(tp.GuidString[i1]));
			}

			hf.L16 = values;
			tp.Weight = weightKg;

			hotExchanger.ChannelVolumeHot =
			hotExchanger.ChannelVolumeCold = 0.000175;

			hotExchanger.TP = tp;

			// Appends the finished exchanger. Like every method here, it adds exactly one entry
			// per call, so calling it twice would put two entries into m_list.
			m_list.Add(hotExchanger);
		}

	}
}
