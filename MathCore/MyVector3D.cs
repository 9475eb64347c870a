namespace MathCore
{
    /// <summary>
    /// Класс представления трехмерного вектора
    /// </summary>
    public class MyVector3D
    {
        /// <summary>
        /// Компонента вектора X
        /// </summary>
        private double m_X;
        /// <summary>
        /// Компонента вектора Y
        /// </summary>
        private double m_Y;
        /// <summary>
        /// Компонента вектора Z
        /// </summary>
        private double m_Z;
        /// <summary>
        /// Ноль-конструктор
        /// </summary>
        public MyVector3D()
        {
            // Every component starts at zero.
            m_X = m_Y = m_Z = 0d;
        }
        /// <summary>
        /// Конструктор с параметрами
        /// </summary>
        /// <param name="X">Компонента вектора X</param>
        /// <param name="Y">Компонента вектора Y</param>
        /// <param name="Z">Компонента вектора Z</param>
        public MyVector3D(double X, double Y, double Z)
        {
            m_X = X; m_Y = Y; m_Z = Z;
        }
        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="vector">Исходный вектор</param>
        public MyVector3D(MyVector3D vector)
        {
            // Copies the components into an independent vector, so later changes to either one do
            // not affect the other. A null source throws.
            m_X = vector.m_X; m_Y = vector.m_Y; m_Z = vector.m_Z;
        }
        /// <summary>
        /// Компонента вектора X
        /// </summary>
        public double X { get { return m_X; } set { m_X = value; } }
        /// <summary>
        /// Компонента вектора Y
        /// </summary>
        public double Y { get { return m_Y; } set { m_Y = value; } }
        /// <summary>
        /// Компонента вектора Z
        /// </summary>
        public double Z { get { return m_Z; } set { m_Z = value; } }
    }
}
