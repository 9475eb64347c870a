/*
 * Performs the thermal and hydraulic arithmetic of a plate heat exchanger solver. From the flow
 * rates G1 and G2 and the fluid properties held in fields, it derives port and channel velocities,
 * Reynolds and Prandtl numbers, film coefficients from Nusselt correlations, pressure drops and
 * the overall coefficient K. Channel geometry comes from a HotRecord; when the current exchanger
 * is Asymm, the cold side uses that exchanger's asymmetric record instead. SetupMultyPlayer must
 * run before the parameter routines, because it stores m_CurrentHE and sets the m_KM and m_KP
 * factors they read. Energy-balance helpers find an unknown temperature by Newton iteration over
 * temperature-dependent heat capacities.
 */
using System;
using System.Collections;
using TalveNex;
using PhisicsDependency;
using MathCore;
using Utility;


namespace GalsaVan
{
    public partial class Solver :TalveNex.Solver_Base
    {
        #region local functions (data logic)


        /// <summary>
        /// Returns the density of the mixture for the medium at m_ShellHotIndex, at temperature t
        /// and dryness x, combining the liquid and air densities from the same CombineFeature.
        /// </summary>
        private double AirRo(double t , double x)
        {
            CombineFeature combine = m_manager.GetCombineFeature(m_ShellHotIndex); 

            PhisicFeature liquid = combine.Liquid; PhisicFeature air = combine.Air;

            IDependency liquidRo = ((PrimaryFeature)liquid).GetRo();
            IDependency airRo = ((PrimaryFeature)air).GetRo();

            // When the air density dependency is a WaterAirRo, its P is set from m_deltaAirP
            // before airRo.Value is called. The air density returned therefore depends on
            // DeltaAirP, and this assignment must come before the Value calls.
            if (airRo is WaterAirRo)
            { 
                WaterAirRo wRo = (WaterAirRo)airRo; wRo.P = m_deltaAirP / 9.8067e4;
            }

            double lRo = liquidRo.Value(t);
            double aRo = airRo.Value(t);

            // Mixture density by volume additivity: 1/ro = x/aRo + (1-x)/lRo, rearranged, x being
            // the steam dryness. With x = 0 the result is the liquid density lRo; with x = 1 it is
            // aRo. Both densities are taken at the same temperature t.
            return (lRo * aRo) / (x * (lRo - aRo) + aRo);
            
        }

        private TinkeredProperty CreateTinkeredProperty(int pheCount, int corrCount)
        {
            return new TinkeredProperty(pheCount , corrCount);
        }

        private HotExchanger CreateHotExchanger()
        {
            return new HotExchanger();
        }

        /// <summary>
        /// Returns a zero-filled array of nCount elements; a negative count makes the allocation
        /// throw.
        /// </summary>
        private int[] GetFrames(int nCount)
        {
            return new int[nCount];
        }

        private int[] AllocateWeightMemory(int Count)
        {
            return new int[Count];
        }

        private HotFeatures CreateHotFeatures()
        {
            return new HotFeatures();
        }

        private double[] GetPrices(int nCount) 
        {
            return new double[nCount];
        }

        /// <summary>
        /// Builds a record marked stopped (Log = PR_Stop) with Square set to F. As a side effect it
        /// resets the shared m_Ts and m_Xout to zero, so later reads of those fields or of Xout see
        /// zero rather than a previous result.
        /// </summary>
        private HotRecord GetEmptySolution(double F)
        { 
            HotRecord rec = new HotRecord();
            rec.Log = KitConstant.PR_Stop;
            rec.Square = F;
            m_Ts = 0.0; m_Xout = 0.0;
            return rec;
        }

        /// <summary>
        /// Chooses the geometry record for one side. The hot side always gets the record passed in.
        /// The cold side gets m_CurrentHE.GetAsymmRecord for the record's ChannelType when the
        /// current exchanger is Asymm, and otherwise the same record. Cold-side calls read
        /// m_CurrentHE, so SetupMultyPlayer must have set it first.
        /// </summary>
        private HotRecord GetAccordingRecord(HotRecord re, HeSide heSide)
        {
            HotRecord rec;

            if (heSide == HeSide.Hot)
            { 
                rec = re;
            }
            else
            {
                if (m_CurrentHE.Asymm)
                    rec = m_CurrentHE.GetAsymmRecord(re.ChannelType);
                else
                    rec = re;
            }


            return rec;
        }

        private double GetDelta(HotRecord re, HeSide heSide) 
        {
            return GetAccordingRecord(re, heSide).Delta;
        }

        private double GetDeltaEqual(HotRecord re, HeSide heSide)
        {
            return GetAccordingRecord(re, heSide).DeltaEqual;
        }

        /// <summary>
        /// Power-law correlation Nu = Ct·Re^RePower·Pr^PrPower·(Vf/Vw)^0.25, using the coefficients
        /// of the side's record; the last factor uses the ratio of the two viscosities passed in.
        /// Results below KitConstant.MinNu are raised to that floor. A very small or zero Re
        /// therefore never yields a vanishing film coefficient.
        /// </summary>
        private double ComputeNu(double Re, double Pr, HotRecord rec, double Vf, double Vw, HeSide enSide)
        {
            HotRecord r = GetAccordingRecord(rec, enSide);
            double Nu = r.Ct * System.Math.Pow(Re, r.RePower)*System.Math.Pow(Pr, r.PrPower)*System.Math.Pow(Vf/Vw, 0.25);
            if (Nu < KitConstant.MinNu) 
            {
                Nu = KitConstant.MinNu;
            }
            return Nu;
        }

        /// <summary>
        /// Gives the Reynolds number at which the turbulent law A1·Re^B1 equals the laminar 64/Re.
        /// Solving A1·Re^(B1+1) = 64 gives Re = (64/A1)^(1/(B1+1)). For example, A1 = 4 and B1 =
        /// -0.2 give 16^1.25 = 32.
        /// </summary>
        private double ReCritical(HotRecord re)
        {
            double A = re.A1;
            double B = re.B1;
            return System.Math.Pow(64 / A, 1/(B + 1));
        }

