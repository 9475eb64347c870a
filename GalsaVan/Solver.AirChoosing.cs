/*
 * Searches candidate exchangers for configurations that meet an air-side duty. AirChoosing filters
 * m_list and hands the remainder to AirCuttingQ, which runs either on worker threads or in a
 * sequential loop. In the loop, quoted exchangers (PTOType not 0) go through TinkeredAirChoose and
 * the others through AirChoose, and both try channel arrangements and channel counts through
 * AirCore. AirCore splits the hot side into up to three zones, computes transfer coefficients,
 * lengths and pressure drops, then tunes the margin or the Rolt value by repeatedly solving child
 * solvers through AirProcess. AirCore overwrites shared fields (m_deltaAirP, m_Ts, m_T2 and the
 * m_*Hot properties) and restores them before it returns after CorrectTS.
 */
using System;
using System.Collections.Generic;
using Utility;
using PhisicsDependency;
using TalveNex;
using System.Collections;
namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Tries plate split indices in order, and all arrangements for each index, so the first
        /// feasible lowest index wins; returns the offer with TP.SolutionIndex set to that index,
        /// or null when nothing passes.
        /// </summary>
        public HotExchanger TinkeredAirChoose(ref HotExchanger he)
        {
            HotRecord[] hotChannel = null;
            HotRecord offerHR = null;
            // Used only to compare against SL_333.
            TinkeredName tkName = new TinkeredName();
            // One record: only the default arrangement. Two: D55 tries TM first, others
            // TK, then the default. Otherwise TK, TM, default, in that
            // order.
            if (he.Count == 1)
            {
                hotChannel = new HotRecord[1];
                hotChannel[0] = he.GetRecord(0);
            }
            else if (he.Count == 2)
            {
                hotChannel = new HotRecord[2];
                hotChannel[0] = he.GetRecord(he.Name == m_dorreviaCollection.D55 ? Channel.TM : Channel.TK);
                hotChannel[1] = he.GetRecord(0);
            }
            else
            {
                hotChannel = new HotRecord[3];
                hotChannel[0] = he.GetRecord(Channel.TK);
                hotChannel[1] = he.GetRecord(Channel.TM);
                hotChannel[2] = he.GetRecord(0);
            }
            for (int pIdx = 0; pIdx < he.TP.Count; pIdx++)
            {
                // The channel count is one less than the plate split; a split of 21 gives N = 20.
                int N = he.TP.GetPlateSplit(pIdx) - 1;
                for (int hcIdx = 0; hcIdx < hotChannel.Length; hcIdx++)
                {
                    offerHR = hotChannel[hcIdx];
                    // For SL_333 the TK arrangement is not tried beyond split index 26.
                    if (he.Name == tkName.SL_333 && pIdx > 26 && offerHR.ChannelType == Channel.TK) continue;
                    // AirCore reads m_lambdaP in its resistance sum, so the AISI_316 value is
                    // swapped in only for this call and the previous value is put back, even when
                    // the call fails.
                    double lambdasaved = m_lambdaP;
                    m_lambdaP = PlaneManager.AISI_316.LambdaP;
                    HotExchanger offer = AirCore(N, ref he, ref offerHR, false);
                    m_lambdaP = lambdasaved;
                    if (offer != null)
                    {
                        offer.TP.SolutionIndex = pIdx;
                        return offer;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Pushes the pressure from deltaAirP, divided by a fixed factor, into the density and
        /// viscosity dependencies of the given feature. Dependencies of any other type are left
        /// unchanged.
        /// </summary>
        private void SetupAirPropety(ref PhisicFeature air, double deltaAirP)
        {
            IDependency objRo = air.GetRo();
            IDependency objVf = air.GetVf();
            IDependency objVw = air.GetVf();
            // The type tests also skip null dependencies.
            if (objRo is WaterAirRo)
            {
                (objRo as WaterAirRo).P = deltaAirP / 98067.0;
            }
            if (objVf is WaterAirVf)
            {
                (objVf as WaterAirVf).P = deltaAirP / 98067.0;
            }
            if (objVw is WaterAirVf)
            {
                (objVw as WaterAirVf).P = deltaAirP / 98067.0;
            }
        }
        /// <summary>
        /// Rates one arrangement re with N channels and returns a new exchanger holding one result
        /// record, or null. It returns before Label on port-velocity, m_DeltaP and CheckForWrapper
        /// failures. After CorrectTS every path ends at Label or runs the same restore before
        /// returning.
        /// </summary>
        private HotExchanger AirCore(int N, ref HotExchanger he, ref HotRecord re,bool bTechPolytic)
        {
            // isAHWA removes the first (air) zone and takes its start fraction from m_Xin. hasAHWA
            // removes the last (liquid) zone and takes its end fraction from m_Xout.
            bool isAHWA = IsXin();
            bool hasAHWA = IsXout();
            PhisicFeatureManager manager = m_manager;
            CombineFeature cfs = manager.GetCombineFeature(m_ShellHotIndex);
            PhisicFeature ShellAir = cfs.Air;
            PhisicFeature ShellLiquid = cfs.Liquid;
            IDependency dpRo = ShellAir.GetRo();
            IDependency dpCp = ShellAir.GetCp();
            IDependency dpLambda = ShellAir.GetLambda();
            IDependency dpVf = ShellAir.GetVf();
            IDependency dpVw = ShellAir.GetVf();
            #region ///初始化设置///
            // The pressure must be set before any property is read from ShellAir's dependencies.
            SetupAirPropety(ref ShellAir, m_deltaAirP);
            double maxChannelW = isAHWA ? KitConstant.AirMaxChannelWa : KitConstant.AirMaxChannelSu;
            double maxPortW = isAHWA ? KitConstant.GetAirMaxPortWa(m_bIsWeb) : KitConstant.GetAirMaxPortSu(m_bIsWeb);
            // Port areas from diameters as π/4·d²; a 0.1 diameter gives about 0.00785.
            double Sp1 = Math.PI / 4 * he.DyHot1 * he.DyHot1;
            double Spc1 = Math.PI / 4 * he.DyCold1 * he.DyCold1;
            // Cold port velocity is mass flow / density / area; exceeding WmaxCold rejects the
            // exchanger at once.
            double dWoperCold = m_G2 / m_RoCold / Spc1;
            if (dWoperCold > WmaxCold) return null;
            // Port friction losses as KSI·ρ·w²/2; they are added to the channel losses in the
            // pressure-limit checks.
            double dPfricCold = he.KSI * m_RoCold * dWoperCold * dWoperCold / 2;
            double dWpioperHot = m_G1 / AirRo(m_T1, m_Xin) / Sp1;
            if (dWpioperHot > maxPortW)
                return null;
            double dPpfricHot = he.airKSI * AirRo(m_T1, m_Xin) * dWpioperHot * dWpioperHot / 2;
            // SetDeltaP fills m_DeltaP, which is used below as the plate term dPcHot in every
            // resistance sum; a negative value rejects the exchanger.
            SetDeltaP(ref he);
            if (m_DeltaP < 0) return null;
            if (!CheckForWrapper(he)) return null;
            #endregion
            double Kc;
            double dPh, dPc;
            double dPs, dPhSum;
            double Lplate;
            double dLh, dLc, dLs;//通道长度
            double Wc, Wh;
            double K1, K2, K3, K4, dT;
            double tempK1, tempK2, tempK3;
            double Xout;
            double old_rppp;
            int n1, n2;
            double Twc, Twh;
            double Mc;
            double S;
            double dltCold, dltHot;
            double NuHot, NuS;
            double rehot, recold;
            double dltt;
            double W, Whot;

            int values;
            #region  ///热流参数///
            // Snapshot of the incoming pressure, Ts and T2. It is restored at Label and given to
            // every child solver, so each trial starts from the same inputs.
            double dPcHot = m_DeltaP;
            double R = m_deltaAirP;//上一节点压力
            double Ts = m_Ts;
            double T2 = m_T2;
            double newR, newTs, newT2;
            #endregion
            // Splits N into hot-side and cold-side channel counts n1 and n2.
            KitConstant.GetN12(N, out n1, out n2);
            HotExchanger objRes = null;
            HotRecord objHotRecord = re;
            // CorrectTS may replace the arrangement record, because it is passed by ref. It
            // returns corrected pressure, Ts and T2. On failure nothing else runs and the method
            // returns null through Label.
            if (CorrectTS(ref he, ref objHotRecord, m_deltaAirP, m_Ts, N, dPcHot, m_T2, Sp1, Spc1, out newR, out newTs, out newT2))
            {
                m_deltaAirP = newR;
                m_Ts = newTs;
                m_T2 = newT2;
                double deltaH = GetDelta(objHotRecord, HeSide.Hot);
                double deltaC = GetDelta(objHotRecord, HeSide.Cold);
                double deltaHE = GetDeltaEqual(objHotRecord, HeSide.Hot);
                double deltaCE = GetDeltaEqual(objHotRecord, HeSide.Cold);
                S = objHotRecord.S;
                Lplate = objHotRecord.L;
                double d1 = objHotRecord.A1;
                double d2 = objHotRecord.B1;
                // Cold channel velocity = G2 / (ρ·δ·S·n2); over WmaxCold the candidate is
                // rejected.
                W = m_G2 / (m_RoCold * deltaC * S * n2);
                if (W > WmaxCold) goto Label;
                #region  ///与板流参数///
                Wc = W * deltaCE / m_VfCold;
                recold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                // The dimensionless result from ComputeNu is turned into a side coefficient by
                // multiplying by λ/deltaCE.
                NuS = ComputeNu(Wc, recold, objHotRecord, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / deltaCE;
                #endregion
                #region  ///热流侧///
                // Holds the hot velocity reported as WCHot: the first zone's velocity, or the
                // first step's velocity in the middle zone when isAHWA is set.
                double InternalZhuY1 = 0;
                // First zone: hot gas from T1 down to Ts, with air properties taken at the mean of
                // T1 and Ts.
                if (isAHWA == false)
                {
                    m_RoHot = dpRo.Value((m_T1 + m_Ts) / 2.0);
                    m_CpHot = dpCp.Value((m_T1 + m_Ts) / 2.0);
                    m_lambdaHot = dpLambda.Value((m_T1 + m_Ts) / 2.0);
                    m_VfHot = dpVf.Value((m_T1 + m_Ts) / 2.0);
                    Mc = m_CpHot * m_G1 * (m_T1 - m_Ts);
                    // Cold-side temperature at the end of the first zone from an energy balance;
                    // T4 = 60, Mc = 20000, G2 = 1, Cp = 4000 give Twh = 55.
                    Twh = m_T4 - Mc / (m_G2 * m_CpCold);
                    m_VwHot = dpVw.Value((m_T1 + m_Ts + m_T4 + Twh) / 4.0);
                    InternalZhuY1 = Whot = m_G1 / (m_RoHot * deltaH * S * n1);
                    if (Whot > maxChannelW) goto Label;
                    Wh = Whot * deltaHE / m_VfHot;
                    rehot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                    NuHot = ComputeNu(Wh, rehot, objHotRecord, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / deltaHE;
                    // Overall coefficient from the series sum of hot film, cold film and plate
                    // (dPcHot/λP) resistances, then adjusted by K.
                    tempK1 = 1 / (1 / NuHot + 1 / NuS + dPcHot / m_lambdaP);
                    K1 = K2 = K(tempK1, NuHot, NuS, dPcHot);
                    dltt = Temperature.GetDeltaT(m_T1, m_Ts, Twh, m_T4, false);
                    // Required area is duty / (K·ΔT). Dividing by the full area Sp·(N−1) gives the
                    // share of plate length; an area of 10 with Sp = 0.5 and N = 21 uses the whole
                    // Lplate.
                    dT = Mc / (K2 * dltt);
                    dLh = dT * Lplate / (he.Sp * (N - 1));
                    dPh = L(objHotRecord, Whot, m_VfHot, HeSide.Hot) * dLh / deltaHE * m_RoHot * Whot * Whot / 2;
                }
                else
                {
                    // Without the first zone, its length, loss and coefficients are zero, and the
                    // middle zone starts at the cold outlet T4.
                    dPh = 0;
                    dltt = 0;
                    dLh = 0;
                    tempK1 = K1 = 0;
                    Twh = m_T4;
                    InternalZhuY1 = Whot = 0;
                }
                #endregion
                #region  ///板流侧///
                // Duty of the liquid stretch Ts→T2 fixes Twc, the cold temperature where the
                // middle zone ends; Mc is then recomputed as the cold-side duty between Twc and
                // Twh.
                Mc = ShellLiquid.Cp((m_Ts + m_T2) / 2, 0) * m_G1 * (m_Ts - m_T2);
                Twc = m_T3 + Mc / (m_G2 * m_CpCold);
                m_RoHot = ShellLiquid.Ro(m_Ts, 0);
                m_CpHot = ShellLiquid.Cp(m_Ts, 0);
                m_lambdaHot = ShellLiquid.Lambda(m_Ts, 0);
                m_VfHot = ShellLiquid.Vf(m_Ts, 0);
                m_VwHot = ShellLiquid.Vf((m_Ts + Twc + Twh) / 3, 0);
                Mc = m_CpCold * m_G2 * (Twh - Twc);
                int AHWA_Nstep = KitConstant.AirNStep;
                dltCold = Temperature.GetDeltaT(m_Ts, m_Ts, Twc, Twh, false);
                // Film-style flow number from hot mass flow, S, ν and ρ at Ts; the correlation
                // below switches form at 1600, and only the upper form uses rehot.
                Wh = 4 * m_G1 / (2 * S * m_VfHot * m_RoHot);
                rehot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                if (Wh <= 1600)
                {
                    NuHot = Wh / (1.08 * Math.Pow(Wh, 1.22) - 5.2);
                }
                else
                {
                    NuHot = Wh / (8570.0 + 58.0 / Math.Sqrt(rehot) * (Math.Pow(Wh, 0.75) - 253));
                }
                // Scales by λ·(ρ(ρ−ρair)·g/(ν²ρ²))^0.333, with the air density at Ts taken from
                // dpRo, and then by Xin^0.25.
                double psr = m_lambdaHot * Math.Pow(m_RoHot * (m_RoHot - dpRo.Value(m_Ts)) * 9.81 / (m_VfHot * m_VfHot * m_RoHot * m_RoHot), 0.333);
                NuHot *= psr;
                NuHot *= Math.Pow(m_Xin, 1 / 4.0);
                tempK3 = 1 / (1 / NuHot + 1 / NuS + dPcHot / m_lambdaP);
                K3 = K2 = K(tempK3, NuHot, NuS, dPcHot);
                dT = Mc / (K2 * dltCold);
                // Middle-zone length, divided into AirNStep equal steps for the loop and
                // multiplied back afterwards.
                dLc = dT * Lplate / (he.Sp * (N - 1));
                dLc = dLc / AHWA_Nstep;
                #region ///温热风///
                // Fraction X moves linearly from Xx1 to Xx2; with 5 steps from 1 to 0 it takes 1,
                // 0.75, 0.5, 0.25, 0. The divisor AHWA_Nstep − 1 needs at least two steps.
                double Xx1 = isAHWA ? m_Xin : 1.0;
                double Xx2 = hasAHWA ? m_Xout : 0.0;
                double dPhHot = 0;
                for (int i = 0; i < AHWA_Nstep; i++)
                {
                    double X = (Xx2 - Xx1) / (AHWA_Nstep - 1) * i + Xx1;
                    // Velocity from the mixed specific volume (1−X)/ρliquid + X/ρair at newTs.
                    Whot = m_G1 * ((1 - X) / m_RoHot + X / dpRo.Value(newTs)) / (deltaH * S * n1);
                    if (i == 0)
                    {
                        if (isAHWA)
                            InternalZhuY1 = Whot;
                    }
                    // Leaving early keeps the over-limit Whot, which the check after the loop
                    // compares against AirMaxChannelWa.
                    if (Whot > maxChannelW) break;
                    double Wh1 = Whot * deltaHE / dpVf.Value(newTs);
                    // Each step adds a friction loss built from a power of Wh1, the step length,
                    // and ρair·Whot²/2.
                    dPhHot += 1.13 * Math.Pow(Wh1, -0.0889) * dLc / deltaHE * dpRo.Value(newTs) * Whot * Whot / 2;
                }
                #endregion
                if (Whot > KitConstant.AirMaxChannelWa) goto Label;
                dLc = dLc * AHWA_Nstep;
                // Last zone: liquid from Ts down to T2, at mean-temperature properties, only when
                // hasAHWA is false; otherwise it adds nothing.
                if (hasAHWA == false)
                {
                    m_RoHot = ShellLiquid.Ro((m_Ts + m_T2) / 2, 0);
                    m_CpHot = ShellLiquid.Cp((m_Ts + m_T2) / 2, 0);
                    m_lambdaHot = ShellLiquid.Lambda((m_Ts + m_T2) / 2, 0);
                    m_VfHot = ShellLiquid.Vf((m_Ts + m_T2) / 2, 0);
                    m_VwHot = ShellLiquid.Vf((m_Ts + m_T2 + m_T3 + Twc) / 4, 0);
                    Mc = m_CpHot * m_G1 * (m_Ts - m_T2);
                    Whot = m_G1 / (m_RoHot * deltaH * S * n1);
                    if (Whot > WmaxHot) goto Label;
                    Wh = Whot * deltaHE / m_VfHot;
                    rehot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                    NuHot = ComputeNu(Wh, rehot, objHotRecord, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / deltaHE;
                    tempK2 = 1 / (1 / NuHot + 1 / NuS + dPcHot / m_lambdaP);
                    K4 = K2 = K(tempK2, NuHot, NuS, dPcHot);
                    dltHot = Temperature.GetDeltaT(m_Ts, m_T2, m_T3, Twc, false);
                    dT = Mc / (K2 * dltHot);
                    dLs = dT * Lplate / (he.Sp * (N - 1));
                    dPs = L(objHotRecord, Whot, m_VfHot, HeSide.Hot) * dLs / deltaHE * m_RoHot * Whot * Whot / 2;
                }
                else
                {
                    dPs = 0;
                    dltHot = 0;
                    dLs = 0;
                    tempK2 = K4 = 0;
                }
                #endregion
                #region ///通道侧处理///
                // With ZFactor 0 the requested margin m_dQ is a percent of area: m_dQ = 10 gives
                // 1.1; otherwise the ratio is 1.
                double dWRatio = ZFactor == 0 ? 1 + m_dQ / 100 : 1;
                // Kc and K2 are length-weighted means of the zone coefficients; Kc uses the values
                // before K() and K2 uses the values after it.
                Kc = (tempK1 * dLh + tempK3 * dLc + tempK2 * dLs) / (dLh + dLc + dLs);
                K2 = (K1 * dLh + K3 * dLc + K4 * dLs) / (dLh + dLc + dLs);

                double xzzzz = he.Sp * (N - 1);
                // dT here is the area needed at Kc/dWRatio, so generatedK equals Kc/dWRatio: Kc =
                // 1000 with ratio 1.1 gives about 909.
                dT = m_Q / (Kc / dWRatio * xzzzz);
                double generatedK = m_Q / (xzzzz * dT);
                // Zone lengths become zone areas; their sum must lie between 0 and the full area.
                double a1 = dLh * xzzzz / Lplate;
                double a2 = dLc * xzzzz / Lplate;
                double a3 = dLs * xzzzz / Lplate;
                double a = a1 + a2 + a3;
                if (a > xzzzz) goto Label;
                if (a < 0) goto Label;
                if (bTechPolytic && Kc >= m_Kmax) goto Label;
                // Surplus area in percent: full area 10, ratio 1.1 and needed area 8 give 37.5.
                double rppp = (xzzzz * dWRatio / a - 1) * 100;
                dPhSum = dPh + dPhHot + dPs;
                dPc = L(objHotRecord, W, m_VfCold, HeSide.Cold) * Lplate / deltaCE * m_RoCold * W * W / 2;
                // Total channel plus port loss on each side must stay within the allowed drop.
                if (dPhSum + dPpfricHot > m_deltaPHot) goto Label;
                if (dPc + dPfricCold > m_deltaPCold) goto Label;
                #endregion
                #region  ///输出///
                // Result record copies the arrangement fields from the record CorrectTS produced
                // and takes the computed values.
                HotRecord srcRecord = objHotRecord;
                objHotRecord = new HotRecord();
                objHotRecord.ChannelType = srcRecord.ChannelType;
                objHotRecord.ChannelType1 = srcRecord.ChannelType1;
                objHotRecord.Configure = srcRecord.Configure;
                objHotRecord.Mixed = srcRecord.Mixed;
                objHotRecord.dT = dT;
                objHotRecord.ChannelsCount = N;
                objHotRecord.Q = m_Q;
                objHotRecord.OutDQ = rppp;
                objHotRecord.Square = xzzzz;
                objHotRecord.WCHot = InternalZhuY1;
                objHotRecord.WCCold = W;
                objHotRecord.WPHot = dWpioperHot;
                objHotRecord.WPCold = dWoperCold;
                objHotRecord.Kc = Kc;
                objHotRecord.K = K2;
                objHotRecord.Ki = generatedK;
                objHotRecord.dPpHot = dPpfricHot;
                objHotRecord.dPcHot = dPhSum;
                objHotRecord.dPpCold = dPfricCold;
                objHotRecord.dPcCold = dPc;
                // With ZFactor set, the Kc handed to GetR is raised by the surplus percentage.
                objHotRecord.R = ZFactor == 0 ? GetR(objHotRecord.Ki, objHotRecord.Kc) : GetR(objHotRecord.Ki, objHotRecord.Kc * (1 + rppp / 100));
                objHotRecord.TsOUT = m_Ts; objHotRecord.T2 = m_T2;
                double minValue = 1;
                bool bLt = false;
                bool bGt = false;
                int idx = GetIndexByName(he.Name);
                // Convergence threshold: an absolute change in margin for the first path, a
                // percent error in Q for the second.
                double acu = ZFactor == 0 ? 0.0001 : 0.2;
                double acu_Increase = 0.0001;
                // Channel type coded as 0 (TK), 1 (TM) or 2 (any other) for AirProcess.
                if (objHotRecord.ChannelType == Channel.TK)
                    values = 0;
                else if (objHotRecord.ChannelType == Channel.TM)
                    values = 1;
                else values = 2;
                // Newton-style search for the margin that makes the rated Q equal m_Q. Slope by
                // forward difference with step 0.0001, for up to 40 rounds; the threshold grows
                // tenfold at rounds 10, 20 and 30. Q values of 105.02 and 105 with m_Q = 100 give
                // slope 200 and move Xout down by 0.025.
                if (m_ZFactor == 0)
                {
                    Xout = old_rppp = rppp;
                    int jjj;
                    for (jjj = 0; jjj < 40; jjj++)
                    {
                        if (m_bAsync)
                            m_MyDoEvents.Invoke();
                        if (m_bAsync && m_AsyncStop)
                            break;
                        // A fresh solver is built for each evaluation from the same snapshot, so
                        // state left behind by AirProcess does not carry into the next trial.
                        Solver_Base sb = CreateFrom(this);
                        sb.SetManager(ref manager);
                        sb.DeltaAirP = R; sb.T2 = T2; sb.Ts = Ts; ;
                        sb.dQ = sb.OutDQ = Xout + acu_Increase;
                        HotRecord HinX = sb.AirProcess(isAHWA, m_Xin, idx, values, N, m_ShellHotIndex, m_ShellColdIndex);
                        // A Q under 1 counts as a failed rating; minValue 1 then exceeds every
                        // threshold the loop reaches, so the candidate is rejected after the loop.
                        if (HinX.Q < 1.0) { minValue = 1.0; break; }
                        Solver_Base sb_1 = CreateFrom(this);
                        sb_1.SetManager(ref manager);
                        sb_1.DeltaAirP = R; sb_1.T2 = T2; sb_1.Ts = Ts; ;
                        sb_1.dQ = sb.OutDQ = Xout;
                        HotRecord Hout = sb_1.AirProcess(isAHWA, m_Xin, idx, values, N, m_ShellHotIndex, m_ShellColdIndex);
                        if (Hout.Q < 1.0) { minValue = 1.0; break; }
                        double allY = (HinX.Q - Hout.Q) / acu_Increase;
                        double YY = Hout.Q - m_Q; //现在Q
                        double Nvalue = Xout - YY / allY;
                        minValue = Math.Abs(Nvalue - Xout);
                        Xout = Nvalue;
                        if (jjj % 10 == 0 && jjj > 0) { acu *= 10; }
                        if (minValue < acu)
                        {
                            // On convergence, T2 is limited to the child's Ts. A third rating at
                            // the requested m_dQ supplies pressure drops when its Q is positive.
                            objHotRecord.OutDQ = Xout; objHotRecord.TsOUT = sb.Ts; objHotRecord.T2 = sb.Ts < m_T2 ? sb.Ts : m_T2;
                            sb = CreateFrom(this);
                            sb.SetManager(ref manager);
                            sb.DeltaAirP = R; sb.T2 = T2; sb.Ts = Ts; ;
                            sb.dQ = sb.OutDQ = m_dQ;
                            HotRecord Hx = sb.AirProcess(isAHWA, m_Xin, idx, values, N, m_ShellHotIndex, m_ShellColdIndex);
                            if (Hx.Q > 0)
                            {
                                Hout.dPpHot = Hx.dPpHot; Hout.dPcHot = Hx.dPcHot; Hout.dPpCold = Hx.dPpCold; Hout.dPcCold = Hx.dPcCold;
                            }
                            objHotRecord.dPpHot = Hout.dPpHot; objHotRecord.dPcHot = Hout.dPcHot; objHotRecord.dPpCold = Hout.dPpCold; objHotRecord.dPcCold = Hout.dPcCold;
                            // Kc is reported as Ki scaled by the converged surplus percentage.
                            dWRatio = 1 + objHotRecord.OutDQ / 100;
                            generatedK = Hout.K;
                            dT = m_Q / (generatedK * xzzzz);
                            objHotRecord.dT = dT;
                            objHotRecord.Ki = generatedK;//Ki用于显示传热系数
                            objHotRecord.Kc = generatedK * dWRatio; //Kc用于显示热效率
                            // Over the tech limit, the same restore as at Label runs before
                            // returning null.
                            if (bTechPolytic && objHotRecord.Kc >= m_Kmax)
                            {
                                m_deltaAirP = R; m_Ts = Ts; m_T2 = T2;
                                m_RoHot = dpRo.Value((m_T1 + m_Ts) / 2.0);
                                m_CpHot = dpCp.Value((m_T1 + m_Ts) / 2.0);
                                m_lambdaHot = dpLambda.Value((m_T1 + m_Ts) / 2.0);
                                m_VfHot = dpVf.Value((m_T1 + m_Ts) / 2.0);
                                return null;
                            }
                            objHotRecord.R = 0.0;
                            break;
                        }
                    }
                    // Rejects when the converged margin is below the request or the loop ended
                    // without convergence.
                    if (objHotRecord.OutDQ < m_dQ) goto Label;
                    if (minValue > acu) goto Label;
                }
                else
                {
                    // Step search on Rolt, starting at the record's R with an initial step of the
                    // same size. Q too high raises Xout and Q too low lowers it, and the step
                    // halves at each change of direction. Starting at 4: a high Q gives 8, then a
                    // low Q gives 6. It stops after 100 rounds or when Xout drops below 0.
                    Xout = objHotRecord.R;
                    old_rppp = objHotRecord.R;
                    int jjj;
                    for (jjj = 0; jjj < 100; jjj++)
                    {
                        if (m_bAsync)
                            m_MyDoEvents.Invoke();
                        if (m_bAsync && m_AsyncStop)
                            break;
                        Solver_Base sb = CreateFrom(this);
                        sb.SetManager(ref manager);
                        sb.DeltaAirP = R; sb.T2 = T2; sb.Ts = Ts; sb.Rolt = Xout;
                        HotRecord Get = sb.AirProcess(isAHWA, m_Xin, idx, values, N, m_ShellHotIndex, m_ShellColdIndex);
                        if (Get.Q < 1.0) break;
                        // Relative error in percent; Q = 101 against m_Q = 100 gives 1, above the
                        // 0.2 threshold.
                        minValue = Math.Abs(Get.Q - m_Q) / m_Q * 100;
                        if (minValue < acu)
                        {
                            objHotRecord.TsOUT = sb.Ts;
                            objHotRecord.T2 = sb.Ts < m_T2 ? sb.Ts : m_T2;
                            Solver_Base sbOut = CreateFrom(this);
                            sbOut.SetManager(ref manager);
                            sbOut.DeltaAirP = R; sbOut.T2 = T2; sbOut.Ts = Ts; sb.Rolt = m_Rotl;
                            HotRecord Hout = sbOut.AirProcess(isAHWA, m_Xin, idx, values, N, m_ShellHotIndex, m_ShellColdIndex);
                            if (Hout.Q > 0)
                            {
                                Get.dPpHot = Hout.dPpHot; Get.dPcHot = Hout.dPcHot; Get.dPpCold = Hout.dPpCold; Get.dPcCold = Hout.dPcCold;
                            }
                            objHotRecord.dPpHot = Get.dPpHot; objHotRecord.dPcHot = Get.dPcHot; objHotRecord.dPpCold = Get.dPpCold; objHotRecord.dPcCold = Get.dPcCold;
                            generatedK = Get.K;
                            dT = m_Q / (generatedK * xzzzz);
                            objHotRecord.dT = dT;
                            objHotRecord.Ki = generatedK;
                            objHotRecord.Kc = Kc;
                            if (bTechPolytic && objHotRecord.Kc >= m_Kmax)
                            {
                                m_deltaAirP = R; m_Ts = Ts; m_T2 = T2;
                                m_RoHot = dpRo.Value((m_T1 + m_Ts) / 2.0);
                                m_CpHot = dpCp.Value((m_T1 + m_Ts) / 2.0);
                                m_lambdaHot = dpLambda.Value((m_T1 + m_Ts) / 2.0);
                                m_VfHot = dpVf.Value((m_T1 + m_Ts) / 2.0);
                                return null;
                            }
                            objHotRecord.R = Xout;
                            objHotRecord.OutDQ = 0.0;
                            break;
                        }
                        if (Get.Q > m_Q)
                        {
                            if (bGt)
                            {
                                old_rppp /= 2;
                            }
                            Xout += old_rppp;
                            bLt = true;
                            bGt = false;
                        }
                        else
                        {
                            if (bLt)
                            {
                                old_rppp /= 2;
                            }
                            Xout -= old_rppp;
                            if (Xout < 0)
                                break;
                            bLt = false;
                            bGt = true;
                        }
                    }
                    // Rejects when the found value is below m_Rotl or the error never fell under
                    // the threshold.
                    if (objHotRecord.R < m_Rotl || minValue > acu) goto Label;

                }
                // Limits are checked again against the drops taken from the child ratings.
                if (objHotRecord.dPcHot + objHotRecord.dPpHot > m_deltaPHot) goto Label;
                if (objHotRecord.dPcCold + objHotRecord.dPpCold > m_deltaPCold) goto Label;
                // SetupDFrame gets N + 1 and the name of the arrangement's channel type.
                SetupDFrame(ref objHotRecord, ref he, N + 1, re.ChannelType.ToString());
                if (he.PTOType == 1)
                {
                    // Integer division: N = 29 gives index 2.
                    he.TP.SolutionIndex = (N + 1) / 10 - 1;
                }
                objRes = CreateHotExchanger(he);
                objRes.AddHotRecord(objHotRecord);
                // Counts the results produced.
                m_SolutionCounter++;
                #endregion
            }
            // Shared exit: puts back the snapshot and recomputes hot properties at the mean of T1
            // and the restored Ts, so the next candidate starts from unchanged state.
            Label:
            m_deltaAirP = R; m_Ts = Ts; m_T2 = T2;
            m_RoHot = dpRo.Value((m_T1 + m_Ts) / 2.0);
            m_CpHot = dpCp.Value((m_T1 + m_Ts) / 2.0);
            m_lambdaHot = dpLambda.Value((m_T1 + m_Ts) / 2.0);
            m_VfHot = dpVf.Value((m_T1 + m_Ts) / 2.0);
            return objRes;
        }
        /// <summary>
        /// Entry point: resets the counter and results, returns false only when the inputs are
        /// invalid, narrows m_list through three filters, rates the rest, and filters by
        /// CuttingTech when m_TechPolitic is set. m_AsyncStop stays false while rating and is set
        /// to true afterwards.
        /// </summary>
        public bool AirChoosing()
        {
            m_SolutionCounter = 0;
            m_solution.Clear();
            if (false == IsAirValidInputParms())
            {
                return false;
            }
            m_AsyncStop = false;
            // Cleared here, so AirCuttingQ takes its sequential path from this caller.
            useMultyThread = false;
            ArrayList list = m_list;
            list = CuttingName(list);
            list = CuttingInputParameters(list);
            list = CuttingPTOType(list);
            AirCuttingQ(list);
            if (m_TechPolitic)
            {
                m_solution = CuttingTech(m_solution);
            }
            m_AsyncStop = true;
            useMultyThread = false;
            return true;
        }
        /// <summary>
        /// Rates each exchanger in the list and stores the successes in m_solution; returns whether
        /// there is at least one.
        /// </summary>
        public bool AirCuttingQ(ArrayList CurrentList)
        {
            IEnumerator em = CurrentList.GetEnumerator();
            ArrayList objArr = new ArrayList();
            int i = 0;
            bool bReCorrectdQ = false;
            if (useMultyThread)
            {
                // Each worker gets its own copy of the property manager, so workers do not share
                // it.
                Solver_Base[] sb = new Solver[m_processCount];
                for (int x = 0; x < m_processCount; x++)
                {
                    var vvv2 = new PhisicFeatureManager(m_manager);
                    sb[x] = CreateWithoutHotList(this);
                    sb[x].useMultyThread = false;
                    sb[x].SetManager(ref vvv2);
                }
                int j = 0;
                for (int x = 0; x < CurrentList.Count; x++)
                {
                    HotExchanger obj = CurrentList[x] as HotExchanger;
                    sb[j].AddSinglePhe(obj);
                    // Round robin: with 3 workers, items 0, 3, 6 go to worker 0.
                    j = ++j % m_processCount;
                }
                Start();
                for (int x = 0; x < m_processCount; x++)
                {
                    m_threadRoutine[x].solver = sb[x];
                    // Command 2 is set before each start event is signalled. All stop events are
                    // awaited before results are merged from the workers that report success.
                    m_threadRoutine[x].m_Command = 2;
                    m_threadRoutine[x].ewhStart.Set();
                }
                for (int x = 0; x < m_processCount; x++)
                {
                    m_threadRoutine[x].ewhStop.WaitOne();
                }
                bReCorrectdQ = false;
                m_solution.Clear();
                for (int x = 0; x < m_processCount; x++)
                {
                    if (m_threadRoutine[x].result)
                    {
                        bReCorrectdQ = true;
                        m_solution.AddRange(m_threadRoutine[x].solver.Solution);
                    }
                }
                Stop();
                return bReCorrectdQ;
            }
            while (em.MoveNext())
            {
                if (m_bAsync)
                    m_MyDoEvents.Invoke();
                if (m_bAsync && m_AsyncStop) break;
                HotExchanger he = (HotExchanger)em.Current;
                // Quoted exchangers are always rated; standard ones are rated only while i, the
                // count of results added, is 20 or less.
                if (he.PTOType != 0 || i <= 20)
                {
                    SetupMultyPlayer(he);
                    SetDeltaP(ref he);
                    if (m_DeltaP < 0) continue;
                    int minch = he.MinChannels;
                    int maxch = he.GetMaxChannels(m_nMaxPowerIndex);
                    HotExchanger res;
                    if (he.PTOType == 0)
                    {
                        // Rates once per entry in Dns when onePtoManyDn is set, otherwise only
                        // index 0; the index is reset to 0 afterwards.
                        int n = (onePtoManyDn ? he.Dns.Length : 1);
                        for (int fff = 0; fff < n; fff++)
                        {
                            he.curIndexDns = fff;
                            res = AirChoose(ref he, minch, maxch, false);
                            if (res != null)
                            {
                                objArr.Add(res);
                                i++;
                                if (m_bK)
                                {

                                    // When a result exceeds the K limit, a tech alternative is
                                    // also searched, with async pumping turned off for the
                                    // duration. The best candidate after sorting is added as well.
                                    if (res.GetRecord(0).Kc > m_Kmax)
                                    {
                                        int idx = GetIndexByName(he.Name);
                                        bool oldBAsync = m_bAsync;
                                        m_bAsync = false;
                                        ArrayList arrTech = new ArrayList();
                                        if (AirHeatChooseTech1(idx, ref arrTech))
                                        {
                                            SortSolutionTech(ref arrTech);
                                            HotExchanger heTemp = GetSolutionTech(ref arrTech);
                                            if (heTemp != null)
                                            {
                                                objArr.Add(heTemp);
                                                i++;
                                            }
                                        }
                                        m_bAsync = oldBAsync;
                                    }
                                }
                            }
                        }
                    }
                    else//报价
                    {
                        // For web use, the margin is raised to minZBrazed while quoting, and the
                        // previous value is restored afterwards.
                        double odq = m_dQ;

                        if (isWeb && m_dQ < KitConstant.minZBrazed)
                        {
                            m_dQ = KitConstant.minZBrazed;
                        }
                        res = TinkeredAirChoose(ref he);
                        if (res != null)
                        {
                            objArr.Add(res);
                        }
                        m_dQ = odq;
                    }
                    he.curIndexDns = 0;
                }
            }
            m_solution = objArr;
            bReCorrectdQ = objArr.Count > 0;
            return bReCorrectdQ;
        }
        /// <summary>
        /// Fixed arrangement: TK, TM, or TL for any other channel. Returns the smallest channel
        /// count in Nmin..Nmax that AirCore accepts, or null.
        /// </summary>
        private HotExchanger AirChoose(ref HotExchanger he, Channel channel, int Nmin, int Nmax, bool bTech)
        {
            HotRecord offerHR = null;
            if (Channel.TK == channel)
            {
                offerHR = he.GetRecord(Channel.TK);
            }
            else if (Channel.TM == channel)
            {
                offerHR = he.GetRecord(Channel.TM);
            }
            else
            {
                offerHR = he.GetRecord(Channel.TL);
            }
            for (int n = Nmin; n <= Nmax; n++)
            {
                HotExchanger offer = AirCore(n, ref he, ref offerHR, bTech);
                if (offer != null)
                {
                    return offer;
                }
                if (m_bAsync)
                    m_MyDoEvents.Invoke();
                if (m_bAsync && m_AsyncStop) break;

            }
            return null;
        }
        /// <summary>
        /// Same arrangement order as TinkeredAirChoose, but over channel counts: for each count
        /// every arrangement is tried, and the first success is returned. An empty range returns
        /// null. A stop inside the inner loop is caught again at the next count.
        /// </summary>
        private HotExchanger AirChoose(ref HotExchanger he, int Nmin, int Nmax, bool bTech)
        {
            HotRecord[] hotChannel = null;
            HotRecord offerHR = null;
            if (he.Count == 1)
            {
                hotChannel = new HotRecord[1];
                hotChannel[0] = he.GetRecord(0);
            }
            else if (he.Count == 2)
            {
                hotChannel = new HotRecord[2];
                hotChannel[0] = he.GetRecord(he.Name == m_dorreviaCollection.D55 ? Channel.TM : Channel.TK);
                hotChannel[1] = he.GetRecord(0);
            }
            else
            {
                hotChannel = new HotRecord[3];
                hotChannel[0] = he.GetRecord(Channel.TK);
                hotChannel[1] = he.GetRecord(Channel.TM);
                hotChannel[2] = he.GetRecord(0);
            }
            for (int n = Nmin; n <= Nmax; n++)
            {
                if (m_bAsync)
                    m_MyDoEvents.Invoke();
                if (m_bAsync && m_AsyncStop) break;
                for (int i = 0; i < hotChannel.Length; i++)
                {
                    if (m_bAsync)
                        m_MyDoEvents.Invoke();
                    if (m_bAsync && m_AsyncStop) break;
                    offerHR = hotChannel[i];
                    HotExchanger offer = AirCore(n, ref he, ref offerHR, bTech);
                    if (offer != null)
                    {
                        return offer;
                    }
                }
            }
            return null;
        }


    }
}
