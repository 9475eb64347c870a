/*
 * Defines the abstract base that every dependency derives from, with Value(t) to override and a
 * numeric derivative built on it, along with concrete dependencies: constants, polynomials,
 * rational functions, glycol property formulas, air property correlations and an
 * exponential-hyperbolic law. Most classes are configured through constructors, SetCoeff or
 * properties before Value is called, and several keep null or zero defaults until then. Glicol_VF
 * combines two Glicol objects, and WaterAirVf builds a WaterAirRo internally from its own
 * pressure.
 */
using System;

namespace PhisicsDependency
{
    /// <summary>
    /// Интерфейс зависимости параметра от t
    /// </summary>
    public abstract class IDependency
    {
        public abstract double Value(double t);

        /// <summary>
        /// Производная
        /// </summary>
        public double Dif_Value(double t)
        {
            // This is a forward difference with a fixed step of 0.001, so Value is called twice.
            // For Value = t*t at t = 1 it gives (1.002001 - 1) / 0.001 = 2.001, not the exact 2.
            double h = 0.001;
            double d2 = Value(t + h);
            double d1 = Value(t);

            return (d2 - d1) / h;
        }
    }

    /// <summary>
    /// Постоянная
    /// </summary>
    public class ConstantDependency : IDependency
    {
        double m_value;
        
        public ConstantDependency(double val)
        {
            m_value = val;
        }

        public double MyValue
        {
            get
            {
                return m_value;
            }
        }

        #region IDependency Members

        public override double Value(double t)
        {
            return m_value;
        }

        #endregion
    }
    
    /// <summary>
    /// Полиномиальная
    /// </summary>
    public class PolynomialDependency : IDependency
    {
        double[] m_A;

        /// <summary>
        /// Leaves the coefficients null, so SetCoeff must run before Value.
        /// </summary>
        public PolynomialDependency()
        {
            m_A = null;
        }

        public PolynomialDependency(params double[] A)
        {
            m_A = A;
        }

        /// <summary>
        /// Установка коэффициентов
        /// </summary>
        /// <param name="a">Массив: [0] - старший коэффициент</param>
        public void SetCoeff(double[] a)
        {
            m_A = a;
        }

        /// <summary>
        /// Значение для t
        /// </summary>
        public override double Value(double t)
        {
            double ans = 0;
            // Uses Horner's scheme with the highest coefficient first: {2, 3, 1} at t = 2 gives
            // (2*2 + 3)*2 + 1 = 15. An empty array yields 0.
            for (int i = 0; i < m_A.Length; i++)
            {
                ans = ans * t + m_A[i];
            }

            return ans;
        }
    }

    /// <summary>
    /// Дробная рациональная функция
    /// </summary>
    public class RationalDependency : IDependency
    {
        double[] m_P;
        double[] m_Q;

        /// <summary>
        /// Установка значений. Старшие члены в начале
        /// </summary>
        public void SetCoeff(double[] P, double[] Q)
        {
            m_P = P;
            m_Q = Q;
        }

        /// <summary>
        /// Считает значение полинома из сотальных коэффициентов
        /// </summary>
        double GetPolynomValue(ref double[] A, double t)
        {
            double ans = 0;
            for (int i = 0; i < A.Length; i++)
            {
                ans = ans * t + A[i];
            }

            return ans;
        }

        /// <summary>
        /// Значение в точке
        /// </summary>
        public override double Value(double t)
        {
            // Both P and Q must be set by SetCoeff first. A Q that evaluates to zero gives an
            // infinite or NaN double rather than an exception.
            return GetPolynomValue(ref m_P, t) / GetPolynomValue(ref m_Q, t);
        }
    }

    /// <summary>
    /// Зависимость плотности, кинематической вязкости гликоля от температуры и массы добавки.
    /// </summary>
    public class Glicol : IDependency
    {
        protected double[] m_A;
        /// <summary>
        /// Массовая концентрация
        /// </summary>
        public double M
        {
            get
            {
                // The concentration is stored as a fraction and exposed as a percentage: setting M
                // = 50 stores 0.5, which is also the default.
                return this.m_M * 100;
            }
            set
            {
                this.m_M = value / 100;
            }
        }
        /// <summary>
        /// Коэффициенты линейной зависимости по функции 1/(T+c) (Сивухин, стр 66, страница 83).
        /// Функция определена на t = [-10, 110]
        /// </summary>
        public double[] A
        {
            get
            {
                return m_A;
            }
            set
            {
                m_A = value;
            }
        }

        public override double Value(double t)
        {
            // With x = 273.15 / (t + 273.15), the result is A0 + A1*M + A2*x + A3*M*x + A4*x*x,
            // where M is the stored fraction; at t = 0, x = 1. A must hold at least five
            // coefficients before this is called.
            double T = t + c_AbsT;
            double T_AbsT = c_AbsT / T;
            return this.m_A[0] +
                this.m_A[1] * this.m_M +
                this.m_A[2] * T_AbsT +
                this.m_A[3] * this.m_M * T_AbsT +
                this.m_A[4] * T_AbsT * T_AbsT;
        }

