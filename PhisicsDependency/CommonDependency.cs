/*
 * Derives one quantity from two others at the same t: VfCommon divides the first dependency by the
 * second, and DynCommon multiplies them.
 */
namespace PhisicsDependency
{
    /// <summary>
    /// Dyn/Ro
    /// </summary>
    public class VfCommon : IDependency
    {
        IDependency m_dyn, m_ro;

        /// <summary>
        /// Leaves both dependencies null, so SetDep must be called before Value.
        /// </summary>
        public VfCommon()
        {
            m_dyn = m_ro = null;
        }

        public VfCommon(IDependency Dyn, IDependency Ro)
        {
            SetDep(Dyn, Ro);
        }

        public void SetDep(IDependency Dyn, IDependency Ro)
        {
            m_dyn = Dyn;
            m_ro = Ro;
        }

        public override double Value(double t)
        {
            return m_dyn.Value(t) / m_ro.Value(t);
        }
    }

    /// <summary>
    /// No constructor sets the dependencies here, so SetDep must run before Value.
    /// </summary>
    public class DynCommon : IDependency
    {
        IDependency m_vf, m_ro;

        public void SetDep(IDependency Vf, IDependency Ro)
        {
            m_vf = Vf;
            m_ro = Ro;
        }

        public override double Value(double t)
        {
            return m_vf.Value(t) * m_ro.Value(t);
        }
    }
}
