/*
 * Selects plate heat-exchanger designs by walking channel counts or frame splits upward until a
 * candidate meets the velocity, pressure-drop, heat-load and Kmax limits, and gathers the accepted
 * designs into a list. HeatChooseTech is the entry point: it rejects exchangers whose port
 * velocities are too high, then runs selectors for each channel type and, when enabled, for mixed
 * pairs. Each hit is wrapped in a fresh exchanger, optionally followed by a technical variant from
 * TechPolyticSolution. The mixed search splits a total channel count between two channel types and
 * falls back to the single-type search; tinkered exchangers are searched frame by frame through
 * he.TP. All calculations read shared solver fields (flows, fluid properties, m_DeltaP, m_lambdaP,
 * m_SystemSolution), and two methods temporarily replace m_lambdaP and restore it.
 */
namespace GalsaVan
{
    using TalveNex;
    using System;
    using System.Collections;
    using Utility;

    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Searches total channel counts i from NStart upward and, for each count, every split into
        /// n111 channels of the rTM type and n121 = i - n111 of the rTK type. It returns the first
        /// split whose hot and cold velocity systems solve, whose pressure drops stay within
        /// limits, whose heat flow reaches m_Q and whose Kcp is below m_Kmax. dT is the temperature
        /// difference used in Kc and Q. The exchanger supplies the plate area and channel limit and
        /// has its frame set up on success.
        /// </summary>
        private TalveNex.HotRecord TechPolytic_TKTM(
            TalveNex.HotRecord rTK,
            TalveNex.HotRecord rTM,
            double dT,
            ref TalveNex.HotExchanger he,
            int NStart)
        {
            // Result stays null until a split is accepted; a non-null value ends both loops.
            TalveNex.HotRecord Result = null;
            double Kt, Kc, Sp, Q, WCHot, WCCold, WCHot_TM, WCCold_TM, dPcHot, dPcCold,
                   alpha1, Kcp;
            int N11, N12;

            // Sp1 is the heat-transfer area of one plate; the total area is Sp1 times the channel
            // count minus one.
            double Sp1 = he.Sp;

            // Hmax is the m_DeltaP value set by SetDeltaP and enters Kcp as the plate term Hmax /
            // m_lambdaP, in series with the two film resistances.
            double Hmax = m_DeltaP;

            // Port pressure drops and port values do not depend on the channel split, so they are
            // computed once here and reused for every candidate and in the result.
            ComputeDP(ref he, out double dpHot, out double dpCold, out double Wp_hot, out double Wp_cold);
            // iMax is an exclusive bound in this loop, whereas TechPolytic_Simple treats the same
            // value as inclusive.
            int iMax = he.GetMaxChannels(m_nMaxPowerIndex);
            int i;
            // After the loop, i equals iMax when nothing was accepted; the fallback below then
            // starts again from NStart.
            for (i = NStart; i < iMax; i++)
            {
                // n12 runs from 2 to i - 3, so a split always has at least 2 channels of the
                // second type and at least 3 of the first; for i of 4 or less no split is tried.
                for (int n12 = 2; n12 < i - 2; n12++)
                {
                    int n111 = n12;
                    int n121 = i - n111;

                    // The hot side takes half of each group rounded down. Example: i = 9, n12 = 3
                    // gives n111 = 3, n121 = 6, so hot N11 = 3 and N12 = 1.
                    if (n121 % 2 == 0)
                    {
                        N11 = n121 / 2;
                    }
                    else
                    {
                        N11 = (n121 - 1) / 2;
                    }

                    if (n111 % 2 == 0)
                    {
                        N12 = n111 / 2;
                    }
                    else
                    {
                        N12 = (n111 - 1) / 2;
                    }

                    // SolveSystem reports success and leaves the two hot-side velocities in the
                    // shared m_SystemSolution; they must be copied out before the cold-side call
                    // overwrites that field.
                    bool fFind = SolveSystem(N11, N12, rTK, rTM, m_RoHot, m_VfHot, m_G1, Utility.HeSide.Hot);
                    if (fFind)
                    {
                        WCHot = m_SystemSolution.A1;
                        WCHot_TM = m_SystemSolution.A2;

                        // The cold side takes the halves rounded up, so hot and cold counts add
                        // back to the group sizes: in the example cold N11 = 3 and N12 = 2, and 3
                        // + 1 + 3 + 2 = 9 = i.
                        if (n121 % 2 == 0)
                        {
                            N11 = n121 / 2;
                        }
                        else
                        {
                            N11 = (n121 + 1) / 2;
                        }

                        if (n111 % 2 == 0)
                        {
                            N12 = n111 / 2;
                        }
                        else
                        {
                            N12 = (n111 + 1) / 2;
                        }

                        fFind = SolveSystem(N11, N12, rTK, rTM, m_RoCold, m_VfCold, m_G2, Utility.HeSide.Cold);
                        if (fFind)
                        {
                            WCCold = m_SystemSolution.A1;
                            WCCold_TM = m_SystemSolution.A2;

                            // The equivalent dimensions of each record and side serve twice: to
                            // form the Wf values passed to ComputeNu and to turn each Nu into a
                            // coefficient alpha.
                            double WH_TKTM = GetDeltaEqual(rTK, HeSide.Hot);
                            double WH_TMTL = GetDeltaEqual(rTM, HeSide.Hot);

                            double WC_TKTM = GetDeltaEqual(rTK, HeSide.Cold);
                            double WC_TMTL = GetDeltaEqual(rTM, HeSide.Cold);

                            // ComputeDC gives channel pressure drops for the first-type
                            // velocities. Each is added to the port drop of its side and compared
                            // with that side's limit; a sum exactly equal to the limit still
                            // passes.
                            ComputeDC(ref rTK, WCHot, WCCold, out dPcHot, out dPcCold);
                            if (!(dpHot + dPcHot > m_deltaPHot) && !(dpCold + dPcCold > m_deltaPCold))
                            {
                                // Each Wf is velocity times equivalent dimension divided by
                                // m_VfHot or m_VfCold, computed separately for each channel type
                                // because their velocities and dimensions differ.
                                double Wf_TK_hot = WCHot * WH_TKTM / m_VfHot;
                                double Wf_TM_hot = WCHot_TM * WH_TMTL / m_VfHot;

                                double Wf_TK_cold = WCCold * WC_TKTM / m_VfCold;
                                double Wf_TM_cold = WCCold_TM * WC_TMTL / m_VfCold;

                                // Pr is built from Cp, Vf, density and lambda of the hot medium
                                // and is the same for both channel types on that side.
                                double Pr_hot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                                double Nu1_hot = ComputeNu(Wf_TK_hot, Pr_hot, rTK, m_VfHot, m_VwHot, Utility.HeSide.Hot);
                                alpha1 = Nu1_hot * m_lambdaHot / WH_TKTM;

                                double Nu2_hot = ComputeNu(Wf_TM_hot, Pr_hot, rTM, m_VfHot, m_VwHot, Utility.HeSide.Hot);
                                double alpha2_hot = Nu2_hot * m_lambdaHot / WH_TMTL;
                                // The side coefficient is the channel-count-weighted mean of the
                                // two types. Example: alpha1 = 4000, alpha2 = 2000, n121 = 6, n111
                                // = 3 gives (24000 + 6000) / 9 = 3333.3.
                                double alpha_hot = (alpha1 * n121 + alpha2_hot * n111) / (n121 + n111);

                                double Pr_cold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                                double Nu1_cold = ComputeNu(Wf_TK_cold, Pr_cold, rTK, m_VfCold, m_VwCold, Utility.HeSide.Cold);
                                double alpha1_cold = Nu1_cold * m_lambdaCold / WC_TKTM;

                                double Nu2_cold = ComputeNu(Wf_TM_cold, Pr_cold, rTM, m_VfCold, m_VwCold, Utility.HeSide.Cold);
                                double alpha2_cold = Nu2_cold * m_lambdaCold / WC_TMTL;

                                double alpha_cold = (alpha1_cold * n121 + alpha2_cold * n111) / (n121 + n111);

                                // Kcp is m_KM divided by the sum of both film resistances and the
                                // plate term; K receives Kcp / m_KM, that is, the value before the
                                // m_KM factor.
                                Kcp = m_KM * 1 / (1 / alpha_hot + 1 / alpha_cold + Hmax / m_lambdaP);
                                // Example: Sp1 = 0.1 and 9 channels give Sp = 0.1 × 8 = 0.8.
                                Sp = Sp1 * (n111 + n121 - 1);

                                // Kc is the coefficient that would deliver exactly m_Q over Sp at
                                // dT; Q is the heat flow obtained with Kt over the same area and
                                // difference.
                                Kc = m_Q / (Sp * dT);
                                Kt = K(Kcp / m_KM, alpha_hot, alpha_cold, Hmax);

                                Q = Kt * Sp * dT;

                                // A split is accepted when Q reaches m_Q and Kcp stays under
                                // m_Kmax. OutDQ is the margin of Kcp over Kc in percent: Kcp =
                                // 3000, Kc = 2500 gives 20.
                                if (Q >= m_Q && Kcp < m_Kmax)
                                {
                                    Result = new TalveNex.HotRecord();
                                    Result.dT = dT;
                                    Result.Mixed = true;
                                    // ChannelsCount holds the first-type count and ChannelCount_TM
                                    // the second-type count; CheckDublicate and SortSolutionTech
                                    // compare their sum.
                                    Result.ChannelsCount = n121;
                                    Result.ChannelCount_TM = n111;
                                    Result.ChannelType1 = TalveNex.Channel.TK;
                                    Result.Q = Q;
                                    Result.OutDQ = (Kcp - Kc) / Kc * 100;
                                    Result.Square = Sp;
                                    Result.WPHot = Wp_hot;
                                    Result.WPCold = Wp_cold;
                                    Result.dPpHot = dpHot;
                                    Result.dPpCold = dpCold;
                                    Result.K = Kt;
                                    Result.Ki = Kc;
                                    Result.Kc = Kcp;
                                    Result.WCHot = WCHot;
                                    Result.WCCold = WCCold;
                                    Result.dPcHot = dPcHot;
                                    Result.dPcCold = dPcCold;
                                    Result.WCHot_TM = WCHot_TM;
                                    Result.WCCold_TM = WCCold_TM;
                                    Result.R = GetR(Kc, Kcp);
                                    // SetupDFrame receives i + 1, one more than the total channel
                                    // count, together with the mixed configuration constant.
                                    SetupDFrame(ref Result, ref he, i + 1, KitConstant.TKTM);
                                    // This break only leaves the split loop; the Result check
                                    // below then stops the count loop.
                                    break;
                                }
                            }
                        }
                    }
                }
                if (Result != null)
                {
                    break;
                }
            }
            if (Result == null)
            {
                // When no mixed split passes, the single-type search over rTK is tried instead,
                // over the same counts.
                Result = TechPolytic_Simple(rTK, NStart, dT, ref he);
            }
            return Result;
        }

