/*
 * Computes a HotRecord for one exchanger configuration in which a hot two-phase stream, with
 * fraction m_Xin, gives heat to a cold liquid. The result is either the heat load, coefficient,
 * velocities and pressure losses, or a record that carries only a log message. After the exchanger
 * checks and the choice of a channel record, it first iterates a single-zone model: the whole area
 * works at the saturation temperature m_Ts, which is found from the air-side pressure left after
 * friction. If that leaves m_Xout at or above zero, that result is returned. Otherwise a two-zone
 * loop splits the area into a zone that takes dQy from AirDH and a sub-zone that takes the rest. A
 * bracketing scan of Qa can follow, and GetEmptySolution ends every remaining path. The loops also
 * overwrite shared fields such as m_Ts, m_Xout, m_T2, m_T4 and the property fields as they go.
 */
using System;
using TalveNex;
using Utility;
using PhisicsDependency;

namespace GalsaVan
{
	public partial class Solver : Solver_Base
	{
		/// <summary>
		/// nHeIndex selects the exchanger in m_list, nConfigIndex the channel record, N the channel
		/// count, and HotIndex and ColdIndex the media in m_manager.
		/// </summary>
		private HotRecord AirProcessSimple2(int nHeIndex, int nConfigIndex, int N, int HotIndex, int ColdIndex)
		{
			HotExchanger he = (HotExchanger)m_list[nHeIndex];

			SetupMultyPlayer(he);

			SetDeltaP(ref he);
			// SetDeltaP runs first and m_DeltaP is then tested. The same m_DeltaP is later used in
			// every K call and in the resistance sum 1/fN + 1/nu + m_DeltaP/m_lambdaP.
			if (m_DeltaP < 0)
			{
				return new HotRecord() { Log = Utility.KitConstant.Error_MaxPower };
			}

			if (!CheckForWrapper(he)) return new HotRecord() { Log = "Отсутствует необходимая прокладка." };
			if (!CheckForMaxT(he, maxT)) return new HotRecord() { Log = String.Format("Максимальная расчетная температура для данного ПТО: {0} C", he.maxT) };

			HotRecord hr;
			// One record gives index 0. With two records, configuration 0 gives TM for the D55
			// exchanger and TK otherwise, and any other configuration gives TL. With three or
			// more, configuration 0 gives TK, 1 gives TM and the rest give TL.
			if (he.Count == 1)
				hr = he.GetRecord(0);
			else
				if (he.Count == 2)
				{
					if (nConfigIndex == 0)
					{
						hr = he.GetRecord(he.Name == this.m_dorreviaCollection.D55 ? Channel.TM : Channel.TK);
					}
					else
						hr = he.GetRecord(Channel.TL);
				}
				else
				{
					if (nConfigIndex == 0)
						hr = he.GetRecord(Channel.TK);
					else if (nConfigIndex == 1)
						hr = he.GetRecord(Channel.TM);
					else
						hr = he.GetRecord(Channel.TL);
				}

			// For SL_333 in configuration 0 the run stops once N+1 reaches 280, so N = 279 already
			// stops.
			if ((new TinkeredName().SL_333 == he.Name) && (nConfigIndex == 0) && (N + 1 >= 280))
			{
				return new HotRecord() { Log = Utility.KitConstant.PR_Stop };
			}

			hr.ChannelsCount = N;
			int n1, n2;
			// n1 divides the hot-channel flow and n2 the cold-channel flow in every velocity
			// below.
			KitConstant.GetN12(N, out n1, out n2);
			// Area is the unit area he.Sp times N-1. For example, Sp = 0.2 and N = 51 give 10.
			double Square = he.Sp * (N - 1);

			// With m_ZFactor at zero, m_outDQ = 10 gives 1.1, and SolveCheck later receives 1/1.1.
			// With any nonzero m_ZFactor it receives 1.
			double outDQ = m_ZFactor != 0 ? 1 : ((m_outDQ / 100.0) + 1);

			CombineFeature cf = m_manager.GetCombineFeature(HotIndex);
			PhisicFeature AirF = cf.Air;
			PrimaryFeature HotF = (PrimaryFeature)cf.Liquid;
			PrimaryFeature ColdF = m_manager.GetPrimaryFeature(ColdIndex);

			IDependency airRoF = ((PrimaryFeature)AirF).GetRo();
			IDependency airVfF = ((PrimaryFeature)AirF).GetVf();
			IDependency airVwF = ((PrimaryFeature)AirF).GetVf();

			SetupAirPropety(ref AirF, m_deltaAirP);
			
			double Qa;
			double G1w;
			double dQy, wPipeHot, dPpHotOut, dPc, dPcHotOut, Kout;

			double deltaGas = GetDelta(hr, HeSide.Hot);
			double deltaLiquid = GetDelta(hr, HeSide.Cold);
			double equalDeltaGas = GetDeltaEqual(hr, HeSide.Hot);
			double equalDeltaLiquid = GetDeltaEqual(hr, HeSide.Cold);
			double width = hr.S;
			double length;
			double G1;
			double WCGas;
			double Wc;
			double WPHot;
			double K1, Kdh, KGas;
			double dPGas, dPAir;
			double deltaT;
			double ReGas, PrGas, red, Pr, fN, fL, nu;
			double T1, T2, T3, T4;
			double T22, T44;
			double Tm;
			double eps;
			double Qn = 0;
			double FactorI = 1;
			Kdh = KGas = 0;
			dPAir = 0;

			int countLoop, countLoopDQ = KitConstant.LoopCounter;
			bool isAirLoss = false;

			// TsAir is the saturation temperature at the full m_deltaAirP. TsAirOld holds the last
			// accepted m_Ts, so that a pressure shortfall can fall back halfway between the two.
			double TsAir = cf.AirTs(m_deltaAirP / 98067);
			double TsAirOld = TsAir;

			countLoop = 0;

			m_ShellHotIndex = HotIndex;

			m_CpCold = ColdF.Cp(m_T3, 1);

			m_RoCold = ColdF.Cp(m_T3 + m_T4, 1);

			// The first guess is half of what the cold stream would take when heated from m_T3 to
			// m_T1. For example, (100 - 20) * 2 * 4.19 / 2 = 335.2.
			Qa = (m_T1 - m_T3) * m_G2 * m_CpCold / 2;
			double Qa0 = Qa;
			// T4_1 carries the last corrected cold outlet temperature into m_T4 of every returned
			// record.
			double T4_1 = m_T4; // резерв для T4
			T3 = T4 = m_T3;

			length = hr.L;

			// These are circular pipe areas from the diameters. WPHot is the hot inlet-pipe
			// velocity, and deltaframe is its loss airKSI·ρ·w²/2.
			double dDh1 = 0.7853981633974483 * he.DyHot1 * he.DyHot1;
			double Sp12 = 0.7853981633974483 * he.DyCold1 * he.DyCold1;

			WPHot = wPipeHot = m_G1 / AirRo(m_T1, m_Xin) / dDh1;

			double deltaframe = he.airKSI * AirRo(m_T1, m_Xin) * wPipeHot * wPipeHot / 2;

			// Because dX starts at 0, the first friction average runs x from m_Xin down to 0.
			double dX = 0;

			// Single-zone loop. Each pass recomputes m_Ts, K1 and deltaT, then averages Qa with
			// K1·Square·deltaT until the change drops below E1 percent.
			for (;;)
			{
				// Fixed-point refinement: the friction loss depends on properties at m_Ts, and
				// m_Ts depends on the pressure left after that loss.
				for (int NTS = 0; NTS < KitConstant.NTSCorrect; NTS++)
				{
					Tm = m_Ts;

					m_RoHot = HotF.Ro(Tm, 0);
					m_CpHot = HotF.Cp(Tm, 0);
					m_lambdaHot = HotF.Lambda(Tm, 0);
					m_VfHot = HotF.Vf(Tm, 0);

					m_VwHot = HotF.Vf((m_Ts + T3 + T4) / 3, 0);

					int stepScope = KitConstant.AirNStep;
					dPAir = 0;
					double x, deltax = m_Xin;
					double W1;
					double currentdX = dX > 0 && dX < 1 ? dX : 0;
					for (int stepAir = 0; stepAir < stepScope; ++stepAir)
					{
						// x is interpolated linearly from m_Xin to currentdX over AirNStep points,
						// which needs AirNStep of at least 2. For example, m_Xin = 0.8, dX = 0.2
						// and four steps give 0.8, 0.6, 0.4 and 0.2.
						x = (currentdX - deltax) / (stepScope - 1) * stepAir + deltax;
						G1 = m_G1 * ((1 - x) / m_RoHot + x / airRoF.Value(Tm)) / (deltaGas * width * n1);
						W1 = G1 * equalDeltaGas / airVfF.Value(Tm);
						dPAir += 1.13 * Math.Pow(W1, -0.0889) /*Вал*/* length / equalDeltaGas * airRoF.Value(Tm) * G1 * G1 / 2;
					}
					// The per-step losses are averaged. Only half of the channel loss is charged,
					// together with the full inlet loss deltaframe, against m_deltaAirP.
					dPAir /= stepScope;
					double dPa = deltaframe + dPAir / 2;
					double dPg = m_deltaAirP - dPa;

					// When losses exceed the available pressure, m_Ts moves halfway from the last
					// accepted value toward TsAir and isAirLoss is set.
					if (dPg < 0)
					{
						m_Ts = (TsAirOld + TsAir) / 2;
						isAirLoss = true;
					}
					else
					{
						TsAirOld = m_Ts;
						m_Ts = cf.AirTs(dPg / 98067);
					}
				}

				WCGas = G1 = m_G1 / (AirRo(m_Ts, m_Xin) * deltaGas * width * n1);

				// The fraction left after Qa is taken. For example, m_Xin = 0.8, Qa = 500 and
				// AirDH·m_G1 = 1000 give 0.3. A value of 0 or below triggers the two-zone stage
				// later.
				m_Xout = dX = m_Xin - Qa / (cf.AirDH(m_Ts, 1, 0) * m_G1);

				// корректировка на размер рубашки
				if (Qa >= (m_Ts - FactorI / (countLoop + 1) - m_T3) * m_CpCold * m_G2)
					Qa = (m_Ts - FactorI / (countLoop + 1) - m_T3) * m_CpCold * m_G2;

				// противоток
				T1 = m_Ts;
				// The hot side is isothermal at m_Ts. The cap just above keeps T4 at least
				// FactorI/(countLoop+1) below m_Ts, a margin of 1, 0.5, 0.33 and so on as passes
				// go by.
				T2 = m_Ts;
				T3 = m_T3;
				T4 = m_T3 + Qa / (m_CpCold * m_G2);

				// This loop applies CorrectTout's outputs whatever it returns, unlike the later
				// loops.
				CorrectTout(T1, T2, T3, T4, out T22, out T44);
				T2 = T22;
				T4 = T44;
				T4_1 = T4;

				Tm = (T3 + T4) / 2;

				m_RoCold = ColdF.Ro(Tm, 1);
				m_lambdaCold = ColdF.Lambda(Tm, 1);
				m_VfCold = ColdF.Vf(Tm, 1);

				// The wall-side viscosity uses the mean of all four temperatures, while the other
				// cold properties use the cold mean.
				m_VwCold = ColdF.Vf((T1 + T2 + m_T3 + T4) / 4, 1);
				m_CpCold = ColdF.Cp(Tm, 1);

				Tm = (T1 + T2) / 2;
				m_RoHot = HotF.Ro(Tm, 0);
				m_CpHot = HotF.Cp(Tm, 0);
				m_lambdaHot = HotF.Lambda(Tm, 0);
				m_VfHot = HotF.Vf(Tm, 0);

				m_VwHot = HotF.Vf((m_Ts + T3 + T4) / 3, 0);

				deltaT = Temperature.GetDeltaT(T1, T2, T3, T4, false);

				ReGas = 4 * m_G1 / (2 * width * m_VfHot * m_RoHot);

				PrGas = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

				// ReGas up to 1600 uses the first correlation; above that, the Prandtl-dependent
				// one is used.
				if (ReGas <= 1600)
				{
					fN = ReGas / (1.08 * Math.Pow(ReGas, 1.22) - 5.2);
				}
				else
				{
					// формула 9.27
					fN = ReGas / (8570 + (58 / Math.Sqrt(PrGas)) * (Math.Pow(ReGas, 0.75) - 253.0));
				}

				// fL scales fN by conductivity and by roughly the cube root of a
				// density-difference term under gravity. fN is then multiplied by m_Xin^0.25,
				// where 0.81 gives 0.949.
				fL = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - airRoF.Value(m_Ts)) * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);