        /// <summary>
        /// Friction factor for channel velocity W. Re is W·DeltaEqual/Vf on the side's record.
        /// Above ReCritical of that same record, the turbulent law A1·Re^B1 applies; otherwise the
        /// laminar 64/Re does. The two branches therefore meet at the crossover. The result is
        /// scaled by m_KP from SetupMultyPlayer.
        /// </summary>
        private double L(HotRecord record, double W, double Vf, HeSide heSide)
        {
            HotRecord r = GetAccordingRecord(record, heSide);
            double Re = W * r.DeltaEqual / Vf;
            double ReCr = ReCritical(r);
            return (Re > ReCr ? r.A1 * System.Math.Pow(Re, r.B1) : 64 / Re) * m_KP;
        }

        /// <summary>
        /// With m_ZFactor = 0, the coefficient is kc reduced by the margin m_dQ percent: kc = 5000
        /// and m_dQ = 10 give 5000/1.1 ≈ 4545. Otherwise it is rebuilt from the series sum 1/a1 +
        /// 1/a2 + DeltaP/m_lambdaP + m_Rotl. Both branches are then scaled by m_KM.
        /// </summary>
        private double K(double kc, double a1, double a2, double DeltaP) 
        {
            double k;
            if (m_ZFactor == 0 )
            {
                double dQ = 1 + m_dQ / 100;
                k =  kc / dQ;
            }
            else
            {
                k = 1 / ((1 / a1) + (1 / a2) + DeltaP / m_lambdaP + m_Rotl);
            }
            k *= m_KM;

            return k;
        }
        /// <summary>
        /// Extra resistance implied by the gap between the coefficients ki and kc: (1/ki −
        /// 1/kc)·m_KM. Equal coefficients give zero.
        /// </summary>
        private double GetR(double ki, double kc) 
        {
            return (1/ki - 1/kc) * m_KM;
        }

        /// <summary>
        /// Stores he as m_CurrentHE, which GetAccordingRecord reads, and sets the factors used
        /// elsewhere: m_KM scales every K, and m_KP scales the friction factor in L. For nPTO
        /// exchangers, both factors come from the exchanger and m_Kmax is the standard limit. For
        /// any other type, both factors are 1, and m_Kmax is HighKmax only when the name is listed
        /// in XB_Names.
        /// </summary>
        public void SetupMultyPlayer(HotExchanger he)
        {
            if (he.PTOType == HotExchangerPTOType.nPTO)
            { 
                m_KM = he.KM; m_KP = he.KP; m_Kmax = KitConstant.Kmax;
            }
            else
            {
                m_KM = 1.0; m_KP = 1.0;

                XB_Names names = new XB_Names();
                if (names.IsIn(he.Name))
                {
                    m_Kmax = KitConstant.HighKmax;
                }
                else
                {
                    m_Kmax = KitConstant.Kmax;
                }
            }
            m_CurrentHE = he;
        }

        // Ris.3.4
        private void AirComputeParameters(ref HotExchanger he, ref HotRecord re,
            out double WPhot, out double WPcold,
            out double dPpHot, out double dPpCold,
            out double WChot, out double WCcold,
            out double dPkHot, out double dPkCold,
            out double ReHot, out double ReCold,
            out double PrHot, out double PrCold,
            out double a1, out double a2, out double K)
        {

            // Характеристики полуканалов
            double delta1 = GetDelta(re, HeSide.Hot);
            // Follows the same pipeline as ComputeParameters, with two differences. The hot port
            // loss uses he.airKSI and the mixture density from AirRo at m_T1 and m_Xin, instead of
            // KSI and m_RoHot. No separate clean coefficient Kc is returned.
            double delta2 = GetDelta(re, HeSide.Cold);
            double d = re.S;

            double deltaEqual1 = GetDeltaEqual(re, HeSide.Hot);
            double deltaEqual2 = GetDeltaEqual(re, HeSide.Cold);

            int n1, n2;
            // KitConstant.GetN12 splits ChannelsCount into the channel counts n1 for the hot side
            // and n2 for the cold side, which divide the flow below.
            KitConstant.GetN12(re.ChannelsCount, out n1, out n2);

            // Port cross-section is π/4·D². Dividing the volumetric flow G/ρ by it gives the port
            // velocity. For example, G1 = 2, ρ = 1000 and D = 0.1 give an area of 0.00785 and a
            // velocity of about 0.255.
            double dy12H = System.Math.PI / 4 * he.DyHot1 * he.DyHot1;
            double dy12C = System.Math.PI / 4 * he.DyCold1 * he.DyCold1;
            double wPhot = m_G1 / m_RoHot;
            double wPcold = m_G2 / m_RoCold;

            WPhot = wPhot / dy12H;
            WPcold = wPcold / dy12C;

            // Port loss is the local-resistance form ξ·ρ·w²/2, evaluated separately for each side
            // with that side's density and velocity.
            dPpHot = he.airKSI * AirRo(m_T1, m_Xin) * WPhot * WPhot / 2;
            dPpCold = he.KSI * m_RoCold * WPcold * WPcold / 2;

            // Channel velocity is the mass flow divided by density times the flow area delta·S of
            // one channel times the channel count. Each side uses its own gap from GetDelta, so
            // asymmetric channels get different velocities.
            WChot = m_G1 / (m_RoHot * delta1 * d * n1);
            WCcold = m_G2 / (m_RoCold * delta2 * d * n2);

            ReHot = WChot * deltaEqual1 / m_VfHot;
            ReCold = WCcold * deltaEqual2 / m_VfCold;

            ComputeDC(ref re, WChot, WCcold, out dPkHot, out dPkCold);

            // Prandtl number Cp·ν·ρ/λ: the kinematic viscosity times density gives the dynamic
            // viscosity.
            PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

            double Nu;
            Nu = ComputeNu(ReHot, PrHot, re, m_VfHot, m_VwHot, HeSide.Hot);

            // The film coefficient follows from the Nusselt number as α = Nu·λ/DeltaEqual, using
            // the hot-side equivalent diameter.
            a1 = Nu * m_lambdaHot / deltaEqual1;

            PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;

            Nu = ComputeNu(ReCold, PrCold, re, m_VfCold, m_VwCold, HeSide.Cold);

            a2 = Nu * m_lambdaCold / deltaEqual2;
            // The overall coefficient is the reciprocal of the series resistances: both films, the
            // wall DeltaP/m_lambdaP, and m_Rotl only when m_ZFactor is nonzero.
            if (m_ZFactor == 0)
            {
                K = 1 / (1 / a1 + 1 / a2 + m_DeltaP / m_lambdaP);
            }
            else
            {
                K = 1 / (1 / a1 + 1 / a2 + m_DeltaP / m_lambdaP + m_Rotl);
            }
            K *= m_KM;
        }

