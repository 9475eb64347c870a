/*
 * Plain holder of calibration inputs in public fields, with these defaults: T1 100, T2 60, T3 40,
 * T4 65, Q 820000, both percents 25, power 1, T 150, and the EPDM_160 gasket and AISI_316 plate
 * constants. Every other field starts at zero.
 */
using TalveNex;
using Utility;

namespace GalsaVan
{
    public class CalibrationParameters
    {
        public int m_hotIndex;
        public int m_coldIndex;
        public int m_hotProc = 25;
        public int m_coldProc = 25;
        public double m_G1;
        public double m_G2;
        public double m_T1 = 100;
        public double m_T3 = 40;
        public double m_T2 = 60;
        public double m_T4 = 65;
        public double m_Q = 820000;
        public double m_Z;
        public int m_heIndex;
        public int m_plates;
        public int m_geometry;
        public int m_proc;
        public int m_tinkeredIndex;

        public int m_thickIndex;
        public int m_power = 1;
        public int m_T = 150;
        public string m_wrapperMaterial = KitConstant.EPDM_160;
        public string m_plateMaterial = KitConstant.AISI_316;
    }
}