				fN *= fL;

				fN *= Math.Pow(m_Xin, 0.25);

				Wc = m_G2 / (m_RoCold * deltaLiquid * width * n2);

				// This is the cold-channel friction loss from L over the full record length.
				dPGas = L(hr, Wc, m_VfCold, HeSide.Cold) * hr.L / equalDeltaLiquid * m_RoCold * Wc * Wc / 2;

				//formula 9.10
				red = Wc * equalDeltaLiquid / m_VfCold;
				Pr = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
				// nu is the cold-side film coefficient, which K then combines with fN and the wall
				// term m_DeltaP/m_lambdaP.
				nu = ComputeNu(red, Pr, hr, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / equalDeltaLiquid;
				//formula  9.38
				K1 = Kdh = K(1 / (1 / fN + 1 / nu + m_DeltaP / m_lambdaP), fN, nu, m_DeltaP);

				// Under-relaxation: an old Qa of 335 and a rate result of 500 give 417.5.
				Qa = (Qa + K1 * Square * deltaT) / 2;

				// If deltaT is zero or Qa is negative, m_Xout = -1 marks the result as unusable.
				// Qa is rebuilt from the given m_T4 and the length is halved, so the recompute
				// after the loop is skipped.
				if (deltaT == 0 || Qa < 0)
				{
					m_Xout = -1;
					m_CpCold = ColdF.Cp((m_T4 + m_T3) / 2, 1);
					Qa = m_CpCold * m_G2 * (m_T4 - m_T3);
					m_Ts = TsAir;
					T4 = m_T4;
					length = hr.L / 2;
					break;
				}

				// The relative change is in percent, measured against the previous pass or, on the
				// first pass, the initial guess.
				eps = Math.Abs(Qa - Qa0) / Qa * 100; // погрешность

				if (eps < KitConstant.E1) break; // выходим

				countLoop++;
				// When passes run out, the same -1 fallback applies, with Qa reset to half of the
				// maximum.
				if (countLoop > countLoopDQ)
				{
					m_Xout = -1;
					m_CpCold = ColdF.Cp((m_T4 + m_T3) / 2, 1);
					Qa = (m_T1 - m_T3) * m_G2 * m_CpCold / 2;
					m_Ts = TsAir;
					T4 = m_T4;
					length = hr.L / 2;
					break; // ошибка
				}
				Qa0 = Qa;
			}

