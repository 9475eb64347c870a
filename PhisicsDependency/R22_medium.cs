using System;

namespace PhisicsDependency
{
    class R22_medium
    {
        #region ------------------- Constants ---------------
        /// <summary>
        /// Clamps to [-70, 90] °C, the same limits as R134.
        /// </summary>
        static double GetT(double T)
        {

            return T < MinT() ? MinT() : T > MaxT() ? MaxT() : T;
        }

        public static double MaxT()
        {
            return 90;
        }

        public static double MinT()
        {
            return -70;
        }
        #endregion //--------------- Constants ---------------

        /// <summary>
        /// Удельная изабарная теплоемкость жидкости, Дж/кг*К
        /// </summary>
        /// <param name="T">Температура, C</param>
        /// <returns>Удельная изобарная теплоемкость жидкости, Дж/кг*К</returns>
        public static double Cp_Liquid(double T)
        {
            double Ts = GetT(T) + 273.15;
            // The negative exponent grows steeply as 1 - 0.0027·Ts falls, i.e. at higher
            // temperatures.
            double ret = 900 + 72.20736 * Math.Pow((1 - 0.0027 * Ts), -0.98);
            return ret;
        }

        /// <summary>
        /// Удельная изабарная теплоемкость пара, Дж/кг*К
        /// </summary>
        /// <param name="T">Температура, C</param>
        /// <returns>Удельная изобарная теплоемкость пара, Дж/кг*К</returns>
        public static double Cp_Vapor(double T)
        {
            double Ts = GetT(T) + 273.15;
            return 350 + 95.09588 * Math.Pow((1 - 0.00271 * Ts), -0.98);
        }

        /// <summary>
        /// Плотность жидкотсти, кг/м3
        /// </summary>
        /// <param name="T">Температура, C</param>
        /// <returns>Плотность жидкотсти, кг/м3</returns>
        public static double Ro_Liquid(double T)
        {
            // Same coefficients as R134 Ro_Liquid, reduced by 369.3 instead of 374.25.
            double lTemp = (GetT(T) + 273.15) / 369.3;
            return (((-7866.36974 * lTemp) + 15886.42855) * lTemp - 11737.67464) * lTemp + 4458.72061;

        }

        /// <summary>
        /// Плотность пара, кг/м3
        /// </summary>
        /// <param name="T">Температура, C</param>
        /// <returns>Плотность пара, кг/м3</returns>
        public static double Ro_Vapor(double T)
        {
            double Tm = GetT(T) + 273.15;

            double ret = 0;
            double roTemp = 1.0 - Tm / 369.3;
            // The branch uses the raw T; the polynomial variable comes from the clamped Tm.
            if (T <= 0)
            {
                ret = 180.73334
                    + (-1089.12338 + (2237.14296 - 1564.93211 * roTemp) * roTemp) * roTemp;
            }
            else
            {
                ret = 368.04718
                    + (-6054.43356 + (62853.97458 + (-389390.00642 + (1231580 - 1520430 * roTemp)
                    * roTemp) * roTemp) * roTemp) * roTemp;
            }
            return ret;
        }

        /// <summary>
        /// Динамическая вязкость жидкости, Па*с
        /// </summary>
        /// <param name="T">Температура, С</param>
        /// <returns>Динамическая вязкость жидкости, Па*с</returns>
        public static double Vf_Liquid(double T)
        {
            double Ts = GetT(T) + 273.15;

            return 0.000001 * (-71.98002 + 1066749.887 * Math.Pow((1 + 0.0945 * Ts), (-2.5)));
        }

        /// <summary>
        /// Динамическая вязкость пара, Па*с
        /// </summary>
        /// <param name="T">Температура, С</param>
        /// <returns>Динамическая вязкость пара, Па*с</returns>
        public static double Vf_Vapor(double T)
        {
            double Temp = GetT(T) + 240;
            double c = 83;
            double temp2 = 0;
            double temp3 = 0;
            temp2 = 11.37088854431116 + (0.04142419158197 * GetT(T)) + (0.00010505658268 * Math.Exp(0.0001 * Temp*Temp));
            // The correction applies only above 83 °C and uses the clamped T, so T above 90
            // adds at most (90-83)^4, like the clamped base term. Example: T = 85 adds 16 × 0.000105.
            if (GetT(T) > c)
            {
                
                temp3 = GetT(T) - c;
                temp3 *= temp3;
                temp3 *= temp3;
                temp2 += (temp3 * 0.00010535005992);
              
            }
            return 0.000001 * temp2;
        }

