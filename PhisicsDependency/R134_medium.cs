/*
 * R134_medium holds temperature fits for one working medium as static methods. Each fit is exposed
 * through a small IDependency or IAirDH wrapper whose Value forwards its argument. Every fit
 * except Tc first clamps the Celsius input to [−70, 90] through GetT, so inputs outside that range
 * return the boundary value. The viscosity wrappers divide the viscosity fit by the same phase's
 * density fit at the same temperature. R134_TS passes its argument to Tc as a pressure.
 */
using System;

namespace PhisicsDependency
{
    class R134_medium
    {
        #region ------------------- Constants ---------------
        /// <summary>
        /// Clamps T to [MinT, MaxT]; for example, −100 becomes −70 and 120 becomes 90.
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
            // The exponent is −100/195 on (1 − 0.0027·Ts). The clamp keeps the base positive: at
            // the top, Ts = 363.15 leaves about 0.0195.
            double ret = 821 + 261.1033 * Math.Pow((1.0 - 0.0027 * Ts), -100.0 / 195);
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
            // This has the same form as Cp_Liquid, with coefficient 0.00271 and exponent −100/250
            // = −0.4.
            return -199.919 + 635.3183 * Math.Pow((1.0 - 0.00271 * Ts), -100.0 / 250);
        }

        /// <summary>
        /// Плотность жидкотсти, кг/м3
        /// </summary>
        /// <param name="T">Температура, C</param>
        /// <returns>Плотность жидкотсти, кг/м3</returns>
        public static double Ro_Liquid(double T)
        {
            double lTemp = (GetT(T) + 273.15) / 374.25;
            // A cubic in Ts/374.25, written in Horner form. At 0 °C the ratio is 0.72986 and the
            // result is about 1296.
            return ((((-7866.36973 * lTemp) + 15886.42852) * lTemp - 11737.67462) * lTemp + 4458.72061);
        }

        /// <summary>
        /// Плотность пара, кг/м3
        /// </summary>
        /// <param name="T">Температура, C</param>
        /// <returns>Плотность пара, кг/м3</returns>
        public static double Ro_Vapor(double T)
        {
            double Temp = GetT(T);
            double roTemp = 1.0 - ((Temp + 273.15) / 374.25);

            double ret = 0;
            // The branch tests the raw T, but the clamp bounds lie on either side of zero. So the
            // branch always matches the sign of the clamped value.
            if (T <= 0)
            {
                ret = 155.98798 + (-970.66514 + (2048.85263 + (-1464.94935) * roTemp) * roTemp) * roTemp;
            }
            else
            {
                ret = 330.69543 + (-4902.59564 + (42550.7822 + (-225612.07033 + (633479.56982 + (-711422.90532) * roTemp) * roTemp) * roTemp) * roTemp) * roTemp;
            }
            return  ret;
        }

        /// <summary>
        /// Динамическая вязкость жидкости, Па*с
        /// </summary>
        /// <param name="T">Температура, С</param>
        /// <returns>Динамическая вязкость жидкости, Па*с</returns>
        public static double Vf_Liquid(double T)
        {
            double Ts = GetT(T) + 273.15;

            // A power law in (1 + 2.00558·Ts) with exponent −1000/333, offset by −77.02542 and
            // scaled by 1e-6.
            return 0.000001 * (-77.02542 + 58825370025 * Math.Pow((1 + 2.00558 * Ts), (-1000.0 / 333)));
        }

        /// <summary>
        /// Динамическая вязкость пара, Па*с
        /// </summary>
        /// <param name="T">Температура, С</param>
        /// <returns>Динамическая вязкость пара, Па*с</returns>
        public static double Vf_Vapor(double T)
        {
            // The offset here is 240, not 273.15, and the linear term uses the clamped Celsius
            // value. At 0 °C, 10.722 + 7.5046e-5·e^5.76 ≈ 10.746 before the 1e-6 scaling.
            double Temp = GetT(T) + 240;
            double ret = 0;
            ret = 10.72214860740507 + (0.03688060943069 * GetT(T)) + (0.00007504571432 * Math.Exp(0.0001 * Temp*Temp));
            
            return 0.000001 * ret;
        }

        /// <summary>
        /// Теплопроводность жидкости, Вт/м*К
        /// </summary>
        /// <param name="T">Температура, С</param>
        /// <returns>Теплопроводность жидкости, Вт/м*К</returns>
        public static double Lambda_Liquid(double T)
        {
            double Ts = GetT(T) + 273.15;

            return 0.2091 - 0.00042844 * Ts;
        }

