using System;

namespace MathCore
{
    /// <summary>
    /// Класс простого вектора
    /// </summary>
    public class MyVector
    {
        /// <summary>
        /// компонента вектора А(1)
        /// </summary>
        private double m_a1;
        /// <summary>
        /// компонента вектора А(2)
        /// </summary>
        private double m_a2;

        /// <summary>
        /// Ноль-конструктор
        /// </summary>
        public MyVector()
        {
            // Both components start at zero, so Norma is 0 for a default vector.
            m_a1 = m_a2 = 0d;
        }
        /// <summary>
        /// Конструктор с параметрами
        /// </summary>
        /// <param name="a1">Компонента вектора А(1)</param>
        /// <param name="a2">Компонента вектора А(2)</param>
        public MyVector(double a1, double a2)
        {
            m_a1 = a1;
            m_a2 = a2;
        }
        /// <summary>
        /// Конструктор копирования
        /// </summary>
        /// <param name="v">Образец для копирования</param>
        public MyVector(MyVector v)
        {
            // Reads the source's fields directly, so a null v throws before anything is assigned.
            m_a1 = v.m_a1;
            m_a2 = v.m_a2;
        }
        /// <summary>
        /// Компонента вектора А(1)
        /// </summary>
        public double A1 { get { return m_a1; } set { m_a1 = value; } }
        /// <summary>
        /// Компонента вектора А(2)
        /// </summary>
        public double A2 { get { return m_a2; } set { m_a2 = value; } }
        /// <summary>
        /// Норма вектора А
        /// </summary>
        public double Norma { get { return Math.Abs(m_a1)+Math.Abs(m_a2); } }
        /// <summary>
        /// Операция векторного сложения
        /// </summary>
        /// <param name="v1">первый вектор слагаемых</param>
        /// <param name="v2">второй вектор слагаемых</param>
        /// <returns>Сумма векторов v1 + v2</returns>
        public static MyVector operator +(MyVector v1, MyVector v2)
        {
            // Always returns a new vector and leaves both operands unchanged.
            return new MyVector(v1.A1 + v2.A1, v1.A2 + v2.A2);
        }
        /// <summary>
        /// Операция векторного вычитания
        /// </summary>
        /// <param name="v1">Первый вектор суммы</param>
        /// <param name="v2">второй вектор суммы</param>
        /// <returns>Разность векторов v1 - v2</returns>
        public static MyVector operator -(MyVector v1, MyVector v2)
        {
            // The order matters: the result is v1 minus v2, component by component.
            return new MyVector(v1.A1 - v2.A1, v1.A2 - v2.A2);
        }
    }
}