			if (m_Xout != -1)
			{
				m_Xout = dX = m_Xin - Qa / (cf.AirDH(m_Ts, 1, 0) * m_G1);
			}
			string log = "";

			// A result near zero counts as full condensation and is snapped to 0. A positive
			// result counts as partial. Anything below goes to the two-zone stage.
			if ((m_Xout > 0) || (Math.Abs(m_Xout) < KitConstant.XoutZero))
			{
				if (Math.Abs(m_Xout) < KitConstant.XoutZero)
				{
					log = KitConstant.PR_FullCondense;
					m_Xout = 0;
				}
				else
				{
					log = KitConstant.PR_NotFullCondense;
				}

				// This is the cold inlet-pipe velocity over Sp12 and its local loss he.KSI·ρ·w²/2.
				G1w = m_G2 / m_RoCold / Sp12;

				dPc = he.KSI * m_RoCold * G1w * G1w / 2;

				HotRecord hr2 = new HotRecord()
				{
					Square = Square,
					ChannelType = hr.ChannelType,
					Log = log
				};

				m_T2 = T2;
				m_T4 = T4_1;
				hr2.Q = Qa;
				// dT is the mean difference the load needs. For example, 500 / (1000 * 10) = 0.05.
				hr2.dT = Qa / (K1 * Square);
				hr2.WCHot = WCGas;
				hr2.WCCold = Wc;
				hr2.WPHot = WPHot;
				hr2.WPCold = G1w;
				hr2.K = K1;
				hr2.dPpHot = deltaframe;
				hr2.dPcHot = dPAir;
				hr2.dPpCold = dPc;
				hr2.dPcCold = dPGas;
				hr2.T2 = m_T2;
				hr2.T4 = m_T4;
				return hr2;
			}

