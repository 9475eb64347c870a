/*
 * Wraps tabulated points as IDependency curves. AbstractCurve holds the X and Y arrays. Each
 * subclass answers Value(t) by passing those arrays and t to one MathCore.AproximationEx routine,
 * so the choice of subclass picks the interpolation or fitting method that is used.
 */
namespace PhisicsDependency
{
    /// <summary>
    /// Функция задана как множество точек
    /// </summary>
    public abstract class AbstractCurve : IDependency
    {
        /// <summary>
        /// The arrays are kept by reference, not copied, so changing the caller's arrays after
        /// construction changes every later Value result.
        /// </summary>
        protected double[] m_X, m_Y;
        public AbstractCurve(double[] X, double[] Y)
        {
            m_X = X;
            m_Y = Y;
        }
    }

    /// <summary>
    /// Многочлен Лагранжа через все точки
    /// </summary>
    public class Lagrang : AbstractCurve
    {
        public Lagrang(double[] X, double[] Y)
            : base(X, Y)
        {
        }

        public override double Value(double t)
        {
            return MathCore.AproximationEx.Lagrang(m_X, m_Y, t);
        }
    }

    /// <summary>
    /// Зависимость линейная
    /// </summary>
    public class Lines : AbstractCurve
    {
        /// <summary>
        /// This flag is only forwarded as the last argument of AproximationEx.Lines; this class
        /// does not read it otherwise.
        /// </summary>
        bool m_useCubicApprox;

        public Lines(double[] X, double[] Y, bool UseCubicApprox = false)
            : base(X, Y)
        {
            m_useCubicApprox = UseCubicApprox;
        }


        public override double Value(double t)
        {
            return MathCore.AproximationEx.Lines(m_X, m_Y, t, m_useCubicApprox);
        }
    }

    public class Spline2 : AbstractCurve
    {
        public Spline2(double[] X, double[] Y)
            : base(X, Y)
        {
        }

        public override double Value(double t)
        {
            return MathCore.AproximationEx.Spline2(m_X, m_Y, t);
        }
    }

    /// <summary>
    /// Линейная аппроксимация
    /// </summary>
    public class LinearTrend : AbstractCurve
    {
        public LinearTrend(double[] X, double[] Y)
            : base(X, Y)
        {
        }

        public override double Value(double t)
        {
            return MathCore.AproximationEx.LinearTrend(m_X, m_Y, t);
        }
    }
}