        private void ComputeParameters(ref HotExchanger he, ref HotRecord re,
            out double WPhot, out double WPcold,
            out double dPpHot, out double dPpCold,
            out double WChot, out double WCcold,
            out double dPkHot, out double dPkCold,
            out double ReHot, out double ReCold,
            out double PrHot, out double PrCold,
            out double a1, out double a2, out double K, out double Kc)
        {
            // Характеристики полуканалов
            double delta1 = GetDelta(re, HeSide.Hot);
            // The cold side's gap and equivalent diameter may come from the asymmetric record
            // chosen by GetAccordingRecord, while S is always taken from re.
            double delta2 = GetDelta(re, HeSide.Cold);
            double d = re.S;

            // ---- Если каналы по горячей и холодной стороне асимметричны ----
            double deltaEqual1 = GetDeltaEqual(re, HeSide.Hot);
            double deltaEqual2 = GetDeltaEqual(re, HeSide.Cold);
        

            int n1, n2;
        // Splits the channel count per side; n1 and n2 divide the hot and cold mass flows when the
        // channel velocities are formed below.
        KitConstant.GetN12(re.ChannelsCount, out n1, out n2);

            double dy12H = System.Math.PI / 4 * he.DyHot1 * he.DyHot1;
            double dy12C = System.Math.PI / 4 * he.DyCold1 * he.DyCold1;
            double wPhot = m_G1 / m_RoHot;
            double wPcold = m_G2 / m_RoCold;

            WPhot = wPhot / dy12H;
            WPcold = wPcold / dy12C;

            // Unlike the air variant, both port losses use KSI and the plain side densities.
            dPpHot = he.KSI * m_RoHot * WPhot * WPhot / 2;
            dPpCold = he.KSI * m_RoCold * WPcold * WPcold / 2;
        
            // Channel velocity per side: G/(ρ·delta·S·n). Halving n doubles the velocity and
            // raises the Reynolds number accordingly.
            WChot = m_G1/(m_RoHot * delta1 * d * n1);
            WCcold = m_G2/(m_RoCold * delta2 * d * n2);

            ReHot = WChot * deltaEqual1 / m_VfHot;
            ReCold = WCcold * deltaEqual2 / m_VfCold;

            // The channel pressure drops for both sides are filled from the two channel velocities
            // and the record re.
            ComputeDC(ref re, WChot, WCcold, out dPkHot, out dPkCold);

            PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

            double Nu;
            Nu = ComputeNu(ReHot, PrHot, re, m_VfHot, m_VwHot, HeSide.Hot);

            a1 = Nu * m_lambdaHot / deltaEqual1;

            PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;

            Nu = ComputeNu(ReCold, PrCold, re, m_VfCold, m_VwCold, HeSide.Cold);

            a2 = Nu * m_lambdaCold / deltaEqual2;


            if (m_ZFactor == 0)
            {
                K = 1 / (1 / a1 + 1 / a2 + m_DeltaP / m_lambdaP);
            }
            else
            {
                K = 1 / (1 / a1 + 1 / a2+ m_DeltaP/m_lambdaP + m_Rotl);
            }

            // Kc is the same series sum without m_Rotl, scaled by m_KM. With m_ZFactor = 0, K and
            // Kc are therefore equal; otherwise Kc ≥ K whenever m_Rotl is positive.
            Kc = m_KM * 1 / (1 / a1 + 1 / a2 + m_DeltaP / m_lambdaP);
            K *= m_KM;
        }