			// Two-zone stage: the condensing zone takes dQy at m_Ts, and the remaining area takes
			// QSub as the hot side cools.
			countLoop = 0;

			double dQa = 0;
			double QSub;
			double lSub = 0;
			double dPAirSub = 0;

			TsAirOld = m_Ts = TsAir;

			QSub = 0;
			Qa0 = 0;
			// The bracket limits and their errors start at 0 and 100 here. The scan after the loop
			// runs only when its entry test finds both limits positive and the errors of opposite
			// sign.
			double minDQa, maxDQa; minDQa = maxDQa = 0;
			double minEps, maxEps; minEps = maxEps = 100;

			do
			{
				for (int NTS = 0; NTS < KitConstant.NTSCorrect; NTS++)
				{
					Tm = (m_T3 + T4) / 2;
					m_RoCold = ColdF.Ro(Tm, 1);

					m_lambdaCold = ColdF.Lambda(Tm, 1);
					m_VfCold = ColdF.Vf(Tm, 1);

					m_VwCold = ColdF.Vf((m_T1 + T2 + m_T3 + T4) / 4, 1);
					m_CpCold = ColdF.Cp(Tm, 1);

					Tm = m_Ts;
					m_RoHot = HotF.Ro(Tm, 0);
					m_CpHot = HotF.Cp(Tm, 0);
					m_lambdaHot = HotF.Lambda(Tm, 0);
					m_VfHot = HotF.Vf(Tm, 0);

					m_VwHot = HotF.Vf((m_Ts + T3 + T4) / 3, 0);

					int stepScope = KitConstant.AirNStep;
					dPAir = 0;
					double x, deltax = m_Xin;
					double W1;
					double currentdX = dX > 0 && dX < 1 ? dX : 0;
					for (int stepAir = 0; stepAir < stepScope; ++stepAir)
					{
						x = (currentdX - deltax) / (stepScope - 1) * stepAir + deltax;
						G1 = m_G1 * ((1 - x) / m_RoHot + x / airRoF.Value(Tm)) / (deltaGas * width * n1);
						W1 = G1 * equalDeltaGas / airVfF.Value(Tm);
						dPAir += 1.13 * Math.Pow(W1, -0.0889) /*Вал*/* length / equalDeltaGas * airRoF.Value(Tm) * G1 * G1 / 2;
					}
					dPAir /= stepScope;
					double dPa = deltaframe + dPAir / 2;
					double dPg = m_deltaAirP - dPa;
					if (dPg < 0)
					{
						m_Ts = (TsAirOld + TsAir) / 2;
					}
					else
					{
						// In this stage isAirLoss is only cleared, once enough pressure remains,
						// and is never set.
						isAirLoss = false;
						TsAirOld = m_Ts;
						m_Ts = cf.AirTs(dPg / 98067);
					}
				}

				// dQy is the heat of the condensing zone at the inlet fraction. QSub is whatever
				// Qa has beyond it.
				dQy = cf.AirDH(m_Ts, m_Xin, 0) * m_G1;

				QSub = Qa - dQy;

				// корректировка на размер рубашки
				if (Qa >= dQy + (m_Ts - FactorI / (countLoop + 1) - m_T3) * m_CpCold * m_G2)
					Qa = dQy + (m_Ts - FactorI / (countLoop + 1) - m_T3) * m_CpCold * m_G2;

				// противоток
				T1 = m_Ts;
				// In the condensing zone the cold side runs from the sub-zone outlet up to T4. The
				// cap above adds the same shrinking margin on top of dQy.
				T2 = m_Ts;
				T3 = m_T3 + (Qa - dQy) / (m_CpCold * m_G2);
				T4 = m_T3 + Qa / (m_CpCold * m_G2);

				// Here CorrectTout's outputs are used only when it returns true.
				if (CorrectTout(T1, T2, T3, T4, out T22, out T44))
				{
					T2 = T22;
					T4 = T44;
				}

				T4_1 = T4;

				Tm = (T1 + T2) / 2;
				m_RoHot = HotF.Ro(Tm, 0);
				m_CpHot = HotF.Cp(Tm, 0);
				m_lambdaHot = HotF.Lambda(Tm, 0);
				m_VfHot = HotF.Vf(Tm, 0);

				m_VwHot = HotF.Vf((m_Ts + T3 + T4) / 3, 0);

				deltaT = Temperature.GetDeltaT(T1, T2, T3, T4, false);
				if (deltaT == 0)
				{
					return GetEmptySolution(Square);
				}

				ReGas = 4 * m_G1 / (2 * width * m_VfHot * m_RoHot);
				PrGas = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

				if (ReGas <= 1600)
				{
					// формула 9.25
					fN = ReGas / (1.08 * Math.Pow(ReGas, 1.22) - 5.2);
				}
				else
				{
					// формула 9.27
					fN = ReGas / (8570 + 58 / Math.Sqrt(PrGas) * (Math.Pow(ReGas, 0.75) - 253.0));
				}
				fL = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - airRoF.Value(m_Ts)) * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);

