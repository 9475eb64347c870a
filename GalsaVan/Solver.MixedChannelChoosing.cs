/*
 * Searches for channel counts that let a heat exchanger reach the required duty m_Q, using either
 * one channel type or two types mixed. Each trial splits a count between the hot and cold sides
 * and turns the mass flows into velocities. ComputeNu turns those into side coefficients, which
 * combine into Kc, and the capacity Kqa times area times dT is compared with m_Q. SimpleChooseTL,
 * ChooseTKTM and ChooseTMTL bisect the total count, while TechPolytic_TMTL scans upward from a
 * start count. TechPolyticSolution dispatches on the type of an existing record. m_DeltaP, which
 * SetDeltaP sets in ChooseTKTL, enters every Kc, and SolveSystem hands its results back through
 * the shared m_SystemSolution.
 */
using System;
using System.Linq;
using TalveNex;
using MathCore;
using Utility;

namespace GalsaVan
{
    /// <summary>
    /// Класс решения теплообменника
    /// </summary>
    public partial class Solver : Solver_Base
    {
        #region Выбор начальных решений
        #region Простая схема
        /// <summary>
        /// Однопоточный подбор решения
        /// </summary>
        private HotRecord SimpleChooseTL(HotRecord record, double dT, ref HotExchanger he)
        {
            // Two geometric values per side feed every trial below: the GetDelta value sits in the
            // velocity denominator together with S, and the GetDeltaEqual value both forms the
            // ComputeNu input and scales Nu back into a coefficient.
            double deltaHot = GetDelta(record, HeSide.Hot);
            double deltaCold = GetDelta(record, HeSide.Cold);
            double deltaHotEqu = GetDeltaEqual(record, HeSide.Hot);
            double deltaColdEqu = GetDeltaEqual(record, HeSide.Cold);

            double S = record.S;

            // расчетные параметры
            int N1, N2;
            double Wc1, Wc2, V1, V2, Kc, Nu1, Nu2, Ki;
            // Sp times (N - 1) gives the heat transfer area of a trial, so 41 channels give 40 Sp.
            double Sp = he.Sp;   // много раз где-то используется

            // индексы
            int l;

            double Q_max;
            // перепад давления в трубах
            double dPptHot, dPptCold;
            double dPcHot, dPcCold;

            // Stays null until a count passes; each return path either gives null or a fully
            // filled new record, and the input record is never returned.
            HotRecord max_record = null;
            // Prt is the required duty; dividing it by area and dT gives Ki, the coefficient the
            // exchanger must reach at that count.
            double Prt = m_Q;
            // deltaP enters each Kc as deltaP / m_lambdaP, a third resistance added to the two
            // side terms 1/Nu1 and 1/Nu2.
            double deltaP = m_DeltaP;

            //подсчет перепада давления в трубах
            double WPHot, WPCold;
            // The pipe pressure drops and WP values do not depend on the channel count, so they
            // are computed once and copied into whichever record is returned.
            ComputeDP(ref he, out dPptHot, out dPptCold, out WPHot, out WPCold);

            // А с максимальным количеством силовых секций будет работать?
            // подсчет максимального количества секций
            int N_2 = he.GetMaxChannels(m_nMaxPowerIndex);

            //подсчет минимального количества секций
            int N_Min = GetChannels(he, record);

            // Fewer channels than the exchanger's own minimum means the channel type cannot be
            // used at all.
            if (N_Min < he.MinChannels)
            {
                return null;
            }
            // бинарный поиск максимального кол-ва секций нижней границы
            //    индекс левой границы
            int N_1 = N_Min;
            //    начальный индекс для правой границы
            int N_0 = N_2;
            //    устанавливаем правую границу
            int N = N_0;
            // First trial at the largest count N_0. GetN12 divides N into hot channels N1 and cold
            // channels N2, and per-channel velocity falls as these grow.
            Utility.KitConstant.GetN12(N, out N1, out N2);
            // Example: G1 = 2, density 1000, delta 0.004, S 0.5 and N1 = 10 give Wc1 = 2 / (1000 *
            // 0.004 * 0.5 * 10) = 0.1.
            Wc1 = m_G1 / (m_RoHot * deltaHot * S * N1);
            Wc2 = m_G2 / (m_RoCold * deltaCold * S * N2);

            // Velocity times the equivalent size over kinematic viscosity is the flow input that
            // ComputeNu receives.
            V1 = Wc1 * deltaHotEqu / m_VfHot;
            V2 = Wc2 * deltaColdEqu / m_VfCold;

            // Определяем коэффициент теплоотдачи внутри труб
            double PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

            // ComputeNu yields a dimensionless value; multiplying by lambda over the equivalent
            // size gives this side's heat transfer coefficient.
            Nu1 = ComputeNu(V1, PrHot, record, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / deltaHotEqu;

            // Определяем коэффициент теплоотдачи внутри труб
            double PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;

            Nu2 = ComputeNu(V2, PrCold, record, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / deltaColdEqu;

            // коэффициент теплопередачи
            Kc = m_KM * 1.0 / (1.0 / Nu1 + 1.0 / Nu2 + deltaP / m_lambdaP);

            // Kc above adds both side resistances and the wall term in series, then scales by
            // m_KM.
            double dPptS = Sp * (N - 1.0);

            // Ki is the coefficient needed to carry m_Q over this area at temperature difference
            // dT.
            Ki = Prt / (dPptS * dT);

            // Теплопроизводительность
            double Kqa = K(Kc / m_KM, Nu1, Nu2, deltaP);

            // K receives Kc with m_KM divided out, and Kqa times area times dT is the duty this
            // count can carry.
            Q_max = Kqa * dPptS * dT;

            // The bisection below needs a passing upper bound; if even the largest count falls
            // short of m_Q, the search gives up.
            if (Q_max < m_Q)
            {
                return null;
            }

            // l holds the smallest passing count found so far, starting from the upper bound that
            // has just passed.
            l = N_0;
            // Second trial at the lower bound N_Min, whose result can be returned without any
            // bisection.
            N = N_1;
            Utility.KitConstant.GetN12(N, out N1, out N2);
            Wc1 = m_G1 / (m_RoHot * deltaHot * S * N1);
            Wc2 = m_G2 / (m_RoCold * deltaCold * S * N2);

            V1 = Wc1 * deltaHotEqu / m_VfHot;
            V2 = Wc2 * deltaColdEqu / m_VfCold;

            // Channel pressure drops are only computed on trials whose values can end up in a
            // returned record.
            ComputeDC(ref record, Wc1, Wc2, out dPcHot, out dPcCold);

            // Определяем коэффициент теплоотдачи внутри труб
            PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

            Nu1 = ComputeNu(V1, PrHot, record, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / deltaHotEqu;

            // Определяем коэффициент теплоотдачи внутри труб
            PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;

            Nu2 = ComputeNu(V2, PrCold, record, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / deltaColdEqu;

            // коэффициент теплопередачи
            Kc = m_KM * 1.0 / (1.0 / Nu1 + 1.0 / Nu2 + deltaP / m_lambdaP);
            dPptS = Sp * (N - 1.0);
            Ki = Prt / (dPptS * dT);

            // Теплопроизводительность
            Kqa = K(Kc / m_KM, Nu1, Nu2, deltaP);

            Q_max = Kqa * dPptS * dT;

            // The lower bound already carries the duty, so it is the answer; this record is marked
            // not mixed regardless of the input.
            if (Q_max >= m_Q)
            {
                max_record = new HotRecord();
                max_record.ChannelType = record.ChannelType;
                max_record.ChannelType1 = record.ChannelType1;
                max_record.Mixed = false;
                max_record.dT = dT;
                max_record.ChannelsCount = N;
                max_record.Q = Q_max;
                // OutDQ is the percent margin of computed over required coefficient: Kc 5500 and
                // Ki 5000 give (5500 - 5000) / 5000 * 100 = 10.
                max_record.OutDQ = (Kc - Ki) / Ki * 100;
                max_record.Square = dPptS;
                max_record.WCHot = Wc1;
                max_record.WCCold = Wc2;
                max_record.WPHot = WPHot;
                max_record.WPCold = WPCold;
                max_record.K = Kqa;
                max_record.Ki = Ki;
                max_record.Kc = Kc;
                max_record.dPpHot = dPptHot;
                max_record.dPcHot = dPcHot;
                max_record.dPpCold = dPptCold;
                max_record.dPcCold = dPcCold;
                double R = GetR(Ki, Kc);
                max_record.R = R;
                // SetupDFrame receives the channel count plus one together with the channel type
                // name.
                SetupDFrame(ref max_record, ref he, N + 1, record.ChannelType.ToString());
                return max_record;
            }

            // бинарный поиск минимального количества секций
            while (System.Math.Abs(N_1 - N_0) > 1)
            {
                // срез по середине
                N_2 = (N_1 + N_0) / 2;

                // Invariant of the loop: N_1 fails and N_0 passes. With N_1 = 10 and N_0 = 40 the
                // midpoint is 25; if it passes, N_0 = 25 and the next midpoint is 17, until the
                // two bounds are adjacent.
                N = N_2;
                Utility.KitConstant.GetN12(N, out N1, out N2);
                Wc1 = m_G1 / (m_RoHot * deltaHot * S * N1);
                Wc2 = m_G2 / (m_RoCold * deltaCold * S * N2);

                V1 = Wc1 * deltaHotEqu / m_VfHot;
                V2 = Wc2 * deltaColdEqu / m_VfCold;

                // Определяем коэффициент теплоотдачи внутри труб
                PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

                Nu1 = ComputeNu(V1, PrHot, record, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / deltaHotEqu;

                // Определяем коэффициент теплоотдачи внутри труб
                PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;

                Nu2 = ComputeNu(V2, PrCold, record, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / deltaColdEqu;

                // коэффициент теплопередачи
                Kc = m_KM * 1.0 / (1.0 / Nu1 + 1.0 / Nu2 + deltaP / m_lambdaP);

                dPptS = Sp * (N - 1.0);
                Ki = Prt / (dPptS * dT);

                // Теплопроизводительность
                Kqa = K(Kc / m_KM, Nu1, Nu2, deltaP);

                Q_max = Kqa * dPptS * dT;

                // A passing midpoint becomes the new upper bound and the best count; a failing one
                // raises the lower bound.
                if (Q_max >= m_Q)
                {
                    N_0 = N_2;
                    l = N_2;
                }
                else
                {
                    N_1 = N_2;
                }
            }

            // After the loop l equals N_0, the smallest count known to pass, or the original upper
            // bound if no midpoint passed.
            N = l;

            //Проверка на xgm-050 && N'==2*int(N'/2)
            if (m_xgmNames.XGM_050 == he.Name && N % 2 == 0)
            {
                // For this exchanger name an even count is raised to the next odd one, so 24
                // becomes 25; the result is not checked against N_2 again.
                N += 1;
            }

            // All values are recomputed at the final N because the loop variables hold whichever
            // midpoint was tried last, which may be a failing one, and N may have been bumped.
            Utility.KitConstant.GetN12(N, out N1, out N2);
            Wc1 = m_G1 / (m_RoHot * deltaHot * S * N1);
            Wc2 = m_G2 / (m_RoCold * deltaCold * S * N2);

            V1 = Wc1 * deltaHotEqu / m_VfHot;
            V2 = Wc2 * deltaColdEqu / m_VfCold;

            ComputeDC(ref record, Wc1, Wc2, out dPcHot, out dPcCold);

            // Определяем коэффициент теплоотдачи внутри труб
            PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;

            Nu1 = ComputeNu(V1, PrHot, record, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / deltaHotEqu;

            // Определяем коэффициент теплоотдачи внутри труб
            PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;

            Nu2 = ComputeNu(V2, PrCold, record, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / deltaColdEqu;

            // коэффициент теплопередачи
            Kc = m_KM * 1.0 / (1.0 / Nu1 + 1.0 / Nu2 + deltaP / m_lambdaP);

            dPptS = Sp * (N - 1.0);
            Ki = Prt / (dPptS * dT);
            // Теплопроизводительность
            Kqa = K(Kc / m_KM, Nu1, Nu2, deltaP);

            Q_max = Kqa * dPptS * dT;

            // GetR combines the required and computed coefficients; its result is stored as R.
            double Re = GetR(Ki, Kc);

            max_record = new HotRecord();
            max_record.ChannelType = record.ChannelType;
            max_record.ChannelType1 = record.ChannelType1;
            // Unlike the early return above, this record copies Mixed from the input record.
            max_record.Mixed = record.Mixed;
            max_record.dT = dT;
            max_record.ChannelsCount = N;
            max_record.Q = Q_max;
            max_record.OutDQ = (Kc - Ki) / Ki * 100;
            max_record.Square = dPptS;
            max_record.WCHot = Wc1;
            max_record.WCCold = Wc2;
            max_record.WPHot = WPHot;
            max_record.WPCold = WPCold;
            max_record.K = Kqa;
            max_record.Ki = Ki;
            max_record.Kc = Kc;
            max_record.dPpHot = dPptHot;
            max_record.dPcHot = dPcHot;
            max_record.dPpCold = dPptCold;
            max_record.dPcCold = dPcCold;
            max_record.R = Re;
            SetupDFrame(ref max_record, ref he, N + 1, record.ChannelType.ToString());
            return max_record;
        }
        #endregion

        #region Смешанная схема
        #region ТК+ТМ
        /// <summary>
        /// Evaluates one split of N channels into nTK channels of the TK type and nTM of the TM
        /// type. It solves a flow distribution per side, averages the coefficients weighted by
        /// count and returns the resulting record without frame setup; callers then run SetupDFrame
        /// on the record they keep. If SolveSystem fails, the record has Q of zero, which callers
        /// reject whenever m_Q is positive.
        /// </summary>
        private HotRecord GetMixedSolutionTKTM(HotRecord rTK, HotRecord rTM, double dT, ref HotExchanger he, int N, int nTM, double dPpHot, double dPpCold, double WPhot, double WPcold)
        {
            double Kc, Ki, Kqa, Dt0, SpSec;
            int nTK;
            double Sp = he.Sp;
            double deltaP = m_DeltaP;
            // ChannelsCount of the result holds this TK count and ChannelCount_TM holds nTM, so
            // the total is recovered by adding the two.
            nTK = N - nTM;
            int n1, n2;
            double u1, u2, u3, u4, alphaHotTK, alphaHot, alphaColdTK, alphaCold;
            // Hot side takes the lower half of each group: 7 TK channels give 3 hot channels.
            if (nTK % 2 == 0)
            {
                n1 = nTK / 2;
            }
            else
            {
                n1 = (nTK - 1) / 2;
            }
            if (nTM % 2 == 0)
            {
                n2 = nTM / 2;
            }
            else
            {
                n2 = (nTM - 1) / 2;
            }
            // SolveSystem writes its answer into the shared m_SystemSolution, so A1 and A2 must be
            // read before the next call overwrites them.
            if (!SolveSystem(n1, n2, rTK, rTM, m_RoHot, m_VfHot, m_G1, HeSide.Hot))
            {
                return new HotRecord() { Q = 0 };
            }
            u1 = m_SystemSolution.A1;
            u2 = m_SystemSolution.A2;

            // Cold side takes the upper half of odd groups: nTK = 7 and nTM = 4 give hot 3 and 2
            // but cold 4 and 2.
            if (nTK % 2 == 0)
            {
                n1 = nTK / 2;
            }
            else
            {
                n1 = (nTK + 1) / 2;
            }
            if (nTM % 2 == 0)
            {
                n2 = nTM / 2;
            }
            else
            {
                n2 = (nTM + 1) / 2;
            }
            if (!SolveSystem(n1, n2, rTK, rTM, m_RoCold, m_VfCold, m_G2, HeSide.Cold))
            {
                return new HotRecord() { Q = 0 };
            }
            u3 = m_SystemSolution.A1;
            u4 = m_SystemSolution.A2;

            double dTK, dTM, dCK, dCM;
            dTK = GetDeltaEqual(rTK, HeSide.Hot);
            dTM = GetDeltaEqual(rTM, HeSide.Hot);
            dCK = GetDeltaEqual(rTK, HeSide.Cold);
            dCM = GetDeltaEqual(rTM, HeSide.Cold);
            double dPTK, dPCK;
            // Channel pressure drop is taken from the TK record with the TK velocities only; the
            // first out value is the hot drop and the second the cold drop, matching their
            // assignment to dPcHot and dPcCold below.
            ComputeDC(ref rTK, u1, u3, out dPCK, out dPTK);
            // Hot and cold velocities in each channel type are converted to ComputeNu inputs with
            // that type's own equivalent size.
            double Wop1 = u1 * dTK / m_VfHot;
            double Wop2 = u2 * dTM / m_VfHot;
            double Wop3 = u3 * dCK / m_VfCold;
            double Wop4 = u4 * dCM / m_VfCold;
            //Критерий Прандтля
            double PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
            // Each channel type gets its own hot coefficient from its own record.
            alphaHotTK = ComputeNu(Wop1, PrHot, rTK, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / dTK;
            //Критерий Нусельта
            alphaHot = ComputeNu(Wop2, PrHot, rTM, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / dTM;
            //Критерий Нусельта объединенный
            double NuK = (alphaHotTK * nTK + alphaHot * nTM) / (nTK + nTM);
            double PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
            alphaColdTK = ComputeNu(Wop3, PrCold, rTK, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / dCK;
            alphaCold = ComputeNu(Wop4, PrCold, rTM, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / dCM;
            // Count-weighted mean: hot values 4000 over 6 TK channels and 3000 over 4 TM channels
            // give (24000 + 12000) / 10 = 3600.
            double NuM = (alphaColdTK * nTK + alphaCold * nTM) / (nTK + nTM);

            // The blended hot and cold coefficients then go through the same series formula as the
            // single-type case.
            Kc = m_KM * 1.0 / (1.0 / NuK + 1.0 / NuM + deltaP / m_lambdaP);
            // Area counts all channels of both types, minus one.
            SpSec = Sp * (nTM + nTK - 1.0);
            Ki = m_Q / (SpSec * dT);

            Kqa = K(Kc / m_KM, NuK, NuM, deltaP);
            Dt0 = Kqa * SpSec * dT;

            return new HotRecord()
            {
                dT = dT,
                Mixed = true,
                ChannelsCount = nTK,
                ChannelCount_TM = nTM,
                ChannelType1 = Channel.TK,
                Q = Dt0,
                OutDQ = (Kc - Ki) / Ki * 100,
                Square = SpSec,
                WPHot = WPhot,
                WPCold = WPcold,
                dPpHot = dPpHot,
                dPpCold = dPpCold,
                K = Kqa,
                Ki = Ki,
                Kc = Kc,
                WCHot = u1,
                WCCold = u3,
                dPcHot = dPCK,
                dPcCold = dPTK,
                WCHot_TM = u2,
                WCCold_TM = u4,
                R = GetR(Ki, Kc),
                Configure = KitConstant.TKTM
            };
        }
        #endregion

        #region TM+TL
        /// <summary>
        /// Same evaluation as GetMixedSolutionTKTM, with the TL record in the first role and TM in
        /// the second; ChannelsCount of the result holds the TL count.
        /// </summary>
        private HotRecord GetMixedSolutionTMTL(HotRecord rTL, HotRecord rTM, double dT, ref HotExchanger he, int N, int nTL, double dPpHot, double dPpCold, double WPhot, double WPcold)
        {
            double Kc, Ki, Kqa, Dt0, SpSec;
            double Sp = he.Sp;
            double deltaP = m_DeltaP;
            // nTL channels of type TL; the remainder of N goes to TM.
            int nTM = N - nTL;
            int n1, n2;
            double u1, u2, u3, u4, alphaHotTL, alphaHot, alphaColdTL, alphaCold;
            if (nTL % 2 == 0)
            {
                n1 = nTL / 2;
            }
            else
            {
                n1 = (nTL - 1) / 2;
            }
            if (nTM % 2 == 0)
            {
                n2 = nTM / 2;
            }
            else
            {
                n2 = (nTM - 1) / 2;
            }
            // Hot side uses the lower halves and the cold side below uses the upper halves, as in
            // the TK+TM case.
            if (!SolveSystem(n1, n2, rTL, rTM, m_RoHot, m_VfHot, m_G1, HeSide.Hot))
            {
                return new HotRecord() { Q = 0 };
            }
            u1 = m_SystemSolution.A1;
            u2 = m_SystemSolution.A2;

            if (nTL % 2 == 0)
            {
                n1 = nTL / 2;
            }
            else
            {
                n1 = (nTL + 1) / 2;
            }
            if (nTM % 2 == 0)
            {
                n2 = nTM / 2;
            }
            else
            {
                n2 = (nTM + 1) / 2;
            }
            if (!SolveSystem(n1, n2, rTL, rTM, m_RoCold, m_VfCold, m_G2, HeSide.Cold))
            {
                return new HotRecord() { Q = 0 };
            }
            u3 = m_SystemSolution.A1;
            u4 = m_SystemSolution.A2;
            
            double dTK, dTM, dCK, dCM;
            dTK = GetDeltaEqual(rTL, HeSide.Hot);
            dTM = GetDeltaEqual(rTM, HeSide.Hot);
            dCK = GetDeltaEqual(rTL, HeSide.Cold);
            dCM = GetDeltaEqual(rTM, HeSide.Cold);
            double dPTK, dPCK;
            // Pressure drop comes from the TL record and TL velocities; the first out value is
            // hot.
            ComputeDC(ref rTL, u1, u3, out dPCK, out dPTK);
            double Wop1 = u1 * dTK / m_VfHot;
            double Wop2 = u2 * dTM / m_VfHot;
            double Wop3 = u3 * dCK / m_VfCold;
            double Wop4 = u4 * dCM / m_VfCold;
            //Критерий Прандтля
            double PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
            alphaHotTL = ComputeNu(Wop1, PrHot, rTL, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / dTK;
            //Критерий Нусельта
            alphaHot = ComputeNu(Wop2, PrHot, rTM, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / dTM;
            //Критерий Нусельта объединенный
            double NuK = (alphaHotTL * nTL + alphaHot * nTM) / (nTL + nTM);
            double PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
            alphaColdTL = ComputeNu(Wop3, PrCold, rTL, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / dCK;
            alphaCold = ComputeNu(Wop4, PrCold, rTM, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / dCM;
            double NuM = (alphaColdTL * nTL + alphaCold * nTM) / (nTL + nTM);

            Kc = m_KM * 1.0 / (1.0 / NuK + 1.0 / NuM + deltaP / m_lambdaP);
            SpSec = Sp * (nTM + nTL - 1.0);
            Ki = m_Q / (SpSec * dT);

            Kqa = K(Kc / m_KM, NuK, NuM, deltaP);
            Dt0 = Kqa * SpSec * dT;
            double R = GetR(Ki, Kc);
            // Configure marks the record as TM+TL so that TechPolyticSolution can later route it
            // to TechPolytic_TMTL.
            return new HotRecord()
            {
                dT = dT,
                Mixed = true,
                ChannelsCount = nTL,
                ChannelCount_TM = nTM,
                ChannelType1 = Channel.TL,
                Q = Dt0,
                OutDQ = (Kc - Ki) / Ki * 100,
                K = Kqa,
                Ki = Ki,
                Kc = Kc,
                Square = SpSec,
                WPHot = WPhot,
                WPCold = WPcold,
                dPpHot = dPpHot,
                dPpCold = dPpCold,
                WCHot = u1,
                WCCold = u3,
                dPcHot = dPCK,
                dPcCold = dPTK,
                WCHot_TM = u2,
                WCCold_TM = u4,
                R = R,
                Configure = KitConstant.TMTL
            };
        }
        #endregion

        #region Выбор схем
        #region ТК и ТМ
        /// <summary>
        /// Bisects the total channel count between Nmin and Nmax. At each midpoint it tries TM
        /// counts upward and keeps the first split that meets the duty and both pressure limits.
        /// The upper bound then drops to that midpoint, otherwise the lower bound rises.
        /// </summary>
        private HotRecord ChooseTKTM(HotRecord rTK, HotRecord rTM, double dT, ref HotExchanger he, int Nmin, int Nmax, bool xgmFlag = false)
        {
            HotRecord record = null;
            HotRecord recordTemp = null;
            double delP, delC, dePP, deCP;
            // Pipe drops and WP values are the same for every split, so they are computed once
            // before the search.
            ComputeDP(ref he, out dePP, out deCP, out delP, out delC);
            int N_Min = Nmin;
            int N_Max = Nmax;
            int N_1 = 1;
            double deP, deT;
            int ntm;
            bool stop = false;

            // Only midpoints are evaluated, never Nmin or Nmax themselves, so bounds that are
            // already adjacent return null straight away.
            while (System.Math.Abs(N_Max - N_Min) > 1)
            {
                N_1 = (N_Max + N_Min) / 2;
                // The TM count runs from 3 to N_1 - 2, leaving at least two TK channels; a
                // midpoint below 5 has no split to try and counts as a failure.
                int NtmMin = 3;
                int NtmMax = N_1 - 2;

                stop = false;
                for (int j = NtmMin; j <= NtmMax; j++)
                {
                    ntm = j;
                    recordTemp = GetMixedSolutionTKTM(rTK, rTM, dT, ref he, N_1, ntm, dePP, deCP, delP, delC);
                    // A split qualifies only if Q reaches m_Q and total hot and cold drops (pipe
                    // plus channel) stay strictly below their limits.
                    if (recordTemp.Q >= m_Q)
                    {
                        deP = dePP + recordTemp.dPcHot;
                        deT = deCP + recordTemp.dPcCold;
                        if (deP < m_deltaPHot && deT < m_deltaPCold)
                        {
                            // With xgmFlag set, only splits with an odd TK count are accepted.
                            if (!xgmFlag || recordTemp.ChannelsCount % 2 != 0)
                            {
                                stop = true;
                                break;
                            }
                        }
                    }
                }
                // Since the inner loop stops at the first qualifying TM count, the kept record has
                // the smallest working TM share for this total.
                if (stop)
                {
                    N_Max = N_1;
                    record = recordTemp;
                }
                else
                {
                    N_Min = N_1;
                }
            }
            // Null means no midpoint produced a qualifying split.
            if (record != null)
            {
                // Frame setup uses the full channel total plus one.
                SetupDFrame(ref record, ref he, record.ChannelsCount + record.ChannelCount_TM + 1, KitConstant.TKTM);
            }
            return record;
        }
        #endregion

        #region TM и TL
        /// <summary>
        /// Same bisection as ChooseTKTM for TM+TL splits, without the odd-count option.
        /// </summary>
        private HotRecord ChooseTMTL(HotRecord rTM, HotRecord rTL, double dT, ref HotExchanger he, int Nmin, int Nmax)
        {
            HotRecord record = null;
            HotRecord recordTemp = null;
            double delP, delC, dePP, deCP;
            ComputeDP(ref he, out dePP, out deCP, out delP, out delC);
            // Both bounds are shifted up by one before the search, so Nmin 20 and Nmax 30 bisect
            // between 21 and 31.
            int N_Min = Nmin + 1;
            int N_Max = Nmax + 1;
            int N_1 = 1;
            double deP, deT;
            int ntm;
            bool stop = false;

            while (System.Math.Abs(N_Max - N_Min) > 1)
            {
                N_1 = (N_Max + N_Min) / 2;
                int NtmMin = 3;
                int NtmMax = N_1 - 2;

                stop = false;
                for (int j = NtmMin; j <= NtmMax; j++)
                {
                    ntm = j;
                    // The arguments are passed in the order GetMixedSolutionTMTL expects, TL
                    // record first, which differs from this method's own parameter order.
                    recordTemp = GetMixedSolutionTMTL(rTL, rTM, dT, ref he, N_1, ntm, dePP, deCP, delP, delC);
                    if (recordTemp.Q >= m_Q)
                    {
                        deP = dePP + recordTemp.dPcHot;
                        deT = deCP + recordTemp.dPcCold;
                        if (deP < m_deltaPHot && deT < m_deltaPCold)
                        {
                            stop = true;
                            break;
                        }
                    }
                }
                if (stop)
                {
                    N_Max = N_1;
                    record = recordTemp;
                }
                else
                {
                    N_Min = N_1;
                }
            }
            if (record != null)
            {
                SetupDFrame(ref record, ref he, record.ChannelsCount + record.ChannelCount_TM + 1, KitConstant.TMTL);
            }
            return record;
        }
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Подбор начального решения
        /// </summary>
        private HotExchanger ChooseTKTL(HotExchanger he, double dT)
        {
            // Builds a result exchanger from he and fills it with at most one TK+TL record; null
            // means nothing was found.
            HotExchanger sol = CreateHotExchanger(he);
            sol.Name = he.Name;
            sol.FrameType = he.FrameType;
            HotRecord rTK, rTL;
            // подсчет перепада давления в трубах
            SetDeltaP(ref he);
            // SetDeltaP fills m_DeltaP, which every Kc in this class reads, and a negative value
            // stops the search.
            if (m_DeltaP < 0)
            {
                return null;
            }

            // решения основных схем
            HotRecord recordTK = null;

            // Mixing needs more than one channel record in the exchanger.
            if (he.Count > 1)
            {
                rTK = he.GetRecord(Channel.TK);
                rTL = he.GetRecord(Channel.TL);

                int N_2 = he.GetMaxChannels(m_nMaxPowerIndex);
                // Each bound is that type's channel count from GetChannels, capped by the largest
                // allowed count.
                int N_Max = System.Math.Min(GetChannels(he, rTL), N_2);
                int N_Min = System.Math.Min(GetChannels(he, rTK), N_2);
                if (N_Min >= he.MinChannels && N_Max >= he.MinChannels)
                {
                    // The TL record is passed in the TM role, so ChooseTKTM bisects TK+TL splits
                    // with the TK+TM evaluation code.
                    recordTK = ChooseTKTM(rTK, rTL, dT, ref he, N_Min, N_Max);
                    if (recordTK != null)
                    {
                        // The record comes back labelled TK+TM and is relabelled here; SetupDFrame
                        // inside the chooser has already run with the TK+TM tag.
                        recordTK.Configure = KitConstant.TKTL;
                        sol.AddHotRecord(recordTK);  //Добавим полученное решение;   
                    }
                }
            }

            if (sol.Count > 0)
            {
                return sol;
            }

            return null;
        }

        /// <summary>
        /// Техполитическое решение для одной из схем
        /// </summary>
        private HotExchanger TechPolyticSolution(HotExchanger he, HotExchanger sol, double dT)
        {
            // Looks for another solution only when the first record of sol has Kc above m_Kmax;
            // otherwise, or when nothing is found, it returns null.
            if (sol == null)
            {
                return null;
            }
            //Обязательно получаем лучшее по минимальной цене решение
            HotExchanger newSol = null;
            HotRecord solRecord = sol.GetRecord(0);
            if (solRecord.Kc > m_Kmax)
            {
                HotRecord bestRecord = null;

                // PTOType 0 uses the per-scheme searches; any other value goes to
                // TechPolyticTinkered further down.
                if (he.PTOType == 0)
                {
                    int N;
                    // Mixed schemes are tried only when he allows mixing and its name is not in
                    // the xgm name list.
                    if (he.CalcMix && !((PTO_Name)m_xgmNames).IsIn(he.Name))
                    {
                        if (!solRecord.Mixed)
                        {
                            // A single-type record supplies its own channel count as the start
                            // count N.
                            N = solRecord.ChannelsCount;
                            if (solRecord.ChannelType == Channel.TK)
                            {
                                HotRecord rTK = he.GetRecord(Channel.TK);
                                bestRecord = TechPolytic_Simple(rTK, N, dT, ref he);
                            }
                            else if (solRecord.ChannelType == Channel.TM)
                            {
                                HotRecord rTK = he.GetRecord(Channel.TK);
                                HotRecord rTM = he.GetRecord(Channel.TM);

                                // For TM both a TK+TM mix and plain TM are tried, and the plain
                                // result replaces the mix if the mix failed or uses fewer channels
                                // than the mix total.
                                bestRecord = TechPolytic_TKTM(rTK, rTM, dT, ref he, N);
                                HotRecord recordSimple = TechPolytic_Simple(rTM, N, dT, ref he);
                                if (bestRecord == null && recordSimple != null)
                                {
                                    bestRecord = recordSimple;
                                }
                                else
                                {
                                    // With equal channel counts the mixed record is kept.
                                    if (bestRecord != null && recordSimple != null
                                        && recordSimple.ChannelsCount < (bestRecord.ChannelsCount + bestRecord.ChannelCount_TM))
                                    {
                                        bestRecord = recordSimple;
                                    }
                                }
                            }
                            else if (solRecord.ChannelType == Channel.TL)
                            {
                                // TK+TL needs both records, so with only one record present only
                                // plain TL is tried.
                                if (he.Count > 1)
                                {
                                    HotRecord rTK = he.GetRecord(Channel.TK);
                                    HotRecord rTL = he.GetRecord(Channel.TL);

                                    bestRecord = TechPolytic_TKTL(rTK, rTL, dT, ref he, N);
                                    HotRecord recordSimple = TechPolytic_Simple(rTL, N, dT, ref he);
                                    if (bestRecord == null && recordSimple != null)
                                    {
                                        bestRecord = recordSimple;
                                    }
                                    else
                                    {
                                        if (bestRecord != null && recordSimple != null
                                            && recordSimple.ChannelsCount < (bestRecord.ChannelsCount + bestRecord.ChannelCount_TM))
                                        {
                                            bestRecord = recordSimple;
                                        }
                                    }
                                }
                                else
                                {
                                    HotRecord rTL = he.GetRecord(Channel.TL);
                                    bestRecord = TechPolytic_Simple(rTL, N, dT, ref he);
                                }
                            }
                        }
                        else
                        {
                            // A mixed record starts from its full channel total and is routed by
                            // its Configure tag.
                            N = solRecord.ChannelsCount + solRecord.ChannelCount_TM;
                            if (solRecord.Configure == KitConstant.TKTM)
                            {
                                HotRecord rTK = he.GetRecord(Channel.TK);
                                HotRecord rTM = he.GetRecord(Channel.TM);
                                bestRecord = TechPolytic_TKTM(rTK, rTM, dT, ref he, N);
                            }
                            else if (solRecord.Configure == KitConstant.TKTL)
                            {
                                HotRecord rTK = he.GetRecord(Channel.TK);
                                HotRecord rTL = he.GetRecord(Channel.TL);
                                bestRecord = TechPolytic_TKTL(rTK, rTL, dT, ref he, N);
                            }
                            else if (solRecord.Configure == KitConstant.TMTL)
                            {
                                HotRecord rTK = he.GetRecord(Channel.TK);
                                HotRecord rTM = he.GetRecord(Channel.TM);
                                HotRecord rTL = he.GetRecord(Channel.TL);
                                bestRecord = TechPolytic_TMTL(rTK, rTM, rTL, dT, ref he, N);
                            }
                        }
                    }
                    else
                    {
                        // Without mixing, each type is searched only in its own plain scheme.
                        N = solRecord.ChannelsCount;
                        if (solRecord.ChannelType == Channel.TK)
                        {
                            bestRecord = TechPolytic_Simple(he.GetRecord(Channel.TK), N, dT, ref he);
                        }
                        else if (solRecord.ChannelType == Channel.TM)
                        {
                            bestRecord = TechPolytic_Simple(he.GetRecord(Channel.TM), N, dT, ref he);
                        }
                        else if (solRecord.ChannelType == Channel.TL)
                        {
                            bestRecord = TechPolytic_Simple(he.GetRecord(Channel.TL), N, dT, ref he);
                        }
                    }
                }
                else  // для тех пто, в которых надо еще выбирать оптимальное решение по весу
                {
                    // The TL record is taken for TL and for any type other than TK and TM.
                    HotRecord zeroRecord = null;
                    if (solRecord.ChannelType == Channel.TK)
                    {
                        zeroRecord = he.GetRecord(Channel.TK);
                    }
                    else if (solRecord.ChannelType == Channel.TM)
                    {
                        zeroRecord = he.GetRecord(Channel.TM);
                    }
                    else
                    {
                        zeroRecord = he.GetRecord(Channel.TL);
                    }
                    // The index of the earlier solution is passed on together with the matching
                    // channel record.
                    bestRecord = TechPolyticTinkered(zeroRecord, sol.TP.SolutionIndex, dT, ref he);
                }
                // The result is wrapped in a fresh exchanger that contains only this record.
                if (bestRecord != null)
                {
                    newSol = CreateHotExchanger(he);
                    newSol.AddHotRecord(bestRecord);
                }
            }
            return newSol;
        }

        /// <summary>
        /// Техполитический расчёт
        /// </summary>
        /// <param name="NStart">Начальное количество труб</param>
        private HotRecord TechPolytic_TMTL(HotRecord rTK, HotRecord rTM, HotRecord rTL, double dT, ref HotExchanger he, int NStart)
        {
            // Set only by an accepted split; it also ends both loops below.
            HotRecord record = null;

            double dPptHot, dPptCold, WPHot, WPCold, Kc, Ki, Kqa, Dt0, SpSec;
            double Sp = he.Sp;
            double deltaP = m_DeltaP;

            int n1, n2;
            double u1, u2, u3, u4, alphaHotTL, alphaHot, alphaColdTL, alphaCold;

            // N2 is an exclusive upper limit: N runs from NStart up to N2 - 1, and no count is
            // tried when NStart is already at or above N2.
            int N2 = he.GetMaxChannels(m_nMaxPowerIndex);
            ComputeDP(ref he, out dPptHot, out dPptCold, out WPHot, out WPCold);
            int N;
            for (N = NStart; N < N2; N++)
            {
                // j is the TL count, from 2 up to N - 3, so the TM count N - j is at least 3; the
                // first j that qualifies is kept.
                for (int j = 2; j < N - 2; j++)
                {
                    //вычисление N1,N2,N3,N4
                    int Nline1 = j;
                    int Nline2 = N - Nline1;
                    if (Nline1 % 2 == 0)
                    {
                        n1 = Nline1 / 2;
                    }
                    else
                    {
                        n1 = (Nline1 - 1) / 2;
                    }
                    if (Nline2 % 2 == 0)
                    {
                        n2 = Nline2 / 2;
                    }
                    else
                    {
                        n2 = (Nline2 - 1) / 2;
                    }
                    // A failed hot solve skips this split without trying the cold side.
                    if (SolveSystem(n1, n2, rTL, rTM, m_RoHot, m_VfHot, m_G1, HeSide.Hot))
                    {
                        u1 = m_SystemSolution.A1;
                        u2 = m_SystemSolution.A2;

                        if (Nline1 % 2 == 0)
                        {
                            n1 = Nline1 / 2;
                        }
                        else
                        {
                            n1 = (Nline1 + 1) / 2;
                        }
                        if (Nline2 % 2 == 0)
                        {
                            n2 = Nline2 / 2;
                        }
                        else
                        {
                            n2 = (Nline2 + 1) / 2;
                        }

                        // Cold side takes the upper halves of odd groups, as in
                        // GetMixedSolutionTMTL.
                        if (SolveSystem(n1, n2, rTL, rTM, m_RoCold, m_VfCold, m_G2, HeSide.Cold))
                        {
                            u3 = m_SystemSolution.A1;
                            u4 = m_SystemSolution.A2;

                            double dTK, dTM, dCK, dCM;
                            dTK = GetDeltaEqual(rTL, HeSide.Hot);
                            dTM = GetDeltaEqual(rTM, HeSide.Hot);
                            dCK = GetDeltaEqual(rTL, HeSide.Cold);
                            dCM = GetDeltaEqual(rTM, HeSide.Cold);
                            double dPTK, dPCK;
                            ComputeDC(ref rTL, u1, u3, out dPCK, out dPTK);
                            // Unlike the choosers, a drop exactly at its limit is allowed here;
                            // only exceeding it skips the split.
                            if (dPptHot + dPCK > m_deltaPHot || dPptCold + dPTK > m_deltaPCold)
                            {
                                continue;
                            }
                            else
                            {
                                double Wop1 = u1 * dTK / m_VfHot;
                                double Wop2 = u2 * dTM / m_VfHot;
                                double Wop3 = u3 * dCK / m_VfCold;
                                double Wop4 = u4 * dCM / m_VfCold;

                                //Критерий Прандтля
                                double PrHot = m_CpHot * m_VfHot * m_RoHot / m_lambdaHot;
                                alphaHotTL = ComputeNu(Wop1, PrHot, rTL, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / dTK;
                                //Критерий Нусельта
                                alphaHot = ComputeNu(Wop2, PrHot, rTM, m_VfHot, m_VwHot, HeSide.Hot) * m_lambdaHot / dTM;
                                //Критерий Нусельта объединенный
                                double NuK = (alphaHotTL * Nline1 + alphaHot * Nline2) / (Nline1 + Nline2);

                                double PrCold = m_CpCold * m_VfCold * m_RoCold / m_lambdaCold;
                                alphaColdTL = ComputeNu(Wop3, PrCold, rTL, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / dCK;
                                alphaCold = ComputeNu(Wop4, PrCold, rTM, m_VfCold, m_VwCold, HeSide.Cold) * m_lambdaCold / dCM;
                                double NuM = (alphaColdTL * Nline1 + alphaCold * Nline2) / (Nline1 + Nline2);

                                Kc = m_KM * 1.0 / (1.0 / NuK + 1.0 / NuM + deltaP / m_lambdaP);
                                SpSec = Sp * (Nline2 + Nline1 - 1.0);
                                Ki = m_Q / (SpSec * dT);
                                Kqa = K(Kc / m_KM, NuK, NuM, deltaP);
                                Dt0 = Kqa * SpSec * dT;
                                double R = GetR(Ki, Kc);
                                // A split is accepted only if it carries the duty and its Kc stays
                                // under m_Kmax, the same ceiling whose breach made
                                // TechPolyticSolution call this search.
                                if (Dt0 >= m_Q && Kc < m_Kmax)
                                {
                                    record = new HotRecord();
                                    record.dT = dT;
                                    record.Mixed = true;
                                    record.ChannelsCount = Nline1;
                                    record.ChannelCount_TM = Nline2;
                                    record.ChannelType1 = Channel.TL;
                                    record.Q = Dt0;
                                    record.OutDQ = (Kc - Ki) / Ki * 100;
                                    record.K = Kqa;
                                    record.Ki = Ki;
                                    record.Kc = Kc;
                                    record.Square = SpSec;
                                    record.WPHot = WPHot;
                                    record.WPCold = WPCold;
                                    record.dPpHot = dPptHot;
                                    record.dPpCold = dPptCold;
                                    record.WCHot = u1;
                                    record.WCCold = u3;
                                    record.dPcHot = dPCK;
                                    record.dPcCold = dPTK;
                                    record.WCHot_TM = u2;
                                    record.WCCold_TM = u4;
                                    record.R = R;
                                    // Frame setup uses N + 1, and N equals the TL count plus the
                                    // TM count.
                                    SetupDFrame(ref record, ref he, N + 1, KitConstant.TMTL);
                                    break;
                                }
                            }
                        }
                    }
                }
                // The outer loop ends at the first total N that has an accepted split, so the
                // result has the smallest total from NStart upward.
                if (record != null)
                {
                    break;
                }
            }
            // If no TM+TL split fits, the search carries on with TK+TM, starting from the same
            // initial count.
            if (record == null)
            {
                record = TechPolytic_TKTM(rTK, rTM, dT, ref he, NStart);
            }
            return record;
        }
        #endregion
    }
}
