/*
 * Returns A + 0.4·T, where A is quadratic in m_K and T is the Celsius input converted to Kelvin.
 */
namespace PhisicsDependency
{
    public class NaClCp:Salt
    {
        double A()
        {
            return 4056.488 - 49.4379 * m_K + 0.54692*m_K*m_K;
        }

        double B()
        {
            return 0.4;
        }

        public override double Value(double t)
        {
            return A() + B() * (t + 273.15);
        }
    }
}
