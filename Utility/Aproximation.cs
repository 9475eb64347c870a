namespace Utility
{
	/// <summary>
	/// Тип аппроксимации свойства воды.
	/// </summary>
	public enum Aproximation
	{
		/// <summary>
		/// Полиномиальная аппроксимация с заданным количеством коэффициентов.
		/// </summary>
		PolynomialCoeff,

		/// <summary>
		/// Полиномиальная аппроксимация с заданным количеством точек.
		/// </summary>
		PolynomialPoint,

		/// <summary>
		/// ЛИнейное среднее.
		/// </summary>
		LinearTrend,

		/// <summary>
		/// Гиперболическое среднее по вычисленным точках (зависимости).
		/// </summary>
		HyperbolicTrend,

		/// <summary>
		/// Ломанная линия.
		/// </summary>
		Lines,

		/// <summary>
		/// Сплайн 2 порядка.
		/// </summary>
		Spline2
	}
}
