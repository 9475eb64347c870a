namespace PhisicsDependency
{
    /// <summary>
    /// Интерфейс для расчета теплоемкости ВДА по формуле ВТИ
    /// </summary>
    public interface IAirDH
    {
        /// <summary>
        /// Heat capacity at temperature T with inlet and outlet moisture content.
        /// </summary>
        double Value(double T, double Xin, double Xout);
        double Value(double T);
    }
}
