using System;

namespace MathCore
{
    /// <summary>
    /// Класс решения систем линейных уравнений
    /// </summary>
    public class LinearSolver
    {
        /// <summary>
        /// Решение системы 2х2
        /// </summary>
        /// <param name="A">Матрица системы 2х2</param>
        /// <param name="B">Вектор свободных членов 2х1</param>
        /// <returns>Вектор-алгоритм решений размерностью 2х1</returns>
        public static MyVector Solve2x2(MyMatrix2x2 A, MyVector B)
        {
            // Solves by Cramer's rule: each unknown is the determinant with one column replaced by
            // B, divided by det A.
            double a = A.Det;
            // A singular system (det negligible beside the products it is made of) returns (0, 0).
            // This cannot be told apart from a genuine zero solution.
            if (Math.Abs(a) <= 1e-12 * (Math.Abs(A.A11 * A.A22) + Math.Abs(A.A12 * A.A21))) return new MyVector(0.0, 0.0);

            // t1 has column 1 replaced by B, giving the first unknown. t2 has column 2 replaced,
            // giving the second.
            MyMatrix2x2 t1 = new MyMatrix2x2(B.A1, A.A12, B.A2, A.A22);
            MyMatrix2x2 t2 = new MyMatrix2x2(A.A11, B.A1, A.A21, B.A2);
            return new MyVector(t1.Det / a, t2.Det / a);
        }
        /// <summary>
        /// Решение системы 2х2
        /// </summary>
        /// <param name="A11">Коеффицент А(1, 1)</param>
        /// <param name="A12">Коеффицент А(1, 2)</param>
        /// <param name="A21">Коеффицент А(2, 1)</param>
        /// <param name="A22">Коеффицент А(2, 2)</param>
        /// <param name="B1">Свободный член № 1</param>
        /// <param name="B2">Свободный член № 2</param>
        /// <returns>Вектор-алгоритм решений размерностью 2х1</returns>
        public static MyVector Solve2x2(double A11, double A12, double A21, double A22, double B1, double B2)
        {
            // Convenience overload that wraps the scalars and uses the same singularity cutoff.
            MyMatrix2x2 A = new MyMatrix2x2(A11, A12, A21, A22);
            MyVector B = new MyVector(B1, B2);
            return Solve2x2(A, B);
        }
        /// <summary>
        /// Решение системы линейных уравнений 3х3
        /// </summary>
        /// <param name="matrix">Матрица системы</param>
        /// <param name="vector">Вектор свободных членов</param>
        /// <returns>Найденный вектор-алгоритм решений</returns>
        public static MyVector3D Solve3x3(MyMatrix3x3 matrix, MyVector3D vector)
        {
            double d = matrix.Det();
            // A near-singular system returns the zero vector, as in the 2x2 case.
            if (IsSingular(matrix, d)) return new MyVector3D(0.0, 0.0, 0.0);

            MyMatrix3x3 th = new MyMatrix3x3(matrix);
            MyMatrix3x3 tk = new MyMatrix3x3(matrix);
            MyMatrix3x3 tl = new MyMatrix3x3(matrix);

            MyVector3D v = vector;

            double tx, ty, tz;
            // The chained assignment puts v.X into column 2 of tk, column 3 of tl and, through tx,
            // column 1 of th. The next two lines do the same for Y and Z.
            tk.A12 = tx = tl.A13 = v.X; th.A11 = tx;
            tk.A22 = ty = tl.A23 = v.Y; th.A21 = ty;
            tk.A32 = tz = tl.A33 = v.Z; th.A31 = tz;
            // Cramer's rule: th, tk and tl give x, y and z respectively.
            double x = th.Det() / d;
            double y = tk.Det() / d;
            double z = tl.Det() / d;

            return new MyVector3D(x, y, z);
        }

        /// <summary>
        /// True when det is negligible beside the six products it is the sum of.
        /// </summary>
        internal static bool IsSingular(MyMatrix3x3 m, double det)
        {
            double scale = Math.Abs(m.A11 * m.A22 * m.A33) + Math.Abs(m.A12 * m.A23 * m.A31) + Math.Abs(m.A13 * m.A21 * m.A32)
                + Math.Abs(m.A13 * m.A22 * m.A31) + Math.Abs(m.A11 * m.A23 * m.A32) + Math.Abs(m.A12 * m.A21 * m.A33);
            return Math.Abs(det) <= 1e-12 * scale;
        }

    }
}