        private bool ComputeParameters_TKTM(ref HotExchanger he, ref HotRecord rTK, ref HotRecord rTM, 
                    ref int nTK, ref int nTM,
                    out double WPhot, out double WPcold,
                    out double dPpHot, out double dPpCold,
                    out double wHot_TK, out double wHot_TM,
                    out double wCold_TK, out double wCold_TM,
                    out double ReHot_TK, out double ReHot_TM,
                    out double ReCold_TK, out double ReCold_TM,
                    out double dPkHot_TK, out double dPkHot_TM,
                    out double dPkCold_TK, out double dPkCold_TM,
                    out double PrHot, out double PrCold,
                    out double a_TK, out double a_TM, out double aHot, out double aCold,
                    out double K, out double Kc)
        {
          // Every output is zeroed first, so a false return still leaves all out values defined.
          WPhot = WPcold = dPpHot = dPpCold = 0.0;
          wHot_TK = wHot_TM = wCold_TK = wCold_TM = 0.0;
          ReHot_TK = ReHot_TM = ReCold_TK = ReCold_TM = 0.0;
          dPkHot_TK = dPkHot_TM = dPkCold_TK = dPkCold_TM = 0.0;
          PrHot = PrCold = a_TK = a_TM = aHot = aCold = K = Kc = 0.0;

          int n_TM = nTM;
          int n_TK = nTK;

          int numTMH, numTKH;
          // The hot side is given the rounded-down half of each channel count, and the cold side
          // below the rounded-up half. For example, n_TK = 7 gives 3 hot-side and 4 cold-side TK
          // channels.
          if (n_TK % 2 == 0) numTKH = n_TK / 2; else numTKH = (n_TK - 1) / 2;
          if (n_TM % 2 == 0) numTMH = n_TM / 2; else numTMH = (n_TM - 1) / 2;

          // On success, the hot velocities of the TK and TM channels are read from
          // m_SystemSolution.A1 and A2. They must be read before the cold-side call, whose results
          // come back in the same fields.
          if (!SolveSystem(numTKH, numTMH, rTK, rTM, m_RoHot, m_VfHot, m_G1, HeSide.Hot))
          {
              return false;
          }
          wHot_TK = m_SystemSolution.A1;
          wHot_TM = m_SystemSolution.A2;


          if (n_TK % 2 == 0) numTKH = n_TK / 2; else numTKH = (n_TK + 1) / 2;
          if (n_TM % 2 == 0) numTMH = n_TM / 2; else numTMH = (n_TM + 1) / 2;

          if (!SolveSystem(numTKH, numTMH, rTK, rTM, m_RoCold, m_VfCold, m_G2, HeSide.Cold))
          {
              return false;
          }
          wCold_TK = m_SystemSolution.A1;
          wCold_TM = m_SystemSolution.A2;

          // From here the port velocities and port losses match ComputeParameters, using KSI and
          // the plain densities.
          double dy12H = System.Math.PI / 4 * he.DyHot1 * he.DyHot1;
          double dy12C = System.Math.PI / 4 * he.DyCold1 * he.DyCold1;

          double wPhot = m_G1 / m_RoHot;
          double wPcold = m_G2 / m_RoCold;

          // Each channel type and side has its own equivalent diameter, picked through
          // GetDeltaEqual so that asymmetric cold records apply.
          double deltaEqual_TK_1 = GetDeltaEqual(rTK, HeSide.Hot);
          double deltaEqual_TK_2 = GetDeltaEqual(rTK, HeSide.Cold);
          double deltaEqual_TM_1 = GetDeltaEqual(rTM, HeSide.Hot);
          double deltaEqual_TM_2 = GetDeltaEqual(rTM, HeSide.Cold);

          WPhot = wPhot / dy12H;
          WPcold = wPcold / dy12C;

          dPpHot = he.KSI * m_RoHot * WPhot * WPhot / 2;
          dPpCold = he.KSI * m_RoCold * WPcold * WPcold / 2;

          // ReHot_TK
          ReHot_TK = wHot_TK * deltaEqual_TK_1 / m_VfHot;
          // ReHot_TM
          ReHot_TM = wHot_TM * deltaEqual_TM_1 / m_VfHot;

          // dPkHot_TK
          dPkHot_TK = L(rTK, wHot_TK, m_VfHot, HeSide.Hot) * rTK.L / deltaEqual_TK_1 * m_RoHot * wHot_TK * wHot_TK / 2;
          // dPkHot_TM
          dPkHot_TM = dPkHot_TK;


          // Cold Reynolds numbers for the TK and TM channels use their own velocities and
          // diameters.
          ReCold_TK = wCold_TK * deltaEqual_TK_2 / m_VfCold;
          ReCold_TM = wCold_TM * deltaEqual_TM_2 / m_VfCold;

          // The cold channel drop uses the Darcy form L(...)·rTK.L/DeltaEqual·ρ·w²/2 with the TK
          // geometry and velocity only. As on the hot side, the TM value is copied from it rather
          // than computed from rTM.
          dPkCold_TK = L(rTK, wCold_TK, m_VfCold, HeSide.Cold) * rTK.L / deltaEqual_TK_2 * m_RoCold * wCold_TK * wCold_TK / 2;
          dPkCold_TM = dPkCold_TK;

          PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

            double nu = ComputeNu(ReHot_TK, PrHot, rTK, m_VfHot, m_VwHot, HeSide.Hot);
            
            a_TK = nu * m_lambdaHot/ deltaEqual_TK_1;


            nu = ComputeNu(ReHot_TM, PrHot, rTM, m_VfHot, m_VwHot, HeSide.Hot);
            a_TM = nu * m_lambdaHot / deltaEqual_TM_1;

            // The hot film coefficient is the channel-count-weighted mean. For example, 10 TK
            // channels at 4000 and 30 TM channels at 6000 give (40000 + 180000)/40 = 5500.
            aHot = (a_TK * n_TK + a_TM * n_TM) / (n_TK + n_TM);

          PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;

          nu = ComputeNu(ReCold_TK, PrCold, rTK, m_VfCold, m_VwCold, HeSide.Cold);

          a_TK = nu * m_lambdaCold / deltaEqual_TK_2;

          nu = ComputeNu(ReCold_TM, PrCold, rTM, m_VfCold, m_VwCold, HeSide.Cold);

          a_TM = nu * m_lambdaCold / deltaEqual_TM_2;

          // The cold side is weighted by the same total counts n_TK and n_TM, not by the per-side
          // halves used for the velocities.
          aCold = (a_TK * n_TK + a_TM * n_TM) / (n_TK + n_TM);

          if (m_ZFactor == 0)
          {
              K = 1 / (1 / aHot + 1 / aCold + m_DeltaP / m_lambdaP);
          }
          else
          {
              K = 1 / (1 / aHot + 1 / aCold + m_DeltaP / m_lambdaP + m_Rotl);
          }

          // Kc omits m_Rotl, so it equals K when m_ZFactor is 0.
          Kc = m_KM * 1 / (1 / aHot + 1 / aCold + m_DeltaP / m_lambdaP);

          K = K * m_KM;

          return true;

            
        }