        protected double m_M = 0.5; //Концентрация/
        const double c_AbsT = 273.15;
    }
    
    /// <summary>
    /// Зависимость коэффициента кинематической вязкости для Гликоля
    /// </summary>
    public class Glicol_VF : IDependency
    {
        /// <summary>
        /// Массовая концентрация
        /// </summary>
        public double M
        {
            get
            {
                return m_glicol.M;
            }
            set
            {
                m_glicol.M = value;
            }
        }
        /// <summary>
        /// Коэффициенты линейной зависимости по функции 1/(T+c) (Сивухин, стр 66, страница 83).
        /// Функция определена на t = [-10, 110]
        /// </summary>
        public double[] A
        {
            get
            {
                return m_glicol.A;
            }
            set
            {
                m_glicol.A = value;
            }
        }
        public Glicol Ro
        {
            get
            {
                return m_ro;
            }
            set
            {
                m_ro = value;
            }
        }

        public override double Value(double t)
        {
            // Exponentiates this object's own Glicol, then copies its concentration into Ro before
            // evaluating it, so both use the same M. The copy changes the Ro object itself, and
            // any other holder of that object will see the change. Ro must be set first.
            double exp = Math.Exp(m_glicol.Value(t));
            this.m_ro.M = this.M;
            return exp / m_ro.Value(t);
        }


        Glicol m_glicol = new Glicol();
        Glicol m_ro;
    }

    /// <summary>
    /// Плотность воздуха
    /// </summary>
    public class WaterAirRo : IDependency
    {
        double m_P;
        /// <summary>
        /// Атмосферное давление
        /// </summary>
        public double P
        {
            get
            {
                return m_P;
            }
            set
            {
                m_P = value;
            }
        }

        public override double Value(double t)
        {
            // The result is proportional to P and inversely proportional to 273 + t; with P left
            // at its default of zero, the result is zero.
            return 18.0 * m_P * 273.0 / (22.4 * (273.0 + t));
        }
    }

    /// <summary>
    /// Удельная теплоемкость воздуха
    /// </summary>
    public class WaterAirCp : IDependency
    {
        public override double Value(double t)
        {
            double A = 0.1778243764525;
            double B = 29.265470629975;
            double C = -315.9783297754;
            // WaterAirLambda and WaterAirVf use the same 10^(A - B/(C + t)) form with their own
            // constants; here the result is multiplied by 1000.
            return Math.Pow(10.0, A - B / (C + t)) * 1000.0;
        }
    }

    /// <summary>
    /// Коэффициент теплопроводности воздуха
    /// </summary>
    public class WaterAirLambda : IDependency
    {
        public override double Value(double t)
        {
            double A = -2.6471847247592;
            double B = 714.136479398355;
            double C = -787.14879065335;

            return Math.Pow(10.0, A - B / (C + t));
        }
    }

    /// <summary>
    /// Кинематическая вязкость воздуха
    /// </summary>
    public class WaterAirVf : IDependency
    {
        double m_P;
        /// <summary>
        /// Атмосферное давление
        /// </summary>
        public double P
        {
            get
            {
                return m_P;
            }
            set
            {
                m_P = value;
            }
        }

        public override double Value(double t)
        {
            double A = -1.2421268365346;
            double B = 328.271943463043;
            double C = 384.518999356676;

            // A fresh WaterAirRo is built on every call with this object's P, so the density
            // always matches the current pressure. P must be nonzero, because a zero density makes
            // the division infinite or NaN.
            WaterAirRo ro = new WaterAirRo();
            ro.P = this.m_P;

            return Math.Pow(10.0, A - B / (C + t)) / 1000.0 / ro.Value(t);
        }
    }

    /// <summary>
    /// Экспоненциально-гиперболическое распределение (на момент написания кода - медленное выгорание ядерного топлива) 
    /// </summary>
    public class ExpHyperbolic : IDependency
    {
        /// <summary>
        /// With the defaults, A*exp(B/(t - C)) becomes exp(1/t).
        /// </summary>
        double m_A = 1.0;

        public double A
        {
            get
            {
                return m_A;
            }
            set
            {
                m_A = value;
            }
        }

        double m_B = 1.0;

        public double B
        {
            get
            {
                return m_B;
            }
            set
            {
                m_B = value;
            }
        }

        double m_C = 0.0;

        public double C
        {
            get
            {
                return m_C;
            }
            set
            {
                m_C = value;
            }
        }
        public override double Value(double t)
        {
            // Avoids division by zero at t == C by moving C down by 0.0001. The change persists,
            // so later calls and the C property see the shifted value. With the defaults and t =
            // 0, C becomes -0.0001 and B / (t - C) = 10000.
            if ( t == m_C)
            {
                m_C -= 0.0001;
            }
            return m_A * Math.Exp(m_B / (t - m_C));
        }
    }
}
