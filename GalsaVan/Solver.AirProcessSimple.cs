/*
 * Rates a plate heat exchanger in which a hot air stream with a vapour fraction m_Xin cools
 * against a cold fluid, for a given channel count N, and returns the duty, coefficients,
 * velocities and pressure losses as a HotRecord. The method first sizes a dry-gas case. If the gas
 * alone cannot carry the cold-side duty Q, it iterates a partial-condensation case. If the outlet
 * vapour fraction turns negative, it moves to a three-zone case (dry cooling, condensing,
 * condensate cooling), with an interval scan afterwards when that case oscillates. State passes
 * through instance fields: temperatures m_T1–m_T4, saturation temperature m_Ts, m_Xout, and the
 * m_…Hot / m_…Cold property fields, which the code refreshes before each AirComputeParameters or
 * ComputeParameters call. Every outcome, success or failure, is reported through the record's Log.
 */
#region Using directives

using System;

using Utility;
using PhisicsDependency;

#endregion

namespace GalsaVan
{
    public partial class Solver : TalveNex.Solver_Base
    {
        /// <summary>
        /// nHeIndex selects the exchanger in m_list, nConfigIndex selects its channel record, and
        /// HotIndex/ColdIndex select the fluid features from m_manager. Early exits return a record
        /// that carries only a Log, and sometimes Square. A successful result also writes m_T2,
        /// m_T4, m_Ts and m_Xout as side effects.
        /// </summary>
        private TalveNex.HotRecord AirProcessSimple(int nHeIndex, int nConfigIndex, int N, int HotIndex, int ColdIndex)
        {
            // The explicit cast throws InvalidCastException if the m_list entry is not a
            // TalveNex.HotExchanger.
            TalveNex.HotExchanger he = (TalveNex.HotExchanger)m_list[nHeIndex];

            /////////map///////////
            SetupMultyPlayer(he);
            // he is passed by ref, so SetDeltaP can replace the exchanger reference used from here
            // on. The test below reads m_DeltaP right after this call.
            SetDeltaP(ref he);
            // A negative m_DeltaP stops the calculation before any thermal work and reports
            // KitConstant.Error_MaxPower.
            if (m_DeltaP < 0) return new TalveNex.HotRecord() { Log = KitConstant.Error_MaxPower };
            ///////////////////////

            if (!CheckForWrapper(he)) { return new TalveNex.HotRecord() { Log = "Отсутствует необходимая прокладка." }; }

            // CheckForMaxT is given the field maxT, while the message shows he.maxT, the
            // exchanger's own limit.
            if (!CheckForMaxT(he, maxT)) { return new TalveNex.HotRecord() { Log = string.Format("Максимальная расчетная температура для данного ПТО: {0} C", he.maxT) }; }
            
            #region Элемент из пула секций
            // Picks which channel record of the pack is sized. One record means no choice. With
            // two records, config 0 takes TM for the D55 model and TK for all others. With three
            // or more, configs 0 and 1 map to TK and TM, and any other config falls back to TL.
            TalveNex.HotRecord pr;
            // With a single record there is nothing to choose, so nConfigIndex is ignored.
            if (he.Count == 1) pr = he.GetRecord(0);
            else if (he.Count == 2)
            {
                if (nConfigIndex == 0) pr = he.GetRecord(he.Name == m_dorreviaCollection.D55 ? TalveNex.Channel.TM : TalveNex.Channel.TK);
                else pr = he.GetRecord(TalveNex.Channel.TL);
            }
            else
            {
                if (nConfigIndex == 0) pr = he.GetRecord(TalveNex.Channel.TK);
                else if (nConfigIndex == 1) pr = he.GetRecord(TalveNex.Channel.TM);
                else pr = he.GetRecord(TalveNex.Channel.TL);

            }
            #endregion

            var name = new TinkeredName();
            // This stop applies only to the SL_333 model with config 0. The test N + 1 >= 280
            // trips from N = 279 upward, so N = 278 still proceeds.
            if (name.SL_333 == he.Name && nConfigIndex == 0 && N + 1 >= 280) return new TalveNex.HotRecord() { Log = KitConstant.PR_Stop };

            // pr is the record object obtained from he, and ChannelsCount is set on it directly
            // before any sizing.
            pr.ChannelsCount = N;
            // N1 divides the hot-side flow and N2 the cold-side flow in every channel-velocity
            // formula below.
            int N1, N2; KitConstant.GetN12(N, out N1, out N2);
            // Area grows with N − 1. For example, N = 21 and he.Sp = 0.5 give Sp = 10. N = 1 gives
            // Sp = 0, and that value later appears in the divisors SDry·pr.L/Sp and Q/(Kt·Sp).
            double Sp = he.Sp * (N - 1);
            // When m_ZFactor is 0, Xin is a margin factor; for example, m_outDQ = 10 gives Xin =
            // 1.1. SolveCheck receives 1/Xin, and the dry-case Kt is divided by Xin.
            double Xin = m_ZFactor == 0 ? 1.0 + m_outDQ / 100.0 : 1.0;

            #region Инициализация массива T1, T2, T3, T4

            // arrT captures the inlet and outlet temperatures as they stand before SolveCheck
            // overwrites m_T2 and m_T4.
            TalveNex.Temperature arrT = new TalveNex.Temperature(m_T1, m_T2, m_T3, m_T4);

            #endregion

            #region Инициализация свойств теплоносителей
            //////////////////////////////
            CombineFeature comb = m_manager.GetCombineFeature(HotIndex);
            //////////////////////////////////
            PhisicFeature hotKol = comb.Air;
            // comb.Air describes the incoming gas and comb.Liquid the condensate. The code
            // switches the hot-side property fields to waterInShell whenever it works on the
            // condensing or cooling zone.
            PhisicFeature waterInShell = comb.Liquid;
            // kol is the cold fluid. Its property calls pass 1 as the second argument, while
            // hot-side calls pass 0.
            PrimaryFeature kol = m_manager.GetPrimaryFeature(ColdIndex);
            ////////////
            IDependency funs_shell_Ro = ((PrimaryFeature)hotKol).GetRo();
            IDependency funs_shell_Vf = ((PrimaryFeature)hotKol).GetVf();
            /////
            ((PrimaryFeature)hotKol).GetVf();
            // hotKol is passed by ref together with the available air pressure m_deltaAirP before
            // any property is read from it.
            SetupAirPropety(ref hotKol, m_deltaAirP);
            //////
            #endregion

            #region Объявление переменных
            double Q, Q1, Q2, WPHot, WPCold, dPpHot, dPpCold, WCHot, WCCold, dPcHot, dPcCold, ReHot, ReCold, PrHot, PrCold, AL1, AL2, Kt, extraParam;
            // KSI_Hot1 and KSI_Cold hold port cross-section areas (see their assignment), not loss
            // coefficients.
            double dPcHotDry, dT, KSI_Hot1, KSI_Cold, dPSum, dPRest;
            double SDry = 0;
            double deltaHot = GetDelta(pr, HeSide.Hot);
            double deltaCold = GetDelta(pr, HeSide.Cold);
            // deqHot and deqCold are the lengths used in the Reynolds numbers and friction terms
            // on each side.
            double deqHot = GetDeltaEqual(pr, HeSide.Hot);
            double deqCold = GetDeltaEqual(pr, HeSide.Cold);
            double Sch = pr.S;
            double t1, t2, t3, t4, condFactor, tAvg;
            // XoutPrev links the stages: the two-phase loops use it as the lower end of their
            // vapour-fraction sweep. At 0 the sweep runs down to 0.
            double XoutPrev = 0;
            double dPcCond = 0;
            double Qprev = 0;
            double err;
            double KDry = 0;
            double KCond = 0;
            double KCool = 0;
            double L1 = 0;
            double L2 = 0;
            double L3 = 0;
            double tOut2, tOut4, WCHotDry, WPHot0, dPpHot0;
            // The pinch margin used in the Q caps is dtMin/(iter + 1), so it shrinks as iterations
            // go on: 1 at iter 0 and 0.25 at iter 3.
            double dtMin = 1;
            int maxIter = KitConstant.LoopCounter;
            int iter = 0;
            bool pressureLack = false;
            #endregion

            #region Инициализация
            // TsIn is the saturation temperature at the full available pressure. Later Ts values
            // use only the pressure left after losses, and TsIn is the anchor the loops fall back
            // toward when pressure runs short.
            double TsIn = comb.AirTs(m_deltaAirP / 98067.0);
            // m_ShellHotIndex is set before SolveCheck and is the only place in this method that
            // stores HotIndex.
            m_ShellHotIndex = HotIndex;
            // The first SolveCheck sizes the whole area Sp as a single dry gas zone. Its solution
            // A1 and A2 become the first estimates of the hot and cold outlet temperatures.
            if (!SolveCheck(arrT, pr, hotKol, kol, 1.0 / Xin, Sp)) return new TalveNex.HotRecord() { Log = KitConstant.PR_Stop };
            m_T2 = m_SystemSolution.A1;
            m_T4 = m_SystemSolution.A2;

            // Each side's properties are taken at its mean temperature, and the wall viscosity at
            // the mean of all four temperatures.
            tAvg = (m_T1 + m_T2) / 2.0;
            m_RoHot = ((PrimaryFeature)hotKol).Ro(tAvg, 0);
            m_lambdaHot = ((PrimaryFeature)hotKol).Lambda(tAvg, 0);
            m_VfHot = ((PrimaryFeature)hotKol).Vf(tAvg, 0);
            m_VwHot = ((PrimaryFeature)hotKol).Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 0);
            m_CpHot = ((PrimaryFeature)hotKol).Cp(tAvg, 0);
            tAvg = (m_T3 + m_T4) / 2.0;
            m_RoCold = kol.Ro(tAvg, 1);
            m_lambdaCold = kol.Lambda(tAvg, 1);
            m_VfCold = kol.Vf(tAvg, 1);
            m_VwCold = kol.Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 1);
            m_CpCold = kol.Cp(tAvg, 1);

