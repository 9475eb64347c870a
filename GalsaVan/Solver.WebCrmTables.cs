/*
 * Builds the "web" and "crm" DataTables, one row per HotExchanger in a solution list, by combining
 * the request row `dr`, the exchanger's first HotRecord and this solver's shared fields (pressure
 * index, flange flags, price table, media). GetWebRow and GetCrmRow pick connection and plug
 * assortments in the same way, then fill thermal, hydraulic, size, weight, medium and delivery
 * columns. The web row keeps solver values as they are and takes LMTD from the record, while the
 * CRM row rescales flows, heat, density, heat capacity and conductivity and recomputes LMTD from
 * the four temperatures. Two helpers build a two-stage description and a list of exchanger names
 * that leaves out monoblocks.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using PhisicsDependency;
using TalveNex;
using Utility;

namespace GalsaVan
{
	public partial class Solver : TalveNex.Solver_Base
	{
		#region CRM & Web
		private void GetWebRow(ref DataRow dr, HotExchanger he, ref DataRow row, Solver_Base solver)
		{

			// Only the first record of the exchanger feeds the row; its plate count is also used
			// later for channel counts and weight.
			HotRecord record = he.GetRecord(0);
			int nPlates = record.plates;

			row["solution"] = he.GetStringSolution(m_nMaxPowerIndex);

			var ptoNames = new XB70();
			var tinkeredName = m_tinkeredName;

			var dorreviaCollection = m_dorreviaCollection;

			// A symmetric exchanger reports one nominal diameter for both sides. An asymmetric one
			// scales each side's diameter by 1000 and rounds it with Convert.ToInt32, so 0.065
			// becomes 65.
			if (!he.Asymm)
			{
				row["DnHot"] = row["DnCold"] = he.crmDnHot;
			}
			else
			{
				row["DnHot"] = Convert.ToInt32(he.DyHot * 1000);
				row["DnCold"] = Convert.ToInt32(he.DyCold * 1000);
			}
			FlangeAssortment flasortemnt = new FlangeAssortment();
			Assortment def = flasortemnt.GetDefault();

			// These strings from the default assortment stay in the row unless the request row
			// supplies an assortment column for that side. Plug texts stay "---" unless a
			// stainless plug is chosen.
			string hemis = he.GetHotConnectionStringRu(def.guid),
				colmis = he.GetColdConnectionStringRu(def.guid),
				plugMis = "---", plugMisCold = "---";
			PHE_Flange flanges = new PHE_Flange();
			// The flange branch runs when flanges are included for a PTOType 0 exchanger with a
			// flange connection, or when the name is in the PHE_Flange list. Pipe connections and
			// XB70 names go to the else-if branch. Any other exchanger keeps the default strings.
			if ((m_bFlanceInclude && he.connection == (int)FLANGE_TYPE.FLANGE && he.PTOType == 0) || flanges.IsIn(he.Name))
			{
				var sourcehemis = "FlangeAssortmentHot";
				var sourcecolmis = "FlangeAssortmentCold";
				var plughemis = "PlugAssortmentHot";
				var plugcolmis = "PlugAssortmentCold";
				PlugAssortment plugAssortment = new PlugAssortment();
				// Both the column and a non-DBNull value are checked, so a request table without
				// assortment columns keeps the defaults instead of throwing.
				if (dr.Table.Columns[sourcehemis] != null && dr[sourcehemis] != DBNull.Value)
				{
					Guid ahemis = (Guid)dr[sourcehemis];
					hemis = he.GetHotConnectionStringRu(ahemis);
					var ass = flasortemnt.GetAssortment(ahemis);
					// The last argument picks the side: 0 for hot here, 1 for cold below.
					var guid = he.GetFlangeGuid(solver.MaxPowerIndex, ass, m_dtPrice, 0);
					row["HotSideNipples"] = guid;
					// A plug is looked up only for the stainless flange assortment and only when
					// the request row carries a plug column with a value.
					if (ass.guid == new Guid(flasortemnt.stainless) && dr.Table.Columns[plughemis] != null && dr[plughemis] != DBNull.Value)
					{
						Guid idcol = (Guid)dr[plughemis];
						var assAss = plugAssortment.GetAssortment(idcol);
						var assguid = he.GetPlugGuid(solver.MaxPowerIndex, assAss, m_dtPrice);
						row["PortSurfaceH"] = assguid;
						plugMis = assAss.ToString();
					}
				}
				if (dr.Table.Columns[sourcecolmis] != null && dr[sourcecolmis] != DBNull.Value)
				{
					Guid acolmis = (Guid)dr[sourcecolmis];
					colmis = he.GetColdConnectionStringRu(acolmis);
					var ass = flasortemnt.GetAssortment(acolmis);
					var guid = he.GetFlangeGuid(solver.MaxPowerIndex, ass, m_dtPrice, 1);
					row["ColdSideNipples"] = guid;
					if (ass.guid == new Guid(flasortemnt.stainless) && dr.Table.Columns[plugcolmis] != null && dr[plugcolmis] != DBNull.Value)
					{
						Guid idcol = (Guid)dr[plugcolmis];
						var assAss = plugAssortment.GetAssortment(idcol);
						var assguid = he.GetPlugGuid(solver.MaxPowerIndex, assAss, m_dtPrice);
						row["PortSurfaceC"] = assguid;
						plugMisCold = assAss.ToString();
					}
				}
			}
			else if ((he.connection == (int)FLANGE_TYPE.PIPE) || ptoNames.IsIn(he.Name))
			{
				var sourcehemis = "FlangeAssortmentHot";
				var sourcecolmis = "FlangeAssortmentCold";
				if (dr.Table.Columns[sourcehemis] != null && dr[sourcehemis] != DBNull.Value)
				{
					Guid ahemis = (Guid)dr[sourcehemis];
					var ass = flasortemnt.GetAssortment(ahemis);
					// In the pipe branch the connection GUID is written only for the stainless
					// assortment or for XB70 names. The connection text is still taken from the
					// chosen assortment in every case.
					if (ass.guid == new Guid(flasortemnt.stainless) || ptoNames.IsIn(he.Name))
					{
						var guid = he.GetFlangeGuid(solver.MaxPowerIndex, ass, m_dtPrice, 0);
						row["HotSideConnections"] = guid;
					}
					hemis = he.GetHotConnectionStringRu(ahemis);
				}
				if (dr.Table.Columns[sourcecolmis] != null && dr[sourcecolmis] != DBNull.Value)
				{
					Guid acolmis = (Guid)dr[sourcecolmis];
					var ass = flasortemnt.GetAssortment(acolmis);
					if (ass.guid == new Guid(flasortemnt.stainless) || ptoNames.IsIn(he.Name))
					{
						var guid = he.GetFlangeGuid(solver.MaxPowerIndex, ass, m_dtPrice, 1);
						row["ColdSideConnections"] = guid;
					}
					colmis = he.GetColdConnectionStringRu(acolmis);
				}
			}
			row["PlugPortHot"] = plugMis;
			row["PlugPortCold"] = plugMisCold;

			row["ConnectionHot"] = hemis;
			row["ConnectionCold"] = colmis;
			row["MaxPower"] = GetMaxPower(he, m_nMaxPowerIndex);

			var ppMatereial = record.plateMaterial;

			// The thickness is multiplied by 1000 before it goes into both PlateThickness and the
			// "мм" text below.
			var ppDelta = he.GetDeltaP(ppMatereial, m_nMaxPowerIndex, plateThicknessIndex) * 1000;

			row["PlateThickness"] = GetDeltaForCRM(ppDelta);

			row["PlaneMaterial"] = string.Format("{0} мм {1}",
														ppDelta,
														ppMatereial);

			// Plate count, then "-Configure" unless the name starts with the Dorrevia prefix, then
			// Proc for mixed records. For example, 25 plates with Configure "A1" on a
			// non-prefixed, unmixed unit gives "25-A1".
			var a6 = nPlates.ToString();
			if (!he.Name.StartsWith(dorreviaCollection.Prefix))
			{
				a6 += string.Format("-{0}", record.Configure);
			}
			if (record.Mixed)
			{
				a6 += record.Proc;
			}
			row["PlateComponent"] = a6;

			var msg = KitConstant.PTOSpecialityO;
			// GetN12 is given the channel count, which is plates minus one, and splits it into hot
			// (a32) and cold (a65) channels. The count is then restored for the rows written
			// below.
			--nPlates;
			int a32, a65;
			KitConstant.GetN12(nPlates, out a32, out a65);
			++nPlates;
			var maxPower = KitConstant.KitMaxPower;
			var deltaHH = (he.ChannelVolumeHot * a32 + he.ChannelVolumeCold * a65) * 1000;
			// Pressure times liquid volume above 200 marks the speciality with " (P)". For
			// example, pressure 16 and volume 15 give 240, so the mark is added.
			if (maxPower[m_nMaxPowerIndex] * deltaHH > 200)
			{
				msg += " (P)";
			}
			row["FullSpeciality"] = msg;

			// Commas are replaced with dots so the text does not depend on the culture's decimal
			// separator. OutDQ 12.34 and R 0.00005 give "12.3 / 50".
			row["SDQ"] = Math.Round(record.OutDQ, 1).ToString().Replace(',', '.') + " / " + Math.Round(record.R * 1e6, 1).ToString().Replace(',', '.');
			// Dashes in the name become "№", followed by "-" and the pressure: the kit value for
			// PTOType 0, otherwise 25.
			string sz = he.Name.Replace("-", "№") + "-";
			sz += (he.PTOType == 0 ? maxPower[m_nMaxPowerIndex] : 25);
			row["PrintSolution"] = sz;

			FillDP(ref dr, ref row, ref record);

			row["XX"] = solver.dQ;
			row["X"] = record.OutDQ;
			row["price"] = record.Price;
			row["PTOType"] = he.crmPtoType;
			row["UsePTOSize"] = he.crmName;
			// Multiplying by 860/1000 scales both coefficients by 0.86.
			row["HeatTransfetFactor"] = record.Ki * 860 / 1000;
			row["CalcTransferRate"] = record.Kc * 860 / 1000;
			row["PlateMaterialId"] = ppMatereial;

			var gasM = GetGasketMaterialId(ref dr);

			row[ "GasketMaterialId" ] = KitConstant.GetGasketMaterial(he.Name, gasM, record.Configure);

			row["T1"] = solver.T1;
			row["T2"] = solver.T2;
			row["T3"] = solver.T3;
			row["T4"] = solver.T4;

			row["LMTD"] = record.dT;
			FillG(ref dr, ref row, solver);
			FillQ(ref dr, ref row, solver);

			// Only PTOType 0 reads pressure and test pressure from the kit tables by index. Every
			// other type gets a fixed 25 and 36.
			if (he.PTOType == 0)
			{
				row["P"] = KitConstant.KitMaxPower[m_nMaxPowerIndex];
				row["TestPressure"] = KitConstant.TestPressure[m_nMaxPowerIndex];
			}
			else
			{
				row["P"] = 25;
				row["TestPressure"] = 36;
			}
			int T;
			if (he.PTOType == 0)
			{
				// The request value must be boxed as a double; the int cast drops the fraction.
				// Other types use 200 for names with the tinkered prefix and 180 otherwise.
				T = (int)(double)dr["T"];
			}
			else
			{
				T = he.Name.StartsWith(tinkeredName.Prefix) ? 200 : 180;
			}
			row["T"] = T;

			row["FrameType"] = he.FrameType;
			row["PlatesNum"] = nPlates;

			XB_Names xbNames = new XB_Names();
			DorreviaName dorreviaName = new DorreviaName();
			// An unmixed record reports its channel type. It is converted to XGM notation for
			// XGM/XG names on PTOType 0, or for Dorrevia/XB names on other types. A mixed record
			// reports Configure plus a channel percentage.
			if (!record.Mixed)
			{
				if (he.PTOType == 0)
				{
					if (m_xgmNames.IsIn(he.Name) || m_xgNames.IsIn(he.Name))
					{
						row["Arrangement"] = KitConstant.ConvertChannelToXGM(record.ChannelType.ToString());
					}
					else
					{
						row["Arrangement"] = record.ChannelType.ToString();
					}
				}
				else
				{
					if (dorreviaName.IsIn(he.Name) || xbNames.IsIn(he.Name))
					{
						row["Arrangement"] = KitConstant.ConvertChannelToXGM(record.ChannelType.ToString());
					}
					else
					{
						row["Arrangement"] = record.ChannelType.ToString();
					}
				}
			}
			else
			{
				row["Arrangement"] = record.Configure;

				double fPercent;
				if (record.ChannelType1 == Channel.TK)
				{
					// The percentage is over nPlates - 1 channels. For example, 10 TM channels
					// with 41 plates give 25, and XGM names invert that to 75. Convert.ToInt32
					// rounds half to even.
					fPercent = ((double)record.ChannelCount_TM / (double)(nPlates - 1)) * 100;
					if (m_xgmNames.IsIn(he.Name))
					{
						fPercent = 100 - fPercent;
					}
				}
				else
				{
					fPercent = ((double)record.ChannelsCount / (double)(nPlates - 1)) * 100;
				}

				row["Percent"] = Convert.ToInt32(fPercent);
			}

			// The heat exchange and effective surface both take the same record area.
			row["HeatExchangeSurface"] = record.Square;

			row["EffectiveSurface"] = record.Square;

			double fNetWeight = he.GetWeight(nPlates, ppMatereial, gasM,
						   m_nMaxPowerIndex, 0, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);

			row["NetWeight"] = fNetWeight;

			row["VelocityInPortHot"] = Math.Round(record.WPHot, 2);
			row["VelocityInPortCold"] = Math.Round(record.WPCold, 2);
			row["VelocityInChannelHot"] = Math.Round(he.solutionVelInChannelHot, 2);
			row["VelocityInChannelCold"] = Math.Round(he.solutionVelInChannelCold, 2);

			int width, length, height;
			// The format is filled later with the maximum plate count for CommonInfo4.
			GetCommonSize(he, out length, out width, out height); const string fpSilence = "Максимальное кол-во пластин: {0}";

			row["ptoLength"] = row["FrameLength"] = length;
			row["ptoWidth"] = width;
			row["ptoHeight"] = height;

			int nMaxPlanes = GetMaxPlanes(he, nPlates, m_nMaxPowerIndex, record.Configure);

			row["MaxPlateCount"] = nMaxPlanes;
			row["MaxWorkTemp"] = T;
			row["RO1"] = solver.RoHot;
			row["RO2"] = solver.RoCold;
			row["C1"] = solver.CpHot;
			row["C2"] = solver.CpCold;


			row["LA1"] = solver.LambdaHot;
			row["LA2"] = solver.LambdaCold;
			row["PollutionFactorHot"] = record.R;
			row["PollutionFactorCold"] = record.R;

			// Each mass is the volume times the density times 1000, computed separately for the
			// hot and cold sides.
			row["AverageM1"] = solver.VfHot * solver.RoHot * 1000;
			row["AverageM2"] = solver.VfCold * solver.RoCold * 1000;

			row["WallM3"] = solver.VwHot * solver.RoHot * 1000;
			row["WallM4"] = solver.VwCold * solver.RoCold * 1000;

			row["AssemblingColdChanels"] = record.assemblingColdChannels;
			row["AssemblingHotChanels"] = record.assemblingHotChannels;

			// A fresh manager with web media is built for each row. Air requests take the combined
			// feature for the hot side, and a mixed medium copies its percentage from the request.
			PhisicFeatureManager phManager = new PhisicFeatureManager();
			phManager.AddMediumWeb();
			PrimaryFeature envHe;
			if ((bool)dr["isAir"])
			{
				envHe = phManager.GetCombineFeature(solver.ShellHotIndex);
			}
			else
			{
				envHe =
					phManager[
						solver.ShellHotIndex];
				if ((envHe as PhisicFeature).Mixed)
				{
					row["PercentHot"] = dr["PercentHot"];
				}
			}

			row["EnvironmentHotId"] = new Guid(envHe.guid);

			PrimaryFeature envCold = phManager[
				 solver.ShellColdIndex];
			row["EnvironmentColdId"] = new Guid(envCold.guid);
			if (envCold.Mixed)
			{
				row["PercentCold"] = dr["PercentCold"];
			}

			// The total repeats the sum computed earlier for the " (P)" check. The per-side
			// volumes are rounded to three decimals.
			row["liquidVolume"] = deltaHH;
			row["HotVolume"] = Math.Round(he.ChannelVolumeHot * a32 * 1000, 3);
			row["ColdVolume"] = Math.Round(he.ChannelVolumeCold * a65 * 1000, 3);

			var revLine1 = string.Format("{0} мм", ppDelta);
			var revLine2 = ppMatereial;
			var revLine3 = hemis;
			var revLine4 = string.Format(fpSilence, nMaxPlanes);
			row["CommonInfo"] = revLine1;
			row["CommonInfo2"] = revLine2;
			row["CommonInfo3"] = revLine3;
			row["CommonInfo4"] = revLine4;

			// Delivery takes the pressure index and flange flag from the solver argument, while
			// the weight call above uses this instance's fields.
			row["deliveryWeeks"] = he.GetDelivery(nPlates, ppMatereial, gasM, solver.MaxPowerIndex, 0,
			solver.FlangeInclude, m_flangeHot, m_flangeCold, m_dtPrice);
		}

		/// <summary>
		/// Builds one row per exchanger, in list order. Every element must be a HotExchanger, or
		/// the foreach cast throws.
		/// </summary>
		private DataTable webTable(ref DataRow dr, ArrayList solution)
		{
			DataTable table = CreateCommonTable("web");

			foreach (HotExchanger he in solution)
			{
				DataRow row = table.NewRow();
				GetWebRow(ref dr, he, ref row, this);
				table.Rows.Add(row);
			}

			return table;
		}

		private void GetCrmRow(ref DataRow dr, HotExchanger he, ref DataRow row, Solver_Base solver)
		{
			var tinkNames = new TinkeredName();
			HotRecord record = he.GetRecord(0);

			if (!he.Asymm)
			{
				row["DnHot"] = row["DnCold"] = he.crmDnHot;
			}
			else
			{
				row["DnHot"] = Convert.ToInt32(he.DyHot * 1000);
				row["DnCold"] = Convert.ToInt32(he.DyCold * 1000);
			}
			var ptoNames = new XB70();
			FlangeAssortment flasortemnt = new FlangeAssortment();
			Assortment def = flasortemnt.GetDefault();

			string hemis = he.GetHotConnectionStringRu(def.guid),
				colmis = he.GetColdConnectionStringRu(def.guid),
				plugMis = "---", plugMisCold = "---";
			PHE_Flange flanges = new PHE_Flange();
			// Connection and plug selection repeat the web row exactly, including the
			// stainless-only plug lookup.
			if ((m_bFlanceInclude && he.connection == (int)FLANGE_TYPE.FLANGE && he.PTOType == 0) || flanges.IsIn(he.Name))
			{
				var sourcehemis = "FlangeAssortmentHot";
				var sourcecolmis = "FlangeAssortmentCold";
				var plughemis = "PlugAssortmentHot";
				var plugcolmis = "PlugAssortmentCold";
				PlugAssortment plugAssortment = new PlugAssortment();
				if (dr.Table.Columns[sourcehemis] != null && dr[sourcehemis] != DBNull.Value)
				{
					Guid ahemis = (Guid)dr[sourcehemis];
					hemis = he.GetHotConnectionStringRu(ahemis);
					var ass = flasortemnt.GetAssortment(ahemis);
					var guid = he.GetFlangeGuid(solver.MaxPowerIndex, ass, m_dtPrice, 0);
					row["HotSideNipples"] = guid;
					if (ass.guid == new Guid(flasortemnt.stainless) && dr.Table.Columns[plughemis] != null && dr[plughemis] != DBNull.Value)
					{
						Guid idcol = (Guid)dr[plughemis];
						var assAss = plugAssortment.GetAssortment(idcol);
						var assguid = he.GetPlugGuid(solver.MaxPowerIndex, assAss, m_dtPrice);
						row["PortSurfaceH"] = assguid;
						plugMis = assAss.ToString();
					}
				}
				if (dr.Table.Columns[sourcecolmis] != null && dr[sourcecolmis] != DBNull.Value)
				{
					Guid acolmis = (Guid)dr[sourcecolmis];
					colmis = he.GetColdConnectionStringRu(acolmis);
					var ass = flasortemnt.GetAssortment(acolmis);
					var guid = he.GetFlangeGuid(solver.MaxPowerIndex, ass, m_dtPrice, 1);
					row["ColdSideNipples"] = guid;
					if (ass.guid == new Guid(flasortemnt.stainless) && dr.Table.Columns[plugcolmis] != null && dr[plugcolmis] != DBNull.Value)
					{
						Guid idcol = (Guid)dr[plugcolmis];
						var assAss = plugAssortment.GetAssortment(idcol);
						var assguid = he.GetPlugGuid(solver.MaxPowerIndex, assAss, m_dtPrice);
						row["PortSurfaceC"] = assguid;
						plugMisCold = assAss.ToString();
					}
				}
			}
			else if (he.connection == (int)FLANGE_TYPE.PIPE || ptoNames.IsIn(he.Name))
			{
				var sourcehemis = "FlangeAssortmentHot";
				var sourcecolmis = "FlangeAssortmentCold";
				if (dr.Table.Columns[sourcehemis] != null && dr[sourcehemis] != DBNull.Value)
				{
					Guid ahemis = (Guid)dr[sourcehemis];
					var ass = flasortemnt.GetAssortment(ahemis);
					if (ass.guid == new Guid(flasortemnt.stainless) || ptoNames.IsIn(he.Name))
					{
						var guid = he.GetFlangeGuid(solver.MaxPowerIndex, ass, m_dtPrice, 0);
						row["HotSideConnections"] = guid;
					}
					hemis = he.GetHotConnectionStringRu(ahemis);
				}
				if (dr.Table.Columns[sourcecolmis] != null && dr[sourcecolmis] != DBNull.Value)
				{
					Guid acolmis = (Guid)dr[sourcecolmis];
					var ass = flasortemnt.GetAssortment(acolmis);
					if (ass.guid == new Guid(flasortemnt.stainless) || ptoNames.IsIn(he.Name))
					{
						var guid = he.GetFlangeGuid(solver.MaxPowerIndex, ass, m_dtPrice, 1);
						row["ColdSideConnections"] = guid;
					}
					colmis = he.GetColdConnectionStringRu(acolmis);
				}
			}
			row["PlugPortHot"] = plugMis;
			row["PlugPortCold"] = plugMisCold;

			row["ConnectionHot"] = hemis;
			row["ConnectionCold"] = colmis;

			// The sum of the port and channel pressure drops is scaled by 10/98067, so a total of
			// 98067 gives 10.
			row["R1"] = ((record.dPpHot + record.dPcHot) * 10) / 98067;
			row["R2"] = ((record.dPpCold + record.dPcCold) * 10) / 98067;
			row["R1S"] = solver.DeltaPHot / 1000;//DP1 из ГОСТа
			row["R2S"] = solver.DeltaPCold / 1000;//DP2 из ГОСТа

			row["XX"] = solver.dQ;
			row["X"] = record.OutDQ;

			row["PTOType"] = he.crmPtoType;
			row["UsePTOSize"] = he.crmName;

			string sPtMaterial = record.plateMaterial;

			double ppDelta = he.GetDeltaP(sPtMaterial, solver.MaxPowerIndex, plateThicknessIndex) * 1000;

			row["PlateThickness"] = GetDeltaForCRM(ppDelta);
			row["HeatTransfetFactor"] = record.Ki * 860 / 1000;
			row["CalcTransferRate"] = record.Kc * 860 / 1000;
			row["PlateMaterialId"] = sPtMaterial;

			var gasM = GetGasketMaterialId(ref dr);

			row["GasketMaterialId"] = KitConstant.GetGasketMaterial(he.Name, gasM, record.Configure);

			row["T1"] = solver.T1;
			row["T2"] = solver.T2;
			row["T3"] = solver.T3;
			row["T4"] = solver.T4;

			// Unlike the web row, LMTD is recomputed from the four solver temperatures and rounded
			// to one decimal.
			row["LMTD"] = Math.Round(Temperature.GetDeltaT(solver.T1, solver.T2, solver.T3, solver.T4, false), 1);
			// Flows are multiplied by 3.6 and heat by 0.86.
			row["G1"] = solver.G1 * 3.6;
			row["G2"] = solver.G2 * 3.6;
			row["Q"] = solver.Q * 0.86;

			if (he.PTOType == 0)
			{
				// The pressure comes from the parameterless GetMaxPower, while the test pressure
				// is indexed by the solver's MaxPowerIndex.
				int maxPower = GetMaxPower();
				row["P"] = maxPower;
				row["TestPressure"] = KitConstant.TestPressure[solver.MaxPowerIndex];
			}
			else
			{
				row["P"] = 25;
				row["TestPressure"] = 36;
			}
			// The temperature is copied from the request as it is, for every PTOType, unlike the
			// web row's 180/200 rule.
			row["T"] = dr["T"];
			row["MaxWorkTemp"] = dr["T"];
			row["FrameType"] = he.FrameType;

			XB_Names xbNames;
			DorreviaName dorreviaCheck;
			int nPlates = record.plates;
			row["PlatesNum"] = nPlates;
			xbNames = new XB_Names();
			dorreviaCheck = new DorreviaName();
			if (!record.Mixed)
			{
				if (he.PTOType == 0)
				{
					if (m_xgmNames.IsIn(he.Name) || m_xgNames.IsIn(he.Name))
					{
						row["Arrangement"] = KitConstant.ConvertChannelToXGM(record.ChannelType.ToString());
					}
					else
					{
						row["Arrangement"] = record.ChannelType.ToString();
					}
				}
				else
				{
					if (dorreviaCheck.IsIn(he.Name) || xbNames.IsIn(he.Name))
					{
						row["Arrangement"] = KitConstant.ConvertChannelToXGM(record.ChannelType.ToString());
					}
					else
					{
						row["Arrangement"] = record.ChannelType.ToString();
					}
				}
			}
			else
			{
				row["Arrangement"] = record.Configure;

				double fPercent;
				if (record.ChannelType1 == Channel.TK)
				{
					fPercent = ((double)record.ChannelCount_TM / (double)(nPlates - 1)) * 100;
					if (m_xgmNames.IsIn(he.Name))
					{
						fPercent = 100 - fPercent;
					}
				}
				else
				{
					fPercent = ((double)record.ChannelsCount / (double)(nPlates - 1)) * 100;
				}

				row["Percent"] = Convert.ToInt32(fPercent);
			}
			row["HeatExchangeSurface"] = record.Square;
			row["EffectiveSurface"] = record.Square;
			row["NetWeight"] = he.GetWeight(nPlates, sPtMaterial, gasM,
							   m_nMaxPowerIndex, 0, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);
			row["VelocityInPortHot"] = Math.Round(record.WPHot, 2);
			row["VelocityInPortCold"] = Math.Round(record.WPCold, 2);
			row["VelocityInChannelHot"] = Math.Round(he.solutionVelInChannelHot, 2);
			row["VelocityInChannelCold"] = Math.Round(he.solutionVelInChannelCold, 2);
			int width, length, height;
			GetCommonSize(he, out length, out width, out height);
			row["ptoLength"] = length;
			row["ptoWidth"] = width;
			row["ptoHeight"] = height;
			row["FrameLength"] = length;
			row["MaxPlateCount"] = GetMaxPlanes(he, nPlates, m_nMaxPowerIndex, record.Configure);

			// Density is divided by 1000, heat capacity by 1000 and then 4.187, and conductivity
			// is multiplied by 0.86, so these columns differ from the raw web values.
			row["RO1"] = solver.RoHot / 1000;
			row["RO2"] = solver.RoCold / 1000;
			row["C1"] = solver.CpHot / 1000 / 4.187;
			row["C2"] = solver.CpCold / 1000 / 4.187;

			row["LA1"] = solver.LambdaHot * 860 / 1000;
			row["LA2"] = solver.LambdaCold * 860 / 1000;
			row["PollutionFactorHot"] = record.R;
			row["PollutionFactorCold"] = record.R;

			row["AverageM1"] = solver.VfHot * solver.RoHot * 1000;
			row["AverageM2"] = solver.VfCold * solver.RoCold * 1000;

			row["WallM3"] = solver.VwHot * solver.RoHot * 1000;
			row["WallM4"] = solver.VwCold * solver.RoCold * 1000;

			int n1, n2;
			// The channel count (plates minus one) is split into hot and cold channels for the
			// volume columns below, and the plate count is then restored.
			--nPlates; ;
			KitConstant.GetN12(nPlates, out n1, out n2);
			++nPlates;

			row["AssemblingColdChanels"] = record.assemblingColdChannels;
			row["AssemblingHotChanels"] = record.assemblingHotChannels;

			PhisicFeatureManager phManager = new PhisicFeatureManager();
			phManager.AddMediumWeb();
			PrimaryFeature envHe;
			if ((bool)dr["isAir"])
			{
				envHe = phManager.GetCombineFeature(solver.ShellHotIndex);
				// Only the CRM row records the air pressure, scaled by 1/98067, and the saturation
				// temperature.
				row["StreamPress"] = solver.DeltaAirP / 98067;
				row["SaturationTemp"] = solver.Ts;
			}
			else
			{
				envHe =
					phManager[
						solver.ShellHotIndex];
				if ((envHe as PhisicFeature).Mixed)
				{
					row["PercentHot"] = dr["PercentHot"];
				}
			}

			row["EnvironmentHotId"] = new Guid(envHe.guid);

			PrimaryFeature envCold = phManager[
				 solver.ShellColdIndex];
			row["EnvironmentColdId"] = new Guid(envCold.guid);
			if (envCold.Mixed)
			{
				row["PercentCold"] = dr["PercentCold"];
			}

			// Each side's volume is its channel volume times its channel count times 1000; the
			// total is their sum.
			var volcontH = he.ChannelVolumeHot * n1 * 1000;
			var volcontC = he.ChannelVolumeCold * n2 * 1000;
			row["liquidVolumeHot"] = volcontH;
			row["liquidVolumeCold"] = volcontC;
			row["liquidVolume"] = volcontH + volcontC;

			row["deliveryWeeks"] = he.GetDelivery(nPlates, sPtMaterial, gasM, solver.MaxPowerIndex, 0,
			solver.FlangeInclude, m_flangeHot, m_flangeCold, m_dtPrice);
		}

		private DataTable crmTable(ref DataRow dr, ArrayList solution)
		{
			// Same loop as webTable, with rows filled by GetCrmRow.
			DataTable table = CreateCommonTable("crm");

			foreach (HotExchanger he in solution)
			{
				DataRow row = table.NewRow();
				GetCrmRow(ref dr, he, ref row, this);
				table.Rows.Add(row);
			}

			return table;
		}
		#endregion

		/// <summary>
		///  Self Описание
		/// </summary>
		/// <param name="he1"></param>
		/// <param name="he2"></param>
		/// <returns></returns>
		private string GetDescription(HotExchanger he2, HotExchanger he1)
		{
			// The first stage is taken from he1, which is the second parameter. A call with (a, b)
			// therefore describes b as stage one and a as stage two.
			return string.Format("1-ая ст.: {0}; 2-ая ст.: {1};",
						 he1.GetStringSolution(m_nMaxPowerIndex),
						 he2.GetStringSolution(m_nMaxPowerIndex));
		}

		private string[] GetExcludeList()
		{
			var monoblock = new MonoblockList();
			var list = monoblock.GetList();
			var arrMono = list.ToArray();
			// The local delegate named Where keeps a name only when its string form equals no
			// entry of the monoblock array; Array.IndexOf compares by Equals.
			Func<object, bool> Where = h => Array.IndexOf(arrMono, (object)h.ToString()) < 0;
			// The order of HotExchangerList is kept and duplicates are not removed.
			return HotExchangerList.ToArray().Where(h => Where(h)).Select(h => h.ToString()).ToArray();
		}
	}
}