				fN *= fL;

				fN *= Math.Pow(m_Xin, 0.25);

				Wc = m_G2 / (m_RoCold * deltaLiquid * width * n2);

				//formula 9.10
				dPGas = L(hr, Wc, m_VfCold, HeSide.Cold) * hr.L / equalDeltaLiquid * m_RoCold * Wc * Wc / 2;

				//formula  9.38
				red = Wc * equalDeltaLiquid / m_VfCold;
				Pr = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
				nu = ComputeNu(red, Pr, hr, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / equalDeltaLiquid;

				//formula  9.38
				K1 = Kdh = K(1 / (1 / fN + 1 / nu + m_DeltaP / m_lambdaP), fN, nu, m_DeltaP);

				// dQa is the area the condensing zone needs, despite its name. For example, dQy =
				// 4000, K1 = 1000 and deltaT = 1 give 4, and with Square = 10 and hr.L = 1, length
				// becomes 0.4.
				dQa = dQy / (K1 * deltaT);
				length = dQa * hr.L / Square;

				// противоток
				T1 = m_Ts;
				// In the sub-zone the hot side cools from m_Ts by QSub, and the cold side heats
				// from m_T3.
				T2 = m_Ts - QSub / (m_CpHot * m_G1);
				T3 = m_T3;
				T4 = m_T3 + QSub / (m_CpCold * m_G2);

				if (CorrectTout(T1, T2, T3, T4, out T22, out T44))
				{
					T2 = T22;
					T4 = T44;
				}

				deltaT = Temperature.GetDeltaT(T1, T2, T3, T4, false);

				Tm = (T1 + T2) / 2;
				m_RoHot = HotF.Ro(Tm, 0);
				m_CpHot = HotF.Cp(Tm, 0);
				m_lambdaHot = HotF.Lambda(Tm, 0);
				m_VfHot = HotF.Vf(Tm, 0);

				m_VwHot = HotF.Vf((m_Ts + T3 + T4) / 3, 0);

				// ComputeParameters overwrites G1, Wc, G1w, dPc, dPGas and K1. Its K1 is then
				// divided by m_KM to give KGas.
				ComputeParameters(ref he, ref hr, out wPipeHot, out G1w, out dPpHotOut, out dPc, out G1, out Wc, out dPcHotOut, out dPGas,
					out ReGas, out red, out PrGas, out Pr, out fN, out nu, out K1, out Kout);

				K1 = KGas = K(K1 / m_KM, fN, nu, m_DeltaP);

				// lSub is the area left for the sub-zone, clamped at 0. Qn is the leftover length,
				// which is negative when the condensing zone needs more than hr.L.
				lSub = Square - dQa;
				lSub = lSub > 0 ? lSub : 0;

				Qn = hr.L - length;
				// When SolveCheck succeeds, its solution supplies the sub-zone outlets, and QSub
				// and KGas come from the resulting temperature drop.
				if (lSub > 0 && SolveCheck(new Temperature(T1, T2, T3, T4), hr, HotF, ColdF, 1 / outDQ, lSub))
				{
					T2 = m_SystemSolution.A1;
					T4 = m_SystemSolution.A2;

					deltaT = Temperature.GetDeltaT(T1, T2, T3, T4, false);

					// The hot outlet has reached the cold inlet with no driving difference, so
					// this ends the loop with a finished record.
					if (deltaT == 0 && T2 == T3)
					{
						QSub = (T1 - T2) * HotF.Cp((T1 + T2) / 2, 0) * m_G1;

						m_Xout = 0;

						if (Qn > 0)
						{
							log = KitConstant.PR_Case30;
						}
						else
						{
							log = KitConstant.PR_FullCondense;
							Qa = dQy;
							// A condensing zone that overruns the length by more than
							// SquareRelation relative to its own length gives an empty solution.
							if (Math.Abs(Qn / length) > KitConstant.SquareRelation)
							{
								return GetEmptySolution(Square);
							}
						}

						HotRecord hr2 = new HotRecord()
						{
							Square = Square,
							ChannelType = hr.ChannelType,
							Log = log
						};

						m_T2 = T2;
						m_T4 = T4_1;
						// K is length-weighted over both zones. For example, (3000 * 0.4 + 500 *
						// 0.6) / 1 = 1500.
						K1 = (Kdh * length + KGas * Qn) / hr.L;
						hr2.Q = Qa;
						hr2.dT = Qa / (K1 * Square);
						hr2.WCHot = WCGas;
						hr2.WCCold = Wc;
						hr2.WPHot = WPHot;
						hr2.WPCold = G1w;
						hr2.K = K1;
						hr2.dPpHot = deltaframe;
						hr2.dPcHot = dPAir + dPAirSub;
						// WPCold was already set from ComputeParameters' G1w. This recomputed
						// velocity affects only dPc.
						G1w = m_G2 / m_RoCold / Sp12;
						dPc = he.KSI * m_RoCold * G1w * G1w / 2;
						hr2.dPpCold = dPc;
						hr2.dPcCold = dPGas;
						hr2.T2 = m_T2;
						hr2.T4 = m_T4;
						return hr2;
					}

					QSub = (T1 - T2) * HotF.Cp((T1 + T2) / 2, 0) * m_G1;

					// This is the effective sub-zone coefficient that reproduces the SolveCheck
					// temperature drop over lSub.
					K1 = KGas = QSub / (deltaT * lSub);
				}
				else
				{
					// Without a SolveCheck solution, QSub comes from the rate equation with the K
					// from ComputeParameters.
					QSub = K1 * lSub * deltaT;
				}

				// формула 9.20
				dPAirSub = L(hr, G1, m_VfHot, HeSide.Hot) * Qn / equalDeltaGas * m_RoHot * G1 * G1 / 2;

				// This averages the previous Qa with the sum of both zone loads. Qa0 starts at 0,
				// so the first eps is 100 percent.
				Qa = (Qa + dQy + QSub) / 2;

				eps = Math.Abs(Qa - Qa0) / Qa * 100; // погрешность
				Qa0 = Qa;

				if (eps < KitConstant.E1)
				{
					// Convergence is rejected if the first stage lost pressure and no later
					// refinement found enough.
					if (isAirLoss)
					{
						return new HotRecord() { Log = KitConstant.PR_VeryBigG1, Square = Square };
					}

					m_Xout = 0;

					if (Qn > 0)
					{
						log = KitConstant.PR_Case30;
					}
					else
					{
						log = KitConstant.PR_FullCondense;
						Qa = dQy;
						if (Math.Abs(Qn / length) > KitConstant.SquareRelation)
						{
							return GetEmptySolution(Square);
						}
					}

					HotRecord hr2 = new HotRecord()
					{
						Square = Square,
						ChannelType = hr.ChannelType,
						Log = log
					};

					m_T2 = T2;
					m_T4 = T4_1;
					K1 = (Kdh * length + KGas * Qn) / hr.L;
					hr2.Q = Qa;
					hr2.dT = Qa / (K1 * Square);
					hr2.WCHot = WCGas;
					hr2.WCCold = Wc;
					hr2.WPHot = WPHot;
					hr2.WPCold = G1w;
					hr2.K = K1;
					hr2.dPpHot = deltaframe;
					hr2.dPcHot = dPAir + dPAirSub;
					G1w = m_G2 / m_RoCold / Sp12;
					dPc = he.KSI * m_RoCold * G1w * G1w / 2;
					hr2.dPpCold = dPc;
					hr2.dPcCold = dPGas;
					hr2.T2 = m_T2;
					hr2.T4 = m_T4;
					return hr2;
				}
				++countLoop;
			} while (countLoop <= countLoopDQ);