        private bool ComputeParameters_TMTL(ref HotExchanger he, ref HotRecord rTL, ref HotRecord rTM,
                    ref int nTL, ref int nTM,
                    out double WPhot, out double WPcold,
                    out double dPpHot, out double dPpCold,
                    out double wHot_TL, out double wHot_TM,
                    out double wCold_TL, out double wCold_TM,
                    out double ReHot_TL, out double ReHot_TM,
                    out double ReCold_TL, out double ReCold_TM,
                    out double dPkHot_TL, out double dPkHot_TM,
                    out double dPkCold_TL, out double dPkCold_TM,
                    out double PrHot, out double PrCold,
                    out double a_TL, out double a_TM, out double aHot, out double aCold,
                    out double K, out double Kc)
        {
            // Mirrors ComputeParameters_TKTM with TL channels in place of TK, and all outputs are
            // zeroed first for the false path. The local a holds each Nusselt number before it is
            // turned into a film coefficient.
            WPhot = WPcold = dPpHot = dPpCold = 0.0;
            wHot_TL = wHot_TM = wCold_TL = wCold_TM = 0.0;
            ReHot_TL = ReHot_TM = ReCold_TL = ReCold_TM = 0.0;
            dPkHot_TL = dPkHot_TM = dPkCold_TL = dPkCold_TM = 0.0;
            PrHot = PrCold = a_TL = a_TM = aHot = aCold = K = Kc = 0.0;

            double a;

            int n_TL = nTL;
            int n_TM = nTM;

            int numTLH, numTMH;
            // Hot-side counts are the rounded-down halves and cold-side counts the rounded-up
            // halves: n_TL = 5 gives 2 hot-side and 3 cold-side channels.
            if (n_TL % 2 == 0) numTLH = n_TL / 2; else numTLH = (n_TL - 1) / 2;
            if (n_TM % 2 == 0) numTMH = n_TM / 2; else numTMH = (n_TM - 1) / 2;

            // A false return from either SolveSystem call ends the method before any property is
            // computed. On success, A1 and A2 give the TL and TM velocities.
            if (!SolveSystem(numTLH, numTMH, rTL, rTM, m_RoHot, m_VfHot, m_G1, HeSide.Hot))
            {
                return false;
            }
            wHot_TL = m_SystemSolution.A1;
            wHot_TM = m_SystemSolution.A2;


            if (n_TL % 2 == 0) numTLH = n_TL / 2; else numTLH = (n_TL + 1) / 2;
            if (n_TM % 2 == 0) numTMH = n_TM / 2; else numTMH = (n_TM + 1) / 2;

            if (!SolveSystem(numTLH, numTMH, rTL, rTM, m_RoCold, m_VfCold, m_G2, HeSide.Cold))
            {
                return false;
            }
            wCold_TL = m_SystemSolution.A1;
            wCold_TM = m_SystemSolution.A2;

            double dy12H = System.Math.PI / 4 * he.DyHot1 * he.DyHot1;
            double dy12C = System.Math.PI / 4 * he.DyCold1 * he.DyCold1;

            double wPhot = m_G1 / m_RoHot;
            double wPcold = m_G2 / m_RoCold;

            double deltaEqual_TL_1 = GetDeltaEqual(rTL, HeSide.Hot);
            double deltaEqual_TL_2 = GetDeltaEqual(rTL, HeSide.Cold);
            double deltaEqual_TM_1 = GetDeltaEqual(rTM, HeSide.Hot);
            double deltaEqual_TM_2 = GetDeltaEqual(rTM, HeSide.Cold);
            WPhot = wPhot / dy12H;
            WPcold = wPcold / dy12C;

            dPpHot = he.KSI * m_RoHot * WPhot * WPhot / 2;
            dPpCold = he.KSI * m_RoCold * WPcold * WPcold / 2;

            // ReHot_TL
            ReHot_TL = wHot_TL * deltaEqual_TL_1 / m_VfHot;
            // ReHot_TM
            ReHot_TM = wHot_TM * deltaEqual_TM_1 / m_VfHot;

            // dPkHot_TL
            dPkHot_TL = L(rTL, wHot_TL, m_VfHot, HeSide.Hot) * rTL.L / deltaEqual_TL_1 * m_RoHot * wHot_TL * wHot_TL / 2;
            // dPkHot_TM
            dPkHot_TM = dPkHot_TL;

            ReCold_TL = wCold_TL * deltaEqual_TL_2 / m_VfCold;
            ReCold_TM = wCold_TM * deltaEqual_TM_2 / m_VfCold;

            dPkCold_TL = L(rTL, wCold_TL, m_VfCold, HeSide.Cold) * rTL.L / deltaEqual_TL_2 * m_RoCold * wCold_TL * wCold_TL / 2;
            dPkCold_TM = dPkCold_TL;

            PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

            a = ComputeNu(ReHot_TL, PrHot, rTL, m_VfHot, m_VwHot, HeSide.Hot);

            a_TL = a * m_lambdaHot / deltaEqual_TL_1;

            a = ComputeNu(ReHot_TM, PrHot, rTM, m_VfHot, m_VwHot, HeSide.Hot);

            a_TM = a * m_lambdaHot / deltaEqual_TM_1;

            // Combined film coefficients are count-weighted means of the TL and TM values, one for
            // each side.
            aHot = (a_TL * n_TL + a_TM * n_TM) / (n_TL + n_TM);

            PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;

            a = ComputeNu(ReCold_TL, PrCold, rTL, m_VfCold, m_VwCold, HeSide.Cold);

            a_TL = a * m_lambdaCold / deltaEqual_TL_2;

            a = ComputeNu(ReCold_TM, PrCold, rTM, m_VfCold, m_VwCold, HeSide.Cold);

            a_TM = a * m_lambdaCold / deltaEqual_TM_2;

            aCold = (a_TL * n_TL + a_TM * n_TM) / (n_TL + n_TM);

            if (m_ZFactor == 0)
            {
                K = 1 / (1 / aHot + 1 / aCold + m_DeltaP / m_lambdaP);
            }
            else
            {
                K = 1 / (1 / aHot + 1 / aCold + m_DeltaP / m_lambdaP + m_Rotl);
            }

            Kc = m_KM * 1 / (1 / aHot + 1 / aCold + m_DeltaP / m_lambdaP);

            K = K * m_KM;

            return true;
        
        }


        #endregion

        #region check for valid data