            // 0.7853981633974483 is π/4, so KSI_Hot1 and KSI_Cold are circular areas of the DyHot1
            // and DyCold1 diameters.
            KSI_Hot1 = 0.7853981633974483 * he.DyHot1 * he.DyHot1;
            KSI_Cold = 0.7853981633974483 * he.DyCold1 * he.DyCold1;
            // WPHot0 and dPpHot0 keep the port velocity and port loss computed from inlet density
            // AirRo(m_T1, m_Xin). Every result record reports these, even though
            // AirComputeParameters later overwrites WPHot and dPpHot.
            WPHot0 = WPHot = m_G1 / AirRo(m_T1, m_Xin) / KSI_Hot1;
            dPpHot0 = dPpHot = he.airKSI * AirRo(m_T1, m_Xin) * WPHot * WPHot / 2.0;
            // The dry channel velocity here assumes the whole length pr.L is dry. The loops below
            // scale the friction loss to the dry length L1 instead.
            WCHot = m_G1 / (m_RoHot * deltaHot * Sch * N1);
            dPcHotDry = L(pr, WCHot, m_VfHot, HeSide.Hot) * pr.L / deqHot * m_RoHot * WCHot * WCHot / 2.0;
            dPSum = dPcHotDry + dPpHot;
            // dPRest is the pressure left after port and dry channel losses. m_Ts is taken at that
            // residual pressure. When the residual is negative, m_Ts keeps its previous value and
            // pressureLack is set.
            dPRest = m_deltaAirP - dPSum;
            if (dPRest < 0)
            {
                pressureLack = true;
            }
            else
            {
                m_Ts = comb.AirTs(dPRest / 98067.0);
                pressureLack = false;
            }
            #endregion

            #region ОПРЕДЕЛЕНИЕ количества тепла
            // Q is the duty the cold side needs for the current T3→T4. Q1 is the sensible heat the
            // gas releases if it cools from T1 all the way to m_Ts. For example, Cp = 1000, G1 =
            // 2, T1 = 120 and Ts = 60 give Q1 = 120000.
            Q = m_CpCold * m_G2 * (m_T4 - m_T3);
            Q1 = ((PrimaryFeature)hotKol).Cp((m_T1 + m_Ts) / 2.0, 0) * m_G1 * (m_T1 - m_Ts);
            #endregion

