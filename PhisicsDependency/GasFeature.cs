/*
 * Builds gas properties at a chosen pressure from a list of per-pressure tables. Each
 * UnitGasFeature holds property curves over temperature for one pressure; PhisicGasFeature finds
 * the two tables bracketing Pressure and interpolates linearly between their values, either at one
 * temperature or sampled every 10 degrees from MinT into a new Lines curve. Tables must be added
 * with Add in ascending pressure order, and at least one must exist before any property, Wmax or
 * curve is requested. The Set methods are no-ops, so curves come only from the tables.
 */
using System.Collections.Generic;
using MathCore;
using Utility;

namespace PhisicsDependency
{
    public class PhisicGasFeature : PrimaryFeature
    {
        /// <summary>
        /// Target pressure, 0 until Pressure is set; a target at or below the first table's
        /// pressure uses that table alone.
        /// </summary>
        private double m_pressure = 0;
        /// <summary>
        /// Number of sample points in the curves built by the parameterless getters; 0 gives empty
        /// arrays.
        /// </summary>
        private int m_measCount = 0;
        private List<UnitGasFeature> m_gasFeature = new List<UnitGasFeature>();
        /// <summary>
        /// Number of tables added; Add neither sorts nor rejects duplicate pressures.
        /// </summary>
        public int UnitCount { get { return m_gasFeature.Count; } }
        public int MeasCount
        {
            get { return m_measCount; }
            set { m_measCount = value; }
        }
        #region Определение свойст внутри таблиц. Для одного значения температуры
        public void Add(UnitGasFeature newFeature)
        {
            m_gasFeature.Add(newFeature);
        }
        /// <summary>
        /// Evaluates the density curve of both bracketing tables at temp and blends them by
        /// pressure; when both indexes coincide the single table's value comes back unchanged.
        /// </summary>
        public double GetRo(double temp)
        {
            int minMean, maxMean;
            BoundaryTables(out minMean, out maxMean);
            double firstValue = m_gasFeature[minMean].GetRo().Value(temp);
            double secondValue = m_gasFeature[maxMean].GetRo().Value(temp);
            return LinearInterpolation(m_pressure, firstValue, secondValue, minMean, maxMean);
        }
        public double GetVf(double temp)
        {
            int minMean, maxMean;
            BoundaryTables(out minMean, out maxMean);
            double firstValue = m_gasFeature[minMean].GetVf().Value(temp);
            double secondValue = m_gasFeature[maxMean].GetVf().Value(temp);
            return LinearInterpolation(m_pressure, firstValue, secondValue, minMean, maxMean);
        }
        public double GetLambda(double temp)
        {
            int minMean, maxMean;
            BoundaryTables(out minMean, out maxMean);
            double firstValue = m_gasFeature[minMean].GetLambda().Value(temp);
            double secondValue = m_gasFeature[maxMean].GetLambda().Value(temp);
            return LinearInterpolation(m_pressure, firstValue, secondValue, minMean, maxMean);
        }
        public double GetCp(double temp)
        {
            int minMean, maxMean;
            BoundaryTables(out minMean, out maxMean);
            double firstValue = m_gasFeature[minMean].GetCp().Value(temp);
            double secondValue = m_gasFeature[maxMean].GetCp().Value(temp);
            return LinearInterpolation(m_pressure, firstValue, secondValue, minMean, maxMean);
        }
        #endregion
        #region Определение свойств внутри таблиц. Для множества значений температур.
        /// <summary>
        /// Sample temperatures are MinT, MinT + 10, …, MinT + 10·(MeasCount − 1); MinT 0 with
        /// MeasCount 4 gives 0, 10, 20, 30. MaxT is not consulted, and each call builds a fresh
        /// Lines from the current Pressure, so a later Pressure change does not alter a curve
        /// already returned.
        /// </summary>
        public override IDependency GetRo()
        {

            double[] resValue = new double[m_measCount];
            double[] temp = new double[m_measCount];

            int minMean, maxMean;
            BoundaryTables(out minMean, out maxMean);
            for (int i = 0; i < m_measCount; i++)
                temp[i] = MinT + 10 * i;

            double firstValue, secondValue;
            for (int i = 0; i < m_measCount; i++)
            {
                firstValue = m_gasFeature[minMean].GetRo().Value(temp[i]);
                secondValue = m_gasFeature[maxMean].GetRo().Value(temp[i]);
                resValue[i] = LinearInterpolation(m_pressure, firstValue, secondValue, minMean, maxMean);
            }
            return new Lines(temp, resValue);
        }
        /// <summary>
        /// Same sampling as GetRo, using each table's viscosity dependency.
        /// </summary>
        public override IDependency GetVf()
        {
            double[] resValue = new double[m_measCount];
            double[] temp = new double[m_measCount];

            int minMean, maxMean;
            BoundaryTables(out minMean, out maxMean);
            for (int i = 0; i < m_measCount; i++)
                temp[i] = MinT + 10 * i;

            double firstValue, secondValue;
            for (int i = 0; i < m_measCount; i++)
            {
                firstValue = m_gasFeature[minMean].GetVf().Value(temp[i]);
                secondValue = m_gasFeature[maxMean].GetVf().Value(temp[i]);
                resValue[i] = LinearInterpolation(m_pressure, firstValue, secondValue, minMean, maxMean);
            }
            return new Lines(temp, resValue);
        }
        public override IDependency GetLambda()
        {
            double[] resValue = new double[m_measCount];
            double[] temp = new double[m_measCount];

            int minMean, maxMean;
            BoundaryTables(out minMean, out maxMean);
            for (int i = 0; i < m_measCount; i++)
                temp[i] = MinT + 10 * i;

            double firstValue, secondValue;
            for (int i = 0; i < m_measCount; i++)
            {
                firstValue = m_gasFeature[minMean].GetLambda().Value(temp[i]);
                secondValue = m_gasFeature[maxMean].GetLambda().Value(temp[i]);
                resValue[i] = LinearInterpolation(m_pressure, firstValue, secondValue, minMean, maxMean);
            }
            return new Lines(temp, resValue);
        }
        public override IDependency GetCp()
        {
            double[] resValue = new double[m_measCount];
            double[] temp = new double[m_measCount];

            int minMean, maxMean;
            BoundaryTables(out minMean, out maxMean);
            for (int i = 0; i < m_measCount; i++)
                temp[i] = MinT + 10 * i;

            double firstValue, secondValue;
            for (int i = 0; i < m_measCount; i++)
            {
                firstValue = m_gasFeature[minMean].GetCp().Value(temp[i]);
                secondValue = m_gasFeature[maxMean].GetCp().Value(temp[i]);
                resValue[i] = LinearInterpolation(m_pressure, firstValue, secondValue, minMean, maxMean);
            }
            return new Lines(temp, resValue);
        }
        #endregion
        #region Расчет зависимостей в рабочей точке
        /// <summary>
        /// Shell is ignored; these forward to the single-temperature interpolating getters, not to
        /// the curve builders.
        /// </summary>
        public override double Lambda(double t, int Shell)
        {
            return GetLambda(t);
        }
        public override double Cp(double t, int Shell)
        {
            return GetCp(t);
        }
        public override double Ro(double t, int Shell)
        {
            return GetRo(t);
        }
        public override double Vf(double t, int Shell)
        {
            return GetVf(t);
        }