        /// <summary>
        /// Q, G1, G2, m_lambdaP and every cold and hot property must be strictly positive. A NaN
        /// also fails the &gt; 0 test. The cold and hot groups are checked only while the result is
        /// still true. Temperatures and dryness are not checked here.
        /// </summary>
        private bool IsValidInputParms()
        {
            bool bResult = true;
            bResult = bResult && (m_Q > 0.0);
            bResult = bResult && (m_G1 > 0.0);
            bResult = bResult && (m_G2 > 0.0);
            bResult = bResult && (m_lambdaP > 0.0);
            if (bResult)
            {
                bResult = bResult && (m_lambdaCold > 0.0);
                bResult = bResult && (m_RoCold > 0.0);
                bResult = bResult && (m_VfCold > 0.0);
                bResult = bResult && (m_VwCold > 0.0);
                bResult = bResult && (m_CpCold > 0.0);
            }
            if (bResult)
            {
                bResult = bResult && (m_lambdaHot > 0.0);
                bResult = bResult && (m_RoHot > 0.0);
                bResult = bResult && (m_VfHot > 0.0);
                bResult = bResult && (m_VwHot > 0.0);
                bResult = bResult && (m_CpHot > 0.0);
            }
            return bResult;
        }

        private void SetDeltaP(ref HotExchanger he)
        {
            // The plate thickness m_DeltaP, used as wall resistance in every K, is looked up from
            // the exchanger by plate material, power index and thickness index.
            m_DeltaP = he.GetDeltaP(m_plateMaterial, m_nMaxPowerIndex, plateThicknessIndex);
        }

        private bool CheckForMaxT(HotExchanger hex, double T)
        {
            // Passes when T does not exceed the exchanger's maxT; equality passes.
            return hex.maxT >= T;
        }

        private bool CheckForWrapper(HotExchanger hex)
        {
            // PTO exchangers always pass; other types pass only when FPrice reports a positive
            // price for the current Wrapper.
            bool bIsPTO = (hex.PTOType == HotExchangerPTOType.PTO);
            if (bIsPTO)
            {
                return true;
            }
            else
            {
                return hex.FPrice.GetWrapperValue(Wrapper) > 0.0;
            }
        }



        #endregion

        #region SetUp Energy Balance
        /// <summary>
        /// This method get G - [кг/с] - the flow rate
        /// 
        /// When i compute air flow this method is only variant 
        /// for match calculation
        /// </summary>
        private double ComputeG(int mediumIndex, double q, double tIn, double tOut, double ts, double xIn, double xOut)
        {
            // Mass flow from the heat balance. Per kilogram, the medium gives up the air part's
            // cooling from tIn to ts, with Cp at the mean (tIn + ts)/2, plus the AirDH term at ts
            // between xIn and xOut, plus the liquid's cooling from ts to tOut. q divided by that
            // total gives G. For example, 20 + 150 + 30 = 200 per kilogram with q = 100 gives G =
            // 0.5.
            CombineFeature combine = m_manager.GetCombineFeature(mediumIndex);

            PrimaryFeature liquid = combine.Liquid; PhisicFeature air = combine.Air;


            double tAver = (tIn + ts) / 2.0;
            
            double AirCp = ((PrimaryFeature)air).Cp(tAver,0);

            double AirDH = (tIn - ts) * AirCp;

            double AirQ = combine.AirDH(ts, xIn, xOut);

            tAver = (tOut + ts) / 2.0;

            double liquidCp = liquid.Cp(tAver, 0);

            double liquidDH = (ts - tOut) * liquidCp;

            return q / (AirDH + AirQ + liquidDH);

        }

        /// <summary>
        /// Finds the liquid temperature t below ts at which the heat per kilogram m_Q/g is met. F
        /// is what remains after the air cooling from tCalculation to ts and the AirDH term, with
        /// dryness read from Xin and Xout. Newton's method then solves Cp((ts+t)/2)·(ts−t) = F,
        /// starting from to. The derivative halves Cp' because the mean temperature moves half as
        /// fast as t. Iteration stops on a step below 0.001 or after 10 passes and returns the last
        /// estimate either way, so non-convergence is not signalled.
        /// </summary>
        private double SolveHotEquationT2(int mediumIndex, double g, double tCalculation, double ts,  double to)
        {
            int iterateQuantity = 10;
            CombineFeature combine = m_manager.GetCombineFeature(mediumIndex);
            PhisicFeature air = combine.Air;
            PrimaryFeature liquid = combine.Liquid;

            // Q
            double Qattain = m_Q / g;

            // Qфакт
            double Qfact = ((PrimaryFeature)air).Cp((tCalculation + ts) / 2.0, 0) *
                (tCalculation - ts) +
                combine.AirDH(ts, Xin, Xout);

            // Discrepancy
            double F = Qattain - Qfact;

            double t0 = to; double Ti, Funcf, Fder;

            for (int i = 0; i < iterateQuantity; i++)
            {
                Ti = (ts + t0) / 2.0;

                Funcf = liquid.Cp(Ti,0) * (ts - t0) - F;

                Fder = liquid.Dif_Cp(Ti, 0) * (ts - t0) /  2.0 - liquid.Cp(Ti,0);

                double t1 = t0 - Funcf / Fder;

                if (System.Math.Abs(t1 - t0) < 0.001) 
                { 
                    t0 = t1; break;
                }

                t0 = t1;
            }
            
            return t0;
        }

