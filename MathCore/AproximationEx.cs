using System;
using System.Collections.Generic;
using System.Linq;

namespace MathCore
{
    /// <summary>
    /// Класс приближения данных для интерполяии и экстраполяции кривых
    /// </summary>
    public static class AproximationEx
    {
        #region Лагранж
        /// <summary>
        /// Функция Лагранжа j-го порядка корреляции, в k-той корреляционной точке
        /// </summary>
        /// <param name="X">Массив X-координат точек</param>
        /// <param name="j">Множитель корреляционной точки</param>
        /// <param name="t">Приближаемая точка</param>
        /// <returns>Значение корреляции в указанной точке</returns>
        private static double L(double[] X, int j, double t)
        {
            // Lagrange basis polynomial for node j: it is 1 at X[j] and 0 at every other node.
            // Duplicate X values divide by zero.
            double res = 1.0;
            for (int i = 0; i < X.Length; i++)
                if (i != j) 
                    res *= (t - X[i]) / (X[j] - X[i]);
            return res;
        }
        /// <summary>
        /// Интерполяция многочленом Лагранжа для представления кривых заданых точками
        /// </summary>
        /// <param name="X">Абсциссы точек кривой</param>
        /// <param name="Y">Ординаты точек кривой</param>
        /// <param name="t">Абсцисса значения, для которой необходимо вычислить значение Y</param>
        /// <returns>Значение приближения Лагранжа в указанной точке</returns>
        public static double Lagrang(double[] X, double[] Y, double t)
        {
            // Invalid or empty input returns 0.0 instead of throwing.
            if (X == null || Y == null) return 0.0;
            if (X.Length != Y.Length) return 0.0;
            int n = X.Length;
            if (n == 0) return 0.0;
            double res = 0.0;
            // Sum of Y[i] times basis i. Through n points this is the unique polynomial of degree
            // n-1.
            for (int i = 0; i < n; i++) res += Y[i] * L(X, i, t);
            return res;
        }
        #endregion
        #region Линейная интерполяция
        /// <summary>
        /// Нахождение линейного приближения для заданного набора точек
        /// </summary>
        /// <param name="X">Абсциссы точек</param>
        /// <param name="Y">Ординаты точек</param>
        /// <returns>Линейное приближение для заданного набора точек : Массив из двух элементов
        /// Первый элемент - ax, второй - b в уравнении y = a * x + b</returns>
        public static double[] LinearTrend(this double[] X, double[] Y)
        {
            // Returns null for mismatched or empty input. The three-argument overload then
            // dereferences it and throws.
            if(X == null || Y == null) return null;
            if(X.Length != Y.Length) return null;
            int N = X.Length;                       // количсество точек
            if(N == 0) return null;                 // Нулевое количество элементов
            double[] res = new double[2];
            if(N == 1)
            {
                // A single point gives a horizontal line through it.
                res[0] = 0.0;
                res[1] = Y[0];
            }
            else
            {
                double SumXX = 0.0;
                double SumX = 0.0;
                double SumXY = 0.0;
                double SumY = 0.0;
                for(int i = 0; i < N; i++)
                {
                    SumXX+=X[i]*X[i];
                    SumX+=X[i];
                    SumXY += X[i] * Y[i];
                    SumY += Y[i];
                }
                double SumYX = SumX;
                double SumNX = N;
                // Normal equations [[ΣX², ΣX],[ΣX, N]]·[a,b] = [ΣXY, ΣY]. Example: for points
                // (0,1) and (1,3), det = 1·2 - 1·1 = 1, a = 2 and b = 1, giving y = 2x + 1. If all
                // X are equal, the det is 0 and the result is (0, 0).
                MyVector AB = LinearSolver.Solve2x2(SumXX, SumX, SumYX, SumNX, SumXY, SumY);
                res[0] = AB.A1;
                res[1] = AB.A2;
            }
            return res;
        }
        /// <summary>
        /// Линейная интерполяция значений - нахождение интерполируемого значения в заданной точке t
        /// </summary>
        /// <param name="X">Абсциссы точек интерполируемой кривой</param>
        /// <param name="Y">Ординаты точек интерполируемой кривой</param>
        /// <param name="t">Абсцисса значения, для которого необходимо получить приближение</param>
        /// <returns>Интерполируемое значения для указанной абсциссы</returns>
        public static double LinearTrend(double[] X, double[] Y, double t)
        {
            double[] res = LinearTrend(X, Y);
            // Evaluates a*t + b. Outside the data range this extrapolates.
            return res[0] * t + res[1];
        }
        #endregion
        #region Аппроксимация экспоненциальной зависимости
        /// <summary>
        /// Аппроксимация функции Y = A * Exp(B/(X - C)); B > 0 
        /// </summary>
        /// <param name="X">Массив абсцисс точек</param>
        /// <param name="Y">Массив ординат точек</param>
        /// <param name="C">Значение C</param>
        /// <param name="A">Значение A</param>
        /// <param name="B">Значение B</param>
        public static void ExpApproximate(double[] X, double[] Y, double C, out double A, out double B)
        {
            // Taking ln linearises the model: ln Y = ln A + B·z, where z = 1/(X - C). It is then
            // fitted as an ordinary line in z.
            double v, u, b, c;
            // A null X throws here. Y is assumed to be at least as long as X.
            int N = X.Length;
            if (N < 1)
            {
                A = B = 1.0;
                return;
            }
            // One point cannot determine two parameters, so B is fixed at 1 and A is chosen to
            // pass through the point.
            if (N == 1)
            {
                A = Y[0] / Math.Exp(1.0 / (X[0] - C));
                B = 1.0;
                return;
            }
            // Any X at or left of C makes z undefined or negative, so the fit is abandoned and A =
            // B = 1 is returned.
            for (int i = 0; i < N; i++)
                if (X[i] <= C)
                {
                    A = B = 1.0;
                    return;
                }
            v = u = b = c = 0.0;
            for (int i = 0; i < N; i++)
            {
                double z = 1.0 / (X[i] - C);
                // Y must be positive. A zero or negative value gives -∞ or NaN, which spreads into
                // A and B.
                double w = Math.Log(Y[i]);
                v += z;
                b += z * z;
                u += w;
                c += z * w;
            }
            // The shared denominator N·Σz² - (Σz)² is zero when all X are equal. A and B then
            // become non-finite.
            A = Math.Exp((b * u - c * v) / (b * N - v * v));
            B = (c * N - v * u) / (b * N - v * v);
        }
        #endregion
        #region Квадратичный сплайн
        /// <summary>
        /// Аппроксимция квадратичным сплайном заданной кривой
        /// </summary>
        /// <param name="X">Абсциссы точек кривой</param>
        /// <param name="Y">Ординаты точек кривой</param>
        /// <param name="Xo">Абсцисса, для которой необходимо выполнить интерполяцию</param>
        /// <returns>Значение приближения квадратичным сплайном в точке Xo</returns>
        public static double Spline2(double[] X, double[] Y, double Xo)
        {
            // Invalid input and duplicate X values return 0.0. A single point returns its Y.
            if (X == null || Y == null) return  0.0;
            if (X.Length != Y.Length) return 0.0;
            if (X.Length == 0) return 0.0;
            if (X.Length == 1) return Y[0];
            for (int i = 0; i < X.Length; i++)
                for (int j = i + 1; j < X.Length; j++) if (X[i] == X[j]) return 0.0;
            double buf;
            bool sorted;
            // Bubble-sorts X and Y together in place. The caller's arrays are reordered.
            do
            {
                sorted = false;
                for (int i = 0; i < X.Length - 1; i++)
                    if (X[i] > X[i + 1])
                    {
                        buf = X[i];
                        X[i] = X[i + 1];
                        X[i + 1] = buf;
                        buf = Y[i];
                        Y[i] = Y[i + 1];
                        Y[i + 1] = buf;
                        sorted = true;
                    }
            } while (sorted);
            if (X.Length == 2)
            {
                // With two points the result is linear between them and clamped to the end values
                // outside the range.
                if (Xo <= X[0]) return Y[0];
                if (Xo >= X[1]) return Y[1];
                return (Xo - X[0]) / (X[1] - X[0]) * (Y[1] - Y[0]) + Y[0];
            }
            int n = X.Length;               // Количество точек
            double[] A = new double[n - 1];
            double[] B = new double[n - 1];
            double[] C = new double[n - 1];
            double res = 0.0;
            double y1, dy1;
            bool res_is = false;
            for (int i = 0; i < n - 1; i++)
            {
                if (i == 0)
                {
                    // The first segment has three unknowns but only two conditions, so the
                    // quadratic coefficient is fixed at 0.1. This choice shapes every following
                    // segment.
                    A[0] = 0.1; // присвоим нулевому коэфициенту 0.1
                    MyMatrix2x2 m = new MyMatrix2x2(X[0], 1.0, X[1], 1.0); // Создадим матрицу 2х2
                    MyVector v = new MyVector(Y[0] - A[0] * X[0] * X[0], Y[1] - A[0] * X[1] * X[1]); // создадим вектор словодных членов
                    MyVector abc = LinearSolver.Solve2x2(m, v);     // решим систему
                    B[0] = abc.A1; C[0] = abc.A2;
                    // Points left of X[0] also take this branch, so they are extrapolated along
                    // the first parabola.
                    if (Xo <= X[1])
                    {
                        res = (A[0] * Xo + B[0]) * Xo + C[0];
                        res_is = true;
                        break;
                    }
                }
                else
                {
                    // The three rows say the segment passes through (X[i], Y[i]), has slope dy1
                    // there, and passes through (X[i+1], Y[i+1]).
                    MyMatrix3x3 m = new MyMatrix3x3();
                    m.A11 = X[i] * X[i];
                    m.A12 = X[i];
                    m.A13 = 1.0;
                    m.A21 = 2.0 * X[i];
                    m.A22 = 1.0;
                    m.A23 = 0.0;
                    m.A31 = X[i + 1] * X[i + 1];
                    m.A32 = X[i + 1];
                    m.A33 = 1.0;
                    y1 = Y[i];
                    // The slope of the previous segment at X[i]. Matching it keeps the spline
                    // smooth at each knot.
                    dy1 = 2.0 * A[i - 1] * X[i] + B[i - 1];
                    double y2 = Y[i + 1];
                    MyVector3D vector = new MyVector3D(y1, dy1, y2);
                    // If the system is near-singular, Solve3x3 returns zeros, and that segment
                    // becomes the zero polynomial.
                    MyVector3D abc = LinearSolver.Solve3x3(m, vector);
                    A[i] = abc.X;
                    B[i] = abc.Y;
                    C[i] = abc.Z;
                    if (X[i] < Xo && Xo <= X[i + 1])
                    {
                        res = (A[i] * Xo + B[i]) * Xo + C[i];
                        res_is = true;
                        break;
                    }

                }
            }
            // No segment contained Xo, so Xo lies right of the last knot. The last parabola is
            // used to extrapolate.
            if (!res_is)
                res = (A[n - 2] * Xo + B[n - 2]) * Xo + C[n - 2];
            return res;
        }
        #endregion
        #region Особенная интерполяция
        /// <summary>
        /// Интерполяция точек линейно или полиномом Лагранжа
        /// </summary>
        /// <param name="X">Абсциссы точек аппроксимации</param>
        /// <param name="Y">Ординаты точек аппроксимации</param>
        /// <param name="X0">Абсцисса, в которой необходимо выполнить аппроксимацию</param>
        /// <param name="UseCubicApprox">Использовать кубическую аппроксимацию?</param>
        /// <returns>Значение ординаты в указанной точке, полученные с помощью одного из типов аппроксимации* </returns>
        public static double Lines(double[] X, double[] Y, double X0, bool UseCubicApprox = false)
        {
            // A null or empty X throws. A single point returns its Y.
            int n = X.Length;
            if (n == 1) return Y[0];
            // x and y are the caller's arrays, not copies, so the sort reorders X and Y in place.
            double[] x = X;
            double[] y = Y;
            double temp1, temp2;
            for (int j = 1; j < n; j++)     // Сортировка пузырьком
                for (int i = 0; i < n - j; i++)
                {
                    if (x[i] > x[i + 1])
                    {
                        temp1 = x[i + 1];
                        x[i + 1] = x[i];
                        x[i] = temp1;
                        temp2 = y[i + 1];
                        y[i + 1] = y[i];
                        y[i] = temp2;
                    }
                }
            //  Проверяем попадание значения в границы ряда
            //  Если не попали, то в результат записываем крайние элементы
            if (X0 <= x[0])
                return y[0];
            if (X0 >= x[n - 1])
                return y[n - 1];
            double res = 0.0;
            int n1 = 0, polow;
            polow = n - 1;
            // Binary search for the interval [x[jj], x[jj+1]] that contains X0.
            while (polow - n1 >= 1)
            {
                int jj = (n1 + polow) / 2;
                if (X0 >= x[jj] && X0 <= x[jj + 1])
                {
                    if (!UseCubicApprox || n < 3)
                    {
                        // Линейная апроксимация
                        res = y[jj] + (y[jj + 1] - y[jj]) * (X0 - x[jj]) / (x[jj + 1] - x[jj]);
                        break;
                    }
                    // Интерполяционный полином Лагранжа
                    int i1 = jj - 1;
                    // The Lagrange window is x[jj-1..jj+2] (4 points) when n > 3, otherwise 3
                    // points. It is then shifted whole to fit inside the array.
                    int i2 = n > 3 ? (jj + 2) : (jj + 1);
                    // Проверим чтобы i1 и i2 не ушли за границы массива б, в (а также в случае n <= 3)
                    while (i1 < 0)
                    {
                        i1++;
                        i2++;
                    }
                    while (i2 >= n)
                    {
                        i1--;
                        i2--;
                    }
                    if (i1 < 0 || i2 >= n)
                    {
                        res = y[jj] + (y[jj + 1] - y[jj]) * (X0 - x[jj]) / (x[jj + 1] - x[jj]);
                        break;
                    }
                    else
                    {
                        double[] X1 = new double[i2 - i1 + 1];
                        double[] Y1 = new double[X1.Length];
                        // This copies from X and Y, which are the same arrays just sorted, so the
                        // window matches x and y.
                        Array.Copy(X, i1, X1, 0, X1.Length);
                        Array.Copy(Y, i1, Y1, 0, Y1.Length);
                        // If the window's Y values are all equal, that constant is returned
                        // directly instead of evaluating the polynomial.
                        res = Y1.Count(value => value != Y1[0]) > 0 ? Lagrang(X1, Y1, X0) : Y[i1];
                        break;
                    }
                }
                else
                {
                    // Narrows the search toward the half that contains X0.
                    if (X0 < x[jj])
                        polow = jj;
                    else
                        n1 = jj;
                }
            }
            return res;
        }
        #endregion
        #region Метод наименьших квадратов
        /// <summary>
        /// Метод наименьших квадратов
        /// </summary>
        /// <param name="X">Коллекция точек по оси абсцисс</param>
        /// <param name="Y">Коллекция точек по оси ординат</param>
        /// <param name="itNumber">Номер итерации вычисления</param>
        /// <returns>Вектор-решение системы, полученной методом наименьших квадратов</returns>
        public static MyVector3D OrdinaryLeastSquares3(List<double> X, List<double> Y, int itNumber)
        {
            // Returns null for null, mismatched or empty lists.
            if (X == null || Y == null) return null;
            if (X.Count != Y.Count) return null;
            if (X.Count == 0) return null;
            double Sum_X = 0.0;
            double Sum_XX = 0.0;
            double Sum_XXX = 0.0;
            double Sum_XXXX = 0.0;
            double Sum_Y = 0.0;
            double Sum_XY = 0.0;
            double Sum_XXY = 0.0;
            // Power sums ΣX through ΣX⁴, plus ΣY, ΣXY and ΣX²Y, are the entries of the normal
            // equations for a quadratic fit.
            for (int i = 0; i < X.Count; i++)
            {
                Sum_X += X[i];
                Sum_XX += X[i] * X[i];
                Sum_XXX += X[i] * X[i] * X[i];
                Sum_XXXX += X[i] * X[i] * X[i] * X[i];
                Sum_Y += Y[i];
                Sum_XY += Y[i] * X[i];
                Sum_XXY += Y[i] * X[i] * X[i];
            }
            return new MyVector3D(
                FindOneSolutionForVector3D(X.Count,
                Sum_X, Sum_XX, Sum_X,
                Sum_XX, Sum_XXX, Sum_XX,
                Sum_XXX, Sum_XXXX, Sum_Y,
                Sum_XY, Sum_XXY));
        }
        /// <summary>
        /// Поиск одного из возможных решений системы линейных уравнений
        /// </summary>
        /// <param name="A11">Коэфициент а(1, 1)</param>
        /// <param name="A12">Коэфициент а(1, 2)</param>
        /// <param name="A13">Коэфициент а(1, 3)</param>
        /// <param name="A21">Коэфициент а(2, 1)</param>
        /// <param name="A22">Коэфициент а(2, 2)</param>
        /// <param name="A23">Коэфициент а(2, 3)</param>
        /// <param name="A31">Коэфициент а(3, 1)</param>
        /// <param name="A32">Коэфициент а(3, 2)</param>
        /// <param name="A33">Коэфициент а(3, 3)</param>
        /// <param name="B1">Свободный член число 1</param>
        /// <param name="B2">Свободный член число 2</param>
        /// <param name="B3">Свободный член число 3</param>
        /// <returns>Вектор-решение системы</returns>
        private static MyVector3D FindOneSolutionForVector3D(double A11, double A12, double A13, double A21, double A22, double A23, double A31, double A32, double A33, double B1, double B2, double B3)
        {
            MyMatrix3x3 A = new MyMatrix3x3(A11, A12, A13, A21, A22, A23, A31, A32, A33);
            MyVector3D v = new MyVector3D(B1, B2, B3);
            // Same Cramer's rule and singular cutoff as LinearSolver.Solve3x3.
            double d = A.Det();
            if (LinearSolver.IsSingular(A, d)) return new MyVector3D(0.0, 0.0, 0.0);

            MyMatrix3x3 th = new MyMatrix3x3(A);
            MyMatrix3x3 tk = new MyMatrix3x3(A);
            MyMatrix3x3 tl = new MyMatrix3x3(A);

            th.A11 = v.X;
            th.A21 = v.Y;
            th.A31 = v.Z;
            tk.A12 = v.X;
            tk.A22 = v.Y;
            tk.A32 = v.Z;
            tl.A13 = v.X;
            tl.A23 = v.Y;
            tl.A33 = v.Z;
            double destTh = th.Det();
            double destTk = tk.Det();
            double destTl = tl.Det();


            // destTh comes from column 1, destTk from column 2 and destTl from column 3. They are
            // returned in that order.
            double z = destTh / d;
            double y = destTk / d;
            double x = destTl / d;
            return new MyVector3D(z, y, x);
        }
        #endregion
    }
}
