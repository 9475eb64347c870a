/*
 * Describes a working medium for property lookups at a temperature and a shell index.
 * PrimaryFeature keeps the shared settings (names, temperature range, state, web flag) and
 * declares the property functions. PhisicFeature evaluates four dependencies supplied through its
 * Set methods, first writing the shell's ProcHot or ProcCold value into Glicol or Salt
 * dependencies. CombineFeature instead pairs a liquid and an air feature with the air functions
 * TS, PS and DH, and returns zero or null for the liquid-style members. On a PhisicFeature the Set
 * methods must be called before the property methods, since unset dependencies are null.
 */
using MathCore;
using Utility;

namespace PhisicsDependency
{
    public abstract class PrimaryFeature
    {
        private string m_name = "Default";
        private string m_englishName = "Default";
        private string m_guid = "";
        public abstract double Wmax { get; }
        public string guid
        {
            get { return m_guid; }
            set { m_guid = value; }
        }
        public string EnglishName
        {
            get { return m_englishName; }
            set { m_englishName = value; }
        }
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        public abstract bool Mixed { get; set; }
        #region расчет зависимостей в рабочей точке
        public abstract double Lambda(double t, int Shell);
        public abstract double Cp(double t, int Shell);
        public abstract double Ro(double t, int Shell);
        public abstract double Vf(double t, int Shell);
        public abstract double Dif_Cp(double t, int Shell);
        #endregion

        public abstract int ProcHot { get; set; }
        public abstract int ProcCold { get; set; }
        public abstract int MinProc { get; set; }
        public abstract int MaxProc { get; set; }

        private double m_MinT;
        public double MinT
        {
            get { return m_MinT; }
            set { m_MinT = value; }
        }

        /// <summary>
        /// MinT starts at 0 and MaxT at 160; the setters do not check one against the other.
        /// </summary>
        private double m_MaxT = 160;
        public double MaxT
        {
            get { return m_MaxT; }
            set { m_MaxT = value; }
        }

        #region свойства феча
        public abstract void SetLambda(IDependency lambda);
        public abstract void SetCp(IDependency cp);
        public abstract void SetVf(IDependency vf);
        public abstract void SetRo(IDependency ro);
        public abstract IDependency GetLambda();
        public abstract IDependency GetCp();
        public abstract IDependency GetVf();
        public abstract IDependency GetRo();
        #endregion

        /// <summary>
        /// Starts at 1; nothing in these classes reads it.
        /// </summary>
        private int m_state = 1;
        public int State
        {
            get { return m_state; }
            set { m_state = value; }
        }

        /// <summary>
        /// Selects the Wmax branch in the derived classes.
        /// </summary>
        private bool m_isWeb;
        public bool isWeb
        {
            get { return m_isWeb; }
            set { m_isWeb = value; }
        }
        /// <summary>
        /// Returns Name, so the object's string form is "Default" until a name is set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    public class PhisicFeature : PrimaryFeature
    {
        /// <summary>
        /// Shell 0 picks ProcHot; any other value, negatives included, picks ProcCold.
        /// </summary>
        private double GetK(int Shell)
        {
            return Shell == 0 ? m_ProcHot : m_ProcCold;
        }
        /// <summary>
        /// The shell's value is written into a Glicol (M) or Salt (K) dependency just before Value,
        /// so that dependency object keeps the setting of the last shell asked for; other
        /// dependency types are evaluated unchanged. A null dependency throws
        /// NullReferenceException at dep.Value.
        /// </summary>
        private double GetValue(IDependency dep, double t, int shell)
        {
            if (dep is Glicol)
                (dep as Glicol).M = GetK(shell);
            else if (dep is Salt)
                (dep as Salt).K = GetK(shell);
            return dep.Value(t);
        }

        private bool m_bMixed;
        public override bool Mixed
        {
            get { return m_bMixed; }
            set { m_bMixed = value; }
        }
        public override int ProcHot
        {
            get { return m_ProcHot; }
            set { m_ProcHot = value; }
        }
        public override int ProcCold
        {
            get { return m_ProcCold; }
            set { m_ProcCold = value; }
        }
        public override int MinProc
        {
            get { return m_MinProc; }
            set { m_MinProc = value; }
        }
        public override int MaxProc
        {
            get { return m_MaxProc; }
            set { m_MaxProc = value; }
        }
        /// <summary>
        /// Both shells start at 20 within a 30 to 70 range; the setters do not enforce MinProc ≤
        /// value ≤ MaxProc.
        /// </summary>
        private int m_ProcHot = 20;
        private int m_ProcCold = 20;
        private int m_MinProc = 30;
        private int m_MaxProc = 70;

        #region методы расчета зависимотей в рабочей точке(заточено под жидкости)
        public override void SetLambda(IDependency lambda) { m_lambda = lambda; }
        public override void SetCp(IDependency cp) { m_cp = cp; }
        public override void SetVf(IDependency vf) { m_vf = vf; }
        public override void SetRo(IDependency ro) { m_ro = ro; }
        private IDependency m_lambda;
        private IDependency m_cp;
        private IDependency m_vf;
        private IDependency m_ro;
        public override IDependency GetLambda() { return m_lambda; }
        public override IDependency GetCp() { return m_cp; }
        public override IDependency GetVf() { return m_vf; }
        public override IDependency GetRo() { return m_ro; }
        #endregion

        /// <summary>
        /// 6 when isWeb is false, otherwise KitConstant.wMax_Ecom.
        /// </summary>
        public override double Wmax
        {
            get
            {
                if (!isWeb)
                    return 6;
                return KitConstant.wMax_Ecom;
            }
        }

        public override double Lambda(double t, int Shell)
        {
            return GetValue(m_lambda, t, Shell);
        }
        public override double Cp(double t, int Shell)
        {
            return GetValue(m_cp, t, Shell);
        }
        public override double Ro(double t, int Shell)
        {
            return GetValue(m_ro, t, Shell);
        }
        /// <summary>
        /// Same shell handling as GetValue, except that the first type check is for Glicol_VF
        /// rather than Glicol.
        /// </summary>
        public override double Vf(double t, int Shell)
        {
            if (m_vf is Glicol_VF)
                (m_vf as Glicol_VF).M = GetK(Shell);
            else if (m_vf is Salt)
                (m_vf as Salt).K = GetK(Shell);
            return m_vf.Value(t);
        }
        /// <summary>
        /// Calls Dif_Value on the cp dependency after the same shell handling, so SetCp must have
        /// been called.
        /// </summary>
        public override double Dif_Cp(double t, int Shell)
        {
            if (m_cp is Glicol)
                (m_cp as Glicol).M = GetK(Shell);
            else if (m_cp is Salt)
                (m_cp as Salt).K = GetK(Shell);
            return m_cp.Dif_Value(t);
        }
    }
    #region комбинированный фич
    /// <summary>
    /// Liquid and Air are only stored and returned; the property methods below do not use them.
    /// </summary>
    public class CombineFeature : PrimaryFeature
    {
        PhisicFeature m_liquid;
        PhisicFeature m_air;
        public override double Wmax
        {
            get
            {
                if (!isWeb) 
                    return 6;
                return KitConstant.wMax_Ecom;
            }
        }
        public PhisicFeature Liquid { get { return m_liquid; } set { m_liquid = value; } }
        public PhisicFeature Air { get { return m_air; } set { m_air = value; } }