        /// <summary>
        /// Mirror of SolveHotEquationT2 for the air inlet temperature t above ts. The residual F
        /// left after the liquid cooling from ts to tCalculation and the AirDH term must equal
        /// Cp((t+ts)/2)·(t−ts). The derivative adds Cp because t enters with a positive sign.
        /// </summary>
        private double SolveHotEquationT1(int mediumIndex, double g, double tCalculation, double ts,  double to)
        {
            int iterateQuantity = 10;
            CombineFeature combine = m_manager.GetCombineFeature(mediumIndex); 
            PhisicFeature liquid = combine.Liquid; PrimaryFeature air = combine.Air;

            // Q
            double Qattain = m_Q / g;

            // Qфакт
            double Qfact = ((PrimaryFeature)liquid).Cp((ts + tCalculation) / 2.0, 0) * 
                (ts - tCalculation) + combine.AirDH(ts, Xin, Xout);

            // Discrepancy
            double F = Qattain - Qfact;

            double t0 = to; double Ti, Funcf, Fder;

            for (int i = 0; i < iterateQuantity; i++)
            {
                Ti = (t0 + ts) / 2.0;

                Funcf = air.Cp(Ti,0) * (t0 - ts) - F;

                Fder = air.Dif_Cp(Ti, 0) * (t0 - ts) / 2.0 + air.Cp(Ti,0);

                double t1 = t0 - Funcf / Fder;

                if (System.Math.Abs(t1 - t0) < 0.001)
                {
                    t0 = t1; break;
                }

                t0 = t1;
            }

            return t0;
        }

        /// <summary>
        /// Newton iteration for the temperature t0 at which g·Cp(mid)·(t0 − tCalculation) equals Q,
        /// with Cp evaluated at the mean of the two temperatures and the second argument 1. The
        /// derivative assigned last is g·(Cp'·t0/2 + Cp − Cp'·tCalculation/2). When a step is
        /// smaller than 0.01, the loop stops and returns the estimate from before that step;
        /// otherwise it runs at most 10 passes.
        /// </summary>
        private double SolveColdEquation(int mediumIndex, double g, double tCalculation, double to, int indexEquation)
        {

            int iterateQuantity = 10;
            PrimaryFeature treating = m_manager.GetPrimaryFeature(mediumIndex);

            double F, Fder, tMid;

            double t0 = to;
            for (int i = 0; i < iterateQuantity; i++)
            {
                tMid = (tCalculation + t0) / 2.0;

                F = treating.Cp(tMid,1) * g * (t0 - tCalculation) - Q;

                Fder = GetsDiffFColdEquation(mediumIndex, g, tMid, t0, tCalculation, indexEquation);

                Fder = g * (treating.Dif_Cp(tMid,1) * t0 / 2.0 + treating.Cp(tMid,1) - 
                    treating.Dif_Cp(tMid,1) * tCalculation / 2.0);


                double t1 = t0 - F / Fder;

                if (System.Math.Abs(t1 - t0) < 0.01)
                {
                    break;
                }

                t0 = t1;
            }

            return t0;
        }

        /// <summary>
        /// Derivative of the cold balance with respect to the unknown temperature. Index 3 is the
        /// case tUnk &lt; tCalc and gives the negation of index 4's expression, matching
        /// g·Cp·(tCalc − tUnk). Index 4 matches g·Cp·(tUnk − tCalc). Any other index returns 0.
        /// </summary>
        private double GetsDiffFColdEquation(int mediumIndex, double g ,double tCurr, 
            double tUnk, double tCalc, int indexEquation)
        {
            double F;
            PrimaryFeature treating = m_manager.GetPrimaryFeature(mediumIndex);

            // Equation 3 - tUnk < tCalc
            if (indexEquation == 3)
            {
                F = g * (treating.Dif_Cp(tCurr, 1) * tCalc / 2.0 - treating.Dif_Cp(tCurr, 1) * tUnk / 2.0 - 
                    treating.Cp(tCurr, 1));

                return F;
            }

            // Equation 4 - tUnk > tCalc
            if (indexEquation == 4)
            {
                F = g * (treating.Dif_Cp(tCurr, 1) * tUnk / 2.0 + treating.Cp(tCurr,1) - 
                    treating.Dif_Cp(tCurr, 1) * tCalc / 2.0);

                return F;
            }


            return 0;
        }

        #endregion

        #region delta p of the package
        /// <summary>
        /// Temporarily switches the plate material, recomputes m_DeltaP through SetDeltaP, and then
        /// restores both fields, so later solver calculations keep their own thickness. The result
        /// is multiplied by 1000: 0.0005 becomes 0.5.
        /// </summary>
        public double GetDeltaP(ref HotExchanger he, string material)
        {
            double oldDelta = m_DeltaP;
            string oldMatr = m_plateMaterial;

            m_plateMaterial = material;
            SetDeltaP(ref he);
            double res = m_DeltaP * 1000;

            m_DeltaP = oldDelta;
            m_plateMaterial = oldMatr;

            return res;
        }

       


        #endregion

        #region interface Implementation


        #region some interface methods
        public bool FlangeInclude { 
          get { return m_bFlanceInclude; }
          set { m_bFlanceInclude = value; } 
      }


        /// <summary>
        /// Looks up the power limit by m_nMaxPowerIndex; an index outside KitMaxPower throws.
        /// </summary>
        public int GetMaxPower()
        {
            return KitConstant.KitMaxPower[m_nMaxPowerIndex];
        }

        /// <summary>
        /// Clears only m_list; the array behind Solution is left as it is.
        /// </summary>
        public void RemoveAll()
        {
            m_list.Clear();
        }

        public int SolutionCounter { get { return m_SolutionCounter; } }
        /// <summary>
        /// The dryness values are read by AirRo through m_Xin and by the hot energy-balance
        /// solvers. GetEmptySolution resets m_Xout to zero.
        /// </summary>
        public double Xin { get { return m_Xin; } set { m_Xin = value; } }
        public double Xout { get { return m_Xout; } set { m_Xout = value; } }

        /// <summary>
        /// Zero selects the margin form in K and leaves m_Rotl out of the parameter routines; any
        /// other value adds m_Rotl.
        /// </summary>
        public int ZFactor { get { return m_ZFactor; } set { m_ZFactor = value; } }

        // From Base
        public int SearchProperty
        {
          get { return m_SearchProperty; }
            set { m_SearchProperty = value; }
        }