			// Reached when countLoopDQ passes end without convergence.
			m_Xout = 0;

			double dQazoneMin, dQazone1;
			dQazoneMin = dQazone1 = 0;
			if (Math.Abs(eps) > KitConstant.E1 && (minDQa > 0 && maxDQa > 0) && (minEps * maxEps < 0))
			{
				// Ensures that minDQa is not above maxDQa before scanning.
				if (minDQa > maxDQa)
				{
					double tmp = minDQa;
					minDQa = maxDQa;
					maxDQa = tmp;
				}
				bool changeDQa = false;
				countLoopDQ = 100;
				// Up to 20 tries. Each try scans 100·(tryStep+1) points unless the previous try
				// narrowed the bracket, in which case the same density is kept.
				for (int tryStep = 0; tryStep < 20; tryStep++)
				{
					double dQaLast = 0;
					countLoop = 0;
					eps = 0;
					if (!changeDQa)
						countLoopDQ = 100 * (tryStep + 1);
					changeDQa = false;
					do
					{
						// In async mode messages are pumped on each step, and a stop request
						// returns an empty solution.
						if (m_bAsync) m_MyDoEvents();
						if (m_bAsync && m_AsyncStop)
						{
							return GetEmptySolution(Square);
						}
						// This is a linear scan. For example, 100 to 200 with 100 points at
						// countLoop 25 gives 125. Qa0 keeps the probe, and dQaLast keeps the
						// previous signed error.
						Qa = minDQa + (maxDQa - minDQa) / countLoopDQ * countLoop;
						Qa0 = Qa;
						dQaLast = eps;

						for (int NTS = 0; NTS < KitConstant.NTSCorrect; NTS++)
						{
							Tm = (m_T3 + T4) / 2;
							m_RoCold = ColdF.Ro(Tm, 1);
							m_lambdaCold = ColdF.Lambda(Tm, 1);
							m_VfCold = ColdF.Vf(Tm, 1);
							m_VwCold = ColdF.Vf((m_T1 + T2 + m_T3 + T4) / 4, 1);
							m_CpCold = ColdF.Cp(Tm, 1);

							Tm = m_Ts;
							m_RoHot = HotF.Ro(Tm, 0);
							m_CpHot = HotF.Cp(Tm, 0);
							m_lambdaHot = HotF.Lambda(Tm, 0);
							m_VfHot = HotF.Vf(Tm, 0);

							m_VwHot = HotF.Vf((m_Ts + T3 + T4) / 3, 0);

							int stepScope = KitConstant.AirNStep;
							dPAir = 0;
							double x, deltax = m_Xin;
							double W1;
							double currentdX = dX > 0 && dX < 1 ? dX : 0;
							for (int stepAir = 0; stepAir < stepScope; ++stepAir)
							{
								x = (currentdX - deltax) / (stepScope - 1) * stepAir + deltax;
								G1 = m_G1 * ((1 - x) / m_RoHot + x / airRoF.Value(Tm)) / (deltaGas * width * n1);
								W1 = G1 * equalDeltaGas / airVfF.Value(Tm);
								dPAir += 1.13 * Math.Pow(W1, -0.0889) * length / equalDeltaGas * airRoF.Value(Tm) * G1 * G1 / 2;
							}
							dPAir /= stepScope;
							double dPa = deltaframe + dPAir / 2;
							double dPg = m_deltaAirP - dPa;
							if (dPg < 0)
							{
								m_Ts = (TsAirOld + TsAir) / 2;
							}
							else
							{
								isAirLoss = false;
								TsAirOld = m_Ts;
								m_Ts = cf.AirTs(dPg / 98067);
							}
						}

						dQy = cf.AirDH(m_Ts, m_Xin, 0) * m_G1;

						QSub = Qa - dQy;

						// корректировка на размер рубашки
						if (Qa >= dQy + (m_Ts - FactorI / (countLoop + 1) - m_T3) * m_CpCold * m_G2)
							Qa = dQy + (m_Ts - FactorI / (countLoop + 1) - m_T3) * m_CpCold * m_G2;

						// противоток
						T1 = m_Ts;
						T2 = m_Ts;
						T3 = m_T3 + (Qa - dQy) / (m_CpCold * m_G2);
						T4 = m_T3 + Qa / (m_CpCold * m_G2);

						if (CorrectTout(T1, T2, T3, T4, out T22, out T44))
						{
							T2 = T22;
							T4 = T44;
						}

						T4_1 = T4;

						Tm = (T1 + T2) / 2;

						m_RoHot = HotF.Ro(Tm, 0);
						m_CpHot = HotF.Cp(Tm, 0);
						m_lambdaHot = HotF.Lambda(Tm, 0);
						m_VfHot = HotF.Vf(Tm, 0);

						m_VwHot = HotF.Vf((m_Ts + T3 + T4) / 3, 0);

						deltaT = Temperature.GetDeltaT(T1, T2, T3, T4, false);

						ReGas = 4 * m_G1 / (2 * width * m_VfHot * m_RoHot);
						PrGas = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

						if (ReGas <= 1600)
						{
							// формула 9.25
							fN = ReGas / (1.08 * Math.Pow(ReGas, 1.22) - 5.2);
						}
						else
						{
							// формула 9.27
							fN = ReGas / (8570 + 58 / Math.Sqrt(PrGas) * (Math.Pow(ReGas, 0.75) - 253.0));
						}
						fL = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - airRoF.Value(m_Ts)) * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);

						fN *= fL;

						fN *= Math.Pow(m_Xin, 0.25);

						Wc = m_G2 / (m_RoCold * deltaLiquid * width * n2);

						//formula 9.10
						dPGas = L(hr, Wc, m_VfCold, HeSide.Cold) * hr.L / equalDeltaLiquid * m_RoCold * Wc * Wc / 2;

						//formula  9.38
						red = Wc * equalDeltaLiquid / m_VfCold;
						Pr = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
						nu = ComputeNu(red, Pr, hr, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / equalDeltaLiquid;

						//formula  9.38
						K1 = Kdh = K(1 / (1 / fN + 1 / nu + m_DeltaP / m_lambdaP), fN, nu, m_DeltaP);

						dQa = dQy / (K1 * deltaT);
						length = dQa * hr.L / Square;

						// противоток
						T1 = m_Ts;
						T2 = m_Ts - QSub / (m_CpHot * m_G1);
						T3 = m_T3;
						T4 = m_T3 + QSub / (m_CpCold * m_G2);

						if (CorrectTout(T1, T2, T3, T4, out T22, out T44))
						{
							T2 = T22;
							T4 = T44;
						}

						deltaT = Temperature.GetDeltaT(T1, T2, T3, T4, false);

						Tm = (T1 + T2) / 2;
						m_RoHot = HotF.Ro(Tm, 0);
						m_CpHot = HotF.Cp(Tm, 0);
						m_lambdaHot = HotF.Lambda(Tm, 0);
						m_VfHot = HotF.Vf(Tm, 0);

						m_VwHot = HotF.Vf((m_Ts + T3 + T4) / 3, 0);

						ComputeParameters(ref he, ref hr, out wPipeHot, out G1w, out dPpHotOut, out dPc, out G1, out Wc, out dPcHotOut, out dPGas,
							out ReGas, out red, out PrGas, out Pr, out fN, out nu, out K1, out Kout);

						K1 = KGas = K(K1 / m_KM, fN, nu, m_DeltaP);

						lSub = Square - dQa;
						lSub = lSub > 0 ? lSub : 0;

						Qn = hr.L - length;


						if (lSub > 0 && SolveCheck(new Temperature(T1, T2, T3, T4), hr, HotF, ColdF, 1 / outDQ, lSub))
						{
							T2 = m_SystemSolution.A1;
							T4 = m_SystemSolution.A2;
							Tm = (T1 + T2) / 2;

							m_RoHot = HotF.Ro(Tm, 0);
							m_CpHot = HotF.Cp(Tm, 0);
							m_lambdaHot = HotF.Lambda(Tm, 0);
							m_VfHot = HotF.Vf(Tm, 0);

							m_VwHot = HotF.Vf((m_Ts + T3 + T4) / 3, 0);

							if (Qn > 0)
							{
								log = KitConstant.PR_Case30;
							}
							else
							{
								log = KitConstant.PR_FullCondense;
								Qa = dQy;
							}
							// This early return always logs PR_Case30, whatever log was set just
							// above.
							if (deltaT == 0 && T2 == T3)
							{
								if (Qn < 0 && (Math.Abs(Qn / length) > KitConstant.SquareRelation))
								{
									return GetEmptySolution(Square);
								}
								QSub = (T1 - T2) * m_CpHot * m_G1;

								HotRecord hr2 = new HotRecord()
								{
									Log = KitConstant.PR_Case30,
									Square = Square,
									ChannelType = hr.ChannelType
								};

								m_T2 = T2;
								m_T4 = T4_1;
								K1 = (Kdh * length + KGas * Qn) / hr.L;
								hr2.Q = Qa;
								hr2.dT = Qa / (K1 * Square);
								hr2.WCHot = WCGas;
								hr2.WCCold = Wc;
								hr2.WPHot = WPHot;
								hr2.WPCold = G1w;
								hr2.K = K1;
								hr2.dPpHot = deltaframe;
								hr2.dPcHot = dPAir + dPAirSub;
								hr2.dPpCold = dPc;
								hr2.dPcCold = dPGas;
								hr2.T2 = m_T2;
								hr2.T4 = m_T4;
								return hr2;
							}
							QSub = (T1 - T2) * m_CpHot * m_G1;
						}
						else
						{
							QSub = K1 * lSub * deltaT;
						}
						dPAirSub = L(hr, G1, m_VfHot, HeSide.Hot) * Qn / equalDeltaGas * m_RoHot * G1 * G1 / 2;

						// The scan needs the raw model output, so no averaging is done here. Its
						// signed error against the probe drives the sign test.
						Qa = dQy + QSub;

						eps = (Qa - Qa0) / Qa * 100; // погрешность

						// A sign change between neighbouring probes narrows the bracket toward the
						// pair that straddles zero. On the first probe, dQaLast is 0, so no change
						// is detected.
						if (eps * dQaLast < 0)
						{
							double max, min;
							if (Qa > Qa0)
							{
								max = Qa;
								min = Qa0;
							}
							else
							{
								max = Qa0;
								min = Qa;
							}
							if (min > minDQa)
							{
								minDQa = min;
								changeDQa = true;
							}
							if (max < maxDQa)
							{
								maxDQa = max;
								changeDQa = true;
							}
							dQazone1 = minDQa + (maxDQa - minDQa) / countLoopDQ * countLoop;
							// Converges when successive crossing positions differ by less than E1
							// percent. An exact zero difference does not count.
							double errorZone = Math.Abs(dQazone1 - dQazoneMin) / dQazone1 * 100;
							if (errorZone < KitConstant.E1 && errorZone > 0)
							{
								if (Qn > 0)
								{
									log = KitConstant.PR_FullCondense;
								}
								else
								{
									log = KitConstant.PR_NotFullCondense;
									if (Math.Abs(Qn / length) > KitConstant.SquareRelation)
									{
										return GetEmptySolution(Square);
									}
								}

								HotRecord hr2 = new HotRecord()
								{
									Square = Square,
									ChannelType = hr.ChannelType,
									Log = log
								};
								m_T2 = T2;
								m_T4 = T4_1;
								K1 = (Kdh * length + KGas * Qn) / hr.L;
								// The load is taken as the midpoint of the last two crossing
								// positions.
								hr2.Q = (dQazoneMin + dQazone1) / 2;
								hr2.dT = hr2.Q / (K1 * Square);
								hr2.WCHot = WCGas;
								hr2.WCCold = Wc;
								hr2.WPHot = WPHot;
								hr2.WPCold = G1w;
								hr2.K = K1;
								hr2.dPpHot = deltaframe;
								hr2.dPcHot = dPAir + dPAirSub;
								hr2.dPpCold = dPc;
								hr2.dPcCold = dPGas;
								hr2.T2 = m_T2;
								hr2.T4 = m_T4;
								return hr2;
							}
							// The crossing is kept for comparison, and a new, denser try starts.
							dQazoneMin = dQazone1;
							break;
						}
						++countLoop;
					}
					while (countLoop <= countLoopDQ);
				}

				if (Qn < 0 && (Math.Abs(Qn / length) > KitConstant.SquareRelation))
				{
					return GetEmptySolution(Square);
				}
				HotRecord hr3 = new HotRecord()
				{
					Square = Square,
					ChannelType = hr.ChannelType,
					Log = KitConstant.PR_Case30
				};
				m_T2 = T2;
				m_T4 = T4_1;
				K1 = (Kdh * length + KGas * Qn) / hr.L;
				// After all tries the upper bracket limit is reported as the load.
				hr3.Q = maxDQa;
				hr3.dT = hr3.Q / (K1 * Square);
				hr3.WCHot = WCGas;
				hr3.WCCold = Wc;
				hr3.WPHot = WPHot;
				hr3.WPCold = G1w;
				hr3.K = K1;
				hr3.dPpHot = deltaframe;
				hr3.dPcHot = dPAir + dPAirSub;
				hr3.dPpCold = dPc;
				hr3.dPcCold = dPGas;
				hr3.T2 = m_T2;
				hr3.T4 = m_T4;
				return hr3;
			}

			// Reached when the two-zone loop fails and the bracket scan's entry test is not met.
			return GetEmptySolution(Square);
		}
	}
}