        #region свойства воздуха
        IDependency m_airTs;
        IDependency m_airPs;
        IAirDH m_airDH;

        /// <summary>
        /// DH, TS and PS must be assigned before AirDH, AirTs and AirPs are called; each call
        /// forwards directly, so an unassigned field throws NullReferenceException.
        /// </summary>
        public IAirDH DH { get { return m_airDH; } set { m_airDH = value; } }

        public IDependency TS { get { return m_airTs; } set { m_airTs = value; } }
        public IDependency PS { get { return m_airPs; } set { m_airPs = value; } }
        public double AirTs(double P)
        {
            return m_airTs.Value(P);
        }
        public double AirPs(double T)
        {
            return m_airPs.Value(T);
        }
        #endregion
        /// <summary>
        /// Passes the fractions through, so with an AirWaterDH it returns the heat value times Xin
        /// − Xout.
        /// </summary>
        public double AirDH(double T, double Xin, double Xout)
        {
            return m_airDH.Value(T, Xin, Xout);
        }
        public double AirDH(double T)
        {
            return m_airDH.Value(T);
        }
        #region расчет зависимостей в рабочей точке(заточено под жидкости)
        /// <summary>
        /// All five liquid-style property methods return 0 for any t and Shell.
        /// </summary>
        public override double Lambda(double t, int Shell)
        {
            return 0;
        }
        public override double Cp(double t, int Shell)
        {
            return 0;
        }
        public override double Ro(double t, int Shell)
        {
            return 0;
        }
        public override double Vf(double t, int Shell)
        {
            return 0;
        }
        public override double Dif_Cp(double t, int Shell)
        {
            return 0;
        }
        #endregion
        #region свойства физики
        /// <summary>
        /// Always false; assignments are discarded.
        /// </summary>
        public override bool Mixed
        {
            get { return false; }
            set { }
        }
        /// <summary>
        /// Plain auto-properties starting at 0, unlike PhisicFeature's 20/20/30/70 defaults.
        /// </summary>
        public override int ProcHot { get; set; }
        public override int ProcCold { get; set; }

        public override int MinProc { get; set; }
        public override int MaxProc { get; set; }
        #endregion
        #region свойства феча
        /// <summary>
        /// The setters ignore their argument and the getters return null, so copying dependencies
        /// from a CombineFeature yields nulls.
        /// </summary>
        public override void SetLambda(IDependency lambda) { }
        public override void SetCp(IDependency cp) { }
        public override void SetVf(IDependency vf) { }
        public override void SetRo(IDependency ro) { }
        public override IDependency GetLambda() { return null; }
        public override IDependency GetCp() { return null; }
        public override IDependency GetVf() { return null; }
        public override IDependency GetRo() { return null; }
        #endregion
    }
    #endregion
}