        /// <summary>
        /// Builds a new exchanger from he by assigning each listed member. TP is rebuilt through
        /// the TinkeredProperty copy constructor only for PTO exchangers and is null otherwise.
        /// Members not listed keep the defaults of a new HotExchanger.
        /// </summary>
        public HotExchanger CreateHotExchanger(HotExchanger he)
        {
            return new HotExchanger()
            {
                DictionaryDeltaP = he.DictionaryDeltaP,
                Asymm = he.Asymm,
                Name = he.Name,
                WebAdress = he.WebAdress,
                DyHot = he.DyHot,
                DyCold = he.DyCold,
                DyHot1 = he.DyHot1,
                DyCold1 = he.DyCold1,
                Sp = he.Sp,
                MaxChannels = he.MaxChannels,
                FWeight = he.FWeight,
                FPrice = he.FPrice,
                FDelivery = he.FDelivery,
                LowFrame25 = he.LowFrame25,
                HighFrame25 = he.HighFrame25,
                LowFrame16 = he.LowFrame16,
                HighFrame16 = he.HighFrame16,
                LowFrame10 = he.LowFrame10,
                HighFrame10 = he.HighFrame10,
                ConstComplectPrice10 = he.ConstComplectPrice10,
                VarComplectPrice10 = he.VarComplectPrice10,
                ConstComplectPrice16 = he.ConstComplectPrice16,
                VarComplectPrice16 = he.VarComplectPrice16,
                ConstComplectPrice25 = he.ConstComplectPrice25,
                VarComplectPrice25 = he.VarComplectPrice25,
                ConstComplectWeight10 = he.ConstComplectWeight10,
                VarComplectWeight10 = he.VarComplectWeight10,
                ConstComplectWeight16 = he.ConstComplectWeight16,
                VarComplectWeight16 = he.VarComplectWeight16,
                ConstComplectWeight25 = he.ConstComplectWeight25,
                VarComplectWeight25 = he.VarComplectWeight25,
                ConstComplectDelivery10 = he.ConstComplectDelivery10,
                VarComplectDelivery10 = he.VarComplectDelivery10,
                ConstComplectDelivery16 = he.ConstComplectDelivery16,
                VarComplectDelivery16 = he.VarComplectDelivery16,
                ConstComplectDelivery25 = he.ConstComplectDelivery25,
                VarComplectDelivery25 = he.VarComplectDelivery25,
                FrameType = he.FrameType,
                Features = he.Features,
                ChannelVolumeHot = he.ChannelVolumeHot,
                ChannelVolumeCold = he.ChannelVolumeCold,
                PTOType = he.PTOType,
                TP = he.PTOType == HotExchangerPTOType.PTO ? new TinkeredProperty(he.TP) : null,
                KSI = he.KSI,
                FlancePrice = he.FlancePrice,
                FlanceWeight = he.FlanceWeight,
                FlanceWrapperPrice = he.FlanceWrapperPrice,
                FlanceWrapperWeight = he.FlanceWrapperWeight,
                KM = he.KM,
                KP = he.KP,
                crmName = he.crmName,
                crmPtoType = he.crmPtoType,
                components = he.components,
                connection = he.connection,
                Dns = he.Dns,
                curIndexDns = he.curIndexDns,
                guid = he.guid,
                CreatedByUser = he.CreatedByUser,
                UseOfflineSolvotro = he.UseOfflineSolvotro,
                UseOfflineDorrevia = he.UseOfflineDorrevia,
                UseInCRM = he.UseInCRM,
                UseInROL = he.UseInROL,
                CalcMix = he.CalcMix,
                maxT = he.maxT,
                Comment = he.Comment,
                VarComplectSize = he.VarComplectSize,
                VarComplectGuid = he.VarComplectGuid,
                PlateMaterialDictionary = he.PlateMaterialDictionary
            };
        }


        #endregion
        #region Private members interface
        /// <summary>
        /// Read by AirRo, which sets a WaterAirRo pressure from it before the air density is
        /// evaluated.
        /// </summary>
        public double DeltaAirP { get { return m_deltaAirP; } set { m_deltaAirP = value; } }
        
        public string[] ExcludeList { get { return m_ExcludeList; } set { m_ExcludeList = value; } }

        /// <summary>
        /// The manager supplies the combined and primary features used by AirRo, ComputeG and the
        /// equation solvers, so it must be set before any of them run.
        /// </summary>
        public void SetManager(ref PhisicsDependency.PhisicFeatureManager manager) { 
            m_manager = manager; 
        }

        public ArrayList Solution { get { return m_solution; } set { m_solution = value; } }

        #endregion

        #region Public attribute

        /// <summary>
        /// The HeatBalance attribute pairs the property with a message for invalid input;
        /// IsValidInputParms requires Q to be positive.
        /// </summary>
        [HeatBalance("Q", "Мощность задана не корректно")]
        public double Q { 
            get { 
                return m_Q; 
            } 
            set { 
                m_Q = value; 
            } 
        }
        /// <summary>
        /// Hot-side mass flow; it divides into port and channel velocities and must be positive to
        /// pass validation.
        /// </summary>
        [HeatBalance("G1", "Массовый расход по горячей стороне задан не корректно")]
        public double G1 { 
            get { return m_G1; } 
            set { m_G1 = value; } 
        }
        /// <summary>
        /// Cold-side mass flow, used in the same way as G1 for the cold side.
        /// </summary>
        [HeatBalance("G2", "Массовый расход по холодной стороне задан не корректно")]
        public double G2 { 
            get { return m_G2; } 
            set { m_G2 = value; }
        }
        /// <summary>
        /// Hot inlet temperature; AirComputeParameters passes it to AirRo for the hot port density.
        /// </summary>
        [HeatBalance("T1", "Температура входа по горячей стороне задана не корректно")]
        public double T1 { 
            get { return m_T1; } 
            set { m_T1 = value; } 
        }
        /// <summary>
        /// Hot outlet temperature, carried with a HeatBalance message like the other inputs; no
        /// shown calculation reads it.
        /// </summary>
        [HeatBalance("T2", "Температура выхода по горячей стороне задана не корректно")]
        public double T2 { 
            get { return m_T2; } 
            set { m_T2 = value; } 
        }

        #endregion
        #endregion
    }
}
