/*
 * Four Salt subclasses model a two-component mixture. Each turns m_K, read as a percent, into a
 * fraction X, reweights it to Xc, and blends two per-component temperature fits weighted by Xc and
 * 1 − Xc. NH3_Vf divides by a fresh NH3_Ro carrying the same K.
 */
using System;

namespace PhisicsDependency
{
    public class NH3_Ro : Salt
    {

        public override double Value(double T)
        {
            double Tm = T + 273.15;

            // With m_K = 25, X = 0.25 and Xc = 0.25 / (0.25 + 0.75 × 0.9444) ≈ 0.261.
            double X = m_K* 0.01;

            //NH3
            double Xc = X / (X + (1 - X)*(1.7 / 1.8));
            double roW = 2101.7 - 13.332 * Tm + 4.355*0.01*Tm*Tm - 5.26466 * 0.00001 * Tm * Tm * Tm;
            double roA = 877.18 + 1.115 * Tm - 2.41 * 0.001 * Tm * Tm;
            double theta = Tm / 647.14;

            // The second bracket divides by Xc, so m_K = 0 makes A infinite and the returned value
            // NaN.
            double A = -2.41 + 8.31 * theta - 6.924 * theta * theta + (2.118 - 4.05 * theta + 4.443 * theta * theta) / (Xc);
            
            double rode= Xc*(1-Xc)-A*(Xc*Xc)*(1-Xc);

            // The result is a linear blend of the two fits plus an excess term scaled by the
            // geometric mean of roW and roA.
            return Xc*roW + (1-Xc)*roA + rode*Math.Pow(roW*roA, 0.5);
        }
    }

    public class NH3_Cp : Salt
    {

        public override double Value(double T)
        {
            double Tm = T + 273.15;

            double X = m_K * 0.01;

            //NH3
            double Xc = X / (X + (1 - X) * (1.7 / 1.8));
            double CaW = 3.875648 + 0.242125 / (1 - Tm / 405.14);
            double CaA = 3.875648 + 0.242125 / (1 - Tm / 647.14);

            return (Xc * CaW + (1 - Xc) * CaA) * 1000;
        }
    }


    public class NH3_Lambda : Salt
    {

        public override double Value(double T)
        {
            double Tm = T + 273.15;

            double X = m_K * 0.01;

            //NH3
            double Xc = X / (X + (1 - X) * (1.7 / 1.8));
            // Unlike NH3_Ro, this fit is scaled by Xc to the power 0.425, so rohW is zero when Xc
            // is zero.
            double rohW = (2101.7 - 13.332 * Tm + 0.04355 * Tm * Tm - 5.26466 * 0.00001 * Tm * Tm * Tm)*Math.Pow(Xc,0.425);
            double lW = (-278.262 + 859.993 * Math.Pow(rohW/ 225.0, 1.0 / 3.0) - 502.818 * Math.Pow(rohW/ 225.0, 2.0 / 3.0) + 86.142 * Math.Pow(rohW/ 225.0, 5.0 / 3.0) + 0.485818 * Math.Pow(rohW/ 225.0, 16.0 / 3.0))/1000.0;

            double lH = -0.3167 + 4.87*0.001*Tm -5.8924*0.000001*Tm*Tm;

            return Xc * lW + (1 - Xc) * lH;
        }
    }

    public class NH3_Vf : Salt
    {

        public override double Value(double T)
        {
            double Tm = T + 273.15;

            double X = m_K * 0.01;

            //NH3
            double Xc = X / (X + (1 - X) * (1.7 / 1.8));
            double muW = 1000*Math.Exp(-0.422556 + 250.609 / (Tm - 43.15) - 0.0085495*Tm);
            double muH = 1000 * Math.Exp(-3.7123 + 568.699 / (Tm - 140.174) - 0.000013471 * Tm);
            double mum = 6.38*Math.Pow(1-Xc,1.125*Xc)*(1 - Math.Exp(-0.585*Xc*Math.Pow(1-Xc,0.18)))*Math.Log(muW*muH)*0.5;
            double dmum = (0.534-0.815*Tm/647.14)*mum;
            // The exponential of the Xc-weighted logarithms plus dmum gives a weighted geometric
            // mean of muW and muH, corrected by dmum.
            double vf = 0.000001 * Math.Exp(Xc * Math.Log(muW) + (1-Xc)*Math.Log(muH) + dmum);

            NH3_Ro ro = new NH3_Ro();
            ro.K = m_K;
            return vf/ro.Value(T);
        }
    }
}
