/*
 * Sizes candidate plate heat exchangers for given inlet temperatures and flows, and filters lists
 * of candidates. The Process methods take one exchanger from m_list and pass it through the same
 * gates (SetupMultyPlayer, SetDeltaP, CheckForWrapper, CheckForMaxT). They then solve the outlet
 * temperatures, which SolveCheck leaves in m_SystemSolution, and re-evaluate fluid properties at
 * mean temperatures into m_ fields. Finally they build a new HotRecord with Q = K * SQ * dT.
 * ProcessGVS alternates two calculations, each on its own Solver, passing temperatures through a
 * shared GVSCalcParams until one value settles. The Cutting methods each take an ArrayList and
 * return the candidates that pass one filter.
 */
using System;
using System.Collections;
using System.Linq;
using TalveNex;
using Utility;
using PhisicsDependency;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        #region РЕАЛИЗАЦИЯ

        #region ОСНОВНЫЕ ФУНКЦИИ ДЛЯ РАСЧЕТ
        /// <summary>
        /// Builds the result for one exchanger whose channels are all of one type, with nCount
        /// channels. nConfigIndex picks which of the exchanger's records is used. Returns null when
        /// nConfigIndex is outside 0..3, when a gate or the special plate limit rejects the
        /// exchanger, or when SolveCheck fails. m_lambdaP may be changed for the run and is put
        /// back before the final return.
        /// </summary>
        private TalveNex.HotRecord ProcessSimple(int nHeIndex, int nConfigIndex, int nCount, int HotIndex, int ColdIndex)
        {
            // Only 0..3 pass. An index of 3 gets no branch of its own below; it ends up in the
            // same branches as 2.
            if (nConfigIndex < 0 || nConfigIndex > 3)
            {
                return null;
            }

            TalveNex.HotRecord HotRecord;
            TalveNex.HotRecord hr2;
            int current_n_count;
            double SQ;
            TalveNex.Temperature temperatures;
            PrimaryFeature PrimaryHotFeature;
            PrimaryFeature PrimaryColdFeature;

            // A direct cast, so an element of m_list that is not a HotExchanger throws
            // InvalidCastException instead of giving null.
            HotExchanger HE = (HotExchanger)m_list[nHeIndex];
            SetupMultyPlayer(HE);
            // SetDeltaP leaves its verdict in m_DeltaP, so it must run before the sign test. A
            // negative value rejects the exchanger.
            SetDeltaP(ref HE);
            if (m_DeltaP < 0)
            {
                return null;
            }
            if (!CheckForWrapper(HE))
            {
                return null;
            }
            if (!CheckForMaxT(HE, maxT))
            {
                return null;
            }
            // Saved because the PTOType 1 branch overwrites m_lambdaP. The only return after that
            // overwrite is the final one, which follows the restore, so the field never stays
            // changed. The early return inside the branch happens before the overwrite.
            var tmp1 = m_lambdaP;


            if (HE.PTOType == 1)
            {
                TinkeredName name = new Utility.TinkeredName();
                // For the exchanger whose Name equals name.SL_333, configuration 0 is refused from
                // 280 plates up (channels + 1). For example, nCount 279 gives 280 and returns
                // null, while 278 passes.
                if (HE.Name == name.SL_333)
                {
                    if (nConfigIndex == 0 && nCount + 1 >= 280)
                    {
                        return null;
                    }
                }
                // Exchangers of PTOType 1 are calculated with the conductivity of AISI 316 steel
                // in place of the current m_lambdaP.
                m_lambdaP = PlaneManager.AISI_316.LambdaP;
            }
            // With a single record, that record is used whatever nConfigIndex says, and its
            // ChannelType text becomes the configuration label.
            if (HE.Count == 1)
            {
                HotRecord = HE.GetRecord(0);
                HotRecord.Configure = HotRecord.ChannelType.ToString();
            }
            else
            {
                // With two records, configuration 0 means TM for the exchanger named D55 and TK
                // for any other. Every other index means TL.
                if (HE.Count == 2)
                {
                    if (nConfigIndex == 0)
                    {
                        if (HE.Name == m_dorreviaCollection.D55)
                        {
                            HotRecord = HE.GetRecord(Channel.TM);
                            HotRecord.Configure = KitConstant.TM;
                        }
                        else
                        {
                            HotRecord = HE.GetRecord(Channel.TK);
                            HotRecord.Configure = KitConstant.TK;
                        }
                    }
                    else
                    {
                        HotRecord = HE.GetRecord(Channel.TL);
                        HotRecord.Configure = KitConstant.TL;
                    }
                }
                else
                {
                    // With three or more records: 0 gives TK, 1 gives TM, and 2 or 3 give TL.
                    if (nConfigIndex == 0)
                    {
                        HotRecord = HE.GetRecord(Channel.TK);
                        HotRecord.Configure = KitConstant.TK;
                    }
                    else
                        if (nConfigIndex == 1)
                        {
                            HotRecord = HE.GetRecord(Channel.TM);
                            HotRecord.Configure = KitConstant.TM;
                        }
                        else
                        {
                            HotRecord = HE.GetRecord(Channel.TL);
                            HotRecord.Configure = KitConstant.TL;
                        }
                }
            }
            // The channel count is written onto the record returned by GetRecord before that
            // record goes to SolveCheck.
            HotRecord.ChannelsCount = nCount;
            hr2 = null;
            current_n_count = HotRecord.ChannelsCount;
            // Heat-transfer area is the area per plate times the plates between the channels. For
            // example, Sp 0.5 and 41 channels give 0.5 * 40 = 20.
            SQ = HE.Sp * (current_n_count - 1);
            // With m_ZFactor 0, m_outDQ is a percentage margin. For example, m_outDQ 10 gives ZF
            // 1.1, so SolveCheck receives 1/1.1 ≈ 0.909 and K is later divided by 1.1. Any other
            // m_ZFactor leaves ZF at 1.
            double ZF = m_ZFactor == 0 ? 1.0 + m_outDQ / 100.0 : 1.0;

            // Starting guess: both outlets are set to the mean of the two inlets. For example, T1
            // 90 and T3 10 give 50 for each outlet.
            temperatures = new TalveNex.Temperature(m_T1,
                                                          (m_T1 + m_T3) / 2,
                                                          m_T3,
                                                          (m_T1 + m_T3) / 2);
            PrimaryHotFeature = m_manager.GetPrimaryFeature(HotIndex);
            PrimaryColdFeature = m_manager.GetPrimaryFeature(ColdIndex);

            // On success, m_SystemSolution.A1 and A2 hold the solved hot and cold outlet
            // temperatures, which become T2 and T4 below. On failure hr2 stays null.
            if (SolveCheck(temperatures,
                           HotRecord,
                           PrimaryHotFeature,
                           PrimaryColdFeature,
                           1.0 / ZF,
                           SQ))
            {
                // Temperature difference from both inlets and the solved outlets; m_bForwardFlow
                // selects the flow arrangement.
                double dT1 = TalveNex.Temperature.GetDeltaT(m_T1,
                                                                          m_SystemSolution.A1,
                                                                          m_T3,
                                                                          m_SystemSolution.A2,
                                                                          m_bForwardFlow);
                PrimaryFeature HotPrimaryFeature = m_manager.GetPrimaryFeature(HotIndex);
                // Hot-side properties are taken at the mean of hot inlet and outlet; the second
                // argument is 0 for hot and 1 for cold. Vw is taken at the mean of all four
                // temperatures. The results go into fields, and ComputeParameters receives none of
                // them as arguments.
                double t_temp = (m_T1 + m_SystemSolution.A1) / 2.0;
                m_RoHot = HotPrimaryFeature.Ro(t_temp, 0);
                m_lambdaHot = HotPrimaryFeature.Lambda(t_temp, 0);
                m_VfHot = HotPrimaryFeature.Vf(t_temp, 0);
                m_VwHot = HotPrimaryFeature.Vf((m_T1 + m_SystemSolution.A1 + m_T3 + m_SystemSolution.A2) / 4.0, 0);
                m_CpHot = HotPrimaryFeature.Cp(t_temp, 0);

                PrimaryFeature ColdPrimaryFeature = m_manager.GetPrimaryFeature(ColdIndex);
                t_temp = (m_T3 + m_SystemSolution.A2) / 2.0;
                m_RoCold = ColdPrimaryFeature.Ro(t_temp, 1);
                m_lambdaCold = ColdPrimaryFeature.Lambda(t_temp, 1);
                m_VfCold = ColdPrimaryFeature.Vf(t_temp, 1);
                m_VwCold = ColdPrimaryFeature.Vf((m_T1 + m_SystemSolution.A1 + m_T3 + m_SystemSolution.A2) / 4.0, 1);
                m_CpCold = ColdPrimaryFeature.Cp(t_temp, 1);

                double WPHot, WPCold, WCHot, WCCold, dPPHot, dPCHot, dPPCold, dPCCold;
                double aux1, aux2, aux3, aux4, aux5, aux6;
                double Kc;
                double K;
                // Fills velocities, pressure drops, K and Kc for the chosen record. The six aux
                // outputs are not used here.
                ComputeParameters(ref HE,
                                  ref HotRecord,
                                  out WPHot,
                                  out WPCold,
                                  out dPPHot,
                                  out dPPCold,
                                  out WCHot,
                                  out WCCold,
                                  out dPCHot,
                                  out dPCCold,
                                  out aux1,
                                  out aux2,
                                  out aux3,
                                  out aux4,
                                  out aux5,
                                  out aux6,
                                  out K,
                                  out Kc);
                hr2 = new HotRecord();
                hr2.ChannelType = HotRecord.ChannelType;
                // The margin is applied to K before Q. For example, K 4000 and ZF 1.1 give
                // 3636.36; with SQ 20 and dT 30, Q ≈ 2,181,818.
                K /= ZF;
                hr2.Q = K * SQ * dT1;
                hr2.dT = dT1;
                hr2.WCHot = WCHot;
                hr2.WCCold = WCCold;
                hr2.WPHot = WPHot;
                hr2.WPCold = WPCold;
                hr2.K = K;
                hr2.Kc = Kc;
                hr2.Square = SQ;
                hr2.dPpHot = dPPHot;
                hr2.dPcHot = dPCHot;
                hr2.dPpCold = dPPCold;
                hr2.dPcCold = dPCCold;
                hr2.T2 = m_SystemSolution.A1;
                hr2.T4 = m_SystemSolution.A2;
                hr2.Configure = HotRecord.Configure;
                // The frame is chosen by plate count (channels + 1), m_nMaxPowerIndex and the
                // configuration label; hr2.pass is whatever the new record holds.
                hr2.FrameIndex = HE.GetFrameIndex(hr2.pass, current_n_count + 1, m_nMaxPowerIndex, hr2.Configure);
                hr2.ChannelsCount = nCount;

                hr2.solutionType = 1; //id
                hr2.plateMaterial = m_plateMaterial;

                // false marks a single-type layout; the plate count is channels + 1, as for the
                // frame.
                hr2.assemblingHotChannels = GetAssemblingHotChannels(HE, false, current_n_count + 1, 1);
                hr2.assemblingColdChannels = GetAssemblingColdChannels(HE, false, current_n_count + 1, 1);
            }

            // Runs on both the success and the SolveCheck-failure path.
            m_lambdaP = tmp1;
            return hr2;
        }
        /// <summary>
        /// Result for an exchanger mixing TK and TM channels, nTK and nTM of each. Unlike
        /// ProcessSimple, it stores the solved outlets in m_T2 and m_T4, so later callers of those
        /// fields (such as CuttingQ) see them. Returns null on any gate, on a SolveCheck_TKTM
        /// failure, or when ComputeParameters_TKTM reports false.
        /// </summary>
        private TalveNex.HotRecord ProcessTKTM(int nHeIndex,
                                                             int nTK,
                                                             int nTM,
                                                             int HotIndex,
                                                             int ColdIndex)
        {
            TalveNex.HotRecord hr = null;
            HotExchanger HE = (HotExchanger)m_list[nHeIndex];
            SetupMultyPlayer(HE);
            SetDeltaP(ref HE);
            if (m_DeltaP < 0)
            {
                return null;
            }
            if (!CheckForWrapper(HE))
            {
                return null;
            }
            if (!CheckForMaxT(HE, maxT))
            {
                return null;
            }
            TalveNex.HotRecord TK_hr = HE.GetRecord(Channel.TK);
            TalveNex.HotRecord TM_hr = HE.GetRecord(Channel.TM);
            double dPPHot, dPPCold, dPCHot, dPCCold;
            double SQ;
            double WPHot, WCHot, WPCold, WCCold;
            double WCHot_TM, WCCold_TM;
            double aux1, aux2, aux3, aux4, aux5, aux6, aux7, aux8, aux9, aux10, aux11, aux12;
            int ChannelsCount_TM = nTM;
            int ChannelsCount = nTK;

            // Area spans every plate gap of both channel groups together. For example, nTK 20, nTM
            // 15 and Sp 0.4 give 0.4 * 34 = 13.6.
            SQ = HE.Sp * (ChannelsCount_TM + ChannelsCount - 1);

            // Same margin rule as in ProcessSimple: ZF is 1 + m_outDQ/100 only when m_ZFactor is
            // 0.
            double ZF = m_ZFactor == 0 ? 1.0 + m_outDQ / 100.0 : 1.0;
            Temperature temperatures = new TalveNex.Temperature(m_T1,
                                                                              (m_T1 + m_T3) / 2,
                                                                              m_T3,
                                                                              (m_T1 + m_T3) / 2);

            PrimaryFeature HotPrimaryFeature = m_manager.GetPrimaryFeature(HotIndex);
            PrimaryFeature ColdPrimaryFeature = m_manager.GetPrimaryFeature(ColdIndex);
            if (SolveCheck_TKTM(temperatures,
                                TK_hr,
                                TM_hr, nTK, nTM,
                                HotPrimaryFeature,
                                ColdPrimaryFeature, 1.0 / ZF, SQ))
            {
                // Writes the solved outlets into shared fields before they are used, overwriting
                // whatever m_T2 and m_T4 held.
                m_T2 = m_SystemSolution.A1;
                m_T4 = m_SystemSolution.A2;
                double dT1 = TalveNex.Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4, m_bForwardFlow);

                PrimaryFeature HotPrimaryFeature_T_avg = m_manager.GetPrimaryFeature(HotIndex);
                double t_temp = (m_T1 + m_T2) / 2.0;
                m_RoHot = HotPrimaryFeature_T_avg.Ro(t_temp, 0);
                m_lambdaHot = HotPrimaryFeature_T_avg.Lambda(t_temp, 0);
                m_VfHot = HotPrimaryFeature_T_avg.Vf(t_temp, 0);
                m_VwHot = HotPrimaryFeature_T_avg.Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 0);
                m_CpHot = HotPrimaryFeature_T_avg.Cp(t_temp, 0);

                PrimaryFeature ColdPrimaryFeature_T_avg = m_manager.GetPrimaryFeature(ColdIndex);
                t_temp = (m_T3 + m_T4) / 2.0;
                m_RoCold = ColdPrimaryFeature_T_avg.Ro(t_temp, 1);
                m_lambdaCold = ColdPrimaryFeature_T_avg.Lambda(t_temp, 1);
                m_VfCold = ColdPrimaryFeature_T_avg.Vf(t_temp, 1);
                m_VwCold = ColdPrimaryFeature_T_avg.Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 1);
                m_CpCold = ColdPrimaryFeature_T_avg.Cp(t_temp, 1);
                double Kc;
                double HotK;
                // nTK and nTM go by ref, so the callee may change them. The counts stored at the
                // end come from these variables after the call, not from the copies taken before
                // it.
                if (!ComputeParameters_TKTM(ref HE, ref TK_hr, ref TM_hr, ref nTK, ref nTM,
                                           out WPHot, out WPCold, out dPPHot, out dPPCold,
                                           out WCHot, out WCHot_TM, out WCCold, out WCCold_TM,
                                           out aux1, out aux2, out aux3, out aux4,
                                           out dPCHot, out aux5, out dPCCold, out aux6,
                                           out aux7, out aux8, out aux9, out aux10,
                                           out aux11, out aux12,
                                           out HotK, out Kc))
                {
                    return null;
                }
                hr = new HotRecord();
                // Margin is removed from K before Q, exactly as in the single-type path.
                HotK /= ZF;
                hr.Q = HotK * SQ * dT1;
                hr.dT = dT1;
                hr.K = HotK;
                hr.Kc = Kc;
                hr.Square = SQ;
                // Mixed marks a two-type result; ChannelType1 names the group held in
                // ChannelsCount, and ChannelCount_TM holds the other.
                hr.Mixed = true;
                hr.ChannelsCount = ChannelsCount;
                hr.ChannelCount_TM = ChannelsCount_TM;
                hr.ChannelType1 = Channel.TK;


                hr.WPHot = WPHot;
                hr.WPCold = WPCold;
                hr.dPpHot = dPPHot;
                hr.dPpCold = dPPCold;
                hr.WCHot = WCHot;
                hr.WCCold = WCCold;
                hr.dPcHot = dPCHot;
                hr.dPcCold = dPCCold;
                hr.WCHot_TM = WCHot_TM;
                hr.WCCold_TM = WCCold_TM;

                hr.T2 = m_T2;
                hr.T4 = m_T4;

                hr.Configure = KitConstant.TKTM;
                // Plate count for the frame is the sum of both channel groups plus one.
                hr.FrameIndex = HE.GetFrameIndex(hr.pass, ChannelsCount + ChannelsCount_TM + 1,
                                                     m_nMaxPowerIndex,
                                                     hr.Configure);
                // Overwrites the counts set above with the values left after
                // ComputeParameters_TKTM.
                hr.ChannelsCount = nTK;
                hr.ChannelCount_TM = nTM;

                hr.solutionType = 1; //id
                hr.plateMaterial = m_plateMaterial;

                // true marks a mixed layout for the assembly lists.
                hr.assemblingHotChannels = GetAssemblingHotChannels(HE, true, ChannelsCount + ChannelsCount_TM + 1, 1);
                hr.assemblingColdChannels = GetAssemblingColdChannels(HE, true, ChannelsCount + ChannelsCount_TM + 1, 1);
            }
            return hr;
        }
        /// <summary>
        /// Same flow as ProcessTKTM for a TL and TM mix. SolveCheck_TMTL takes the TM record and
        /// count first, while ComputeParameters_TMTL takes TL first; ChannelType1 is TL.
        /// </summary>
        private TalveNex.HotRecord ProcessTMTL(int nHeIndex,
                                                             int nTL, int nTM,
                                                             int HotIndex,
                                                             int ColdIndex)
        {
            TalveNex.HotRecord hr = null;
            HotExchanger HE = (HotExchanger)m_list[nHeIndex];
            SetupMultyPlayer(HE);
            SetDeltaP(ref HE);
            if (m_DeltaP < 0)
            {
                return null;
            }
            if (!CheckForWrapper(HE))
            {
                return null;
            }
            if (!CheckForMaxT(HE, maxT))
            {
                return null;
            }
            TalveNex.HotRecord TL_hr = HE.GetRecord(Channel.TL);
            TalveNex.HotRecord TM_hr = HE.GetRecord(Channel.TM);
            double dPPHot, dPPCold, dPCHot, dPCCold;
            double SQ;
            double WPHot, WCHot, WPCold, WCCold;
            double WCHot_TM, WCCold_TM;
            double aux1, aux2, aux3, aux4, aux5, aux6, aux7, aux8, aux9, aux10, aux11, aux12;
            int ChannelsCount = nTL;
            int ChannelsCount_TM = nTM;

            SQ = HE.Sp * (ChannelsCount_TM + ChannelsCount - 1);

            double ZF = m_ZFactor == 0 ? 1.0 + m_outDQ / 100.0 : 1.0;
            Temperature temperatures = new TalveNex.Temperature(m_T1,
                                                                              (m_T1 + m_T3) / 2,
                                                                              m_T3,
                                                                              (m_T1 + m_T3) / 2);

            PrimaryFeature HotPrimaryFeature = m_manager.GetPrimaryFeature(HotIndex);
            PrimaryFeature ColdPrimaryFeature = m_manager.GetPrimaryFeature(ColdIndex);
            // Argument order here is TM then TL, the reverse of the ComputeParameters_TMTL call
            // below.
            if (SolveCheck_TMTL(temperatures,
                                TM_hr,
                                TL_hr, nTM, nTL,
                                HotPrimaryFeature,
                                ColdPrimaryFeature, 1.0 / ZF, SQ))
            {
                m_T2 = m_SystemSolution.A1;
                m_T4 = m_SystemSolution.A2;
                double dT1 = TalveNex.Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4, m_bForwardFlow);
                // Created before the parameter calculation; if that calculation fails, this record
                // is dropped and null is returned.
                hr = new HotRecord();
                PrimaryFeature HotPrimaryFeature_T_avg = m_manager.GetPrimaryFeature(HotIndex);
                double t_temp = (m_T1 + m_T2) / 2.0;
                m_RoHot = HotPrimaryFeature_T_avg.Ro(t_temp, 0);
                m_lambdaHot = HotPrimaryFeature_T_avg.Lambda(t_temp, 0);
                m_VfHot = HotPrimaryFeature_T_avg.Vf(t_temp, 0);
                m_VwHot = HotPrimaryFeature_T_avg.Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 0);
                m_CpHot = HotPrimaryFeature_T_avg.Cp(t_temp, 0);

                PrimaryFeature ColdPrimaryFeature_T_avg = m_manager.GetPrimaryFeature(ColdIndex);
                t_temp = (m_T3 + m_T4) / 2.0;
                m_RoCold = ColdPrimaryFeature_T_avg.Ro(t_temp, 1);
                m_lambdaCold = ColdPrimaryFeature_T_avg.Lambda(t_temp, 1);
                m_VfCold = ColdPrimaryFeature_T_avg.Vf(t_temp, 1);
                m_VwCold = ColdPrimaryFeature_T_avg.Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 1);
                m_CpCold = ColdPrimaryFeature_T_avg.Cp(t_temp, 1);
                double Kc, HotK;
                if (!ComputeParameters_TMTL(ref HE, ref TL_hr, ref TM_hr,
                                           ref nTL, ref nTM,
                                           out WPHot, out WPCold, out dPPHot, out dPPCold,
                                           out WCHot, out WCHot_TM, out WCCold, out WCCold_TM,
                                           out aux1, out aux2, out aux3, out aux4,
                                           out dPCHot, out aux5, out dPCCold, out aux6,
                                           out aux7, out aux8, out aux9, out aux10,
                                           out aux11, out aux12,
                                           out HotK, out Kc))
                {
                    return null;
                }

                HotK /= ZF;
                hr.Q = HotK * SQ * dT1;
                hr.dT = dT1;
                hr.K = HotK;
                hr.Kc = Kc;
                hr.Square = SQ;
                hr.Mixed = true;
                hr.ChannelsCount = ChannelsCount;
                hr.ChannelCount_TM = ChannelsCount_TM;
                hr.ChannelType1 = Channel.TL;


                hr.WPHot = WPHot;
                hr.WPCold = WPCold;
                hr.dPpHot = dPPHot;
                hr.dPpCold = dPPCold;
                hr.WCHot = WCHot;
                hr.WCCold = WCCold;
                hr.dPcHot = dPCHot;
                hr.dPcCold = dPCCold;
                hr.WCHot_TM = WCHot_TM;
                hr.WCCold_TM = WCCold_TM;

                hr.T2 = m_T2;
                hr.T4 = m_T4;

                hr.Configure = KitConstant.TMTL;
                hr.FrameIndex = HE.GetFrameIndex(hr.pass, ChannelsCount + ChannelsCount_TM + 1,
                                                     m_nMaxPowerIndex,
                                                     hr.Configure);
                // Final counts are those left in nTL and nTM after the by-ref call.
                hr.ChannelsCount = nTL;
                hr.ChannelCount_TM = nTM;

                hr.solutionType = 1; //id
                hr.plateMaterial = m_plateMaterial;

                hr.assemblingHotChannels = GetAssemblingHotChannels(HE, true, ChannelsCount + ChannelsCount_TM + 1, 1);
                hr.assemblingColdChannels = GetAssemblingColdChannels(HE, true, ChannelsCount + ChannelsCount_TM + 1, 1);
            }
            return hr;
        }
        /// <summary>
        /// Result for an exchanger mixing TK and TL channels, computed with the TKTM solver
        /// routines. The TL record and count sit in the positions those routines use for TM. Null
        /// is returned on the same conditions as in ProcessTKTM.
        /// </summary>
        private TalveNex.HotRecord ProcessTKTL(int nHeIndex,
                                                             int nTK, int nTL,
                                                             int HotIndex,
                                                             int ColdIndex)
        {
            TalveNex.HotRecord hr = null;
            HotExchanger HE = (HotExchanger)m_list[nHeIndex];
            SetupMultyPlayer(HE);
            SetDeltaP(ref HE);
            if (m_DeltaP < 0)
            {
                return null;
            }
            if (!CheckForWrapper(HE))
            {
                return null;
            }
            if (!CheckForMaxT(HE, maxT))
            {
                return null;
            }
            TalveNex.HotRecord TK_hr = HE.GetRecord(Channel.TK);
            // The TL record is held in TM_hr so it can be passed in the second record position of
            // the TKTM routines.
            TalveNex.HotRecord TM_hr = HE.GetRecord(Channel.TL);
            double dPPHot, dPPCold, dPCHot, dPCCold;
            double SQ;
            double WPHot, WCHot, WPCold, WCCold;
            double WCHot_TM, WCCold_TM;
            double aux1, aux2, aux3, aux4, aux5, aux6, aux7, aux8, aux9, aux10, aux11, aux12;
            int ChannelsCount = nTL;
            int ChannelsCount_TM = nTK;

            SQ = HE.Sp * (ChannelsCount_TM + ChannelsCount - 1);

            double ZF = m_ZFactor == 0 ? 1.0 + m_outDQ / 100.0 : 1.0;
            Temperature temperatures = new TalveNex.Temperature(m_T1,
                                                                              (m_T1 + m_T3) / 2,
                                                                              m_T3,
                                                                              (m_T1 + m_T3) / 2);

            PrimaryFeature HotPrimaryFeature = m_manager.GetPrimaryFeature(HotIndex);
            PrimaryFeature ColdPrimaryFeature = m_manager.GetPrimaryFeature(ColdIndex);
            if (SolveCheck_TKTM(temperatures,
                                TK_hr,
                                TM_hr, nTK, nTL,
                                HotPrimaryFeature,
                                ColdPrimaryFeature, 1.0 / ZF, SQ)) //проверка на участие каналов типа ТК и ТМ в теплообмене
            {
                m_T2 = m_SystemSolution.A1;
                m_T4 = m_SystemSolution.A2;
                // From here on, the flow matches ProcessTKTM, with m_T2 and m_T4 overwritten by
                // the solved outlets.
                double dT1 = TalveNex.Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4, m_bForwardFlow);

                PrimaryFeature HotPrimaryFeature_T_avg = m_manager.GetPrimaryFeature(HotIndex);
                double t_temp = (m_T1 + m_T2) / 2.0;
                m_RoHot = HotPrimaryFeature_T_avg.Ro(t_temp, 0);
                m_lambdaHot = HotPrimaryFeature_T_avg.Lambda(t_temp, 0);
                m_VfHot = HotPrimaryFeature_T_avg.Vf(t_temp, 0);
                m_VwHot = HotPrimaryFeature_T_avg.Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 0);
                m_CpHot = HotPrimaryFeature_T_avg.Cp(t_temp, 0);

                PrimaryFeature ColdPrimaryFeature_T_avg = m_manager.GetPrimaryFeature(ColdIndex);
                t_temp = (m_T3 + m_T4) / 2.0;
                m_RoCold = ColdPrimaryFeature_T_avg.Ro(t_temp, 1);
                m_lambdaCold = ColdPrimaryFeature_T_avg.Lambda(t_temp, 1);
                m_VfCold = ColdPrimaryFeature_T_avg.Vf(t_temp, 1);
                m_VwCold = ColdPrimaryFeature_T_avg.Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 1);
                m_CpCold = ColdPrimaryFeature_T_avg.Cp(t_temp, 1);
                double Kc, HotK;
                if (!ComputeParameters_TKTM(ref HE, ref TK_hr, ref TM_hr,
                                           ref nTK, ref nTL,
                                           out WPHot, out WPCold, out dPPHot, out dPPCold,
                                           out WCHot, out WCHot_TM, out WCCold, out WCCold_TM,
                                           out aux1, out aux2, out aux3, out aux4,
                                           out dPCHot, out aux5, out dPCCold, out aux6,
                                           out aux7, out aux8, out aux9, out aux10,
                                           out aux11, out aux12,
                                           out HotK, out Kc))
                {
                    return null;
                }
                hr = new HotRecord();
                HotK /= ZF;
                hr.Q = HotK * SQ * dT1;
                hr.dT = dT1;
                hr.K = HotK;
                hr.Kc = Kc;
                hr.Square = SQ;
                hr.Mixed = true;
                hr.ChannelsCount = ChannelsCount;
                hr.ChannelCount_TM = ChannelsCount_TM;
                hr.ChannelType1 = Channel.TK;


                hr.WPHot = WPHot;
                hr.WPCold = WPCold;
                hr.dPpHot = dPPHot;
                hr.dPpCold = dPPCold;
                hr.WCHot = WCHot;
                hr.WCCold = WCCold;
                hr.dPcHot = dPCHot;
                hr.dPcCold = dPCCold;
                hr.WCHot_TM = WCHot_TM;
                hr.WCCold_TM = WCCold_TM;

                hr.T2 = m_T2;
                hr.T4 = m_T4;

                hr.Configure = KitConstant.TKTL;
                hr.FrameIndex = HE.GetFrameIndex(hr.pass, ChannelsCount + ChannelsCount_TM + 1,
                                                     m_nMaxPowerIndex,
                                                     hr.Configure);
                hr.ChannelsCount = nTK;
                hr.ChannelCount_TM = nTL;

                hr.solutionType = 1; //id
                hr.plateMaterial = m_plateMaterial;

                // Plate count nTL + nTK + 1 equals ChannelsCount + ChannelsCount_TM + 1 used for
                // the frame.
                hr.assemblingHotChannels = GetAssemblingHotChannels(HE, true, nTL + nTK + 1, 1);
                hr.assemblingColdChannels = GetAssemblingColdChannels(HE, true, nTL + nTK + 1, 1);
            }
            return hr;
        }

        #endregion

        #region ВАЛИДАЦИЯ ПТО
        /// <summary>
        /// Fixed-point iteration over two linked exchangers. B11 starts at the mean of B1 and T1.
        /// Each pass runs FCalcT11 (the exchanger at Index2), then FCalcB11 (Index1), which
        /// produces a new B11. The pass stops when B11 changes by less than 0.001. Returns true
        /// only on convergence within 20 passes; re2 and re1 hold the last records computed.
        /// </summary>
        public bool ProcessGVS(ref TalveNex.GVSCalcParams gvsCalcParam, out TalveNex.HotRecord re2, out TalveNex.HotRecord re1)
        {
            re2 = re1 = null;
            // Both shell indices are forced to 0, so both names come from m_manager[0] and are
            // handed to the sub-solvers.
            m_ShellHotIndex = m_ShellColdIndex = 0;
            m_ShellHotName = m_manager[m_ShellHotIndex].Name;
            m_ShellColdName = m_manager[m_ShellColdIndex].Name;
            bool bValid = false;
            // For example, B1 5 and T1 70 give a first guess of 37.5.
            double T21Prev = (gvsCalcParam.B1 + gvsCalcParam.T1) / 2;
            gvsCalcParam.B11 = T21Prev;
            for (int iIter = 0; iIter < 20; ++iIter)
            {
                // Short-circuit: if FCalcT11 fails, FCalcB11 is not called, so re1 keeps its value
                // from the previous pass, or null on the first pass.
                if (!FCalcT11(ref gvsCalcParam, out re2) || !FCalcB11(ref gvsCalcParam, out re1))
                {
                    break;
                }
                // Convergence test against the B11 used in this pass; FCalcB11 has just replaced
                // it.
                if (Math.Abs(T21Prev - gvsCalcParam.B11) < 0.001)
                {
                    bValid = true;
                    break;
                }
                T21Prev = gvsCalcParam.B11;
            }
            return bValid;
        }
        /// <summary>
        /// Calculates the exchanger at Index2. Its cold inlet mixes the current B11 with the Tc
        /// stream, and its hot inlet is T1. The inputs are set on a new Solver instance rather than
        /// on this one. It writes T11, T3, P1, P22 and Q2 back into gvsCalcParam, and FCalcB11
        /// reads T11 in the same pass.
        /// </summary>
        private bool FCalcT11(ref TalveNex.GVSCalcParams gvsCalcParam, out TalveNex.HotRecord re2)
        {
            re2 = null;
            TalveNex.Solver_Base solver = new Solver();
            TalveNex.HotExchanger hot = null;
            if (!gvsCalcParam.bMonoblock)
            {
                // Non-monoblock exchangers come straight from HotExchangerList by index;
                // monoblocks come from GetMonoblock.
                hot = (TalveNex.HotExchanger)HotExchangerList[gvsCalcParam.Index2];
            }
            else
            {
                hot = GetMonoblock(gvsCalcParam.Index2);
            }
            // Sets the selected Dns index on the exchanger object itself before it is validated.
            hot.curIndexDns = gvsCalcParam.CurDn2;
            solver.SetManager(ref m_manager);
            solver.HotExchangerList = HotExchangerList;
            gvsCalcParam.G3 = gvsCalcParam.Ggvs + gvsCalcParam.Gc;
            // Flow-weighted mix. For example, B11 40, Ggvs 2, Tc 20 and Gc 1 give G3 3 and T41 =
            // (80 + 20) / 3 ≈ 33.33.
            gvsCalcParam.T41 = (gvsCalcParam.B11 * gvsCalcParam.Ggvs + gvsCalcParam.Tc * gvsCalcParam.Gc) / gvsCalcParam.G3;
            solver.T1 = gvsCalcParam.T1;
            solver.T3 = gvsCalcParam.T41;
            solver.G1 = gvsCalcParam.G1;
            solver.G2 = gvsCalcParam.G3;
            solver.ShellHotIndex = m_ShellHotIndex;
            solver.ShellColdIndex = m_ShellColdIndex;
            solver.ShellHotName = m_ShellHotName;
            solver.ShellColdName = m_ShellColdName;
            solver.MaxPowerIndex = gvsCalcParam.Power;

            solver.LambdaP = this.LambdaP;
            solver.OutDQ = gvsCalcParam.R2;
            int nPlateCount;
            // PTOType 0 takes the plate count from Plates2; other types ask hot.TP for the split
            // at TinkeredIndex2. Either way, one is subtracted before the value is passed on.
            if (hot.PTOType == 0)
            {
                nPlateCount = gvsCalcParam.Plates2 - 1;
            }
            else
            {
                nPlateCount = hot.TP.GetPlateSplit(gvsCalcParam.TinkeredIndex2) - 1;
            }
            // The hot inlet must be strictly above the cold inlet; equal temperatures fail this
            // stage and end the iteration.
            if (solver.T1 <= solver.T3)
            {
                return false;
            }
            int nProc = gvsCalcParam.Proc2;
            int nGeometry = gvsCalcParam.Geometry2;
            int nchhot = gvsCalcParam.HardHot2;
            int nsthot = gvsCalcParam.SoftHot2;
            int nchcold = gvsCalcParam.HardCold2;
            int nstcold = gvsCalcParam.SoftCold2;
            TalveNex.HotRecord hr1 = solver.BaseValidateProcess(nPlateCount, nProc, nGeometry, nchhot, nsthot, nchcold, nstcold, hot);
            if (hr1 == null)
            {
                return false;
            }
            else
            {
                re2 = hr1;
            }
            // Pressure losses are totals of the two parts stored in the record, for example dPpHot
            // 12 + dPcHot 3 gives P1 15.
            gvsCalcParam.T11 = hr1.T2;
            gvsCalcParam.T3 = hr1.T4;
            gvsCalcParam.P1 = hr1.dPpHot + hr1.dPcHot;
            gvsCalcParam.P22 = hr1.dPpCold + hr1.dPcCold;
            gvsCalcParam.Q2 = hr1.Q;
            return true;
        }
        /// <summary>
        /// Calculates the exchanger at Index1. Its hot inlet mixes FCalcT11's T11 with the Tco
        /// stream, and its cold side takes B1 at flow Ggvs. Its cold outlet becomes the new B11
        /// that ProcessGVS tests for convergence, so it must run after FCalcT11 in each pass.
        /// </summary>
        private bool FCalcB11(ref TalveNex.GVSCalcParams gvsCalcParam, out TalveNex.HotRecord re1)
        {
            re1 = null;
            TalveNex.Solver_Base solver = new Solver();
            TalveNex.HotExchanger hot = null;
            if (!gvsCalcParam.bMonoblock)
            {
                hot = (TalveNex.HotExchanger)HotExchangerList[gvsCalcParam.Index1];
            }
            else
            {
                hot = GetMonoblock(gvsCalcParam.Index1);
            }
            hot.curIndexDns = gvsCalcParam.CurDn1;
            solver.SetManager(ref m_manager);
            solver.HotExchangerList = HotExchangerList;
            // Flow-weighted mix. For example, G1 3, T11 50, Gco 1 and Tco 70 give T21 = (150 + 70)
            // / 4 = 55 and G2 4.
            gvsCalcParam.T21 = (gvsCalcParam.G1 * gvsCalcParam.T11 + gvsCalcParam.Gco * gvsCalcParam.Tco) / (gvsCalcParam.G1 + gvsCalcParam.Gco);
            gvsCalcParam.G2 = gvsCalcParam.G1 + gvsCalcParam.Gco;
            solver.T1 = gvsCalcParam.T21;
            solver.T3 = gvsCalcParam.B1;
            solver.G1 = gvsCalcParam.G2;
            solver.G2 = gvsCalcParam.Ggvs;
            solver.ShellHotIndex = m_ShellHotIndex;
            solver.ShellColdIndex = m_ShellColdIndex;
            solver.ShellHotName = m_ShellHotName;
            solver.ShellColdName = m_ShellColdName;
            solver.MaxPowerIndex = gvsCalcParam.Power;

            solver.LambdaP = this.LambdaP;
            solver.OutDQ = gvsCalcParam.R1;
            int nPlateCount;
            // Same plate-count rule as in FCalcT11, using Plates1 and TinkeredIndex1.
            if (hot.PTOType == 0)
            {
                nPlateCount = gvsCalcParam.Plates1 - 1;
            }
            else
            {
                nPlateCount = hot.TP.GetPlateSplit(gvsCalcParam.TinkeredIndex1) - 1;
            }
            // Hot inlet T21 must be strictly above B1, or this stage fails.
            if (solver.T1 <= solver.T3)
            {
                return false;
            }
            int nProc = gvsCalcParam.Proc1;
            int nGeometry = gvsCalcParam.Geometry1;
            int nchhot = gvsCalcParam.HardHot1;
            int nsthot = gvsCalcParam.SoftHot1;
            int nchcold = gvsCalcParam.HardCold1;
            int nstcold = gvsCalcParam.SoftCold1;

            TalveNex.HotRecord hr1 = solver.BaseValidateProcess(nPlateCount, nProc, nGeometry, nchhot, nsthot, nchcold, nstcold, hot);
            if (hr1 == null)
            {
                return false;
            }
            else
            {
                re1 = hr1;
            }
            gvsCalcParam.T2 = hr1.T2;
            // The cold outlet written here is the B11 that the next FCalcT11 mixes into its cold
            // inlet.
            gvsCalcParam.B11 = hr1.T4;
            gvsCalcParam.P2 = hr1.dPpHot + hr1.dPcHot;
            gvsCalcParam.P21 = hr1.dPpCold + hr1.dPcCold;
            gvsCalcParam.Q1 = hr1.Q;

            return true;
        }
        #endregion

        #region ФИЛЬТРАЦИЯ ПО ПАРАМЕТРАМ ПТО
        /// <summary>
        /// Drops every exchanger whose Name exactly matches an entry of m_ExcludeList. With a null
        /// or empty list, the same list object is returned unchanged; otherwise a new list is built
        /// in the original order.
        /// </summary>
        private ArrayList CuttingName(ArrayList currentList)
        {
            if (m_ExcludeList == null || m_ExcludeList.Length == 0)
            {
                return currentList;
            }
            ArrayList newList = new ArrayList();
            foreach (HotExchanger hex in currentList)
            {
                bool bValid = true;
                for (int i = 0; i < m_ExcludeList.Length; ++i)
                {
                    if (m_ExcludeList[i] == hex.Name)
                    {
                        bValid = false;
                        break;
                    }
                }
                if (bValid)
                {
                    newList.Add(hex);
                }
            }
            return newList;
        }
        /// <summary>
        /// Keeps exchangers whose computed hot and cold values are both strictly below WmaxHot and
        /// WmaxCold; a value equal to its limit drops the exchanger. wcHot and wcCold are computed
        /// but not used.
        /// </summary>
        private ArrayList CuttingDy(ArrayList CurrentList)
        {
            ArrayList newList = new ArrayList();
            double hydroTCold;
            double wcHot, wcCold, hydroTHot;

            foreach (HotExchanger item in CurrentList)
            {
                HotExchanger hex = item;
                // hex goes by ref, so the object added below is whatever ComputeDP leaves in hex.
                ComputeDP(ref hex, out wcHot, out wcCold, out hydroTHot, out hydroTCold);
                if (hydroTHot < WmaxHot && hydroTCold < WmaxCold)
                {
                    newList.Add(hex);
                }
            }
            return newList;
        }
        private ArrayList CuttingInputParameters(ArrayList currentList)
        {
            // Keeps exchangers rated at least to the required maxT, equality included, in a new
            // list.
            return new ArrayList(currentList.ToArray().Where(hex => (hex as HotExchanger).maxT >= maxT).ToArray());
        }
        /// <summary>
        /// m_SearchProperty 0 returns the input list itself. Values 1 to 4 select by PTOType, by
        /// connection, or (for 4) by both. Any other value throws. The filter is lazy and is
        /// evaluated only when copied into the new list.
        /// </summary>
        private ArrayList CuttingPTOType(ArrayList currentList)
        {
            if (m_SearchProperty == 0)
            {
                return currentList;
            }
            ArrayList newCollection = new ArrayList();
            object[] currentListArray = currentList.ToArray();
            System.Collections.Generic.IEnumerable<object> tmp = null;
            if (m_SearchProperty == 1) //сварные
            {
                tmp = currentListArray.Where(h => (h as HotExchanger).PTOType == 0);
            }
            else if (m_SearchProperty == 2) //разборные
            {
                tmp = currentListArray.Where(h => (h as HotExchanger).PTOType == 1);
            }
            else if (m_SearchProperty == 3) //одиночные
            {
                tmp = currentListArray.Where(h => (h as HotExchanger).connection == 1);
            }
            else if (m_SearchProperty == 4) //моноблоки
            {
                tmp = currentListArray.Where(h => (h as HotExchanger).connection == 2 && (h as HotExchanger).PTOType == 0);
            }
            if (tmp == null)
            {
                throw new Exception("Параметры фильтрации списка ПТО заданы не корректно. Параметр m_SearchProperty должен лежать в пределах от 0 до 4 включительно.");
            }
            newCollection.AddRange(tmp.ToArray());
            return newCollection;
        }
        /// <summary>
        /// Thermal-duty filter. dT is computed once from m_T1 to m_T4 and used for every exchanger.
        /// Each exchanger and Dns index gets a search result, added when found. When m_bK is set
        /// and that result's Kc exceeds m_Kmax, a technical alternative is also added. One input
        /// exchanger can therefore yield several entries.
        /// </summary>
        private ArrayList CuttingQ(ArrayList CurrentList)
        {
            ArrayList newList = new ArrayList();
            double dT1 = TalveNex.Temperature.GetDeltaT(m_T1, m_T2, m_T3, m_T4, m_bForwardFlow);

            foreach (HotExchanger item in CurrentList)
            {
                HotExchanger HE = item;
                SetupMultyPlayer(HE);
                HotExchanger lastHE = null;
                // With onePtoManyDn every Dns index is tried; for example, three Dns give i = 0,
                // 1, 2. Otherwise only index 0 is tried.
                for (int nIndexDns = onePtoManyDn ? HE.Dns.Length : 1, i = 0; i < nIndexDns; ++i)
                {
                    HE.curIndexDns = i;
                    // PTOType 0 uses SearchForZero; every other type uses SearchForOne.
                    if (HE.PTOType == 0)
                    {
                        lastHE = SearchForZero(ref HE, dT1);
                    }
                    else
                    {
                        if (isWeb)
                        {
                            double minZ = KitConstant.minZBrazed;
                            // m_dQ is raised to at least minZBrazed only for this search and then
                            // restored. For example, an m_dQ below minZ is searched at minZ and
                            // goes back to its old value afterwards.
                            double saveQ = m_dQ;
                            if (m_dQ < minZ)
                            {
                                m_dQ = minZ;
                            }
                            lastHE = SearchForOne(ref HE, dT1);
                            m_dQ = saveQ;
                        }
                        else
                        {
                            lastHE = SearchForOne(ref HE, dT1);
                        }
                    }
                    if (lastHE != null)
                    {
                        newList.Add(lastHE);
                        if (m_bK)
                        {
                            HotRecord hr2;
                            hr2 = lastHE.GetRecord(0);
                            // Only record 0 of the found exchanger is checked; Kc exactly equal to
                            // m_Kmax adds nothing.
                            if ((double)hr2.Kc > m_Kmax)
                            {
                                // HeatChooseTech runs with the Dns index stored in the found
                                // record, then the index is set back to 0 before the result is
                                // sorted and taken.
                                HE.curIndexDns = hr2.curDns;
                                ArrayList arr = HeatChooseTech(ref HE);
                                HE.curIndexDns = 0;
                                SortSolutionTech(ref arr);
                                HotExchanger hex100 = GetSolutionTech(ref arr);
                                if (hex100 != null)
                                {
                                    newList.Add(hex100);
                                }
                            }
                        }
                    }
                }
                // Leaves each exchanger at Dns index 0 after all its indices are tried.
                HE.curIndexDns = 0;
            }
            return newList;
        }
        #endregion

        #region ФИЛЬТРАЦИЯ ПО ТЕХНИЧЕСКИМ ХАРАКТЕРИСТИКАМ
        /// <summary>
        /// Passes only when Kc of record 0 is strictly below m_Kmax; this is the complement of the
        /// Kc &gt; m_Kmax test in CuttingQ except at equality.
        /// </summary>
        private bool SuitTechProperties(HotExchanger hex)
        {
            return hex.GetRecord(0).Kc < m_Kmax;
        }
        /// <summary>
        /// Returns a new list of the exchangers that pass SuitTechProperties, in their original
        /// order.
        /// </summary>
        private ArrayList CuttingTech(ArrayList currentList)
        {
            return new ArrayList(currentList.ToArray().Where(h => this.SuitTechProperties(h as HotExchanger)).ToArray());
        }
        #endregion

        #endregion
    }
}