        /// <summary>
        /// Runs the mixed search with rTL as the second channel type and relabels any non-null
        /// result as TKTL, including a result produced by the single-type fallback over rTK.
        /// </summary>
        private TalveNex.HotRecord TechPolytic_TKTL(
            TalveNex.HotRecord rTK,
            TalveNex.HotRecord rTL,
            double dT,
            ref TalveNex.HotExchanger he,
            int NStart)
        {
            // The Configure value written inside TechPolytic_TKTM is overwritten only after the
            // call returns, so the relabelling happens after the frame has been set up.
            HotRecord Result = TechPolytic_TKTM(rTK, rTL, dT, ref he, NStart);
            if (Result != null)
            {
                Result.Configure = KitConstant.TKTL;
            }
            return Result;
        }

        /// <summary>
        /// Walks N from NStart + 1 up to and including iMax and returns the first N whose hot and
        /// cold velocities are within WmaxHot and WmaxCold and whose Kcp is below m_Kmax. Q and the
        /// channel pressure drops are computed and stored, but they are not compared with m_Q or
        /// with the pressure limits here. Returns null when no N qualifies.
        /// </summary>
        private TalveNex.HotRecord TechPolytic_Simple(
            TalveNex.HotRecord record,
            int NStart,
            double dT,
            ref TalveNex.HotExchanger he)
        {
            double WCHot, WCCold, alpha_hot, Kt, Kc, Kcp, Q, Sp, Pr_hot, Pr_cold, Wft_hot, Wft_cold, alpha_cold, R, dpcHot, dpcCold;
            // Delta and deltaCold from GetDelta form the velocity cross-sections, while deltaHot
            // and deltaCold_eq from GetDeltaEqual enter Wft and the conversion from Nu to alpha.
            double Delta = GetDelta(record, HeSide.Hot);
            double deltaCold = GetDelta(record, HeSide.Cold);
            double deltaHot = GetDeltaEqual(record, HeSide.Hot);
            double deltaCold_eq = GetDeltaEqual(record, HeSide.Cold);
            // Ct is record.S as a double and multiplies the cross-section in both velocity
            // formulas.
            double Ct = (double)record.S;
            ComputeDP(ref he, out double dpHot, out double dpCold, out double Wp_hot, out double Wp_cold);
            int n111, n121;
            double Hmax = m_DeltaP;
            double Sp1 = he.Sp;
            int iMax = he.GetMaxChannels(m_nMaxPowerIndex);
            // NStart itself is skipped; the first count tried is one above it.
            int N = NStart + 1;
            TalveNex.HotRecord Result = null;
            // Every path through the body either advances N or breaks, so the loop ends once N
            // passes iMax or a result is built.
            while (true)
            {
                if (N > iMax)
                {
                    break;
                }
                // GetN12 splits N into n111 and n121, which serve as the hot-side and cold-side
                // channel divisors below.
                Utility.KitConstant.GetN12(N, out n111, out n121);
                // Channel velocity is mass flow over density, gap, Ct and channel count, so
                // raising N lowers it; counts that are too small are skipped until both sides fit.
                WCHot = m_G1 / (m_RoHot * Delta * Ct * n111);
                if (WCHot > WmaxHot)
                {
                    N++;
                }
                else
                {
                    WCCold = m_G2 / (m_RoCold * deltaCold * Ct * n121);
                    if (WCCold > WmaxCold)
                    {
                        N++;
                    }
                    else
                    {
                        Wft_hot = WCHot * deltaHot / m_VfHot;
                        Wft_cold = WCCold * deltaCold_eq / m_VfCold;
                        ComputeDC(ref record, WCHot, WCCold, out dpcHot, out dpcCold);
                        Pr_hot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                        alpha_hot = ComputeNu(Wft_hot, Pr_hot, record, m_VfHot, m_VwHot, Utility.HeSide.Hot) * m_lambdaHot / deltaHot;
                        Pr_cold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                        alpha_cold = ComputeNu(Wft_cold, Pr_cold, record, m_VfCold, m_VwCold, Utility.HeSide.Cold) * m_lambdaCold / deltaCold_eq;
                        // As in the mixed search, Kcp carries the m_KM factor and K is given Kcp /
                        // m_KM.
                        Kcp = m_KM * 1 / (1 / alpha_hot + 1 / alpha_cold + Hmax / m_lambdaP);
                        // Example: Sp1 = 0.1 and N = 12 give Sp = 1.1.
                        Sp = Sp1 * (N - 1);
                        Kc = m_Q / (Sp * dT);
                        Kt = K(Kcp / m_KM, alpha_hot, alpha_cold, Hmax);
                        Q = Kt * Sp * dT;
                        R = GetR(Kc, Kcp);
                        // Apart from the velocity limits, Kcp under m_Kmax is the only acceptance
                        // test in this search.
                        if (Kcp < m_Kmax)
                        {
                            // For the exchanger named XGM_050, only odd N are accepted: N = 12
                            // moves to 13, and the velocities and coefficients are recomputed for
                            // 13.
                            if (m_xgmNames.XGM_050 == he.Name)
                            {
                                if (N % 2 == 0)
                                {
                                    ++N;
                                    continue;
                                }
                            }

                            Result = new TalveNex.HotRecord();
                            Result.ChannelType = record.ChannelType;
                            Result.ChannelType1 = record.ChannelType1;
                            Result.Configure = record.Configure;
                            Result.Mixed = false;
                            Result.dT = dT;
                            Result.ChannelsCount = N;
                            Result.Q = Q;
                            Result.OutDQ = (Kcp - Kc) / Kc * 100;
                            Result.Square = Sp;
                            Result.WCHot = WCHot;
                            Result.WCCold = WCCold;
                            Result.WPHot = Wp_hot;
                            Result.WPCold = Wp_cold;
                            Result.K = Kt;
                            Result.Ki = Kc;
                            Result.Kc = Kcp;
                            Result.dPpHot = dpHot;
                            Result.dPcHot = dpcHot;
                            Result.dPpCold = dpCold;
                            Result.dPcCold = dpcCold;
                            Result.R = R;
                            // The frame is set up for N + 1, one more than the accepted channel
                            // count, with the record's channel type as text.
                            SetupDFrame(ref Result, ref he, N + 1, record.ChannelType.ToString());
                            break;
                        }
                        // Reached when Kcp is not below m_Kmax; the next larger count is tried.
                        N++;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Подбор теплообменного аппарата с учетом тонкостенных
        /// перегородок.
        /// </summary>
        private HotRecord TechPolyticTinkered(
            TalveNex.HotRecord record,
            int indexSolution,
            double dT,
            ref TalveNex.HotExchanger he)
        {
            // SetDeltaP recomputes m_DeltaP for this exchanger; a negative value makes the search
            // return null before m_lambdaP is touched.
            SetDeltaP(ref he);
            if (m_DeltaP < 0)
            {
                return null;
            }

            // m_lambdaP is saved and replaced by the AISI_316 conductivity for the whole frame
            // search. It is restored after the loop, which both the break and loop exhaustion
            // reach.
            double lambda = m_lambdaP;
            m_lambdaP = PlaneManager.AISI_316.LambdaP;

            // GetDelta values set the velocity cross-sections; GetDeltaEqual values set Wft and
            // the Nu-to-alpha conversion.
            double deltaHot = GetDelta(record, HeSide.Hot);
            double deltaCold = GetDelta(record, HeSide.Cold);
            double deltaHot_eq = GetDeltaEqual(record, HeSide.Hot);
            double deltaCold_eq = GetDeltaEqual(record, HeSide.Cold);
            double Ct = (double)record.S;

            double WCHot, WCCold, alpha_hot, alpha_cold, Pr_hot, Pr_cold, Wft_hot, Wft_cold;
            double Sp1 = he.Sp;
            double Hmax = m_DeltaP;

            int nSplit, n111, n121;

            HotRecord hotRecord = null;
            double dpHot, dpCold;

            // TP lists the frame variants of the exchanger; index i selects a plate split, and
            // SolutionIndex marks the frame last chosen.
            TinkeredProperty TP = he.TP;
            TinkeredName tinkeredName = new TinkeredName();

            ComputeDP(ref he, out double dppHot, out double dppCold, out double Wpp_hot, out double Wpp_cold);

            // The search starts one frame after indexSolution, so it only looks past an earlier
            // solution; if indexSolution + 1 is not below TP.Count, nothing is tried and null is
            // returned.
            for (int i = indexSolution + 1; i < TP.Count; i++)
            {
                // For the SL_333 exchanger with TK channels, frames beyond index 26 are not tried.
                if (he.Name == tinkeredName.SL_333 && i > 26 && record.ChannelType == TalveNex.Channel.TK)
                {
                    break;
                }

                // nSplit is the plate split minus one. The cold side gets the larger half: a split
                // of 12 gives nSplit = 11, n121 = 6, n111 = 5; an even nSplit of 10 gives 5 and 4.
                nSplit = TP.GetPlateSplit(i) - 1;
                n121 = (nSplit + 1) / 2;
                n111 = (nSplit - 1) / 2;
                // Unlike TinkereSimpleChoose, this search does not compare the velocities or
                // pressure drops with their limits; they are only stored in the record.
                WCHot = m_G1 / (m_RoHot * deltaHot * Ct * n111);
                WCCold = m_G2 / (m_RoCold * deltaCold * Ct * n121);
                Wft_hot = WCHot * deltaHot_eq / m_VfHot;
                Wft_cold = WCCold * deltaCold_eq / m_VfCold;

                ComputeDC(ref record, WCHot, WCCold, out dpHot, out dpCold);
                Pr_hot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                alpha_hot = ComputeNu(Wft_hot, Pr_hot, record, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / deltaHot_eq;
                Pr_cold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                alpha_cold = ComputeNu(Wft_cold, Pr_cold, record, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / deltaCold_eq;
                // Here Kcp has no m_KM factor, and K receives Kcp directly.
                double Kcp = 1 / (1 / alpha_hot + 1 / alpha_cold + Hmax / m_lambdaP);
                // Example: nSplit = 11 and Sp1 = 0.1 give Sp = 1.0.
                double Sp = Sp1 * (nSplit - 1);
                double Kc = m_Q / (Sp * dT);
                double Kt = K(Kcp, alpha_hot, alpha_cold, Hmax);
                double Q = Kt * Sp * dT;

                // The first frame with Kcp under m_Kmax is accepted, whatever its Q.
                if (Kcp < m_Kmax)
                {
                    hotRecord = new TalveNex.HotRecord();
                    hotRecord.ChannelType = record.ChannelType;
                    hotRecord.ChannelType1 = record.ChannelType1;
                    hotRecord.Configure = record.Configure;
                    hotRecord.Mixed = false;
                    hotRecord.dT = dT;
                    hotRecord.ChannelsCount = nSplit;
                    hotRecord.Q = Q;
                    hotRecord.OutDQ = (Kcp - Kc) / Kc * 100;
                    hotRecord.Square = Sp;
                    hotRecord.WCHot = WCHot;
                    hotRecord.WCCold = WCCold;
                    hotRecord.WPHot = Wpp_hot;
                    hotRecord.WPCold = Wpp_cold;
                    hotRecord.K = Kt;
                    hotRecord.Ki = Kc;
                    hotRecord.Kc = Kcp;
                    hotRecord.dPpHot = dppHot;
                    hotRecord.dPcHot = dpHot;
                    hotRecord.dPpCold = dppCold;
                    hotRecord.dPcCold = dpCold;
                    // The assembling lists are built for nSplit + 1. FrameIndex stores the
                    // one-based frame number, and SolutionIndex stores the zero-based index so
                    // that a later call can continue after it.
                    hotRecord.assemblingHotChannels = GetAssemblingHotChannels(he, false, nSplit + 1, 1);
                    hotRecord.assemblingColdChannels = GetAssemblingColdChannels(he, false, nSplit + 1, 1);
                    hotRecord.FrameIndex = i + 1;
                    hotRecord.R = GetR(Kc, Kcp);
                    he.TP.SolutionIndex = i;
                    break;
                }
            }
            // Restores the caller's plate conductivity so that other searches are not affected by
            // the AISI_316 value.
            m_lambdaP = lambda;
            return hotRecord;
        }


        /// <summary>
        /// Проверка на дублирование рещения.
        /// </summary>
        private bool CheckDublicate(ArrayList list, ref HotExchanger heSol)
        {
            // Compares heSol's first record with the first record of every exchanger in list. A
            // match needs an equal total channel count (ChannelsCount + ChannelCount_TM) and an
            // exactly equal Kc. An empty list gives false.
            IEnumerator iter = list.GetEnumerator();
            // heSol is passed by ref but only read here.
            HotRecord rSol = heSol.GetRecord(0);
            int chanelsCount1 = rSol.ChannelsCount + rSol.ChannelCount_TM;
            double Kc1 = rSol.Kc;
            bool fResult = false;
            while (iter.MoveNext())
            {
                HotRecord hotSol = ((HotExchanger)iter.Current).GetRecord(0);
                int chanelsCount2 = hotSol.ChannelsCount + hotSol.ChannelCount_TM;
                double Kc2 = hotSol.Kc;
                // Kc is compared with == on doubles, so 3000 and 3000.0001 with the same channel
                // count are not treated as duplicates.
                if (Kc2 == Kc1 && chanelsCount2 == chanelsCount1)
                {
                    fResult = true;
                    break;
                }
            }
            return fResult;
        }

        /// <summary>
        /// Отсортировать решения по возрастанию пластин.
        /// </summary>
        private void SortSolutionTech(ref ArrayList list)
        {
            // A null list is left as it is.
            if (list == null)
            {
                return;
            }

            // Count is read once, which is valid because the sort only swaps entries and never
            // adds or removes them.
            int Count = list.Count;
            bool bIsSort = true;
            // Bubble sort by ascending total channel count, repeating passes until one makes no
            // swap. Example: counts [9, 5, 7] become [5, 9, 7], then [5, 7, 9] in the first pass,
            // and the second pass ends the sort.
            while (bIsSort)
            {
                bIsSort = false;
                for (int i = 0; i < Count - 1; i++)
                {
                    HotExchanger HE0 = (HotExchanger)list[i];
                    HotExchanger HE1 = (HotExchanger)list[i + 1];
                    TalveNex.HotRecord rSol0 = HE0.GetRecord(0);
                    TalveNex.HotRecord rSol1 = HE1.GetRecord(0);
                    int chanelsCount1 = rSol0.ChannelsCount + rSol0.ChannelCount_TM;
                    int chanelsCount2 = rSol1.ChannelsCount + rSol1.ChannelCount_TM;
                    // Only a strictly larger count triggers a swap, so exchangers with equal
                    // counts keep their relative order.
                    if (chanelsCount1 > chanelsCount2)
                    {
                        HotExchanger tmp = HE0;
                        list[i] = HE1;
                        list[i + 1] = tmp;
                        bIsSort = true;
                    }
                }
            }
        }

        /// <summary>
        /// Выбор решения для печати.
        /// </summary>
        private HotExchanger GetSolutionTech(ref ArrayList list)
        {
            // A null list yields null rather than an exception.
            if (list == null)
            {
                return null;
            }

            // Returns the first exchanger whose first record has Kc under m_Kmax, or null if none
            // has. The selectors store Kcp in that Kc field. After SortSolutionTech, this is the
            // qualifying design with the fewest channels.
            IEnumerator iter = list.GetEnumerator();
            HotExchanger helast = null;
            while (iter.MoveNext())
            {
                HotExchanger heSol = (HotExchanger)iter.Current;
                if (heSol.GetRecord(0).Kc < m_Kmax)
                {
                    helast = heSol;
                    break;
                }
            }
            return helast;
        }

        /// <summary>
        /// Builds the list of candidate designs for one exchanger. It checks pressure and port
        /// velocities, then runs the single-type and, when CalcMix is set, mixed selectors for each
        /// channel type present. Each accepted record goes into a new exchanger and is optionally
        /// followed by a technical variant.
        /// </summary>
        private ArrayList HeatChooseTech(ref TalveNex.HotExchanger hotexchanger)
        {
            // Early exits return this empty list, not null.
            ArrayList list = new ArrayList();

            // Давление на аппарат.
            SetDeltaP(ref hotexchanger);
            // A negative m_DeltaP means the exchanger cannot be used, so no candidates are
            // produced.
            if (m_DeltaP < 0)
            {
                return list;
            }

            // Общее применение
            SetupMultyPlayer(hotexchanger);
            // Delta is the temperature difference from the four temperatures and the flow
            // direction; every selector below receives it as dT.
            double Delta = TalveNex.Temperature.GetDeltaT(m_T1, m_T2,
                m_T3, m_T4, m_bForwardFlow);
            // Port areas are π/4 × D²; a diameter of 0.1 gives 0.00785.
            double Wp_hot = Math.PI / 4 * hotexchanger.DyHot1 * hotexchanger.DyHot1;
            double Wp_cold = Math.PI / 4 * hotexchanger.DyCold1 * hotexchanger.DyCold1;

            double WH = m_G1 / m_RoHot;
            double WC = m_G2 / m_RoCold;

            // Volume flow over port area gives the port velocity. The negated comparisons also
            // reject a NaN velocity, not only one above the limit.
            double tmpHot = WH / Wp_hot;
            double tmpCold = WC / Wp_cold;
            if (!(tmpHot <= WmaxHot) || !(tmpCold <= WmaxCold))
            {
                return list;
            }

            // nPTO exchangers use SimpleChooseTL and the mixed choosers and filter technical
            // variants through CheckDublicate; other types use SearchForOne and add variants
            // without that check.
            if (hotexchanger.PTOType == HotExchangerPTOType.nPTO)
            {
                HotRecord r, rTK, rTM, rTL;
                HotRecord hR = null;

                // Count is the number of channel-type records: one record, TK and TL, or TK, TM
                // and TL.
                if (hotexchanger.Count == 1)
                {
                    r = hotexchanger.GetRecord(0);
                    hR = SimpleChooseTL(r, Delta, ref hotexchanger);
                    if (hR != null)
                    {
                        // The accepted record goes into a fresh exchanger from CreateHotExchanger,
                        // leaving hotexchanger as the template for the following selectors.
                        HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                        _hotexchanger.AddHotRecord(hR);
                        list.Add(_hotexchanger);
                        // When m_bK is set, a technical variant is derived from the accepted
                        // design and added only if it is not null and not already in the list.
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                            if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }
                }
                else if (hotexchanger.Count == 2)
                {
                    rTK = hotexchanger.GetRecord(TalveNex.Channel.TK);
                    hR = SimpleChooseTL(rTK, Delta, ref hotexchanger);
                    if (hR != null)
                    {
                        HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                        _hotexchanger.AddHotRecord(hR);
                        list.Add(_hotexchanger);
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                            if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }
                    rTL = hotexchanger.GetRecord(TalveNex.Channel.TL);
                    hR = SimpleChooseTL(rTL, Delta, ref hotexchanger);
                    if (hR != null)
                    {
                        HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                        _hotexchanger.AddHotRecord(hR);
                        list.Add(_hotexchanger);
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                            if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }
                    // Mixed TK/TL designs use channel counts from GetChannels capped at nMax, and
                    // are tried only when both counts reach MinChannels; the result is labelled
                    // TKTL.
                    if (hotexchanger.CalcMix)
                    {
                        int nMax = hotexchanger.GetMaxChannels(m_nMaxPowerIndex);
                        int nTK = GetChannels(hotexchanger, rTK);
                        int nTL = GetChannels(hotexchanger, rTL);
                        nTK = Math.Min(nTK, nMax);
                        nTL = Math.Min(nTL, nMax);
                        if (nTK >= hotexchanger.MinChannels && nTL >= hotexchanger.MinChannels)
                        {
                            hR = ChooseTKTM(rTK, rTL, Delta, ref hotexchanger, nTK, nTL, false);
                            if (hR != null)
                            {
                                hR.Configure = KitConstant.TKTL;
                                HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                                _hotexchanger.AddHotRecord(hR);
                                list.Add(_hotexchanger);
                                if (m_bK)
                                {
                                    HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                                    if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                                    {
                                        list.Add(heSolTech);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    rTK = hotexchanger.GetRecord(TalveNex.Channel.TK);
                    hR = SimpleChooseTL(rTK, Delta, ref hotexchanger);
                    if (hR != null)
                    {
                        HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                        _hotexchanger.AddHotRecord(hR);
                        list.Add(_hotexchanger);
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                            if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }
                    rTM = hotexchanger.GetRecord(TalveNex.Channel.TM);
                    hR = SimpleChooseTL(rTM, Delta, ref hotexchanger);
                    if (hR != null)
                    {
                        HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                        _hotexchanger.AddHotRecord(hR);
                        list.Add(_hotexchanger);
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                            if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }
                    rTL = hotexchanger.GetRecord(TalveNex.Channel.TL);
                    hR = SimpleChooseTL(rTL, Delta, ref hotexchanger);
                    if (hR != null)
                    {
                        HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                        _hotexchanger.AddHotRecord(hR);
                        list.Add(_hotexchanger);
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                            if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }
                    if (hotexchanger.CalcMix)
                    {
                        int nMax = hotexchanger.GetMaxChannels(m_nMaxPowerIndex);
                        int nTM = GetChannels(hotexchanger, rTM);
                        int nTK = GetChannels(hotexchanger, rTK);
                        int nTL = GetChannels(hotexchanger, rTL);
                        // A negative TM count with a positive TK count makes the TK/TM mix use
                        // nMax in place of the TM count.
                        if (nTM < 0 && nTK > 0)
                        {
                            hR = ChooseTKTM(rTK, rTM, Delta, ref hotexchanger, nTK, nMax, false);
                            if (hR != null)
                            {
                                HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                                _hotexchanger.AddHotRecord(hR);
                                list.Add(_hotexchanger);
                                if (m_bK)
                                {
                                    HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                                    if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                                    {
                                        list.Add(heSolTech);
                                    }
                                }
                            }
                        }
                        else if (nTK > 0 && nTM > 0)
                        {
                            hR = ChooseTKTM(rTK, rTM, Delta, ref hotexchanger, nTK, nTM, false);
                            if (hR != null)
                            {
                                HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                                _hotexchanger.AddHotRecord(hR);
                                list.Add(_hotexchanger);
                                if (m_bK)
                                {
                                    HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                                    if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                                    {
                                        list.Add(heSolTech);
                                    }
                                }
                            }
                        }
                        // The TM/TL mix is tried only for a positive TM count; a negative TL count
                        // is replaced by nMax.
                        if (nTM > 0)
                        {
                            if (nTL < 0)
                            {
                                hR = ChooseTMTL(rTM, rTL, Delta, ref hotexchanger, nTM, nMax);
                                if (hR != null)
                                {
                                    HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                                    _hotexchanger.AddHotRecord(hR);
                                    list.Add(_hotexchanger);
                                    if (m_bK)
                                    {
                                        HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                                        if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                                        {
                                            list.Add(heSolTech);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                hR = ChooseTMTL(rTM, rTL, Delta, ref hotexchanger, nTM, nTL);
                                if (hR != null)
                                {
                                    HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                                    _hotexchanger.AddHotRecord(hR);
                                    list.Add(_hotexchanger);
                                    if (m_bK)
                                    {
                                        HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                                        if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                                        {
                                            list.Add(heSolTech);
                                        }
                                    }
                                }
                            }
                        }
                        // TK and TL counts are capped only now, so the TK/TM and TM/TL mixes above
                        // used the uncapped values.
                        nTK = Math.Min(nTK, nMax);
                        nTL = Math.Min(nTL, nMax);
                        if (nTK >= hotexchanger.MinChannels && nTL >= hotexchanger.MinChannels)
                        {
                            hR = ChooseTKTM(rTK, rTL, Delta, ref hotexchanger, nTK, nTL, false);
                            if (hR != null)
                            {
                                hR.Configure = "TKTL";
                                HotExchanger _hotexchanger = CreateHotExchanger(hotexchanger);
                                _hotexchanger.AddHotRecord(hR);
                                list.Add(_hotexchanger);
                                if (m_bK)
                                {
                                    HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                                    if (heSolTech != null && !CheckDublicate(list, ref heSolTech))
                                    {
                                        list.Add(heSolTech);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // For other exchanger types, SearchForOne returns a complete exchanger, which is
                // added directly.
                if (hotexchanger.Count == 1)
                {
                    HotExchanger _hotexchanger = SearchForOne(ref hotexchanger, Delta);
                    if (_hotexchanger != null)
                    {
                        list.Add(_hotexchanger);
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _hotexchanger, Delta);
                            if (heSolTech != null)
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }
                }
                else if (hotexchanger.Count == 2)
                {
                    HotExchanger he = null;
                    // The exchanger named D55 starts its search with TM channels instead of TK; TL
                    // is searched afterwards in both cases.
                    if (hotexchanger.Name == m_dorreviaCollection.D55)
                    {
                        he = SearchForOne(ref hotexchanger, Delta, TalveNex.Channel.TM);
                    }
                    else
                    {
                        he = SearchForOne(ref hotexchanger, Delta, TalveNex.Channel.TK);
                    }
                    if (he != null)
                    {
                        list.Add(he);
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, he, Delta);
                            if (heSolTech != null)
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }

                    HotExchanger he1st = SearchForOne(ref hotexchanger, Delta, TalveNex.Channel.TL);
                    if (he1st != null)
                    {
                        list.Add(he1st);
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, he1st, Delta);
                            if (heSolTech != null)
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }
                }
                else
                {
                    HotExchanger _he = SearchForOne(ref hotexchanger, Delta, TalveNex.Channel.TK);
                    if (_he != null)
                    {
                        list.Add(_he);
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _he, Delta);
                            if (heSolTech != null)
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }

                    HotExchanger _he1 = SearchForOne(ref hotexchanger, Delta, TalveNex.Channel.TM);
                    if (_he1 != null)
                    {
                        list.Add(_he1);
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _he1, Delta);
                            if (heSolTech != null)
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }

                    HotExchanger _he2 = SearchForOne(ref hotexchanger, Delta, TalveNex.Channel.TL);
                    if (_he2 != null)
                    {
                        list.Add(_he2);
                        if (m_bK)
                        {
                            HotExchanger heSolTech = TechPolyticSolution(hotexchanger, _he2, Delta);
                            if (heSolTech != null)
                            {
                                list.Add(heSolTech);
                            }
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Walks every frame from index 0 and returns the first whose channel velocities are within
        /// limits, whose port plus channel pressure drops stay within the side limits and whose Q
        /// reaches m_Q. Kcp is not compared with m_Kmax, and m_lambdaP is used as currently set.
        /// Returns null when no frame qualifies.
        /// </summary>
        private TalveNex.HotRecord TinkereSimpleChoose(
            TalveNex.HotRecord record,
            double dT,
            ref TalveNex.HotExchanger he)
        {
            double deltaHot = GetDelta(record, HeSide.Hot);
            double deltaCold = GetDelta(record, HeSide.Cold);
            double deltaHot_eq = GetDeltaEqual(record, HeSide.Hot);
            double deltaCold_eq = GetDeltaEqual(record, HeSide.Cold);
            double Ct = (double)record.S;

            double WCHot, WCCold, alpha_hot, alpha_cold, Pr_hot, Pr_cold, Wft_hot, Wft_cold, dpcHot, dpcCold;
            double Sp1 = he.Sp;
            double Hmax = m_DeltaP;

            int nSplit, n111, n121;

            HotRecord hotRecord = null;

            TinkeredProperty TP = he.TP;
            TinkeredName tinkeredName = new TinkeredName();

            ComputeDP(ref he, out double dpHot, out double dpCold, out double Wp_hot, out double Wp_cold);

            for (int i = 0; i < TP.Count; i++)
            {
                // Same split as in TechPolyticTinkered: a plate split of 12 gives nSplit = 11, 6
                // cold and 5 hot channels.
                nSplit = TP.GetPlateSplit(i) - 1;
                n121 = (nSplit + 1) / 2;
                n111 = (nSplit - 1) / 2;

                // For the SL_333 exchanger with TK channels, frames beyond index 26 are not tried.
                if (he.Name == tinkeredName.SL_333 && i > 26 && record.ChannelType == TalveNex.Channel.TK)
                {
                    break;
                }

                // With a positive m_G1, nSplit = 1 gives n111 = 0 and an infinite velocity in
                // double arithmetic, so that frame is skipped by the limit check.
                WCHot = m_G1 / (m_RoHot * deltaHot * Ct * n111);
                if (WCHot > WmaxHot)
                {
                    continue;
                }

                WCCold = m_G2 / (m_RoCold * deltaCold * Ct * n121);
                if (WCCold > WmaxCold)
                {
                    continue;
                }

                Wft_hot = WCHot * deltaHot_eq / m_VfHot;
                Wft_cold = WCCold * deltaCold_eq / m_VfCold;

                ComputeDC(ref record, WCHot, WCCold, out dpcHot, out dpcCold);
                // Strict comparisons let a pressure-drop sum equal to its limit pass.
                if (dpHot + dpcHot > m_deltaPHot || dpCold + dpcCold > m_deltaPCold)
                {
                    continue;
                }

                Pr_hot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                alpha_hot = ComputeNu(Wft_hot, Pr_hot, record, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / deltaHot_eq;
                Pr_cold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                alpha_cold = ComputeNu(Wft_cold, Pr_cold, record, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / deltaCold_eq;
                // Kcp has no m_KM factor here, and K receives it directly.
                double Kcp = 1 / (1 / alpha_hot + 1 / alpha_cold + Hmax / m_lambdaP);
                double Sp = Sp1 * (nSplit - 1);
                double Kc = m_Q / (Sp * dT);
                double Kt = K(Kcp, alpha_hot, alpha_cold, Hmax);
                double Q = Kt * Sp * dT;

                // The first frame whose heat flow reaches the required load is accepted.
                if (Q >= m_Q)
                {
                    hotRecord = new TalveNex.HotRecord();
                    hotRecord.ChannelType = record.ChannelType;
                    hotRecord.ChannelType1 = record.ChannelType1;
                    hotRecord.Configure = record.Configure;
                    hotRecord.Mixed = false;
                    hotRecord.dT = dT;
                    hotRecord.ChannelsCount = nSplit;
                    hotRecord.Q = Q;
                    hotRecord.OutDQ = (Kcp - Kc) / Kc * 100;
                    hotRecord.Square = Sp;
                    hotRecord.WCHot = WCHot;
                    hotRecord.WCCold = WCCold;
                    hotRecord.WPHot = Wp_hot;
                    hotRecord.WPCold = Wp_cold;
                    hotRecord.K = Kt;
                    hotRecord.Ki = Kc;
                    hotRecord.Kc = Kcp;
                    hotRecord.dPpHot = dpHot;
                    hotRecord.dPcHot = dpcHot;
                    hotRecord.dPpCold = dpCold;
                    hotRecord.dPcCold = dpcCold;
                    // As in TechPolyticTinkered, the assembling lists use nSplit + 1, FrameIndex
                    // is one-based and SolutionIndex zero-based.
                    hotRecord.assemblingHotChannels = GetAssemblingHotChannels(he, false, nSplit + 1, 1);
                    hotRecord.assemblingColdChannels = GetAssemblingColdChannels(he, false, nSplit + 1, 1);
                    hotRecord.FrameIndex = i + 1;
                    hotRecord.R = GetR(Kc, Kcp);
                    he.TP.SolutionIndex = i;
                    break;
                }
            }
            return hotRecord;
        }

        /// <summary>
        /// Tries each frame of he.TP in order, calling AirCore with that frame's channel count, and
        /// returns the first exchanger AirCore produces, with SolutionIndex set to the frame's
        /// index. Returns null when no frame yields one.
        /// </summary>
        private HotExchanger TinkeredAirChoose(ref HotExchanger he, TalveNex.Channel channel)
        {
            int nSplit;
            // r0 is the record for the requested channel type and is handed to AirCore by ref on
            // every attempt.
            HotRecord r0 = he.GetRecord(channel);

            Utility.TinkeredName tinkereedName = new TinkeredName();

            for (int i = 0; i < he.TP.Count; i++)
            {
                // For the SL_333 exchanger with TK channels, frames beyond index 26 are not tried.
                if (he.Name == tinkereedName.SL_333 && i > 26 && channel == TalveNex.Channel.TK)
                {
                    break;
                }

                nSplit = he.TP.GetPlateSplit(i) - 1;
                // The plate conductivity is switched to AISI_316 only for the AirCore call and
                // restored before the result is checked, so the return inside the loop leaves
                // m_lambdaP as it was.
                double tmp = m_lambdaP;
                m_lambdaP = PlaneManager.AISI_316.LambdaP;
                HotExchanger he0 = AirCore(nSplit, ref he, ref r0, false);
                m_lambdaP = tmp;
                if (he0 != null)
                {
                    // SolutionIndex is set on the returned exchanger's TP to the zero-based frame
                    // index.
                    he0.TP.SolutionIndex = i;
                    return he0;
                }
            }

            return null;
        }
    }
}