        /// <summary>
        /// Теплопроводность пара, Вт/м*К
        /// </summary>
        /// <param name="T">Температура, С</param>
        /// <returns>Теплопроводность пара, Вт/м*К</returns>
        public static double Lambda_Vapor(double T)
        {
            double Ts = GetT(T) + 273.15;

            return 2.2692 * Math.Pow(Ts, 1.69658) / ((Ts - 141.07) * Ts + 2679400);
        }

        /// <summary>
        /// Скрытая теплота парообразования, Вт/кг
        /// </summary>
        /// <param name="T">Температура, C</param>
        /// <returns>Скрытая теплота парообразования, Вт/кг</returns>
        public static double DH(double T)
        {
            double Ts = GetT(T) + 273.15;
            // A polynomial in Ts in Horner form. Here 36.5195 * 10E-10 equals 3.65195e-9, because
            // 10E-10 is 1e-9.
            return -12250800 + (289516.35688 + (-2762.68671 + (13.94362 + (-0.03934 + (5.88538 * 0.00001 - (36.5195 * 10E-10) * Ts) * Ts) * Ts) * Ts) * Ts) * Ts;
            
        }
        /// <summary>
        /// Давление насыщенных паров рабочего тела, Па
        /// </summary>
        /// <param name="T">Температура, C</param>
        /// <returns>Давление насыщенных паров рабочего тела, Па</returns>
        public static double P(double T)
        {
            double Ts = GetT(T) + 273.15;
            double TT = Ts * Ts;
            
            // The final division uses 98067, the same factor Tc multiplies its input by, so P and
            // Tc work in the same pressure unit. The last term is 8.5693e-17 times Ts to the sixth
            // power.
            return Math.Exp(49.7 - (3781.6 / Ts) - 4.1615 * Math.Log(Ts) + 0.000000000000000085693 * TT * TT * TT)/98067;
        }
        /// <summary>
        /// Температура насыщенного пара, С
        /// </summary>
        /// <param name="Ps">Давление, атм</param>
        /// <returns>Темпереатура, С</returns>
        public static double Tc(double Ps)
        {
            // Ps is not clamped: zero gives −273.15, and negative pressures give NaN.
            double P = Ps * 98067;
            double Temp = Math.Exp(4.97064064070582 + (0.03108240687288 * Math.Log(P)) + 0.3760966937989 * Math.Pow(P, 0.125) - 0.44369184598327 * Math.Pow(P, 0.1)) - 273.15;
            return Temp;
        }
    }


    public class R134_Cp_Liquid : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R134_medium.Cp_Liquid(t);
        }
    }

    public class R134_Ro_Liquid : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R134_medium.Ro_Liquid(t);
        }
    }

    public class R134_Lambda_Liquid : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R134_medium.Lambda_Liquid(t);
        }
    }

    public class R134_Vf_Liquid : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            double vf = R134_medium.Vf_Liquid(t);
            double ro = R134_medium.Ro_Liquid(t);
            // Divides viscosity by liquid density at the same temperature; both inputs are clamped
            // the same way.
            return vf/ro;
        }
    }


    public class R134_Cp_Vapor : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R134_medium.Cp_Vapor(t);
        }
    }

    public class R134_Ro_Vapor : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R134_medium.Ro_Vapor(t);
        }
    }

    public class R134_Lambda_Vapor : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R134_medium.Lambda_Vapor(t);
        }
    }

    public class R134_Vf_Vapor : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            double vf = R134_medium.Vf_Vapor(t);
            double ro = R134_medium.Ro_Vapor(t);
            // The same quotient for the vapour phase, using Vf_Vapor and Ro_Vapor.
            return vf/ro;
        }
    }

    public class R134_TS : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            // The argument is handed to Tc as a pressure, not a temperature.
            return R134_medium.Tc(t);
        }
    }

    public class R134_PS : PhisicsDependency.IDependency
    {
        public override double Value(double t)
        {
            return R134_medium.P(t);
        }
    }

    public class R134_DH : PhisicsDependency.IAirDH
    {

        public double Value(double t, double Xin, double Xout)
        {
            // Multiplies the clamped DH by (Xin − Xout), so equal Xin and Xout give zero.
            return R134_medium.DH(t)*(Xin - Xout);
        }

        public double Value(double t)
        {
            return R134_medium.DH(t);
        }
    }




}
