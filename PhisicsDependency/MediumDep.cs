using System;
using System.Linq;
using Utility;
using MathCore;

namespace PhisicsDependency
{
    /// <summary>
    /// Класс сред.
    /// </summary>
    public class MediumDep
    {
        /// <summary>
        /// Поле входного параметра X.
        /// </summary>
        public double[] X { get; set; }

        /// <summary>
        /// Поле выходного параметра Y.
        /// </summary>
        public double[] Y { get; set; }

        /// <summary>
        /// Наименование параметра определяющей.
        /// </summary>
        public Aproximation Aproximation { get; set; }

        /// <summary>
        /// Инициализатор для задания сразу всех параметров.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="approximation"></param>
        public MediumDep(double[] X, double[] Y, Aproximation approximation)
        {
            this.X = X;
            this.Y = Y;
            this.Aproximation = approximation;
        }

        /// <summary>
        /// Инициализатор по умолчанию.
        /// </summary>
        public MediumDep()
        {
            X = Y = null;
        }

        /// <summary>
        /// Возвращает зависимость из фабрики для класса MediumDep.
        /// </summary>
        /// <param name="MinT"></param>
        /// <returns></returns>
        public IDependency GetDependency(int MinT)
        {
            IDependency dependency = null;

            // With no approximation X holds polynomial coefficients, passed reversed to
            // PolynomialDependency; Y is unused.
            if (this.Aproximation == Aproximation.PolynomialCoeff)
            {
                dependency = new PolynomialDependency(this.X.Reverse().ToArray());
            }
            else if (this.Aproximation == Aproximation.PolynomialPoint)
            {
                dependency = new Lagrang(this.X, this.Y);
            }
            else if (this.Aproximation == Aproximation.LinearTrend)
            {               
                // Least-squares fit of Y against X; the resulting coefficients define the
                // polynomial.
                dependency = new PolynomialDependency(AproximationEx.LinearTrend(this.X, this.Y));
            }
            else if (this.Aproximation == Aproximation.HyperbolicTrend)
            {
                double a;
                double b;
                // The hyperbola offset is two below MinT; MinT = 20 gives C = 18.
                double k = MinT - 2;
                AproximationEx.ExpApproximate(this.X, this.Y, k, out a, out b);
                dependency = new ExpHyperbolic() { A = a, B = b, C = k };
            }
            else if (this.Aproximation == Aproximation.Lines)
            {
                // Broken-line approximation uses the two-argument Lines constructor, unlike the
                // three-argument form used for coolant curves.
                dependency = new Lines(this.X, this.Y);
            }
            else
            {
                // Any other approximation value falls through to the spline.
                dependency = new Spline2(this.X, this.Y);
            }

            return dependency;
        }
    }
}
