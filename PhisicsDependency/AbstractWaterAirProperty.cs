namespace PhisicsDependency
{
    /// <summary>
    /// Класс-реализатор общего интерфейса IDependency для свойств воздуха и воды,
    /// зависящих только от 1-го аргумента температуры.
    /// </summary>
    public abstract class AbstractWaterAirProperty : IDependency
    {
        /// <summary>
        /// Pressure defaults to zero until set; subclasses read it through this field or the P
        /// property.
        /// </summary>
        protected double m_P = 0;

        /// <summary>
        /// Давление.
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
    }
}
