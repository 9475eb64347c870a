/*
 * Finds the two outlet temperatures of a two-stream heat exchanger by fixed-point iteration, with
 * m_bForwardFlow choosing the counterflow or parallel-flow formulas. SolveCheck_TMTL repeatedly
 * calls B_expr_TMTL, then X12_expr_TMTL and X43_expr_TMTL, rebuilding T2 and T4 from the inlet
 * temperatures. Each pass re-reads specific heats at the updated temperatures. CorrectTout
 * separately pulls outlet values back inside the inlet range.
 */
using System;
using MathCore;
using PhisicsDependency;
using TalveNex;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        #region TMTL
        #region TMTL.B_expr
        /// <summary>
        /// Вычисляет выражение для B(obj) обобщённого алгоритма для противоточных теплообменников (ТМ-ТЛ)
        /// </summary>
        /// <param name="Gamma">Отношение коэффициентов теплоотдач Gamma с гор. и хол. стороны</param>
        /// <param name="F">Отношение поверхностей теплообмена F со стороны ТМ и со стороны ТЛ</param>
        double B_expr_TMTL( Temperature t, HotRecord rTM, HotRecord rTL, int nTM, int nTL, PrimaryFeature ipHot, PrimaryFeature ipCold, double Gamma, double F )
        {
            // Specific heats are taken at the current iterate's temperatures, so B changes from
            // pass to pass as T2 and T4 move.
            double CH = ipHot.Cp(t.Thot, 0), CC = ipCold.Cp(t.Tcold, 1);
            double KTMTL = K_TMTL(t, rTM, rTL, nTM, nTL, ipHot, ipCold);
            // Counterflow uses the difference of the reciprocal heat-capacity rates. Parallel flow
            // uses their sum with a negative exponent, so B stays below 1 whenever Gamma, K and F
            // are positive.
            if (!m_bForwardFlow)
                return Math.Exp(Gamma * KTMTL * F * (1 / (CH * m_G1) - 1 / (CC * m_G2)));
            else
                return Math.Exp(-Gamma * KTMTL * F * (1 / (CH * m_G1) + 1 / (CC * m_G2)));
        }
        #endregion

        #region TMTL.Xexprs
        /// <summary>
        /// Вычисляет выражение для X12=(T1-T2)/(T1-T3)
        /// </summary>
        double X12_expr_TMTL( Temperature t, PrimaryFeature ipHot, PrimaryFeature ipCold, double B)
        {
            double CH = ipHot.Cp(t.Thot, 0), CC = ipCold.Cp(t.Tcold, 1);
            // The X12 result is the share of the inlet difference T1-T3 by which the hot stream
            // cools.
            if (!m_bForwardFlow)
                return (B - 1) / (B - CH * m_G1 / (CC * m_G2));
            else
                return (1 - B) / (1 + CH * m_G1 / (CC * m_G2));
        }

        /// <summary>
        /// Вычисляет выражение для X43=(T4-T3)/(T1-T3)
        /// </summary>
        double X43_expr_TMTL( Temperature t, PrimaryFeature ipHot, PrimaryFeature ipCold, double B)
        {
            double CH = ipHot.Cp(t.Thot, 0), CC = ipCold.Cp(t.Tcold, 1);
            // The X43 result is the share of T1-T3 by which the cold stream warms, built from the
            // same B and capacity-rate ratio.
            if (!m_bForwardFlow)
                return (B - 1) / (CC * m_G2 * B / (CH * m_G1) - 1);
            else
                return (1 - B) / (CC * m_G2 / (CH * m_G1) + 1);
        }
        #endregion

        #region TMTL.SolveSystem
        /// <summary>
        /// Решает проверочный вариант с известными начальными параметрами, решая систему уравнений итерационно, используя
        /// выражения нахождения Xiiиз B_expr
        /// </summary>
        bool SolveCheck_TMTL( Temperature t, HotRecord rTM, HotRecord rTL, int nTM, int nTL, PrimaryFeature ipHot, PrimaryFeature ipCold, double Gamma, double F)
        {
            bool bConvIsOk = true;
            double B = 0, X12, X43;
            Temperature tt = new Temperature(t);
            int iIter = 0;
            // Starting guesses: both outlets at the inlet midpoint for counterflow; for parallel
            // flow, 3/4 and 1/4 of the way between the inlets.
            if (!m_bForwardFlow) { tt.T2 = (T1 + T3) / 2; tt.T4 = (T1 + T3) / 2; }
            else { tt.T2 = 0.75 * T1 + 0.25 * T3; tt.T4 = 0.25 * T1 + 0.75 * T3; }
            double T2new = 0, T4new = 0, eps;
            // Measured against zero, so the loop is entered unless both guesses are near zero.
            eps = Math.Abs(tt.T2 - T2new) + Math.Abs(tt.T4 - T4new);
            while (eps > 0.01)
            {
                B = B_expr_TMTL(tt, rTM, rTL, nTM, nTL, ipHot, ipCold, Gamma, F);
                X12 = X12_expr_TMTL(tt, ipHot, ipCold, B);
                X43 = X43_expr_TMTL(tt, ipHot, ipCold, B);
                // Example: T1=100, T3=20, X12=0.25 gives T2new = 100 - 0.25*80 = 80.
                T2new = tt.T1 - X12 * (tt.T1 - tt.T3);
                T4new = X43 * (tt.T1 - tt.T3) + tt.T3;
                eps = Math.Abs(tt.T2 - T2new) + Math.Abs(tt.T4 - T4new);
                tt.T2 = T2new; tt.T4 = T4new;
                // After 40 passes the result is flagged as not converged, and the last values are
                // kept.
                if (++iIter > 40) { bConvIsOk = false; break; }
            }
            // Stored even when convergence failed; the caller must check the return value.
            m_SystemSolution.A1 = T2new; m_SystemSolution.A2 = T4new;
            return bConvIsOk;
        }
        #endregion
        #endregion


        #region Верификация расчётных данных
        bool CorrectTout(double T1, double T2, double T3, double T4, out double t2out, out double t4out)
        {
            double R = 1; // отступ от края
            bool bCorr = false;
            // Example: m_T3=20, T2=19 gives t2out=21. The result is true if either outlet was
            // moved.
            if (T2 <= m_T3) { t2out = m_T3 + R; bCorr = true; }
            else t2out = T2;
            if (T4 >= m_T1) { t4out = m_T1 - R; bCorr = true; }
            else t4out = T4;
            return bCorr;
        }
        #endregion
    }
}