            #region Решение для варианта, когда воздух в состоянии сухого газа
            // If gas cooling alone covers Q, the hot stream never reaches saturation. The result
            // uses the dry SolveCheck temperatures and reports the PR_AirPhase log.
            if (Q1 >= Q)
            {
                // m_Ts is zeroed before the pressure check, so both the pressure-lack return and
                // the dry result leave Ts at 0.
                m_Ts = 0;
                if (pressureLack) return new TalveNex.HotRecord() { Log = KitConstant.PR_VeryBigG1, Square = Sp };
                // m_Xout = 1 marks that no vapour condensed.
                m_Xout = 1;
                AirComputeParameters(ref he, ref pr, out WPHot, out WPCold, out dPpHot, out dPpCold, out WCHot, out WCCold, out dPcHot, out dPcCold, out ReHot, out ReCold, out PrHot, out PrCold, out AL1, out AL2, out Kt);
                TalveNex.HotRecord rec = new TalveNex.HotRecord() { Log = KitConstant.PR_AirPhase, ChannelType = pr.ChannelType };
                dT = TalveNex.Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4, false);
                // This Kt/Xin applies the same margin that SolveCheck received as 1/Xin. The dry
                // duty is then Kt·Sp·dT.
                Kt /= Xin;
                rec.Q = Kt * Sp * dT;
                rec.dT = dT;
                rec.WCHot = WCHot;
                rec.WCCold = WCCold;
                rec.WPHot = WPHot0;
                rec.WPCold = WPCold;
                rec.K = Kt;
                rec.Square = Sp;
                rec.dPpHot = dPpHot0;
                rec.dPcHot = dPcHot;
                rec.dPpCold = dPpCold;
                rec.dPcCold = dPcCold;
                rec.T2 = m_T2;
                rec.T4 = m_T4;
                return rec;
            }
            #endregion

            #region Решение для варианта, когда воздух начинает конденсировать на начальном отрезке L1k
            // Partial condensation: Q2 = Q − Q1 is the latent part the condensing zone must
            // supply. Qprev starts at Q so the first error measures the change from the cold-side
            // duty.
            iter = 0;
            Q2 = Q - Q1;
            Qprev = Q;
            double TsPrev;
            double T4Out = m_T4;
            pressureLack = false;
            string log;
            // Each stage restarts Ts at TsIn and reconverges it against the pressure losses of
            // that stage.
            m_Ts = TsPrev = TsIn;
            while (true)
            {
                // The inner passes alternate between sizing the dry zone and updating Ts from the
                // pressure left after dry and two-phase losses. The number of passes is fixed by
                // KitConstant.NTSCorrect and has no convergence test.
                for (int i = 0; i < KitConstant.NTSCorrect; i++)
                {
                    // Caps Q so the cold outlet stays dtMin/(iter+1) below Ts. For example, Ts =
                    // 80, T3 = 20, iter = 0, Cp·G2 = 4000 and Q1 = 50000 cap Q at 50000 + 59·4000
                    // = 286000.
                    if (Q >= Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2)
                    {
                        Q = Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2;
                        Q2 = Q - Q1;
                    }
                    // Dry zone: gas goes from T1 to Ts, and cold fluid goes from the end of the
                    // condensing zone (t3) to the outlet (t4), so the cold stream meets the
                    // condensing zone first.
                    t1 = m_T1;
                    t2 = m_Ts;
                    t3 = m_T3 + Q2 / (m_CpCold * m_G2);
                    t4 = m_T3 + Q / (m_CpCold * m_G2);
                    T4Out = t4;
                    tAvg = (t1 + t2) / 2.0;
                    m_RoHot = ((PrimaryFeature)hotKol).Ro(tAvg, 0);
                    m_lambdaHot = ((PrimaryFeature)hotKol).Lambda(tAvg, 0);
                    m_VfHot = ((PrimaryFeature)hotKol).Vf(tAvg, 0);
                    m_VwHot = ((PrimaryFeature)hotKol).Vf((t1 + t2 + t3 + t4) / 4.0, 0);
                    m_CpHot = ((PrimaryFeature)hotKol).Cp(tAvg, 0);
                    // Q1 is recomputed with Cp at the new mean, so the dry duty tracks Ts as it
                    // moves.
                    Q1 = m_CpHot * m_G1 * (t1 - t2);
                    tAvg = (m_T3 + t4) / 2.0;
                    m_RoCold = kol.Ro(tAvg, 1);
                    m_lambdaCold = kol.Lambda(tAvg, 1);
                    m_VfCold = kol.Vf(tAvg, 1);
                    m_VwCold = kol.Vf((t1 + t2 + m_T3 + t4) / 4.0, 1);
                    m_CpCold = kol.Cp(tAvg, 1);
                    dT = TalveNex.Temperature.GetDeltaT(t1, t2, t3, t4, false);
                    AirComputeParameters(ref he, ref pr, out WPHot, out WPCold, out dPpHot, out dPpCold, out WCHot, out WCCold, out dPcHot, out dPcCold, out ReHot, out ReCold, out PrHot, out PrCold, out AL1, out AL2, out Kt);
                    // The AirComputeParameters coefficient is divided by m_KM and passed through K
                    // with AL1, AL2 and m_DeltaP. The result is kept as KDry for the
                    // length-weighted average in the result.
                    Kt = KDry = K(Kt / m_KM, AL1, AL2, m_DeltaP);
                    // The dry area is the share of Sp needed for Q1, and L1 is the matching share
                    // of plate length. For example, SDry = 2, Sp = 10 and pr.L = 1 give L1 = 0.2
                    // and L2 = 0.8.
                    SDry = Q1 / (Kt * dT);
                    L1 = SDry * pr.L / Sp;
                    L2 = pr.L - L1;
                    // The dry channel loss now covers only L1, not pr.L as in the initial
                    // estimate.
                    dPcHotDry = L(pr, WCHot, m_VfHot, HeSide.Hot) * L1 / deqHot * m_RoHot * WCHot * WCHot / 2.0;
                    // From here the hot-side fields hold condensate properties at Ts, which the
                    // two-phase loop and the condensing coefficient read.
                    tAvg = m_Ts;
                    m_RoHot = ((PrimaryFeature)waterInShell).Ro(tAvg, 0);
                    m_CpHot = ((PrimaryFeature)waterInShell).Cp(tAvg, 0);
                    m_lambdaHot = ((PrimaryFeature)waterInShell).Lambda(tAvg, 0);
                    m_VfHot = ((PrimaryFeature)waterInShell).Vf(tAvg, 0);
                    m_VwHot = ((PrimaryFeature)waterInShell).Vf((m_Ts + t3 + t4) / 3.0, 0);
                    // The condensing loss is averaged over nStep vapour fractions, from m_Xin down
                    // to the last outlet fraction. For example, nStep = 5, Xin = 1 and xTo = 0.5
                    // give 1, 0.875, 0.75, 0.625, 0.5. The step divides by nStep − 1, so AirNStep
                    // must be at least 2.
                    int nStep = KitConstant.AirNStep;
                    dPcCond = 0;
                    double xFrom = m_Xin;
                    double xTo = XoutPrev > 0 && XoutPrev < 1 ? XoutPrev : 0;
                    for (int j = 0; j < nStep; j++)
                    {
                        double xj = (xTo - xFrom) / (nStep - 1) * j + xFrom;
                        // Mixture velocity comes from the specific volume of each phase: (1 −
                        // xj)/m_RoHot for liquid, where m_RoHot now holds condensate density, and
                        // xj/ρ for gas at Ts.
                        WCHot = m_G1 * ((1.0 - xj) / m_RoHot + xj / funs_shell_Ro.Value(tAvg)) / (deltaHot * Sch * N1);
                        double Re = WCHot * deqHot / funs_shell_Vf.Value(tAvg);
                        // Friction factor 1.13·Re^−0.0889 over the condensing length L2. L2 comes
                        // from the previous pass, so the first pass of the first outer iteration
                        // uses its initial 0.
                        dPcCond += 1.13 * Math.Pow(Re, -0.0889) * L2 / deqHot * funs_shell_Ro.Value(tAvg) * WCHot * WCHot / 2.0;
                    }
                    dPcCond /= nStep;
                    // Only half the averaged condensing loss counts against the available
                    // pressure, but the full dPcCond is reported in the result.
                    dPSum = dPpHot0 + dPcHotDry + dPcCond / 2.0;
                    dPRest = m_deltaAirP - dPSum;
                    // When losses exceed the supply, Ts is pulled halfway back toward TsIn from
                    // the last accepted value, and L1 is reset to half the length. Otherwise the
                    // accepted Ts is saved and a new Ts is read at the residual pressure.
                    if (dPRest < 0)
                    {
                        m_Ts = (TsPrev + TsIn) / 2.0;
                        L1 = pr.L / 2.0;
                        pressureLack = true;
                    }
                    else
                    {
                        pressureLack = false;
                        TsPrev = m_Ts;
                        m_Ts = comb.AirTs(dPRest / 98067.0);
                    }
                }
                // WCHotDry is the dry-zone velocity with gas density at the mean of T1 and Ts.
                // Results report it as WCHot.
                WCHotDry = WCHot = m_G1 / (((PrimaryFeature)hotKol).Ro((m_T1 + m_Ts) / 2.0, 0) * deltaHot * Sch * N1);
                // Outlet vapour fraction: the latent duty Q2 removes Q2/AirDH of the mass flow G1
                // from the inlet fraction m_Xin.
                m_Xout = XoutPrev = m_Xin - Q2 / (comb.AirDH(m_Ts, 1.0, 0.0) * m_G1);
                // The Q cap is applied again with the Ts just settled by the inner passes.
                if (Q >= Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2)
                {
                    Q = Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2;
                    Q2 = Q - Q1;
                }
                // Condensing zone: the hot side stays at Ts, and the cold side runs from T3 to T3
                // + Q2/(Cp·G2).
                t1 = m_Ts;
                t2 = m_Ts;
                t3 = m_T3;
                t4 = m_T3 + Q2 / (m_CpCold * m_G2);
                tAvg = (t1 + t2) / 2.0;
                m_RoHot = ((PrimaryFeature)waterInShell).Ro(tAvg, 0);
                m_CpHot = ((PrimaryFeature)waterInShell).Cp(tAvg, 0);
                m_lambdaHot = ((PrimaryFeature)waterInShell).Lambda(tAvg, 0);
                m_VfHot = ((PrimaryFeature)waterInShell).Vf(tAvg, 0);
                m_VwHot = ((PrimaryFeature)waterInShell).Vf((m_Ts + t3 + t4) / 3.0, 0);
                // The cold mean temperature spans the whole cold rise, T3 to T3 + Q/(Cp·G2), not
                // just the condensing part.
                tAvg = (m_T3 + m_T3 + Q / (m_CpCold * m_G2)) / 2.0;
                m_RoCold = kol.Ro(tAvg, 1);
                m_CpCold = kol.Cp(tAvg, 1);
                m_lambdaCold = kol.Lambda(tAvg, 1);
                m_VfCold = kol.Vf(tAvg, 1);
                m_VwCold = kol.Vf((t1 + t2 + t3 + m_T3 + Q / (m_CpCold * m_G2)) / 4.0, 1);
                dT = TalveNex.Temperature.GetDeltaT(t1, t2, t3, t4, false);
                // Condensate Reynolds number from G1 over 2·Sch with liquid viscosity and density.
                // Its value decides which AL1 correlation applies.
                ReHot = 4.0 * m_G1 / (2.0 * Sch * m_VfHot * m_RoHot);
                PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                // The branch splits at ReHot = 1600. Each branch gives a dimensionless coefficient
                // that condFactor turns into AL1.
                if (ReHot <= 1600)
                {
                    AL1 = ReHot / (1.08 * Math.Pow(ReHot, 1.22) - 5.2);
                }
                else
                {
                    AL1 = ReHot / (8570.0 + 58.0 / Math.Sqrt(PrHot) * (Math.Pow(ReHot, 0.75) - 253.0));
                }
                // condFactor combines liquid conductivity with the cube root (exponent 0.333) of a
                // group built from the liquid–gas density difference and liquid viscosity.
                condFactor = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - funs_shell_Ro.Value(m_Ts)) * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);
                AL1 *= condFactor;
                // Scales AL1 by m_Xin^0.25. Xin = 1 leaves it unchanged, and 0.5 multiplies it by
                // about 0.84.
                AL1 *= Math.Pow(m_Xin, 0.25);
                WCCold = m_G2 / (m_RoCold * deltaCold * Sch * N2);
                ReCold = WCCold * deqCold / m_VfCold;
                PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                // Cold-side AL2 comes from ComputeNu with the cold Reynolds and Prandtl numbers,
                // times λ/deq.
                AL2 = ComputeNu(ReCold, PrCold, pr, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / deqCold;
                // The argument to K is the series-resistance coefficient 1/(1/AL1 + 1/AL2 +
                // m_DeltaP/m_lambdaP). K's result is kept as KCond.
                Kt = KCond = K(1.0 / (1.0 / AL1 + 1.0 / AL2 + m_DeltaP / m_lambdaP), AL1, AL2, m_DeltaP);
                // Q2 is the duty the remaining area Sp − SDry delivers. Averaging damps the
                // update. For example, Q = 100, Q1 = 30 and new Q2 = 90 give Q = (100 + 90 + 30)/2
                // = 110, and Q2 becomes 80.
                Q2 = Kt * (Sp - SDry) * dT;
                Q = (Q + Q2 + Q1) / 2.0;
                Q2 = Q - Q1;
                // A zero mean difference or negative duty abandons the stage. Xout = −1, Q is
                // reset to the original cold duty, and Ts = T1 − 1. Because m_Xout is then
                // negative, control falls through to the full-condensation stage.
                if (dT == 0 || Q < 0)
                {
                    m_Xout = -1;
                    m_CpCold = kol.Cp((m_T4 + m_T3) / 2.0, 1);
                    Q = m_CpCold * m_G2 * (m_T4 - m_T3);
                    m_Ts = m_T1 - 1;
                    L2 = pr.L / 2.0;
                    break;
                }
                // Convergence is the relative change of Q in percent against KitConstant.E1. Q is
                // the divisor, so Q must stay nonzero.
                err = Math.Abs(Q - Qprev) / Q * 100.0;
                if (err < KitConstant.E1) break;
                iter++;
                // Running out of iterations takes the same fallback as the degenerate case above.
                if (iter > maxIter || dT == 0 || Q < 0)
                {
                    m_Xout = -1;
                    m_CpCold = kol.Cp((m_T4 + m_T3) / 2.0, 1);
                    Q = m_CpCold * m_G2 * (m_T4 - m_T3);
                    m_Ts = m_T1 - 1;
                    L2 = pr.L / 2.0;
                    break;
                }
                Qprev = Q;
            }
            // After normal convergence, Xout is recomputed from the final Q rather than from the
            // damped Q2.
            if (m_Xout != -1)
            {
                // Overall outlet vapour fraction. For example, with Xin = 1, a condensation duty
                // Q − Q1 equal to half of AirDH · G1 gives Xout = 0.5.
                m_Xout = XoutPrev = m_Xin - (Q - Q1) / (comb.AirDH(m_Ts, 1.0, 0.0) * m_G1);
            }
            log = "";
            // A positive or near-zero Xout completes here as partial or full condensation. A
            // negative Xout, including the −1 fallback, means more heat must be removed than
            // condensation provides, and control moves to the stage with condensate cooling.
            if (m_Xout > 0 || Math.Abs(m_Xout) < KitConstant.XoutZero)
            {
                // A converged answer that still needs more pressure than is available is reported
                // as PR_VeryBigG1 with no thermal data.
                if (pressureLack)
                {
                    TalveNex.HotRecord bigRec = new TalveNex.HotRecord();
                    bigRec.Log = KitConstant.PR_VeryBigG1;
                    bigRec.Square = Sp;
                    m_Ts = 0;
                    return bigRec;
                }
                // Fractions within XoutZero of zero are reported as full condensation and stored
                // as exactly 0.
                if (Math.Abs(m_Xout) < KitConstant.XoutZero) { log = KitConstant.PR_FullCondense; m_Xout = 0; }
                else log = KitConstant.PR_NotFullCondense;
                // The cold port loss uses he.KSI, while the hot port loss uses he.airKSI.
                WPCold = m_G2 / m_RoCold / KSI_Cold;
                dPpCold = he.KSI * m_RoCold * WPCold * WPCold / 2.0;
                TalveNex.HotRecord rec = new TalveNex.HotRecord() { Square = Sp, ChannelType = pr.ChannelType, Log = log };
                m_T2 = t2;
                m_T4 = T4Out;
                // The overall coefficient is a length-weighted mean. For example, L1 = 0.3 at 50
                // and L2 = 0.7 at 200 with L = 1 give 155.
                Kt = (KDry * L1 + KCond * L2) / pr.L;
                rec.Q = Q;
                // The reported dT is back-computed from Q, Kt and Sp, so Q = K·Sp·dT holds exactly
                // in the record.
                rec.dT = Q / (Kt * Sp);
                rec.WCHot = WCHotDry;
                rec.WCCold = WCCold;
                rec.WPHot = WPHot0;
                rec.WPCold = WPCold;
                rec.K = Kt;
                rec.dPpHot = dPpHot0;
                // The hot channel loss reports the full condensing loss, although the Ts balance
                // counted only half of it.
                rec.dPcHot = dPcHotDry + dPcCond;
                // The cold channel loss is recomputed over the full plate length with the last
                // cold velocity.
                dPcCold = L(pr, WCCold, m_VfCold, HeSide.Cold) * pr.L / deqCold * m_RoCold * WCCold * WCCold / 2.0;
                rec.dPcCold = dPcCold;
                rec.dPpCold = dPpCold;
                rec.T2 = m_T2;
                rec.T4 = m_T4;
                return rec;
            }
            #endregion

            #region Решение для варианта с полной конденсацией и охлаждением конденсата
            // Full condensation with condensate cooling: Q3 starts at 0, so the first cooling zone
            // has zero duty. Qlow and Qhigh record alternating iterates so a later scan can
            // bracket an oscillating solution.
            iter = 0;
            double SCond = 0;
            double Q3;
            double SCool = 0;
            double dPcCool = 0;
            m_Ts = TsPrev = TsIn;
            Q3 = 0;
            Qprev = 0;
            // err starts at 100 so a stage that exits without computing err still counts as
            // unconverged.
            err = 100;
            double Qlow, Qhigh;
            Qlow = Qhigh = 0;
            double errLow, errHigh;
            errLow = errHigh = 100;
            double QmidPrev, Qmid;
            while (true)
            {
                for (int i = 0; i < KitConstant.NTSCorrect; i++)
                {
                    t1 = m_T1;
                    t2 = m_Ts;
                    // Q1 is the dry-gas duty with gas Cp, as in the partial stage.
                    Q1 = ((PrimaryFeature)hotKol).Cp((t1 + t2) / 2.0, 0) * m_G1 * (t1 - t2);
                    if (Q > Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2)
                    {
                        Q = Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2;
                    }
                    t3 = m_T3 + (Q - Q1) / (m_CpCold * m_G2);
                    t4 = m_T3 + Q / (m_CpCold * m_G2);
                    // t2 and t4 are replaced by CorrectTout's outputs before the properties and dT
                    // are evaluated.
                    CorrectTout(t1, t2, t3, t4, out tOut2, out tOut4);
                    t2 = tOut2;
                    t4 = tOut4;
                    T4Out = t4;
                    tAvg = (t1 + t2) / 2.0;
                    m_RoHot = ((PrimaryFeature)hotKol).Ro(tAvg, 0);
                    m_lambdaHot = ((PrimaryFeature)hotKol).Lambda(tAvg, 0);
                    m_VfHot = ((PrimaryFeature)hotKol).Vf(tAvg, 0);
                    m_VwHot = ((PrimaryFeature)hotKol).Vf((t1 + t2 + t3 + t4) / 4.0, 0);
                    m_CpHot = ((PrimaryFeature)hotKol).Cp(tAvg, 0);
                    tAvg = (m_T3 + t4) / 2.0;
                    m_RoCold = kol.Ro(tAvg, 1);
                    m_lambdaCold = kol.Lambda(tAvg, 1);
                    m_VfCold = kol.Vf(tAvg, 1);
                    m_VwCold = kol.Vf((m_T1 + t2 + m_T3 + t4) / 4.0, 1);
                    m_CpCold = kol.Cp(tAvg, 1);
                    dT = TalveNex.Temperature.GetDeltaT(t1, t2, t3, t4, false);
                    AirComputeParameters(ref he, ref pr, out WPHot, out WPCold, out dPpHot, out dPpCold, out WCHot, out WCCold, out dPcHot, out dPcCold, out ReHot, out ReCold, out PrHot, out PrCold, out AL1, out AL2, out Kt);
                    Kt = KDry = K(Kt / m_KM, AL1, AL2, m_DeltaP);
                    WCHotDry = WCHot;
                    SDry = Q1 / (Kt * dT);
                    L1 = SDry * pr.L / Sp;
                    dPcHotDry = L(pr, WCHot, m_VfHot, HeSide.Hot) * L1 / deqHot * m_RoHot * WCHot * WCHot / 2.0;
                    tAvg = m_Ts;
                    m_RoHot = ((PrimaryFeature)waterInShell).Ro(tAvg, 0);
                    m_CpHot = ((PrimaryFeature)waterInShell).Cp(tAvg, 0);
                    m_lambdaHot = ((PrimaryFeature)waterInShell).Lambda(tAvg, 0);
                    m_VfHot = ((PrimaryFeature)waterInShell).Vf(tAvg, 0);
                    m_VwHot = ((PrimaryFeature)waterInShell).Vf((m_Ts + t3 + t4) / 3.0, 0);
                    int nStep = KitConstant.AirNStep;
                    dPcCond = 0;
                    double xFrom = m_Xin;
                    // XoutPrev carries over from the partial-condensation stage and sets the lower
                    // end of the vapour-fraction sweep.
                    double xTo = XoutPrev > 0 && XoutPrev < 1 ? XoutPrev : 0;
                    for (int j = 0; j < nStep; j++)
                    {
                        double xj = (xTo - xFrom) / (nStep - 1) * j + xFrom;
                        WCHot = m_G1 * ((1.0 - xj) / m_RoHot + xj / funs_shell_Ro.Value(tAvg)) / (deltaHot * Sch * N1);
                        double Re = WCHot * deqHot / funs_shell_Vf.Value(tAvg);
                        // L2 here is the condensing length from the previous iteration. On the
                        // first pass it is whatever the partial stage left.
                        dPcCond += 1.13 * Math.Pow(Re, -0.0889) * L2 / deqHot * funs_shell_Ro.Value(tAvg) * WCHot * WCHot / 2.0;
                    }
                    dPcCond /= nStep;
                    dPSum = dPpHot0 + dPcHotDry + dPcCond / 2.0;
                    dPRest = m_deltaAirP - dPSum;
                    if (dPRest < 0)
                    {
                        m_Ts = (TsPrev + TsIn) / 2.0;
                        L1 = pr.L / 2.0;
                        pressureLack = true;
                    }
                    else
                    {
                        pressureLack = false;
                        TsPrev = m_Ts;
                        m_Ts = comb.AirTs(dPRest / 98067.0);
                    }
                }
                if (Q > Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2)
                {
                    Q = Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2;
                }
                // The whole flow now condenses, so the latent duty is AirDH at Ts times G1 rather
                // than a share of it.
                Q2 = comb.AirDH(m_Ts, 1.0, 0.0) * m_G1;
                t1 = m_Ts;
                t2 = m_Ts;
                // The cold side enters the condensing zone after the cooling zone has warmed it:
                // t3 is net of Q1 and Q2, and t4 is net of Q1.
                t3 = m_T3 + (Q - Q1 - Q2) / (m_CpCold * m_G2);
                t4 = m_T3 + (Q - Q1) / (m_CpCold * m_G2);
                CorrectTout(t1, t2, t3, t4, out tOut2, out tOut4);
                t2 = tOut2;
                t4 = tOut4;
                tAvg = (t1 + t2) / 2.0;
                m_RoHot = ((PrimaryFeature)waterInShell).Ro(tAvg, 0);
                m_CpHot = ((PrimaryFeature)waterInShell).Cp(tAvg, 0);
                m_lambdaHot = ((PrimaryFeature)waterInShell).Lambda(tAvg, 0);
                m_VfHot = ((PrimaryFeature)waterInShell).Vf(tAvg, 0);
                m_VwHot = ((PrimaryFeature)waterInShell).Vf((m_Ts + t3 + t4) / 3.0, 0);
                dT = TalveNex.Temperature.GetDeltaT(t1, t2, t3, t4, false);
                ReHot = 4.0 * m_G1 / (2.0 * Sch * m_VfHot * m_RoHot);
                PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                if (ReHot <= 1600)
                {
                    AL1 = ReHot / (1.08 * Math.Pow(ReHot, 1.22) - 5.2);
                }
                else
                {
                    AL1 = ReHot / (8570.0 + 58.0 / Math.Sqrt(PrHot) * (Math.Pow(ReHot, 0.75) - 253.0));
                }
                condFactor = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - funs_shell_Ro.Value(m_Ts)) * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);
                AL1 *= condFactor;
                AL1 *= Math.Pow(m_Xin, 0.25);
                WCCold = m_G2 / (m_RoCold * deltaCold * Sch * N2);
                ReCold = WCCold * deqCold / m_VfCold;
                PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                AL2 = ComputeNu(ReCold, PrCold, pr, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / deqCold;
                Kt = KCond = K(1.0 / (1.0 / AL1 + 1.0 / AL2 + m_DeltaP / m_lambdaP), AL1, AL2, m_DeltaP);
                // The condensing area needed for Q2 at KCond sets L2 as its share of the plate
                // length.
                SCond = Q2 / (Kt * dT);
                L2 = SCond * pr.L / Sp;
                // Cooling zone: condensate cools from Ts by Q3/(Cp·G1) while the cold side warms
                // from T3. Q3 comes from the previous iteration.
                t1 = m_Ts;
                t2 = m_Ts - Q3 / (m_CpHot * m_G1);
                t3 = m_T3;
                t4 = m_T3 + Q3 / (m_CpCold * m_G2);
                CorrectTout(t1, t2, t3, t4, out tOut2, out tOut4);
                t2 = tOut2;
                t4 = tOut4;
                dT = TalveNex.Temperature.GetDeltaT(t1, t2, t3, t4, false);
                tAvg = (t1 + t2) / 2.0;
                m_RoHot = ((PrimaryFeature)waterInShell).Ro(tAvg, 0);
                m_CpHot = ((PrimaryFeature)waterInShell).Cp(tAvg, 0);
                m_lambdaHot = ((PrimaryFeature)waterInShell).Lambda(tAvg, 0);
                m_VfHot = ((PrimaryFeature)waterInShell).Vf(tAvg, 0);
                m_VwHot = ((PrimaryFeature)waterInShell).Vf((m_Ts + t3 + t4) / 3.0, 0);
                // The cooling zone is single-phase liquid, so ComputeParameters replaces the
                // air-specific routine here.
                ComputeParameters(ref he, ref pr, out WPHot, out WPCold, out dPpHot, out dPpCold, out WCHot, out WCCold, out dPcHot, out dPcCold, out ReHot, out ReCold, out PrHot, out PrCold, out AL1, out AL2, out Kt, out extraParam);
                Kt = KCool = K(Kt / m_KM, AL1, AL2, m_DeltaP);
                // The cooling area is whatever Sp remains after the dry and condensing zones,
                // clamped at 0. L3 is not clamped and can go negative when those zones already
                // exceed the plate.
                SCool = Sp - SDry - SCond;
                SCool = SCool > 0 ? SCool : 0;
                L3 = pr.L - L1 - L2;
                // With area left, SolveCheck sizes the cooling zone on SCool alone and supplies
                // its outlet temperatures. Otherwise Q3 is estimated directly from Kt·SCool·dT,
                // which is 0 when SCool is 0.
                if (SCool > 0 && SolveCheck(new TalveNex.Temperature(t1, t2, t3, t4), pr, waterInShell, kol, 1.0 / Xin, SCool))
                {
                    t2 = m_SystemSolution.A1;
                    t4 = m_SystemSolution.A2;
                    tAvg = (t1 + t2) / 2.0;
                    m_RoHot = ((PrimaryFeature)waterInShell).Ro(tAvg, 0);
                    m_CpHot = ((PrimaryFeature)waterInShell).Cp(tAvg, 0);
                    m_lambdaHot = ((PrimaryFeature)waterInShell).Lambda(tAvg, 0);
                    m_VfHot = ((PrimaryFeature)waterInShell).Vf(tAvg, 0);
                    m_VwHot = ((PrimaryFeature)waterInShell).Vf((m_Ts + t3 + t4) / 3.0, 0);
                    // A positive L3 means a real cooling zone (PR_Case30). Otherwise the duty is
                    // set to dry plus latent heat only.
                    if (L3 > 0)
                    {
                        log = KitConstant.PR_Case30;
                    }
                    else
                    {
                        log = KitConstant.PR_FullCondense;
                        Q = Q1 + Q2;
                    }
                    // With zero mean difference and t2 equal to t3, the loop returns at once. The
                    // coefficient here averages only the condensing and cooling lengths.
                    if (dT == 0 && t2 == t3)
                    {
                        Q3 = (t1 - t2) * m_CpHot * m_G1;
                        m_Xout = 0;
                        // If L3 is negative by more than SquareRelation times L2, the plate is too
                        // small and GetEmptySolution(Sp) is returned. For example, L2 = 0.5 and L3
                        // = −0.2 give a ratio of 0.4.
                        if (L3 < 0 && Math.Abs(L3 / L2) > KitConstant.SquareRelation) return GetEmptySolution(Sp);
                        TalveNex.HotRecord rec = new TalveNex.HotRecord() { Square = Sp, ChannelType = pr.ChannelType, Log = log };
                        m_T2 = t2;
                        m_T4 = T4Out;
                        Kt = (KCond * L2 + KCool * L3) / pr.L;
                        rec.Q = Q;
                        rec.dT = Q / (Kt * Sp);
                        rec.WCHot = WCHotDry;
                        rec.WCCold = WCCold;
                        rec.WPHot = WPHot0;
                        rec.WPCold = WPCold;
                        rec.K = Kt;
                        rec.dPpHot = dPpHot0;
                        rec.dPcHot = dPcCond + dPcCool;
                        rec.dPpCold = dPpCold;
                        rec.dPcCold = dPcCold;
                        rec.T2 = m_T2;
                        rec.T4 = m_T4;
                        return rec;
                    }
                    Q3 = (t1 - t2) * m_CpHot * m_G1;
                }
                else
                {
                    Q3 = Kt * SCool * dT;
                }
                // The cooling-zone channel loss is computed over L3.
                dPcCool = L(pr, WCHot, m_VfHot, HeSide.Hot) * L3 / deqHot * m_RoHot * WCHot * WCHot / 2.0;
                // The update is damped: Q becomes the mean of the previous Q and the new
                // three-zone total.
                Q = (Q + Q1 + Q2 + Q3) / 2.0;
                // err keeps its sign here, so alternating iterates show whether the loop
                // overshoots above or below.
                err = (Q - Qprev) / Q * 100.0;
                // Even iterations land in Qlow and odd ones in Qhigh. Errors of opposite sign in
                // the last pair mean the loop is swinging across a solution, which the scan below
                // then searches.
                if (iter % 2 == 0)
                {
                    Qlow = Q;
                    errLow = err;
                }
                else
                {
                    Qhigh = Q;
                    errHigh = err;
                }
                // Convergence again returns PR_VeryBigG1 when the final Ts pass was short of
                // pressure.
                if (Math.Abs(err) < KitConstant.E1)
                {
                    if (pressureLack)
                    {
                        TalveNex.HotRecord bigRec = new TalveNex.HotRecord();
                        bigRec.Log = KitConstant.PR_VeryBigG1;
                        bigRec.Square = Sp;
                        m_Ts = 0;
                        return bigRec;
                    }
                    if (L3 > 0)
                    {
                        log = KitConstant.PR_Case30;
                    }
                    else
                    {
                        log = KitConstant.PR_FullCondense;
                        Q = Q1 + Q2;
                        // For full condensation without a cooling zone, the record is replaced by
                        // GetEmptySolution if L3 exceeds SquareRelation·L2 in magnitude, whatever
                        // the sign of L3.
                        if (Math.Abs(L3 / L2) > KitConstant.SquareRelation) return GetEmptySolution(Sp);
                    }
                    TalveNex.HotRecord rec = new TalveNex.HotRecord() { Log = log, Square = Sp, ChannelType = pr.ChannelType };
                    m_T2 = t2;
                    m_T4 = T4Out;
                    // The coefficient is the length-weighted mean of all three zones.
                    Kt = (KDry * L1 + KCond * L2 + KCool * L3) / pr.L;
                    m_Xout = 0;
                    rec.Q = Q;
                    rec.dT = Q / (Kt * Sp);
                    rec.WCHot = WCHotDry;
                    rec.WCCold = WCCold;
                    rec.WPHot = WPHot0;
                    rec.WPCold = WPCold;
                    rec.K = Kt;
                    rec.dPpHot = dPpHot0;
                    rec.dPcHot = dPcHotDry + dPcCond + dPcCool;
                    rec.dPpCold = dPpCold;
                    rec.dPcCold = dPcCold;
                    rec.T2 = m_T2;
                    rec.T4 = m_T4;
                    return rec;
                }
                // After maxIter iterations without convergence, the loop ends and the scan below
                // takes over.
                iter++;
                if (iter > maxIter) break;
                Qprev = Q;
            }
            #endregion

            #region Уточнение решения делением интервала
            // m_Xout is 0 from here on, for every later result.
            m_Xout = 0;
            QmidPrev = 0;
            Qmid = 0;
            // The scan runs only if the loop did not converge, both recorded iterates are
            // positive, and their errors differ in sign. Otherwise control drops to the stop
            // record at the end.
            if (Math.Abs(err) > KitConstant.E1 && Qlow > 0 && Qhigh > 0 && errLow * errHigh < 0)
            {
                // The bracket is put in ascending order, since alternate iterates can arrive in
                // either order.
                if (Qlow > Qhigh)
                {
                    double tmp = Qlow;
                    Qlow = Qhigh;
                    Qhigh = tmp;
                }
                bool narrowed = false;
                // The scan makes up to 20 passes. A pass that did not narrow the bracket gets a
                // finer grid of 100·(pass+1) steps; a pass that narrowed keeps the current step
                // count.
                maxIter = 100;
                for (int pass = 0; pass < 20; pass++)
                {
                    double errPrev = 0;
                    iter = 0;
                    err = 0;
                    if (!narrowed) maxIter = 100 * (pass + 1);
                    narrowed = false;
                    do
                    {
                        // In async mode the callback runs on every scan step, and a stop request
                        // ends the calculation with PR_Stop and Ts = 0.
                        if (m_bAsync) m_MyDoEvents.Invoke();
                        if (m_bAsync && m_AsyncStop)
                        {
                            TalveNex.HotRecord stopRec = new TalveNex.HotRecord();
                            stopRec.Log = KitConstant.PR_Stop;
                            stopRec.Square = Sp;
                            m_Ts = 0;
                            return stopRec;
                        }
                        // The trial duty walks from Qlow to Qhigh in maxIter equal steps. For
                        // example, Qlow = 100, Qhigh = 200, maxIter = 100 and iter = 30 give Q =
                        // 130.
                        Q = Qlow + (Qhigh - Qlow) / maxIter * iter;
                        // Qprev holds the trial value, so err measures how far the computed total
                        // lands from the trial.
                        Qprev = Q;
                        errPrev = err;
                        // The same Ts/pressure passes as in the iteration above, driven here by
                        // the trial Q.
                        for (int i = 0; i < KitConstant.NTSCorrect; i++)
                        {
                            t1 = m_T1;
                            t2 = m_Ts;
                            Q1 = ((PrimaryFeature)hotKol).Cp((t1 + t2) / 2.0, 0) * m_G1 * (t1 - t2);
                            if (Q > Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2)
                            {
                                Q = Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2;
                            }
                            t3 = m_T3 + (Q - Q1) / (m_CpCold * m_G2);
                            t4 = m_T3 + Q / (m_CpCold * m_G2);
                            CorrectTout(t1, t2, t3, t4, out tOut2, out tOut4);
                            t2 = tOut2;
                            t4 = tOut4;
                            T4Out = t4;
                            tAvg = (t1 + t2) / 2.0;
                            m_RoHot = ((PrimaryFeature)hotKol).Ro(tAvg, 0);
                            m_lambdaHot = ((PrimaryFeature)hotKol).Lambda(tAvg, 0);
                            m_VfHot = ((PrimaryFeature)hotKol).Vf(tAvg, 0);
                            m_VwHot = ((PrimaryFeature)hotKol).Vf((t1 + t2 + t3 + t4) / 4.0, 0);
                            m_CpHot = ((PrimaryFeature)hotKol).Cp(tAvg, 0);
                            tAvg = (m_T3 + t4) / 2.0;
                            m_RoCold = kol.Ro(tAvg, 1);
                            m_lambdaCold = kol.Lambda(tAvg, 1);
                            m_VfCold = kol.Vf(tAvg, 1);
                            m_VwCold = kol.Vf((m_T1 + t2 + m_T3 + t4) / 4.0, 1);
                            m_CpCold = kol.Cp(tAvg, 1);
                            dT = TalveNex.Temperature.GetDeltaT(t1, t2, t3, t4, false);
                            AirComputeParameters(ref he, ref pr, out WPHot, out WPCold, out dPpHot, out dPpCold, out WCHot, out WCCold, out dPcHot, out dPcCold, out ReHot, out ReCold, out PrHot, out PrCold, out AL1, out AL2, out Kt);
                            Kt = KDry = K(Kt / m_KM, AL1, AL2, m_DeltaP);
                            WCHotDry = WCHot;
                            SDry = Q1 / (Kt * dT);
                            L1 = SDry * pr.L / Sp;
                            dPcHotDry = L(pr, WCHot, m_VfHot, HeSide.Hot) * L1 / deqHot * m_RoHot * WCHot * WCHot / 2.0;
                            tAvg = m_Ts;
                            m_RoHot = ((PrimaryFeature)waterInShell).Ro(tAvg, 0);
                            m_CpHot = ((PrimaryFeature)waterInShell).Cp(tAvg, 0);
                            m_lambdaHot = ((PrimaryFeature)waterInShell).Lambda(tAvg, 0);
                            m_VfHot = ((PrimaryFeature)waterInShell).Vf(tAvg, 0);
                            m_VwHot = ((PrimaryFeature)waterInShell).Vf((m_Ts + t3 + t4) / 3.0, 0);
                            int nStep = KitConstant.AirNStep;
                            dPcCond = 0;
                            double xFrom = m_Xin;
                            double xTo = XoutPrev > 0 && XoutPrev < 1 ? XoutPrev : 0;
                            for (int j = 0; j < nStep; j++)
                            {
                                double xj = (xTo - xFrom) / (nStep - 1) * j + xFrom;
                                WCHot = m_G1 * ((1.0 - xj) / m_RoHot + xj / funs_shell_Ro.Value(tAvg)) / (deltaHot * Sch * N1);
                                double Re = WCHot * deqHot / funs_shell_Vf.Value(tAvg);
                                dPcCond += 1.13 * Math.Pow(Re, -0.0889) * L2 / deqHot * funs_shell_Ro.Value(tAvg) * WCHot * WCHot / 2.0;
                            }
                            dPcCond /= nStep;
                            dPSum = dPpHot0 + dPcHotDry + dPcCond / 2.0;
                            dPRest = m_deltaAirP - dPSum;
                            if (dPRest < 0)
                            {
                                m_Ts = (TsPrev + TsIn) / 2.0;
                                L1 = pr.L / 2.0;
                                pressureLack = true;
                            }
                            else
                            {
                                pressureLack = false;
                                TsPrev = m_Ts;
                                m_Ts = comb.AirTs(dPRest / 98067.0);
                            }
                        }
                        // Q1 is recomputed from the t1 and t2 of the last inner pass, after
                        // CorrectTout.
                        Q1 = ((PrimaryFeature)hotKol).Cp((t1 + t2) / 2.0, 0) * m_G1 * (t1 - t2);
                        if (Q > Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2)
                        {
                            Q = Q1 + (m_Ts - dtMin / (iter + 1) - m_T3) * m_CpCold * m_G2;
                        }
                        Q2 = comb.AirDH(m_Ts, 1.0, 0.0) * m_G1;
                        t1 = m_Ts;
                        t2 = m_Ts;
                        t3 = m_T3 + (Q - Q1 - Q2) / (m_CpCold * m_G2);
                        t4 = m_T3 + (Q - Q1) / (m_CpCold * m_G2);
                        CorrectTout(t1, t2, t3, t4, out tOut2, out tOut4);
                        t2 = tOut2;
                        t4 = tOut4;
                        tAvg = (t1 + t2) / 2.0;
                        m_RoHot = ((PrimaryFeature)waterInShell).Ro(tAvg, 0);
                        m_CpHot = ((PrimaryFeature)waterInShell).Cp(tAvg, 0);
                        m_lambdaHot = ((PrimaryFeature)waterInShell).Lambda(tAvg, 0);
                        m_VfHot = ((PrimaryFeature)waterInShell).Vf(tAvg, 0);
                        m_VwHot = ((PrimaryFeature)waterInShell).Vf((m_Ts + t3 + t4) / 3.0, 0);
                        dT = TalveNex.Temperature.GetDeltaT(t1, t2, t3, t4, false);
                        ReHot = 4.0 * m_G1 / (2.0 * Sch * m_VfHot * m_RoHot);
                        PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                        if (ReHot <= 1600)
                        {
                            AL1 = ReHot / (1.08 * Math.Pow(ReHot, 1.22) - 5.2);
                        }
                        else
                        {
                            AL1 = ReHot / (8570.0 + 58.0 / Math.Sqrt(PrHot) * (Math.Pow(ReHot, 0.75) - 253.0));
                        }
                        condFactor = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - funs_shell_Ro.Value(m_Ts)) * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);
                        AL1 *= condFactor;
                        AL1 *= Math.Pow(m_Xin, 0.25);
                        WCCold = m_G2 / (m_RoCold * deltaCold * Sch * N2);
                        ReCold = WCCold * deqCold / m_VfCold;
                        PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                        AL2 = ComputeNu(ReCold, PrCold, pr, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / deqCold;
                        Kt = KCond = K(1.0 / (1.0 / AL1 + 1.0 / AL2 + m_DeltaP / m_lambdaP), AL1, AL2, m_DeltaP);
                        SCond = Q2 / (Kt * dT);
                        L2 = SCond * pr.L / Sp;
                        t1 = m_Ts;
                        t2 = m_Ts - Q3 / (m_CpHot * m_G1);
                        t3 = m_T3;
                        t4 = m_T3 + Q3 / (m_CpCold * m_G2);
                        CorrectTout(t1, t2, t3, t4, out tOut2, out tOut4);
                        t2 = tOut2;
                        t4 = tOut4;
                        dT = TalveNex.Temperature.GetDeltaT(t1, t2, t3, t4, false);
                        tAvg = (t1 + t2) / 2.0;
                        m_RoHot = ((PrimaryFeature)waterInShell).Ro(tAvg, 0);
                        m_CpHot = ((PrimaryFeature)waterInShell).Cp(tAvg, 0);
                        m_lambdaHot = ((PrimaryFeature)waterInShell).Lambda(tAvg, 0);
                        m_VfHot = ((PrimaryFeature)waterInShell).Vf(tAvg, 0);
                        m_VwHot = ((PrimaryFeature)waterInShell).Vf((m_Ts + t3 + t4) / 3.0, 0);
                        ComputeParameters(ref he, ref pr, out WPHot, out WPCold, out dPpHot, out dPpCold, out WCHot, out WCCold, out dPcHot, out dPcCold, out ReHot, out ReCold, out PrHot, out PrCold, out AL1, out AL2, out Kt, out extraParam);
                        Kt = KCool = K(Kt / m_KM, AL1, AL2, m_DeltaP);
                        SCool = Sp - SDry - SCond;
                        SCool = SCool > 0 ? SCool : 0;
                        L3 = pr.L - L1 - L2;
                        if (SCool > 0 && SolveCheck(new TalveNex.Temperature(t1, t2, t3, t4), pr, waterInShell, kol, 1.0 / Xin, SCool))
                        {
                            t2 = m_SystemSolution.A1;
                            t4 = m_SystemSolution.A2;
                            tAvg = (t1 + t2) / 2.0;
                            m_RoHot = ((PrimaryFeature)waterInShell).Ro(tAvg, 0);
                            m_CpHot = ((PrimaryFeature)waterInShell).Cp(tAvg, 0);
                            m_lambdaHot = ((PrimaryFeature)waterInShell).Lambda(tAvg, 0);
                            m_VfHot = ((PrimaryFeature)waterInShell).Vf(tAvg, 0);
                            m_VwHot = ((PrimaryFeature)waterInShell).Vf((m_Ts + t3 + t4) / 3.0, 0);
                            if (L3 > 0)
                            {
                                log = KitConstant.PR_Case30;
                            }
                            else
                            {
                                log = KitConstant.PR_FullCondense;
                                Q = Q1 + Q2;
                            }
                            if (dT == 0 && t2 == t3)
                            {
                                if (L3 < 0 && Math.Abs(L3 / L2) > KitConstant.SquareRelation) return GetEmptySolution(Sp);
                                Q3 = (t1 - t2) * m_CpHot * m_G1;
                                TalveNex.HotRecord rec = new TalveNex.HotRecord() { Log = KitConstant.PR_Case30, Square = Sp, ChannelType = pr.ChannelType };
                                m_T2 = t2;
                                m_T4 = T4Out;
                                Kt = (KCond * L2 + KCool * L3) / pr.L;
                                rec.Q = Q;
                                rec.dT = Q / (Kt * Sp);
                                rec.WCHot = WCHotDry;
                                rec.WCCold = WCCold;
                                rec.WPHot = WPHot0;
                                rec.WPCold = WPCold;
                                rec.K = Kt;
                                rec.dPpHot = dPpHot0;
                                rec.dPcHot = dPcCond + dPcCool;
                                rec.dPpCold = dPpCold;
                                rec.dPcCold = dPcCold;
                                rec.T2 = m_T2;
                                rec.T4 = m_T4;
                                return rec;
                            }
                            Q3 = (t1 - t2) * m_CpHot * m_G1;
                        }
                        else
                        {
                            Q3 = Kt * SCool * dT;
                        }
                        dPcCool = L(pr, WCHot, m_VfHot, HeSide.Hot) * L3 / deqHot * m_RoHot * WCHot * WCHot / 2.0;
                        // No damping here: Q is the computed total, so err is the residual of the
                        // trial value.
                        Q = Q1 + Q2 + Q3;
                        err = (Q - Qprev) / Q * 100.0;
                        // A sign change between consecutive trials means a solution lies between
                        // the two Q values, so the bracket is tightened to them.
                        if (err * errPrev < 0)
                        {
                            double Qmax, Qmin;
                            if (Q > Qprev)
                            {
                                Qmax = Q;
                                Qmin = Qprev;
                            }
                            else
                            {
                                Qmax = Qprev;
                                Qmin = Q;
                            }
                            if (Qmin > Qlow)
                            {
                                Qlow = Qmin;
                                narrowed = true;
                            }
                            if (Qmax < Qhigh)
                            {
                                Qhigh = Qmax;
                                narrowed = true;
                            }
                            // Qmid is the point at the same step index inside the possibly
                            // narrowed bracket. Its change between sign changes is the scan's
                            // convergence measure.
                            Qmid = Qlow + (Qhigh - Qlow) / maxIter * iter;
                            double errMid = Math.Abs(Qmid - QmidPrev) / Qmid * 100.0;
                            // errMid > 0 rejects a midpoint identical to the last one. The first
                            // sign change always fails this test because QmidPrev is 0, which
                            // gives 100%.
                            if (errMid < KitConstant.E1 && errMid > 0)
                            {
                                if (L3 > 0)
                                {
                                    log = KitConstant.PR_Case30;
                                }
                                else
                                {
                                    log = KitConstant.PR_FullCondense;
                                    Q = Q1 + Q2;
                                    if (Math.Abs(L3 / L2) > KitConstant.SquareRelation) return GetEmptySolution(Sp);
                                }
                                TalveNex.HotRecord rec = new TalveNex.HotRecord() { Square = Sp, ChannelType = pr.ChannelType, Log = log };
                                m_T2 = t2;
                                m_T4 = T4Out;
                                Kt = (KDry * L1 + KCond * L2 + KCool * L3) / pr.L;
                                // The reported duty is the mean of the last two midpoints. dT is
                                // derived from the last computed Q.
                                rec.Q = (QmidPrev + Qmid) / 2.0;
                                rec.dT = Q / (Kt * Sp);
                                rec.WCHot = WCHotDry;
                                rec.WCCold = WCCold;
                                rec.WPHot = WPHot0;
                                rec.WPCold = WPCold;
                                rec.K = Kt;
                                rec.dPpHot = dPpHot0;
                                rec.dPcHot = dPcHotDry + dPcCond + dPcCool;
                                rec.dPpCold = dPpCold;
                                rec.dPcCold = dPcCold;
                                rec.T2 = m_T2;
                                rec.T4 = m_T4;
                                return rec;
                            }
                            QmidPrev = Qmid;
                            // Leaving the do-loop starts the next pass over the narrowed bracket.
                            break;
                        }
                        iter++;
                    } while (iter <= maxIter);
                }
                // After 20 passes without a settled midpoint, the upper bracket value is reported
                // as a PR_Case30 result, unless the cooling length is too negative relative to L2.
                if (L3 < 0 && Math.Abs(L3 / L2) > KitConstant.SquareRelation) return GetEmptySolution(Sp);
                TalveNex.HotRecord caseRec = new TalveNex.HotRecord() { Square = Sp, ChannelType = pr.ChannelType, Log = KitConstant.PR_Case30 };
                m_T2 = t2;
                m_T4 = T4Out;
                Kt = (KDry * L1 + KCond * L2 + KCool * L3) / pr.L;
                caseRec.Q = Qhigh;
                caseRec.dT = caseRec.Q / (Kt * Sp);
                caseRec.WCHot = WCHotDry;
                caseRec.WCCold = WCCold;
                caseRec.WPHot = WPHot0;
                caseRec.WPCold = WPCold;
                caseRec.K = Kt;
                caseRec.dPpHot = dPpHot0;
                caseRec.dPcHot = dPcHotDry + dPcCond + dPcCool;
                caseRec.dPpCold = dPpCold;
                caseRec.dPcCold = dPcCold;
                caseRec.T2 = m_T2;
                caseRec.T4 = m_T4;
                return caseRec;
            }
            #endregion

            // Reached when the three-zone stage neither converged nor produced a usable bracket.
            // The record carries PR_Stop and Sp, and Ts is reset to 0.
            TalveNex.HotRecord failRec = new TalveNex.HotRecord();
            failRec.Log = KitConstant.PR_Stop;
            failRec.Square = Sp;
            m_Ts = 0;
            return failRec;
        }
    }
}