        /// <summary>
        /// Теплопроводность жидкости, Вт/м*К
        /// </summary>
        /// <param name="T">Температура, С</param>
        /// <returns>Теплопроводность жидкости, Вт/м*К</returns>
        public static double Lambda_Liquid(double T)
        {
            double Ts = GetT(T) + 273.15;

            return 0.22079449 - 0.00045591 * Ts;
        }

        /// <summary>
        /// Теплопроводность пара, Вт/м*К
        /// </summary>
        /// <param name="T">Температура, С</param>
        /// <returns>Теплопроводность пара, Вт/м*К</returns>
        public static double Lambda_Vapor(double T)
        {
            double Ts = GetT(T) + 273.15;
            return (2.81589 + (0.00374 + 0.0000819103 * Ts) * Ts) * 0.001;
        }

        /// <summary>
        /// Скрытая теплота парообразования, Вт/кг
        /// </summary>
        /// <param name="T">Температура, C</param>
        /// <returns>Скрытая теплота парообразования, Вт/кг</returns>
        public static double DH(double T)
        {
            double Ts = GetT(T) + 273.15;
            return 8587270 + (-158001.64543 + (1196.27351 + (-4.51062 + (0.00845 + (-0.00000630791) * Ts) * Ts) * Ts) * Ts) * Ts;
        }
        /// <summary>
        /// Давление насыщенных паров рабочего тела, Па
        /// </summary>
        /// <param name="T">Температура, C</param>
        /// <returns>Давление насыщенных паров рабочего тела, Па</returns>
        public static double P(double T)
        {
            double Ts = GetT(T) + 273.15;
            // The result is in pascals divided by 98067, matching the Ps input unit of Tc.
            return Math.Exp(116.06 - (4888.4 / Ts) - 16.486 * Math.Log(Ts) + 0.027234 * Ts )/98067;
        }
        /// <summary>
        /// Температура насыщенного пара, С
        /// </summary>
        /// <param name="Ps">Давление, атм</param>
        /// <returns>Темпереатура, С</returns>
        public static double Tc(double Ps)
        {
            double P = Ps * 98067;
            // Ps is not clamped and must be positive; the inverse fit approximates the result of
            // P.
            double Temp = Math.Exp(5.64805398369208 + 0.06523145804385 * Math.Log(P) + 0.20863021021614 *
                    Math.Pow(P, 0.13) - 1.05931558285374 * Math.Pow(P, 0.05))-273.15;
            return Temp;
        }
    }


    public class R22_Cp_Liquid : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R22_medium.Cp_Liquid(t);
        }
    }

    public class R22_Ro_Liquid : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R22_medium.Ro_Liquid(t);
        }
    }

    public class R22_Lambda_Liquid : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R22_medium.Lambda_Liquid(t);
        }
    }

    public class R22_Vf_Liquid : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            double vf = R22_medium.Vf_Liquid(t);
            double ro = R22_medium.Ro_Liquid(t);
            return vf/ro;
        }
    }


    public class R22_Cp_Vapor : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R22_medium.Cp_Vapor(t);
        }
    }

    public class R22_Ro_Vapor : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R22_medium.Ro_Vapor(t);
        }
    }

    public class R22_Lambda_Vapor : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R22_medium.Lambda_Vapor(t);
        }
    }

    public class R22_Vf_Vapor : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            double vf = R22_medium.Vf_Vapor(t);
            double ro = R22_medium.Ro_Vapor(t);
            return vf/ro;
        }
    }

    /// <summary>
    /// The input is a pressure in the unit used by R22_medium.Tc, not a temperature.
    /// </summary>
    public class R22_TS : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R22_medium.Tc(t);
        }
    }
}
