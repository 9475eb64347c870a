namespace MathCore
{
    /// <summary>
    /// Класс квадратной матрицы 3х3
    /// </summary>
    public class MyMatrix3x3
    {
        /// <summary>
        /// Матрица - массив
        /// </summary>
        private double[ , ] m_a;
        /// <summary>
        /// Ноль-конструктор
        /// </summary>
        public MyMatrix3x3()
        {
            // Unlike the 2x2 class, the default constructor here produces the identity, not the
            // zero matrix.
            m_a = new double[3, 3];
            LoadIdenty();
        }
        /// <summary>
        /// Конструктор с параметрами
        /// </summary>
        /// <param name="a11">Коеффицент а11</param>
        /// <param name="a12">Коеффицент а12</param>
        /// <param name="a13">Коеффицент а13</param>
        /// <param name="a21">Коеффицент а21</param>
        /// <param name="a22">Коеффицент а22</param>
        /// <param name="a23">Коеффицент а23</param>
        /// <param name="a31">Коеффицент а31</param>
        /// <param name="a32">Коеффицент а32</param>
        /// <param name="a33">Коеффицент а33</param>
        public MyMatrix3x3(double a11, double a12, double a13, double a21, double a22, double a23, double a31, double a32, double a33)
        {
            // The array must exist before the A-properties are set, because they write straight
            // into it.
            m_a = new double[3, 3];
            A11 = a11; A12 = a12; A13 = a13;
            A21 = a21; A22 = a22; A23 = a23;
            A31 = a31; A32 = a32; A33 = a33;
        }
        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="matrix">Исходная матрица</param>
        public MyMatrix3x3(MyMatrix3x3 matrix)
        {
            // Element-wise copy, so the new matrix shares no storage with the source.
            m_a = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                {
                    m_a[i, j] = matrix.m_a[i, j];
                }
        }
        /// <summary>
        /// Коэфициент 11 матрицы
        /// </summary>
        public double A11 { get { return m_a[0, 0]; } set { m_a[0, 0] = value; } }
        /// <summary>
        /// Коэфициент 12 матрицы
        /// </summary>
        public double A12 { get { return m_a[0, 1]; } set { m_a[0, 1] = value; } }
        /// <summary>
        /// Коэфициент 13 матрицы
        /// </summary>
        public double A13 { get { return m_a[0, 2]; } set { m_a[0, 2] = value; } }
        /// <summary>
        /// Коэфициент 21 матрицы
        /// </summary>
        public double A21 { get { return m_a[1, 0]; } set { m_a[1, 0] = value; } }
        /// <summary>
        /// Коэфициент 22 матрицы
        /// </summary>
        public double A22 { get { return m_a[1, 1]; } set { m_a[1, 1] = value; } }
        /// <summary>
        /// Коэфициент 23 матрицы
        /// </summary>
        public double A23 { get { return m_a[1, 2]; } set { m_a[1, 2] = value; } }
        /// <summary>
        /// Коэфициент 31 матрицы
        /// </summary>
        public double A31 { get { return m_a[2, 0]; } set { m_a[2, 0] = value; } }
        /// <summary>
        /// Коэфициент 32 матрицы
        /// </summary>
        public double A32 { get { return m_a[2, 1]; } set { m_a[2, 1] = value; } }
        /// <summary>
        /// Коэфициент 33 матрицы
        /// </summary>
        public double A33 { get { return m_a[2, 2]; } set { m_a[2, 2] = value; } }
        /// <summary>
        /// Загрузка единичной матрицы
        /// </summary>
        public void LoadIdenty()
        {
            // Resets every entry, including any previously set off-diagonal values.
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    m_a[i, j] = i == j ? 1 : 0;
        }
        /// <summary>
        /// Вычисление определителя матрицы по методу треугольника
        /// </summary>
        /// <returns>Определитель матрицы</returns>
        public double Det()
        {
            // These are the six Sarrus terms of the 3x3 determinant. The products are written in a
            // different factor order, but each term equals the usual one.
            return
                0.0 +
                m_a[0, 0] * m_a[1, 1] * m_a[2, 2]
                + m_a[1, 0] * m_a[0, 2] * m_a[2, 1]
                + m_a[0, 1] * m_a[1, 2] * m_a[2, 0]
                - m_a[0, 2] * m_a[1, 1] * m_a[2, 0]
                - m_a[0, 0] * m_a[1, 2] * m_a[2, 1]
                - m_a[0, 1] * m_a[2, 2] * m_a[1, 0];

        }
        /// <summary>
        /// Операция сложения матриц
        /// </summary>
        /// <param name="A">Матрица-слагаемое</param>
        /// <param name="B">Матрица-слагаемое</param>
        /// <returns>Сумма матриц A + B</returns>
        public static MyMatrix3x3 operator +(MyMatrix3x3 A, MyMatrix3x3 B)
        {
            // The constructor loads the identity, but every entry is then overwritten, so the
            // start value does not matter.
            MyMatrix3x3 res = new MyMatrix3x3();
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    res.m_a[i, j] = A.m_a[i, j] + B.m_a[i, j];
            return res;
        }
        /// <summary>
        /// Операция вычитания матриц
        /// </summary>
        /// <param name="A">Уменьшамое</param>
        /// <param name="B">Вычитаемое</param>
        /// <returns>Разность матриц A - B</returns>
        public static MyMatrix3x3 operator-(MyMatrix3x3 A, MyMatrix3x3 B)
        {
            MyMatrix3x3 res = new MyMatrix3x3();
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    res.m_a[i, j] = A.m_a[i, j] - B.m_a[i, j];
            return res;
        }
        /// <summary>
        /// Операция умножения матрицы на вектор
        /// </summary>
        /// <param name="A">Матрица-множитель</param>
        /// <param name="B">Вектор-множитель</param>
        /// <returns>Произведение матрицы на вектор A * B</returns>
        public static MyVector3D operator *(MyMatrix3x3 A, MyVector3D B)
        {
            // The object initializer overwrites all three components of the default zero vector.
            return new MyVector3D()
            {
                X = A.A11 * B.X + A.A12 * B.Y + A.A13 * B.Z,
                Y = A.A21 * B.X + A.A22 * B.Y + A.A23 * B.Z,
                Z = A.A31 * B.X + A.A32 * B.Y + A.A33 * B.Z,
            };
        }
        /// <summary>
        /// Операция умножения матрицы на матрицу
        /// </summary>
        /// <param name="A">Матрица-множитель 1</param>
        /// <param name="B">Матрица-множитель 2</param>
        /// <returns>Произведение матриц A * B</returns>
        public static MyMatrix3x3 operator *(MyMatrix3x3 A, MyMatrix3x3 B)
        {
            // All nine entries are assigned, so the identity loaded by the default constructor
            // leaves no trace.
            return new MyMatrix3x3()
            {
                A11 = A.A11 * B.A11 + A.A12 * B.A21 + A.A13 * B.A31,
                A12 = A.A11 * B.A12 + A.A12 * B.A22 + A.A13 * B.A32,
                A13 = A.A11 * B.A13 + A.A12 * B.A23 + A.A13 * B.A33,
                A21 = A.A21 * B.A11 + A.A22 * B.A21 + A.A23 * B.A31,
                A22 = A.A21 * B.A12 + A.A22 * B.A22 + A.A23 * B.A32,
                A23 = A.A21 * B.A13 + A.A22 * B.A23 + A.A23 * B.A33,
                A31 = A.A31 * B.A11 + A.A32 * B.A21 + A.A33 * B.A31,
                A32 = A.A31 * B.A12 + A.A32 * B.A22 + A.A33 * B.A32,
                A33 = A.A31 * B.A13 + A.A32 * B.A23 + A.A33 * B.A33,
            };
        }
        /// <summary>
        /// Операция умножения матрциы на число справа
        /// </summary>
        /// <param name="K">Число- множитель</param>
        /// <param name="A">Матрица-множитель</param>
        /// <returns>Произведение числа K на матрицу A</returns>
        public static MyMatrix3x3 operator *(double K, MyMatrix3x3 A)
        {
            MyMatrix3x3 res = new MyMatrix3x3();
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    res.m_a[i, j] = K * A.m_a[i, j];
            return res;
        }
        /// <summary>
        /// Операция умножения матрциы на число слева
        /// </summary>
        /// <param name="K">Число- множитель</param>
        /// <param name="A">Матрица-множитель</param>
        /// <returns>Произведение числа K на матрицу A</returns>
        public static MyMatrix3x3 operator *(MyMatrix3x3 A, double K)
        {
            // Scaling commutes, so this delegates to the K * A overload.
            return K * A;
        }
        /// <summary>
        /// Транспонирование текущей матрицы (без изменения исходной матрицы)
        /// </summary>
        /// <returns>Транспонированую матрицу</returns>
        public MyMatrix3x3 Trans()
        {
            // Writes res[j,i] from this[i,j], so the current matrix is not modified.
            MyMatrix3x3 res = new MyMatrix3x3();
            for(int i = 0; i < 3; i++)
                for(int j = 0; j < 3; j++)
                    res.m_a[j, i] = m_a[i, j];
            return res;
        }
        /// <summary>
        /// Инвертирование текущей матрциы (без изменения исходной матрицы)
        /// </summary>
        /// <returns>Инвертированная матрица</returns>
        public MyMatrix3x3 Invert()
        {
            // Builds the cofactor matrix, transposes it into the adjugate, then scales by 1/Det.
            // Det is not checked here, so a singular matrix gives infinite or NaN entries.
            MyMatrix3x3 res = new MyMatrix3x3();
            res.A11 = A22 * A33 - A23 * A32;
            res.A12 = -(A21 * A33 - A23 * A31);
            res.A13 = A21 * A32 - A22 * A31;
            res.A21 = -(A12 * A33 - A13 * A32);
            res.A22 = A11 * A33 - A13 * A31;
            res.A23 = -(A11 * A32 - A12 * A31);
            res.A31 = A12 * A23 - A13 * A22;
            res.A32 = -(A11 * A23 - A13 * A21);
            res.A33 = A11 * A22 - A12 * A21;
            // The transpose is required: without it the result is the cofactor matrix, not the
            // adjugate.
            res = res.Trans();
            res = (1.0 / Det()) * res;
            return res;
        }
    }
}
