/*
 * Holds plate figures per material and gasket figures per gasket type for a plate kit, and
 * combines them into a kit total or a delivery figure. Plate figures live in two places. One is
 * four three-slot arrays indexed by power 0, 1 and 2, which the _10, _16 and _25 properties also
 * reach. The other is four dictionaries, keyed by plate thickness times ten. A plate name is
 * routed to a material by prefix match against KitConstant names, and any name that matches none
 * falls back to AISI304. GetValue adds plate count times plate figure to gasket count times gasket
 * figure, while GetDelivery takes the larger of the two figures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace TalveNex
{
    public class Furniture
    {
        /// <summary>
        /// Sizes every per-power array to c_power slots and Wrappers to c_wrappers_count slots, so
        /// the index properties below (0, 1, 2) stay in range. It also creates empty thickness
        /// dictionaries, so the AddUserPlate methods can be called straight away.
        /// </summary>
        public Furniture()
        {
            AISI = new double[c_power];
            SMO = new double[c_power];
            Titan = new double[c_power];
            AISI304 = new double[c_power];
            for (int i = 0; i < c_power; i++)
            {
                AISI[i] = 0;
                SMO[i] = 0;
                Titan[i] = 0;
                AISI304[i] = 0;
            }

            Wrappers = new double[c_wrappers_count];
            for (int i = 0; i < c_wrappers_count; i++)
            {
                Wrappers[i] = 0;
            }

            dicPlateAISI316 = new SerializableDictionary<int, double>();
            dicPlateSMO254 = new SerializableDictionary<int, double>();
            dicPlateTitan = new SerializableDictionary<int, double>();
            dicPlateAISI304 = new SerializableDictionary<int, double>();

        }

        /// <summary>
        /// Number of power slots per material; the _10, _16 and _25 properties map to indices 0, 1
        /// and 2.
        /// </summary>
        const int c_power = 3;
        const int c_wrappers_count = 3;
        public double[] AISI { get; set; }
        public double[] SMO { get; set; }
        public double[] Titan { get; set; }
        public double[] AISI304 { get; set; }
        /// <summary>
        /// Gasket slots: index 0 is EPDM_160, 1 is NITRIL_140, 2 is VITON_200.
        /// </summary>
        public double[] Wrappers { get; set; }

        /// <summary>
        /// Keyed by plate thickness times ten, converted to int. GetValue and GetDelivery build
        /// their lookup key the same way.
        /// </summary>
        public SerializableDictionary<int, double> dicPlateAISI316 { get; set; }
        public SerializableDictionary<int, double> dicPlateSMO254 { get; set; }
        public SerializableDictionary<int, double> dicPlateTitan { get; set; }
        public SerializableDictionary<int, double> dicPlateAISI304 { get; set; }

        public double AISI_25
        {
            get { return AISI[2]; }
            set { AISI[2] = value; }
        }

        public double AISI_16
        {
            get { return AISI[1]; }
            set { AISI[1] = value; }
        }

        public double AISI_10
        {
            get { return AISI[0]; }
            set { AISI[0] = value; }
        }

        public double SMO_25
        {
            get { return SMO[2]; }
            set { SMO[2] = value; }
        }

        public double SMO_16
        {
            get { return SMO[1]; }
            set { SMO[1] = value; }
        }

        public double SMO_10
        {
            get { return SMO[0]; }
            set { SMO[0] = value; }
        }

        public double Titan_25
        {
            get { return Titan[2]; }
            set { Titan[2] = value; }
        }

        public double Titan_16
        {
            get { return Titan[1]; }
            set { Titan[1] = value; }
        }

        public double Titan_10
        {
            get { return Titan[0]; }
            set { Titan[0] = value; }
        }

        public double AISI_304_25
        {
            get { return AISI304[2]; }
            set { AISI304[2] = value; }
        }

        public double AISI_304_16
        {
            get { return AISI304[1]; }
            set { AISI304[1] = value; }
        }

        public double AISI_304_10
        {
            get { return AISI304[0]; }
            set { AISI304[0] = value; }
        }

        public double NITRIL_140
        {
            get
            {
                return Wrappers[1];
            }
            set
            {
                Wrappers[1] = value;
            }
        }

        public double EPDM_160
        {
            get
            {
                return Wrappers[0];
            }
            set
            {
                Wrappers[0] = value;
            }
        }

        public double VITON_200
        {
            get
            {
                return Wrappers[2];
            }
            set
            {
                Wrappers[2] = value;
            }
        }

        /// <summary>
        /// Replaces every array with a fresh zero-filled one, dropping earlier values. The
        /// dictionaries are left as they are.
        /// </summary>
        public void AllocateFurniturs()
        {
            AISI = new double[c_power];
            SMO = new double[c_power];
            Titan = new double[c_power];
            AISI304 = new double[c_power];
            Wrappers = new double[3];
        }

        /// <summary>
        /// Exact, case-sensitive match against the KitConstant gasket names. An unknown name gives
        /// 0, so the gasket part of GetValue then adds nothing.
        /// </summary>
        public double GetWrapperValue(string w)
        {
            if (KitConstant.EPDM_160 == w)
                return EPDM_160;

            if (KitConstant.NITRIL_140 == w)
                return NITRIL_140;

            if (KitConstant.VITON_200 == w)
                return VITON_200;

            return 0;
        }

        public void AddUserPlateAISI316(int th, double val)
        {
            dicPlateAISI316.Add(th, val);
        }

        public void AddUserPlateSMO254(int th, double val)
        {
            dicPlateSMO254.Add(th, val);
        }

        public void AddUserPlateTitan(int th, double val)
        {
            dicPlateTitan.Add(th, val);
        }

        public void AddUserPlateAISI304(int th, double val)
        {
            dicPlateAISI304.Add(th, val);
        }

        /// <summary>
        /// Uses the same prefix routing as GetsPlaneMaterial, so a plate name matching no known
        /// prefix gets the AISI304 dictionary.
        /// </summary>
        public Dictionary<int, double> GetThicknessDic(string plane)
        {
            if (plane.StartsWith(KitConstant.AISI_316))
            {
                return dicPlateAISI316;
            }
            else if (plane.StartsWith(KitConstant.SMO_254))
            {
                return dicPlateSMO254;
            }
            else if (plane.StartsWith(KitConstant.Titan))
            {
                return dicPlateTitan;
            }
            else
            {
                return dicPlateAISI304;
            }
        }

        /// <summary>
        /// A thickIndex of 0 prices the plates from the per-power array. Any other thickIndex picks
        /// the (thickIndex - 1)th entry of KitConstant.GetPlateThickness(power) and looks its
        /// thickness-times-ten key up in the material dictionary, so that key must already have
        /// been added.
        /// </summary>
        public double GetValue(int N, string Plane,
            string Wrapper, int power, int thickIndex, bool monoblock = false)
        {
            double v = 0;

            if (thickIndex == 0)
            {
                double[] p = null;
                if (Plane.StartsWith(KitConstant.AISI_316))
                {
                    p = AISI;
                }
                else if (Plane.StartsWith(KitConstant.SMO_254))
                {
                    p = SMO;
                }
                else if (Plane.StartsWith(KitConstant.Titan))
                {
                    p = Titan;
                }
                else
                {
                    p = AISI304;
                }

                v += N * p[power];
            }
            else
            {
                var dic = GetThicknessDic(Plane);
                // Scaling by ten before Convert.ToInt32 turns a fractional thickness into an int
                // key; for example, a thickness of 0.6 gives key 6.
                int thickness = Convert.ToInt32(KitConstant.GetPlateThickness(power)[thickIndex - 1] * 10);
                double p = dic[thickness];
                v += N * p;
            }

            // A kit needs one more gasket than plates, or two more for a monoblock. For example, N
            // = 20 plates in a monoblock uses 22 gasket figures.
            int monoblockValue = monoblock ? 2 : 1;
            v += (N + monoblockValue) * GetWrapperValue(Wrapper);

            return v;
        }

        /// <summary>
        /// Finds the power by matching the whole plate name against material + "-" + each entry of
        /// KitConstant.KitMaxPower; the matching position indexes the material array. If no entry
        /// matches, the plates add nothing and only the gasket part remains.
        /// </summary>
        public double GetValue(int N, string Plane, string Wrapper, bool monoblock = false)
        {
            double v = 0;
            int[] kit = KitConstant.KitMaxPower;
            string materialPlate;
            double[] currentPlate;
            GetsPlaneMaterial(Plane, out materialPlate, out currentPlate);

            for (int i = 0; i < kit.Length; i++)
            {
                if (Plane == materialPlate + "-" + kit[i])
                {
                    v += N * currentPlate[i];
                    break;
                }
            }

            int monoblockValue = monoblock ? 2 : 1;
            v += (N + monoblockValue) * GetWrapperValue(Wrapper);

            return v;
        }

        /// <summary>
        /// Unlike GetValue, the plate and gasket figures are combined by maximum, not summed, and
        /// the result is rounded to int by Convert.ToInt32.
        /// </summary>
        public int GetDelivery(string Plane, string wrapper, int power, int thickIndex)
        {
            double v = 0;
            if (thickIndex == 0)
            {
                int[] kit = KitConstant.KitMaxPower;
                string materialPlate;
                double[] currentPlate;
                GetsPlaneMaterial(Plane, out materialPlate, out currentPlate);

                v = Math.Max(currentPlate[power], v);
            }
            else
            {
                var dic = GetThicknessDic(Plane);
                int thickness = Convert.ToInt32(KitConstant.GetPlateThickness(power)[thickIndex - 1] * 10);
                // The dictionary figure is rounded to int before the comparison, while the array
                // branch keeps the full double.
                v = Math.Max(Convert.ToInt32(dic[thickness]), v);
            }

            // An unrecognised gasket name sets the result to 0, discarding the plate figure
            // already found.
            GetsDeliveryWrapperMaterial(wrapper, ref v);
            return Convert.ToInt32(v);
        }

        /// <summary>
        /// Power comes from the name suffix, as in the matching GetValue overload. When nothing
        /// matches, only the gasket figure counts.
        /// </summary>
        public int GetDelivery(string Plane, string Wrapper)
        {
            double v = 0;
            int[] kit = KitConstant.KitMaxPower;
            string materialPlate;
            double[] currentPlate;
            GetsPlaneMaterial(Plane, out materialPlate, out currentPlate);

            for (int i = 0; i < kit.Length; i++)
            {
                if (Plane == materialPlate + "-" + kit[i])
                {
                    v = Math.Max(currentPlate[i], v);
                    break;
                }
            }

            GetsDeliveryWrapperMaterial(Wrapper, ref v);
            return Convert.ToInt32(v);
        }

        /// <summary>
        /// Returns the material name that the caller uses to rebuild the full plate name, together
        /// with the array of that material (the reference, not a copy).
        /// </summary>
        private void GetsPlaneMaterial(string plane, out string materialPlate, out double[] currentPlate)
        {
            if (plane.StartsWith(KitConstant.AISI_316))
            {
                materialPlate = KitConstant.AISI_316;
                currentPlate = AISI;
            }
            else if (plane.StartsWith(KitConstant.SMO_254))
            {
                materialPlate = KitConstant.SMO_254;
                currentPlate = SMO;
            }
            else if (plane.StartsWith(KitConstant.Titan))
            {
                materialPlate = KitConstant.Titan;
                currentPlate = Titan;
            }
            else
            {
                materialPlate = KitConstant.AISI_304;
                currentPlate = AISI304;
            }
        }

        /// <summary>
        /// The input is upper-cased before comparison, so this lookup ignores case, whereas
        /// GetWrapperValue does not.
        /// </summary>
        private void GetsDeliveryWrapperMaterial(string wrapper, ref double delivery)
        {
            if (wrapper.ToUpper() == KitConstant.NITRIL_140)
            {
                delivery = Math.Max(NITRIL_140, delivery);
            }
            else if (wrapper.ToUpper() == KitConstant.EPDM_160)
            {
                delivery = Math.Max(EPDM_160, delivery);
            }
            else if (wrapper.ToUpper() == KitConstant.VITON_200)
            {
                delivery = Math.Max(VITON_200, delivery);
            }
            else
            {
                delivery = 0;
            }
        }
    }
}
