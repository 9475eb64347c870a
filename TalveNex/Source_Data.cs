/*
 * Holds and balances the input of a two-section cooling calculation, in which one hot stream
 * (pfHot, G1) gives heat in section 1 (T1→T2) and section 2 (T2→T3). Section 1 heats the pfCold1
 * stream (G3, T6→T7) and section 2 heats the pfCold2 stream (G2, T4→T5). The usual path is FillTG
 * to read form values, ConvertToSI for flows and pressures, then RestoreBalance to derive the
 * missing flow or outlet temperature of each section, and finally the range checks. The three
 * PrimaryFeature members start null and must be assigned before the balance, the range checks or a
 * density-based conversion run.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Utility;
using PhisicsDependency;

namespace TalveNex
{
    /// <summary>
    /// Attribute that attaches a name and a message to a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class HeatBalanceAttribute : System.Attribute
    {
        public string name;
        public string message;

        public HeatBalanceAttribute(string _name, string _message)
        {
            name = _name;
            message = _message;
        }
    }
    public class SourceData2sectionCool
    {
        public double T1 { get; set; }
        public double T2 { get; set; }
        public double T3 { get; set; }
        public double T4 { get; set; }
        public double T5 { get; set; }
        public double T6 { get; set; }
        public double T7 { get; set; }

        public double Q1 { get; set; }
        public double Q2 { get; set; }
        public double G1 { get; set; }
        public double G2 { get; set; }
        public double G3 { get; set; }

        public double P11 { get; set; }
        public double P12 { get; set; }
        public double P21 { get; set; }
        public double P22 { get; set; }

        public double dQ1 { get; set; }
        public double dQ2 { get; set; }
        public double P { get; set; }
        public int plateThicknessIndex { get; set; }
        public bool FlangeInclude { get; set; }
        public bool MonoblockCalculation { get; set; }
        public bool SeparateSectionsCalculation { get; set; }
        public bool SeparateSameSectionsCalculation { get; set; }
        public int searchPropertyMonoblock { get; set; }
        public int pheIndexMonoblock { get; set; }
        public int dnsIndexMonoblock { get; set; }
        public int searchPropertySection1 { get; set; }
        public int pheIndexSection1 { get; set; }
        public int dnsIndexSection1 { get; set; }
        public int searchPropertySection2 { get; set; }
        public int pheIndexSection2 { get; set; }
        public int dnsIndexSection2 { get; set; }
        public Guid guidG1 { get; set; }
        public Guid guidG2 { get; set; }
        public Guid guidG3 { get; set; }
        public Guid guidP11 { get; set; }
        public Guid guidP12 { get; set; }
        public Guid guidP21 { get; set; }
        public Guid guidP22 { get; set; }
        public PrimaryFeature pfHot { get; set; }
        public PrimaryFeature pfCold1 { get; set; }
        public PrimaryFeature pfCold2 { get; set; }

        /// <summary>
        /// Zeroes every temperature, flow and pressure through chained assignment. The fluids are
        /// left null and every unit GUID is Guid.Empty.
        /// </summary>
        public SourceData2sectionCool()
        {
            T6 = T7 = 0;
            T5 = T6;
            T4 = T5;
            T3 = T4;
            T2 = T3;
            T1 = T2;

            G3 = 0;
            G2 = G3;
            G1 = G2;


            P22 = 0;
            P21 = P22;
            P12 = P21;
            P11 = P12;

            dQ2 = dQ1 = 0;

            pfCold2 = pfCold1 = pfHot = null;
            searchPropertyMonoblock = 0;
            dnsIndexMonoblock = 0;
            pheIndexMonoblock = 0;
            searchPropertySection1 = 0;
            dnsIndexSection1 = 0;
            pheIndexSection1 = 0;
            searchPropertySection2 = 0;
            dnsIndexSection2 = 0;
            pheIndexSection2 = 0;
            P = 0;
            FlangeInclude = false;

            guidG1 = guidG2 = guidG3 = Guid.Empty;
            guidP11 = guidP12 = guidP21 = guidP22 = Guid.Empty;
        }

        /// <summary>
        /// Each control's Tag names a property of this class. The text is parsed as a double, and
        /// text that fails to parse writes 0. Because a double is written, the Tag has to name one
        /// of the double properties; controls with no Tag, or a Tag naming no property, are
        /// skipped.
        /// </summary>
        public void FillTG(System.Windows.Forms.Control[] controls)
        {
            Type type = this.GetType();

            foreach (Control c in controls)
            {
                if (c.Tag != null)
                {
                    PropertyInfo prop = type.GetProperty(c.Tag.ToString());
                    if (prop != null)
                    {
                        double res;
                        double.TryParse(c.Text, out res);
                        prop.SetValue(this, res, null);
                    }
                }
            }
        }

        /// <summary>
        /// Flows are converted only when positive, so a zero flow stays zero for RestoreBalance to
        /// compute.
        /// </summary>
        public void ConvertToSI()
        {
            GMeasureManager gMeasureManager = new GMeasureManager(1);
            RMeasureManager rMeasureManager = new RMeasureManager(0);

            if (G1 > 0)
            {
                double dens;

                // For this fixed unit GUID, the flow goes through ConvertFromM3hToSI with the
                // fluid density at the stream's mean temperature. Every other GUID is converted by
                // the measure manager directly.
                if (guidG1 == Guid.Parse("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4"))
                {
                    dens = pfHot.Ro((T1 + T3) / 2, 0);
                    G1 = gMeasureManager.ConvertFromM3hToSI(G1, dens);
                }
                else
                {
                    G1 = gMeasureManager.ConvertToSI(G1, guidG1);
                }
            }

            if (G2 > 0)
            {
                double dens;

                if (guidG2 == Guid.Parse("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4"))
                {
                    dens = pfCold2.Ro((T4 + T5) / 2, 0);
                    G2 = gMeasureManager.ConvertFromM3hToSI(G2, dens);
                }
                else
                {
                    G2 = gMeasureManager.ConvertToSI(G2, guidG2);
                }
            }

            if (G3 > 0)
            {
                double dens;

                if (guidG3 == Guid.Parse("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4"))
                {
                    dens = pfCold1.Ro((T6 + T7) / 2, 0);
                    G3 = gMeasureManager.ConvertFromM3hToSI(G3, dens);
                }
                else
                {
                    G3 = gMeasureManager.ConvertToSI(G3, guidG3);
                }
            }

            // Pressures are converted whatever their value, each with its own unit GUID.
            P11 = rMeasureManager.ConvertToSI(P11, guidP11);
            P12 = rMeasureManager.ConvertToSI(P12, guidP12);
            P21 = rMeasureManager.ConvertToSI(P21, guidP21);
            P22 = rMeasureManager.ConvertToSI(P22, guidP22);
        }

        /// <summary>
        /// Solves cp(mean) * G * (tout - tin) = Q for tout by Newton's method, with cp taken at the
        /// mean of tin and tout. The search starts at tin + 1 and runs at most 10 steps. It stops
        /// once a step moves less than 0.01 and returns the iterate reached before that last small
        /// step. If it never converges, the tenth iterate is returned.
        /// </summary>
        private double SolveOutEquation(PrimaryFeature pf, double G, double Q, double tin)
        {
            double tout = tin + 1;

            double cp, dif_cp;

            double funk, difunk, tout_r;

            for (int i = 0; i < 10; i++)
            {
                double middle = (tin + tout) / 2;
                cp = pf.Cp(middle, 0);
                dif_cp = pf.Dif_Cp(middle, 0);

                funk = cp * G * (tout - tin) - Q;

                // Derivative of the residual with respect to tout: cp contributes through the mean
                // temperature, hence dif_cp / 2, plus the plain cp term.
                difunk = G * (dif_cp / 2 * (tout - tin) + cp);
                tout_r = tout - funk / difunk;

                if (Math.Abs(tout_r - tout) < 0.01)
                {
                    break;
                }
                tout = tout_r;
            }
            return tout;
        }

        /// <summary>
        /// The hot stream's duty is split at T2 into Q1 (T1→T2) and Q2 (T2→T3), both using flow G1.
        /// Each section then derives whatever is unknown: a zero cold flow is computed from the
        /// duty and both cold temperatures; otherwise the cold outlet is solved from the flow.
        /// </summary>
        public void RestoreBalance()
        {
            // Расчет тепл. мощности
            Q1 = pfHot.Cp((T1 + T2) / 2, 0) * G1 * (T1 - T2);
            Q2 = pfHot.Cp((T2 + T3) / 2, 0) * G1 * (T2 - T3);

            if (G3 == 0)
            {
                // Divides by the cold-side temperature rise, so T7 equal to T6 makes this division
                // by zero.
                G3 = Q1 / (pfCold1.Cp((T7 + T6) / 2, 0) * (T7 - T6));
            }
            else
            {
                T7 = SolveOutEquation(pfCold1, G3, Q1, T6);
            }

            if (G2 == 0)
            {
                G2 = Q2 / (pfCold2.Cp((T5 + T4) / 2, 0) * (T5 - T4));
            }
            else
            {
                T5 = SolveOutEquation(pfCold2, G2, Q2, T4);
            }
        }

        /// <summary>
        /// Compares each stream's mean temperature with its fluid's range, both bounds inclusive,
        /// so it should run after RestoreBalance has filled in T5 and T7.
        /// </summary>
        public bool CheckTemperatures()
        {
            if ((T1 + T3) / 2 < pfHot.MinT || ((T1 + T3) / 2) > pfHot.MaxT) return false;
            if ((T4 + T5) / 2 < pfCold2.MinT || ((T4 + T5) / 2) > pfCold2.MaxT) return false;
            if ((T6 + T7) / 2 < pfCold1.MinT || ((T6 + T7) / 2) > pfCold1.MaxT) return false;

            return true;
        }

        /// <summary>
        /// Only fluids marked Mixed are checked; their ProcHot must lie within MinProc..MaxProc
        /// inclusive.
        /// </summary>
        public bool CheckPercentage()
        {
            if (pfHot.Mixed)
            {
                if (pfHot.ProcHot < pfHot.MinProc || pfHot.ProcHot > pfHot.MaxProc) return false;
            }

            if (pfCold2.Mixed)
            {
                if (pfCold2.ProcHot < pfCold2.MinProc || pfCold2.ProcHot > pfCold2.MaxProc) return false;
            }

            if (pfCold1.Mixed)
            {
                if (pfCold1.ProcHot < pfCold1.MinProc || pfCold1.ProcHot > pfCold1.MaxProc) return false;
            }

            return true;
        }
    }
}