        /// <summary>
        /// Always 0 for gases.
        /// </summary>
        public override double Dif_Cp(double t, int Shell)
        {
            return 0;
        }
        #endregion
        /// <summary>
        /// Interpolated by pressure between the bracketing tables' Wmax values, unlike the fixed
        /// values in PhisicFeature.
        /// </summary>
        public override double Wmax
        {
            get
            {
                int minMean, maxMean;
                BoundaryTables(out minMean, out maxMean);
                double firstValue = m_gasFeature[minMean].Wmax;
                double secondValue = m_gasFeature[maxMean].Wmax;
                return LinearInterpolation(m_pressure, firstValue, secondValue, minMean, maxMean);
            }
        }
        /// <summary>
        /// Always false; assignments are discarded.
        /// </summary>
        public override bool Mixed
        {
            get { return false; }
            set {}
        }
        /// <summary>
        /// Auto-properties starting at 0 that nothing in this class reads.
        /// </summary>
        public override int ProcHot
        {
            get;
            set;
        }
        public override int ProcCold
        {
            get;
            set;
        }
        public override int MinProc { get; set; }
        public override int MaxProc { get; set; }

        #region Работа со свойствами немецких таблиц
        /// <summary>
        /// No-ops: the properties come only from the added tables.
        /// </summary>
        public override void SetLambda(IDependency lambda) { }
        public override void SetCp(IDependency cp) { }
        public override void SetVf(IDependency vf) { }
        public override void SetRo(IDependency ro) { }
        #endregion
        /// <summary>
        /// Changing Pressure affects every later lookup and Wmax.
        /// </summary>
        public double Pressure { get { return m_pressure; } set { m_pressure = value; } }
        #region Внутренние функции
        /// <summary>
        /// Находит 2 таблицы, между которыми лежит целевое значение давления.
        /// </summary>
        /// <param name="leftTable">Таблица со значением меньшим, чем целевое(индекс)</param>
        /// <param name="rightTable">Таблица со значением большим, чем целевое(индекс)</param>
        private void BoundaryTables(out int leftTable, out int rightTable)
        {
            // Relies on ascending pressures. With tables at 1, 3, 5: target 0.5 or 1 gives (0, 0),
            // 3 gives (1, 1), 4 gives (1, 2) and 6 gives (2, 2), so targets outside the range
            // clamp to the nearest end table. An empty list throws ArgumentOutOfRangeException
            // here.
            if (m_gasFeature[0].Pressure >= m_pressure)
            {
                leftTable = rightTable = 0;
                return;
            }
            for (int i = 1; i < UnitCount; i++)
            {
                if (m_gasFeature[i].Pressure == m_pressure)
                {
                    leftTable = rightTable = i;
                    return;
                }
                if (m_gasFeature[i].Pressure > m_pressure)
                {
                    leftTable = i - 1;
                    rightTable = i;
                    return;
                }
            }
            // No table's pressure exceeds the target, so the last table is used alone.
            leftTable = rightTable = UnitCount - 1;
        }
        /// <summary>
        /// Выполняет линейную интерполяцию по давлению между значениями свойства из двух таблиц.
        /// </summary>
        /// <param name="variable">Значение переменной(давления)</param>
        /// <param name="val1">Значение свойства в первой таблице</param>
        /// <param name="val2">Значение свойства во второй таблице</param>
        /// <param name="p1">Индекс первой таблицы</param>
        /// <param name="p2">Индекс второй таблицы</param>
        /// <returns></returns>
        private double LinearInterpolation(double variable, double val1, double val2, int p1, int p2)
        {
            // Equal indexes mean an exact or clamped match, and returning early also avoids a zero
            // denominator.
            if (p1 == p2) return val1;
            // k equals (variable − P1)/(P2 − P1): pressures 1 and 3 with variable 2 give k = 0.5,
            // so values 10 and 20 yield 15.
            double k = 1 - (m_gasFeature[p2].Pressure - variable) / (m_gasFeature[p2].Pressure - m_gasFeature[p1].Pressure);
            return val1 + (val2 - val1) * k;
        }
        #endregion
    }
    /// <summary>
    /// Структура, задающая табличное представление газов
    /// </summary>
    public class UnitGasFeature
    {
        private double m_pressure; // давление
        private double m_Wmax;
        private IDependency m_density; // плотность
        private IDependency m_viscosity; // вязкость
        private IDependency m_thermalConductivity; // теплопроводность
        private IDependency m_heatCapacity; // теплоемкость
        /// <summary>
        /// Fixed at construction; PhisicGasFeature's bracketing search expects tables added in
        /// ascending order of this value.
        /// </summary>
        public double Pressure { get { return m_pressure; } }
        public double Wmax { get { return m_Wmax; } }
        public IDependency GetRo() { return m_density; }
        public IDependency GetVf() { return m_viscosity; }
        public IDependency GetLambda() { return m_thermalConductivity; }
        public IDependency GetCp() { return m_heatCapacity; }
        /// <summary>
        /// temp serves as the x values of every curve; viscosity is not stored as a plain curve but
        /// combined with the density curve through VfCommon.
        /// </summary>
        public UnitGasFeature(double pres, double wMax, double[] temp, double[] dens, double[] visc, double[] thermCond, double[] heatCap)
        {
            m_pressure = pres;
            m_Wmax = wMax;
            Lines toVf = new Lines(temp, visc);
            m_density = new Lines(temp, dens);
            m_viscosity = new VfCommon(toVf, m_density);
            m_thermalConductivity = new Lines(temp, thermCond);
            m_heatCapacity = new Lines(temp, heatCap);
        }
    }
}
