using System;

namespace MathCore
{
    /// <summary>
    /// Класс квадратной матрицы 2х2
    /// </summary>
    public class MyMatrix2x2
    {
        /// <summary>
        /// Коеффицент а11
        /// </summary>
        private double m_a11;
        /// <summary>
        /// Коеффицент а12
        /// </summary>
        private double m_a12;
        /// <summary>
        /// Коеффицент а21
        /// </summary>
        private double m_a21;
        /// <summary>
        /// Коеффицент а22
        /// </summary>
        private double m_a22;
        /// <summary>
        /// Ноль-конструктор
        /// </summary>
        public MyMatrix2x2()
        {
            m_a11 = m_a12 = m_a21 = m_a22 = 0d;
            
        }
        /// <summary>
        /// Конструктор с параметрами
        /// </summary>
        /// <param name="a11">Коеффицент а11</param>
        /// <param name="a12">Коеффицент а12</param>
        /// <param name="a21">Коеффицент а21</param>
        /// <param name="a22">Коеффицент а22</param>
        public MyMatrix2x2(double a11, double a12, double a21, double a22)
        {
            m_a11 = a11;
            m_a12 = a12;
            m_a21 = a21;
            m_a22 = a22;
        }
        /// <summary>
        /// Коэфициент матрицы a11
        /// </summary>
        public double A11 { get { return m_a11; } set { m_a11 = value; } }
        /// <summary>
        /// Коэфициент матрицы a12
        /// </summary>
        public double A12 { get { return m_a12; } set { m_a12 = value; } }
        ///<summary>
        /// Коэфициент матрицы a21
        /// </summary>
        public double A21 { get { return m_a21; } set { m_a21 = value; } }
        ///<summary>
        /// Коэфициент матрицы a22
        /// </summary>
        public double A22 { get { return m_a22; } set { m_a22 = value; } }
        /// <summary>
        /// Вычисление определителя матрицы
        /// </summary>
        public double Det { get { return m_a11 * m_a22 - m_a12 * m_a21; } }
        /// <summary>
        /// Попытка обращнеия матрицы
        /// </summary>
        /// <returns>
        /// True - Если обращние прошло успешно;
        /// False - Если матрица не имеет определителя или он слишком мал по модулю.
        /// </returns>
        public bool Invert()
        {
            // Inverts the matrix in place. On false, all four entries are left exactly as they
            // were.
            double d = Det;
            // Any |det| below 0.0001 counts as singular, which guards against division by a
            // near-zero value.
            if (Math.Abs(d) < 0.0001) return false;
            else
            {
                // Each new entry depends on the old ones, so all four are computed into locals
                // before any field is overwritten. Writing the fields directly would corrupt later
                // terms. Example: [[2,0],[0,4]] has det 8 and becomes [[0.5,0],[0,0.25]].
                double invA11 = m_a22 / d;
                double invA12 = -m_a12 / d;
                double invA21 = -m_a21 / d;
                double invA22 = m_a11 / d;
                m_a11 = invA11;
                m_a12 = invA12;
                m_a21 = invA21;
                m_a22 = invA22;
                return true;
            }
        }
        /// <summary>
        /// Операция умножения матрицы на матрицу
        /// </summary>
        /// <param name="matrix1">Первая квадратная матрица</param>
        /// <param name="matrix2">Вторая квадратная матрица</param>
        /// <returns>Произведение матриц matrix1 * matrix2</returns>
        public static MyMatrix2x2 operator *(MyMatrix2x2 matrix1, MyMatrix2x2 matrix2)
        {
            // Row-by-column product, so matrix1 * matrix2 is generally not equal to matrix2 *
            // matrix1.
            double a11, a12, a21, a22;
            a11 = matrix1.A11 * matrix2.A11 + matrix1.A12 * matrix2.A21;
            a12 = matrix1.A11 * matrix2.A12 + matrix1.A12 * matrix2.A22;
            a21 = matrix1.A21 * matrix2.A11 + matrix1.A22 * matrix2.A21;
            a22 = matrix1.A21 * matrix2.A12 + matrix1.A22 * matrix2.A22;
            return new MyMatrix2x2(a11, a12, a21, a22);
        }
        /// <summary>
        /// Операция умножения матрицы на вектор
        /// </summary>
        /// <param name="matrix">Квадратная матрица</param>
        /// <param name="vector">Вектор</param>
        /// <returns>Произведенеи матрицы на вектор matrix * vector</returns>
        public static MyVector operator *(MyMatrix2x2 matrix, MyVector vector)
        {
            // Treats the vector as a column, so the result is (A11*A1 + A12*A2, A21*A1 + A22*A2).
            return new MyVector(matrix.A11 * vector.A1 + matrix.A12 * vector.A2, matrix.A21 * vector.A1 + matrix.A22 * vector.A2);
        }
    }
}
