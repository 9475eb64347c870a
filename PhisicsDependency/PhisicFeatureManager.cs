/*
 * Builds and holds a catalogue of media whose physical properties depend on temperature. Each
 * private builder creates a feature object and sets its display names, temperature limits,
 * optional concentration limits and identifier string. It then attaches four dependency objects
 * through SetLambda, SetCp, SetRo and SetVf, appends the feature to m_list and adds one to
 * m_prioryCount. The constructor runs a fixed set of builders and then sorts the tail of the list,
 * while AddMediumWeb empties both lists and rebuilds them from another set. Two-phase media live
 * in m_CombineList, each built from a liquid feature, a vapour feature and three objects stored in
 * TS, PS and DH. Callers reach entries by position, by ToString text or by identifier, and because
 * positions follow list order, an insert or a removal changes what a stored index points to.
 */
using System;
using System.Collections;
using Utility;
using LanguageSwitcher;
using System.Linq;

namespace PhisicsDependency
{
    /// <summary>
    /// Manager of all supported mediums
    /// </summary>
	public class PhisicFeatureManager
	{
        /// <summary>
        /// This is static, so it is already initialised when the instance field initialisers below
        /// call Translate.
        /// </summary>
        private static LanguageSwitcher.LangSwitcher m_languageSwitcher = new LanguageSwitcher.LangSwitcher(2);
        /// <summary>
        /// Holds the single-phase media. Indices handed out by GetIndex and GetIndexByGuid refer to
        /// this list, so any insert, remove or sort shifts them.
        /// </summary>
        private ArrayList m_list = new ArrayList();
        /// <summary>
        /// Holds the two-phase media, which are reached only through the Combine* members.
        /// </summary>
        private ArrayList m_CombineList = new ArrayList();
        /// <summary>
        /// Counts the media added by the Add* builders. The public Add, AddRange, RemoveAt and
        /// Clear do not change it.
        /// </summary>
        private int m_prioryCount = default(int);

        //Название среды переведенные на русский и английский языки   
        //Engine oil
        private string c_engineOil = m_languageSwitcher.Translate("PhisicFeatureManager", "Моторное масло");

        //Turbine oil
        private string c_turboOil = m_languageSwitcher.Translate("PhisicFeatureManager", "Турбинное масло");

        //Industrial oil
        private string c_isoOil = m_languageSwitcher.Translate("PhisicFeatureManager", "Масло ISO");

        //Ethanol
        private string c_ethanol = m_languageSwitcher.Translate("PhisicFeatureManager", "Этиловый спирт");
        
        //Sugar syrop
        private string c_sugar_syrop = m_languageSwitcher.Translate("PhisicFeatureManager", "Сахарный раст.");
        /// <summary>
        /// This English prefix is kept as a literal, while c_sugar_syrop above goes through the
        /// language switcher. The syrup builders append the same percentage suffix to both, so the
        /// two names for one entry differ only in their prefix, for example the translated prefix
        /// plus " 5%" against "Sugar syrup 5%".
        /// </summary>
        private string c_sugar_syrop_en = "Sugar syrup";

		/// <summary>
		/// The builders run in a fixed order, and each appends at the end of m_list. Counting the
		/// calls gives 19 single-phase entries, so Count and PrioryCount are both 19 before
		/// sorting. AddWaterAir2 writes only to the two-phase list, which leaves CombineCount at 1.
		/// </summary>
		public PhisicFeatureManager()
		{
            // Each call in this group appends one entry and adds one to m_prioryCount, so the
            // count is 10 when the group ends. AddWater runs first, which puts water at position
            // 0, the slot the water property reads.
            AddWater();
            AddEtilenGlicol();
            AddPropilenGlicol();
            AddSaltWater();
            AddNaCl();
            AddCaCl2();
            AddH2SO4();
            AddMazutM100();
            AddHNO3();
            AddNH3();

            // The engine-oil names are built from c_engineOil. That field is already translated
            // here, because C# runs instance field initialisers before the constructor body. After
            // this group the count reaches 14.
            AddSAE20();
            AddSAE30();
            AddSAE40();
            AddSAE50();

            // The turbine-oil group brings the count to 18. AddOMTI also translates its own suffix
            // and does not only rely on c_turboOil.
            AddT22();
            AddT30();
            AddT46();
            AddOMTI();

            // AddAir appends one gas entry and takes the count to 19. AddWaterAir2 then adds to
            // m_CombineList and leaves m_prioryCount unchanged, so the two-phase entry is never
            // part of the sorted range.
            AddAir();
            AddWaterAir2();

            // Sorting must run after every Add call. Anything added later, including through the
            // public Add, stays unsorted.
            Sorting();
		}
        /// <summary>
        /// No builder runs here, so no dependency object is created and Sorting is not applied
        /// again. The field initialisers still run, so the translated name prefixes are computed
        /// once more. The new manager keeps the order the source list had at the moment of copying.
        /// </summary>
        public PhisicFeatureManager(PhisicFeatureManager manager)
        {
            // This copies only references. Both managers then share the same feature objects, so a
            // change to one feature shows in both.
            m_list.AddRange(manager.m_list);
            // Copying the two-phase list as well keeps CombineCount and GetCombineFeature equal to
            // the source's. Both managers then refer to the same CombineFeature objects too.
            m_CombineList.AddRange(manager.m_CombineList);
            // The count is copied rather than recomputed, because the copied lists were not built
            // through the Add* methods here.
            m_prioryCount = manager.PrioryCount;
        }
        /// <summary>
        /// The result is returned as IDependency, so a caller can pass it to SetRo and also hand
        /// the same object to VfCommon as the density, as the syrup and Ecosol 65 builders do. The
        /// coefficient array from LinearTrend goes straight into the PolynomialDependency
        /// constructor.
        /// </summary>
        private IDependency GetTrendLinear(double[] X, double[] Y)
        {
            // This fits a straight line through the points. Data with curvature is flattened to
            // its trend, and at least two distinct X values are needed.
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, Y));
        }
        //Сортировка сред
        private void Sorting()
        {
            // Only the entries from KitConstant.SortingEdge to the end are sorted. Entries before
            // that edge keep their insertion order, so the order of the Add calls in the
            // constructor decides their positions.
            m_list.Sort(KitConstant.SortingEdge, m_list.Count - KitConstant.SortingEdge, new myPfComparer());
        }

        //Enumerator для foreach
        public IEnumerator GetEnumerator()
        {
            // Only m_list is enumerated, so a foreach over the manager yields single-phase
            // entries, Air included, but never the two-phase entries. Changing m_list while such a
            // loop runs makes the ArrayList enumerator throw InvalidOperationException on the next
            // step.
            return m_list.GetEnumerator();
        }

        //Добавляет только вебовские среды
        public void AddMediumWeb()
        {
            // PrioryCount is reset because the Add* calls below increment it again. Without the
            // reset, the count from the constructor would be added to the web count.
            this.PrioryCount = 0;
            // The list is refilled without calling Sorting, so web media keep exactly the call
            // order below.
            m_list.Clear();
            // The combine list is cleared as well, since AddWaterAir2 below adds the steam entry
            // again.
            m_CombineList.Clear();

            // Nine builders follow. Eight of them append to m_list, so PrioryCount ends at 8 and
            // Count at 8. Water again lands at position 0, which keeps the water property working
            // after the rebuild.
            AddWater();
            AddEtilenGlicol();
            AddPropilenGlicol();
            // Within this class, the three Ecosol builders, the Thermagent builder and the Aqua
            // Terma builder are called only from here. They appear in m_list only after
            // AddMediumWeb has run.
            Ecosol30();
            Ecosol40();
            Ecosol65();
            AddThermagentIndustrial();
            AddAquaTerma();
            // The combined list was emptied above, so this call leaves exactly one two-phase
            // entry, and CombineCount is 1 after the rebuild.
            AddWaterAir2();
        }

        /// <summary>
        /// The value is read through the indexer, so an element that is not a PrimaryFeature gives
        /// null instead of an exception. An empty list, for example after Clear, makes ArrayList
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public PrimaryFeature water
        {
            get
            {
                // This returns index 0 and relies on AddWater being the first call that fills
                // m_list, and on Sorting leaving that slot in place.
                return this[0];
            }
        }

        #region SolvalentFeatures        

        //Water
        private void AddWater()
        {
            
            // Every single-phase builder that follows uses the same sequence. It creates the
            // feature, sets the names, limits and identifier, attaches the four property
            // dependencies, then appends the feature and counts it. A builder that skips the final
            // increment would leave PrioryCount out of step with the entries it added.
            PhisicFeature PF = new PhisicFeature();
            PF.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Вода");
            PF.EnglishName = "Water";
            PF.MinT = 0;
            PF.MaxT = 200;
            // GetIndexByGuid parses this text with Guid.Parse and compares the value, so it must
            // stay valid GUID text. If two entries held the same value, FirstOrDefault would
            // return the earlier one, and the later one could not be found by identifier.
            PF.guid = "254FD4A4-7657-4075-BF51-911053B2B4B9";


            PolynomialDependency pol = new PolynomialDependency();
            double A, B, C, D, t0;
            A = 1.8610e-009;
            B = -8.0780e-006;
            C = 5.7255e-003;
            D = -4.3200e-001;
            t0 = 273;
            // The four coefficients expand A(t+t0)^3 + B(t+t0)^2 + C(t+t0) + D, so the cubic
            // fitted against t0-offset temperature can be evaluated directly at t in degrees
            // Celsius. This expansion only holds if the highest power comes first. Worked example
            // at t = 0: 1.861e-9·273^3 − 8.078e-6·273^2 + 5.7255e-3·273 − 0.432 ≈ 0.0379 − 0.6021
            // + 1.5631 − 0.432 ≈ 0.567.
            double[] coef = { A, A * 3 * t0 + B, A * 3 * t0 * t0 + B * 2 * t0 + C, A * t0 * t0 * t0 + B * t0 * t0 + C * t0 + D };
            // The expanded array has four entries, so the stored polynomial is a plain cubic in t.
            // No offset has to be applied when it is evaluated later.
            pol.SetCoeff(coef);
            PF.SetLambda(pol);


            PolynomialDependency depCp = new PolynomialDependency();
            // Five coefficients make the heat-capacity fit a quartic. If the constant comes last,
            // as in the lambda array above, the value at t = 0 is 4215.26.
            double[] depCpCoef = { 4.98556 * Math.Pow(10, -7), -1.79293 * Math.Pow(10, -4), 3.32661 * Math.Pow(10, -2), -2.01237, 4.2152600e+003 };
            depCp.SetCoeff(depCpCoef);
            PF.SetCp(depCp);

            
            PolynomialDependency depRo = new PolynomialDependency();
            // This is a cubic density fit with the constant last, so at t = 0 only that term
            // remains and the density is 1000.5. The same array object is passed to the viscosity
            // below.
            double[] depRoCoef = { 6.49156 * Math.Pow(10, -6), -4.37838e-003, -4.6172700e-002, 1.0005e+003 };
            depRo.SetCoeff(depRoCoef);
            PF.SetRo(depRo);            
                                   
            RationalDependency depVf = new RationalDependency();
            // The numerator has eight coefficients, the longest array among the rational fits in
            // this class. It is the first argument to SetCoeff, and the density array is the
            // second.
            double[] depVfCoefChisl = { -1.26037 * Math.Pow(10, -18), 1.27215 * Math.Pow(10, -15), -5.28158e-013, 1.16992e-010, -1.5097e-008, 1.1804e-006, -5.77901e-005, 1.79000e-003 };            
            // The density coefficients are passed in again as the second array, so the viscosity
            // depends on the density fit. Any edit to depRoCoef changes Vf too.
            depVf.SetCoeff(depVfCoefChisl, depRoCoef);
            PF.SetVf(depVf);

            // The entry is appended at the end, so its position equals the number of entries added
            // before it. For water, that is 0 both in the constructor and in AddMediumWeb.
            m_list.Add(PF);
            m_prioryCount++;
        }
       
        //Sea water
        private void AddSaltWater()
        {
            // Sea water uses quadratic fits for density, conductivity and heat capacity, and a
            // rational viscosity whose second array is the density coefficient array. Mixed is
            // left at its default, so no concentration range is set.
            PhisicFeature PF = new PhisicFeature();
            PF.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Мор. Вода");
            PF.EnglishName = "Sea water";
            // The limits −2 … 120 are only stored on the feature. This builder does not check the
            // fits against them.
            PF.MinT = -2;
            PF.MaxT = 120;
            PF.guid = "F3910CB0-C852-4B97-8B61-23AB91352DE5";


            PolynomialDependency depRo = new PolynomialDependency();
            // A quadratic with the constant last gives 1025.2 at t = 0. At t = 20 it gives
            // −2.5e-3·400 − 0.1881·20 + 1025.2 = −1 − 3.762 + 1025.2 ≈ 1020.44.
            double[] depRoCoef1 = {-2.5E-03,
                                   -1.881E-01,
                                   1.0252E+003 };
            depRo.SetCoeff(depRoCoef1);
            PF.SetRo(depRo);


            PolynomialDependency depLa = new PolynomialDependency();
            double[] depLaCoef = {-6.359E-06,
                                  1.74878E-03,
                                  5.6762E-01};
            depLa.SetCoeff(depLaCoef);
            PF.SetLambda(depLa);


            PolynomialDependency depCp = new PolynomialDependency();
            double[] depCpCoef = {6.970E-03,
                                  -2.0216E-01,
                                  4.0211E+03};
            depCp.SetCoeff(depCpCoef);
            PF.SetCp(depCp);

            RationalDependency depVf = new RationalDependency();
            // The numerator has five coefficients, a quartic, which is shorter than water's
            // eight-term numerator.
            double[] depVfCoefChisl = { 1.1900E-011,
                                       -4.7225E-009,
                                       7.0480E-007,
                                       -5.0337914499999994E-005,
                                       1.8394000000000E-003 };

            // The same density array feeds both SetRo and the viscosity, so both stay tied to one
            // fit.
            depVf.SetCoeff(depVfCoefChisl, depRoCoef1);
            PF.SetVf(depVf);

            m_list.Add(PF);
            m_prioryCount++;
        }

        //Milk
        private void AddMilk()
        {
            // Milk uses a cubic density, a cubic heat capacity, a linear conductivity and a
            // rational viscosity. The viscosity gets depRoCoef as its second array, so the density
            // and viscosity fits stay linked.
            PhisicFeature PF = new PhisicFeature();
            PF.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Молоко");
            PF.EnglishName = "Milk";
            PF.MinT = 0;
            PF.MaxT = 110;
            PF.guid = "272E621C-1642-4204-A725-C17BD3FBB06D";


            PolynomialDependency depRo = new PolynomialDependency();
            // Taking the constant as last, the density at t = 0 is 1035.
            double[] depRoCoef = { -1.22870*Math.Pow(10,-5), 
                                   -0.00334180, 
                                   -0.243920, 
                                   1035.0000 };

            depRo.SetCoeff(depRoCoef);
            PF.SetRo(depRo);


            PolynomialDependency depCp = new PolynomialDependency();
            // The multiplier is applied to the leading coefficient only. The other terms stay as
            // written.
            double[] depCpCoef = { 8.8933 * Math.Pow(10,-7) * 1000,
                                   -0.1492100, 
                                   8.5892, 
                                   3782.7 };
            depCp.SetCoeff(depCpCoef);
            PF.SetCp(depCp);

            PolynomialDependency depLambda = new PolynomialDependency();
            // This is a linear fit with the slope first. At t = 20 it gives 0.00070818·20 +
            // 0.48218 ≈ 0.01416 + 0.48218 = 0.49634.
            double[] depLambdaCoef = { 0.00070818000,
                                       0.48218000 };
            depLambda.SetCoeff(depLambdaCoef);
            PF.SetLambda(depLambda);

            RationalDependency depVf = new RationalDependency();
            // Only the leading term is scaled by 0.001. Keep that scaling if the coefficient is
            // replaced.
            double[] depVfCoefChisl = { -5.8625 * Math.Pow(10, -6) * 0.001,
                                        1.3342000000000E-006,
                                        -0.00010482000000000,
                                        3.4517000000000E-003 };
            depVf.SetCoeff(depVfCoefChisl, depRoCoef);
            PF.SetVf(depVf);

            m_list.Add(PF);
            m_prioryCount++;
        }
        // EthilenGlicol
        private void AddEtilenGlicol()
        {
            // This builds a mixed medium that carries a concentration range next to the
            // temperature range. Its dependencies are Glicol objects, which receive their five
            // coefficients through the A property and not through SetCoeff.
            PhisicFeature PF = new PhisicFeature();
            // Mixed marks an entry that also needs a concentration. The single-fluid builders
            // either set it to false or leave it at its default.
            PF.Mixed = true;
            PF.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Эт. Глик.");
            PF.EnglishName = "Et. glic.";
            PF.MinT = -30;
            PF.MaxT = 200;
            // The concentration limits 10 … 90 are only stored here. How a percentage reaches the
            // Glicol objects is decided outside this builder.
            PF.MinProc = 10;
            PF.MaxProc = 90;
            PF.guid = "25FB8684-4742-4778-8D80-0C857EC465D4";


            Glicol depLa = new Glicol();
            // Each property takes exactly five coefficients. Their order has to match the formula
            // that Glicol applies, because this builder passes the array through unchanged.
            double[] depLaCoef = { 0.83818,
                              -1.3762E+00,
                              -7.6290E-02, 
                               1.0772E+00,   
                              -2.0174E-01 };
            depLa.A = depLaCoef;
            PF.SetLambda(depLa);

            Glicol depCp = new Glicol();
            double[] depCpCoef = { 5364.49,
                                   788.63, 
                                  -2590.01, 
                                  -2731.87, 
                                   1437.59 };

            depCp.A = depCpCoef;
            PF.SetCp(depCp);

            Glicol depRo = new Glicol();
            double[] depRoCoef = { 658.49, 
                                   -54.81501,
                                   664.71643,
                                   232.72605,
                                   -322.61661};

            depRo.A = depRoCoef;
            PF.SetRo(depRo);

            // Viscosity uses the separate Glicol_VF type. It receives density as an object through
            // its Ro property, not as a coefficient array as the rational fits do.
            Glicol_VF depVf = new Glicol_VF();
            double[] depVfCoef = { -4.63024,
                                   -2.14817,
                                   -12.70106,
                                   5.40536,
                                   10.98990 };
            
            depVf.A = depVfCoef;
            // The viscosity is given the density dependency object itself, so the two share one
            // instance.
            depVf.Ro = depRo;
            PF.SetVf(depVf);

            m_list.Add(PF);
            m_prioryCount++;
        }

        //Propilenglicol
        private void AddPropilenGlicol()
        {
            // This builder has the same structure and limits as AddEtilenGlicol, −30 … 200 and 10
            // … 90. Only the names, the identifier and the coefficient values differ, so a change
            // to the layout of one builder usually needs the same change in the other.
            PhisicFeature PF = new PhisicFeature();
            PF.Mixed = true;
            PF.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Проп. Глик.");
            PF.EnglishName = "Prop. glic.";
            PF.MinT = -30;
            PF.MaxT = 200;
            PF.MinProc = 10;
            PF.MaxProc = 90;
            PF.guid = "95BF98FA-F1D5-4300-AB77-545738F9DDBF";


            Glicol depLa = new Glicol();
            double[] depLaCoef = { 1.18886, 
                                  -1.49110, 
                                  -6.9682E-01, 
                                   1.13633, 
                                   6.7350E-02 };
            depLa.A = depLaCoef;
            PF.SetLambda(depLa);


            Glicol depCp = new Glicol();
            double[] depCpCoef = { 4476.42, 
                                   608.63, 
                                  -714.97, 
                                  -1938.55, 
                                   478.73 };

            depCp.A = depCpCoef;
            PF.SetCp(depCp);

            Glicol depRo = new Glicol();
            double[] depRoCoef = { 508.41109, 
                                   -1.824082E+02,
                                   9.6576507E+02,
                                   2.8029104E+02,
                                   -4.722251E+02};

            depRo.A = depRoCoef;
            PF.SetRo(depRo);

            Glicol_VF depVf = new Glicol_VF();
            double[] depVfCoef = { -1.02798, 
                                   -1.003298E+01,
                                   -1.993497E+01, 
                                   1.465802E+01, 
                                   1.46205E+01 };
            
            depVf.A = depVfCoef;
            // As for ethylene glycol, the viscosity shares the density object that is set on the
            // feature.
            depVf.Ro = depRo;
            PF.SetVf(depVf);

            m_list.Add(PF);
            m_prioryCount++;
        }       

        /// <summary>
        /// Добавление хлорид натрия 
        /// </summary>
        private void AddNaCl()
        {
            // A salt solution takes all four properties from dedicated Salt subclasses that are
            // constructed without arguments. The coefficients therefore live in those classes, and
            // this method only sets the names, limits and identifier.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = true;
            phisic.Name = "NaCl";
            // The name is the chemical formula, which is not passed through the translator, so
            // EnglishName is set to the same text.
            phisic.EnglishName = phisic.Name;
            phisic.MinT = -20;
            phisic.MaxT = 200;
            // The lower concentration limit is 2, as it is for CaCl2, H2SO4, HNO3 and NH3. The
            // upper limits differ: 30 here, 40 for CaCl2 and 100 for the acids and ammonia.
            phisic.MinProc = 2;
            phisic.MaxProc = 30;
            phisic.guid = "E6097869-6BB5-4725-936E-3AC8FE0295CF";
            Salt La = new NaClLambda();
            phisic.SetLambda(La);
            Salt Cp = new NaClCp();
            phisic.SetCp(Cp);
            Salt Ro = new NaClRo();
            phisic.SetRo(Ro);
            Salt Vf = new NaClVf();
            phisic.SetVf(Vf);
            m_list.Add(phisic);
            m_prioryCount++;
        } 

        //Calcium chloride
        private void AddCaCl2()
        {
            // This follows the same Salt pattern as AddNaCl, with the temperature range −40 … 150
            // and the concentration range 2 … 40.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = true;
            phisic.Name = "CaCl2";
            phisic.EnglishName = phisic.Name;
            phisic.MinT = -40;
            phisic.MaxT = 150;
            phisic.MinProc = 2;
            phisic.MaxProc = 40;
            phisic.guid = "203775D4-F451-47AA-9FE3-72818E067DE2";
            Salt La = new CaCl2Lambda();
            phisic.SetLambda(La);
            Salt Cp = new CaCl2Cp();
            phisic.SetCp(Cp);
            Salt Ro = new CaCl2Ro();
            phisic.SetRo(Ro);
            Salt Vf = new CaCl2Vf();
            phisic.SetVf(Vf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        // Sulfuric acid
        private void AddH2SO4()
        {
            // This is the same Salt pattern. MaxProc = 100 allows the whole concentration scale,
            // and the temperature range is −10 … 200.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = true;
            phisic.Name = "H2SO4";
            phisic.EnglishName = phisic.Name;
            phisic.MinT = -10;
            phisic.MaxT = 200;
            phisic.MinProc = 2;
            phisic.MaxProc = 100;
            phisic.guid = "42B6E461-BF2C-4563-9347-6C50D928C040";
            Salt La = new H2SO4Lambda();
            phisic.SetLambda(La);
            Salt Cp = new H2SO4Cp();
            phisic.SetCp(Cp);
            Salt Ro = new H2SO4Ro();
            phisic.SetRo(Ro);
            Salt Vf = new H2SO4Vf();
            phisic.SetVf(Vf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

              
        #endregion

        #region OilFeatures
        
        //SAE 20
        private void AddSAE20()
        {
            // An engine oil takes its four properties from dedicated SAE20 classes. Mixed is set
            // to false explicitly, and no concentration limits are set.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            // Name joins the translated prefix with the grade text, while EnglishName holds the
            // grade alone, "SAE 20". The two strings therefore differ even when the prefix
            // translates to English.
            phisic.Name = c_engineOil + " SAE 20";
            phisic.EnglishName = "SAE 20";
            phisic.MinT = -25;
            phisic.MaxT = 200;
            phisic.guid = "05780282-00DB-4525-A261-0192B2EC211A";
            
            SAE20_Lambda dependLambda = new SAE20_Lambda();
            phisic.SetLambda(dependLambda);

            SAE20_Cp dependCp = new SAE20_Cp();
            phisic.SetCp(dependCp);

            SAE20_Ro dependRo = new SAE20_Ro();
            phisic.SetRo(dependRo);

            SAE20_Vf dependVf = new SAE20_Vf();
            phisic.SetVf(dependVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //SAE 30
        private void AddSAE30()
        {
            // This matches AddSAE20 apart from the grade classes, the grade text and the
            // identifier. All four SAE builders share the range −25 … 200.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            phisic.Name = c_engineOil + " SAE 30";
            phisic.EnglishName = "SAE 30";
            phisic.MinT = -25;
            phisic.MaxT = 200;
            phisic.guid = "6BFA0D6F-F1DB-4B3C-AEDF-B6944E296C46";

            SAE30_Lambda dependLambda = new SAE30_Lambda();
            phisic.SetLambda(dependLambda);

            SAE30_Cp dependCp = new SAE30_Cp();
            phisic.SetCp(dependCp);

            SAE30_Ro dependRo = new SAE30_Ro();
            phisic.SetRo(dependRo);

            SAE30_Vf dependVf = new SAE30_Vf();
            phisic.SetVf(dependVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //SAE 40
        private void AddSAE40()
        {
            // This has the same shape as the other SAE builders, with the SAE40 classes and the
            // text " SAE 40".
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            phisic.Name = c_engineOil + " SAE 40";
            phisic.EnglishName = "SAE 40";
            phisic.MinT = -25;
            phisic.MaxT = 200;
            phisic.guid = "03CDE21E-3415-4767-BEF3-9BA6CFC73251";

            SAE40_Lambda dependLambda = new SAE40_Lambda();
            phisic.SetLambda(dependLambda);

            SAE40_Cp dependCp = new SAE40_Cp();
            phisic.SetCp(dependCp);

            SAE40_Ro dependRo = new SAE40_Ro();
            phisic.SetRo(dependRo);

            SAE40_Vf dependVf = new SAE40_Vf();
            phisic.SetVf(dependVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //SAE 50
        private void AddSAE50()
        {
            // This is the last engine-oil builder, with the SAE50 classes. After it the
            // constructor count stands at 14.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            phisic.Name = c_engineOil + " SAE 50";
            phisic.EnglishName = "SAE 50";
            phisic.MinT = -25;
            phisic.MaxT = 200;
            phisic.guid = "D1EF275E-E0FC-4FE5-8E9F-FE0CFAC7456C";
            
            SAE50_Lambda dependLambda = new SAE50_Lambda();
            phisic.SetLambda(dependLambda);

            SAE50_Cp dependCp = new SAE50_Cp();
            phisic.SetCp(dependCp);

            SAE50_Ro dependRo = new SAE50_Ro();
            phisic.SetRo(dependRo);

            SAE50_Vf dependVf = new SAE50_Vf();
            phisic.SetVf(dependVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }
        
        //T 22
        private void AddT22()
        {
            // Unlike the SAE builders, this copies Name into EnglishName, so the English name also
            // carries the translated turbine-oil prefix.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            phisic.Name = c_turboOil + " T22";
            phisic.EnglishName = phisic.Name;
            // All three T grades share the range −10 … 200, while OMTI starts lower, at −20.
            phisic.MinT = -10;
            phisic.MaxT = 200;
            phisic.guid = "A3D933C3-39B8-4372-8057-5C86FFF23F2C";

            T22_Lambda dependLambda = new T22_Lambda();
            phisic.SetLambda(dependLambda);

            T22_Cp dependCp = new T22_Cp();
            phisic.SetCp(dependCp);

            T22_Ro dependRo = new T22_Ro();
            phisic.SetRo(dependRo);

            T22_Vf dependVf = new T22_Vf();
            phisic.SetVf(dependVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }
        
        //T30
        private void AddT30()
        {
            // This has the same shape as AddT22, with the T30 classes and the text " T30".
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            phisic.Name = c_turboOil + " T30";
            phisic.EnglishName = phisic.Name;
            phisic.MinT = -10;
            phisic.MaxT = 200;
            phisic.guid = "D77B530C-8FF0-45A6-A1E9-D1C0A42B8A8D";

            T30_Lambda dependLambda = new T30_Lambda();
            phisic.SetLambda(dependLambda);

            T30_Cp dependCp = new T30_Cp();
            phisic.SetCp(dependCp);

            T30_Ro dependRo = new T30_Ro();
            phisic.SetRo(dependRo);

            T30_Vf dependVf = new T30_Vf();
            phisic.SetVf(dependVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }
        
        //T46
        private void AddT46()
        {
            // This has the same shape as AddT22, with the T46 classes and the text " T46".
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            phisic.Name = c_turboOil + " T46";
            phisic.EnglishName = phisic.Name;
            phisic.MinT = -10;
            phisic.MaxT = 200;
            phisic.guid = "0D1DB3C6-EFAA-4713-905F-7BB6F3DFA2D5";

            T46_Lambda dependLambda = new T46_Lambda();
            phisic.SetLambda(dependLambda);

            T46_Cp dependCp = new T46_Cp();
            phisic.SetCp(dependCp);

            T46_Ro dependRo = new T46_Ro();
            phisic.SetRo(dependRo);

            T46_Vf dependVf = new T46_Vf();
            phisic.SetVf(dependVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }
        
        //OMTI
        private void AddOMTI()
        {
            // The suffix is translated on its own and starts with a space, so Name reads prefix,
            // space, suffix. EnglishName keeps the leading space as well.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            phisic.Name = c_turboOil + m_languageSwitcher.Translate("PhisicFeatureManager", " ОМТИ");
            phisic.EnglishName = " OMTI";
            phisic.MinT = -20;
            phisic.MaxT = 200;
            phisic.guid = "9CBF7D44-CEF3-41C5-98C4-FE467736FB4C";

            OMTI_Lambda dependLambda = new OMTI_Lambda();
            phisic.SetLambda(dependLambda);

            OMTI_Cp dependCp = new OMTI_Cp();
            phisic.SetCp(dependCp);

            OMTI_Ro dependRo = new OMTI_Ro();
            phisic.SetRo(dependRo);

            OMTI_Vf dependVf = new OMTI_Vf();
            phisic.SetVf(dependVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Fuel Oil
        private void AddMazutM100()
        {
            // Fuel oil uses polynomial density, conductivity and heat capacity. Its viscosity
            // comes from a dedicated class that receives the density object through SetRo, which
            // is a third way of linking viscosity to density besides the coefficient array and the
            // Ro property.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Мазут М-100");
            phisic.EnglishName = "Fuel oil M-100";
            // MinT = 10 is the highest lower limit among the entries built in the constructor. All
            // the others start at 0 or below.
            phisic.MinT = 10;
            phisic.MaxT = 200;
            phisic.guid = "20645CC4-98E0-4E71-8853-1371A3507E58";


            PolynomialDependency depRo = new PolynomialDependency();
            // Taking the constant as last, the density is 998.6 at t = 0. At t = 100 it is 8.093 −
            // 14.9 − 41.6 + 998.6 ≈ 950.19.
            double[] depRoCoef = { 8.093e-006, 
                                  -0.00149, 
                                  -0.416, 
                                  998.6 };

            depRo.SetCoeff(depRoCoef);
            phisic.SetRo(depRo);


            PolynomialDependency depLa = new PolynomialDependency();
            double[] depLaCoef = { 1.361e-07, 
                                  -9.473e-05, 
                                   0.13846 };

            depLa.SetCoeff(depLaCoef);
            phisic.SetLambda(depLa);


            PolynomialDependency depCp = new PolynomialDependency();
            double[] depCpCoef = { -6.37e-05, 
                                    0.0138, 
                                    2.549, 
                                    1706 };

            depCp.SetCoeff(depCpCoef);
            phisic.SetCp(depCp);

            Mazut_M100_Vf depVf = new Mazut_M100_Vf();
            // The viscosity object receives the density dependency, so replacing depRo without
            // updating this would leave Vf on the old fit.
            depVf.SetRo(depRo);
            phisic.SetVf(depVf);
            

            m_list.Add(phisic);
            m_prioryCount++;
        }
        #endregion

        #region GasesFeatures
        //Nitric acid
        private void AddHNO3()
        {
            // This sits in the gases region but is built like the salt solutions: it is Mixed, has
            // a concentration range of 2 … 100, and takes its properties from four Salt
            // subclasses.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = true;
            phisic.Name = "HNO3";
            phisic.EnglishName = phisic.Name;
            phisic.MinT = -20;
            phisic.MaxT = 200;
            phisic.MinProc = 2;
            phisic.MaxProc = 100;
            phisic.guid = "A37E80C3-6FFF-4040-833F-1496C4CBA594";
            Salt La = new HNO3_Lambda();
            phisic.SetLambda(La);
            Salt Cp = new HNO3_Cp();
            phisic.SetCp(Cp);
            Salt Ro = new HNO3_Ro();
            phisic.SetRo(Ro);
            Salt Vf = new HNO3_Vf();
            phisic.SetVf(Vf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Amoniak
        private void AddNH3()
        {
            // This is the same Salt pattern, with the range −40 … 120 and concentrations 2 … 100.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = true;
            phisic.Name = "NH3";
            phisic.EnglishName = phisic.Name;
            phisic.MinT = -40;
            phisic.MaxT = 120;
            phisic.MinProc = 2;
            phisic.MaxProc = 100;
            phisic.guid = "1CADF2FB-5CBC-4794-9FD3-8A8EE1A8F238";
            Salt La = new NH3_Lambda();
            phisic.SetLambda(La);
            Salt Cp = new NH3_Cp();
            phisic.SetCp(Cp);
            Salt Ro = new NH3_Ro();
            phisic.SetRo(Ro);
            Salt Vf = new NH3_Vf();
            phisic.SetVf(Vf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Air
        private void AddAir()
        {
            
            // Air is a PhisicGasFeature that holds one UnitGasFeature per level. All nine units
            // share the Temperature grid, and pf itself is appended to m_list as one entry, like
            // any single-phase medium.
            PhisicGasFeature pf = new PhisicGasFeature();
            pf.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Воздух");
            pf.EnglishName = "Air";
            pf.MinT = -10;
            pf.MaxT = 200;
            pf.guid = "D994E3A2-5F00-4DB6-85B2-A1C0E279EC5D";            
            pf.State = 2;
            pf.Pressure = 2;
            // All per-pressure arrays below must hold exactly MeasCount entries, one per
            // temperature. A length mismatch would misalign density with temperature.
            pf.MeasCount = 22;
            // The grid length comes from MeasCount. Changing MeasCount without changing every
            // table would break the pairing of temperatures with values.
            double[] Temperature = new double[pf.MeasCount];
            for (int i = 0; i < pf.MeasCount; ++i )
            {
                // This gives −10, 0, 10 … 200 °C for i = 0…21, which matches MinT and MaxT.
                Temperature[i] = -10 + 10 * i;
            }

            // There are 22 density values for the first level. 2.6022 pairs with −10 and 1.4438
            // with 200, and the values fall steadily in between.
            double[] density = { 2.6022, 2.5062, 2.4170, 2.3340, 2.2565, 2.1841, 2.1161, 2.0523, 1.9923, 1.9356, 1.8821, 1.8315, 1.7836, 1.7381, 1.6949, 1.6538, 1.6146, 1.5773, 1.5416, 1.5076, 1.4750, 1.4438 };
            // poky holds 22 values that rise from 1.64e-05 to 2.57e-05. The same array object is
            // passed to every unit, so a change to it reaches all levels.
            double[] poky = { 1.64e-05, 1.69e-05, 1.74e-05, 1.79e-05, 1.84e-05, 1.89e-05, 1.93e-05, 1.98e-05, 2.03e-05, 2.07e-05, 2.12e-05, 2.16e-05, 2.21e-05, 2.25e-05, 2.29e-05, 2.33e-05, 2.37e-05, 2.42e-05, 2.46e-05, 2.5e-05, 2.54e-05, 2.57e-05 };
            double[] kk = { 0.0233, 0.0241, 0.0249, 0.0257, 0.0265, 0.0272, 0.028, 0.0288, 0.0295, 0.0302, 0.031, 0.0317, 0.0324, 0.0331, 0.0339, 0.0346, 0.0353, 0.0359, 0.0366, 0.0373, 0.038, 0.0386 };
            // There are 22 values for the first level, and each later level has its own kp array.
            double[] kp = { 1010.7000000000000, 1010.5000000000000, 1010.5000000000000, 1010.5000000000000, 1010.8000000000000, 1011.1000000000000, 1011.5000000000000, 1012.1000000000000, 1012.8000000000000, 
                                  1013.5000000000000, 1014.4000000000000, 1015.3000000000000, 1016.4000000000000, 1017.5000000000000, 1018.7000000000000, 1020, 1021.4000000000000, 1022.8000000000000, 1024.3000000000000, 
                                  1025.8000000000000, 1027.4000000000000, 1029.1000000000000 };
            // The viscosity and conductivity arrays (poky and kk) are shared by every
            // UnitGasFeature below. Only density and the kp table differ from one entry to the
            // next.
            pf.Add(new UnitGasFeature(2, 30, Temperature, density, poky, kk, kp));

            // Each later level repeats this pattern. The first constructor argument steps by 2 (2,
            // 4 … 18), and the density table grows roughly in proportion to it, for example its
            // first entry goes 2.6022, 5.2148, 7.8375.
            double[] density2 = { 5.2148, 5.0207, 4.8407, 4.6733, 4.5172, 4.3714, 4.2347, 4.1065, 3.9858, 3.8721, 3.7647, 3.6632, 3.5671, 3.4759, 3.3892, 3.3068, 3.2284, 3.1536, 3.0822, 3.0140, 2.9487, 2.8863 };
            double[] kp2 = { 1015.6000000000000, 1015, 1014.6000000000000, 1014.3000000000000, 1014.3000000000000, 1014.3000000000000, 1014.6000000000000, 1014.9000000000000, 1015.4000000000000, 
                                   1016, 1016.7000000000000, 1017.5000000000000, 1018.4000000000000, 1019.4000000000000, 1020.5000000000000, 1021.7000000000000, 1023, 1024.3000000000000, 1025.7000000000000, 
                                   1027.2000000000000, 1028.7000000000000, 1030.3000000000000 };
            pf.Add(new UnitGasFeature(4, 30, Temperature, density2, poky, kk, kp2));

            double[] density3 = { 7.8375, 7.5433, 7.2709, 7.0178, 6.7820, 6.5618, 6.3557, 6.1623, 5.9805, 5.8093, 5.6477, 5.4949, 5.3503, 5.2131, 5.0829, 4.9591, 4.8412, 4.7289, 4.6216, 4.5192, 4.4212, 4.3275 };
            double[] kp3 = { 1020.5000000000000, 1019.5000000000000, 1018.7000000000000, 1018.1000000000000, 1017.8000000000000, 1017.6000000000000, 1017.6000000000000, 
                                   1017.7000000000000, 1018, 1018.4000000000000, 1019, 1019.7000000000000, 1020.5000000000000, 1021.3000000000000, 1022.3000000000000, 1023.4000000000000, 1024.6000000000000, 
                                   1025.8000000000000, 1027.2000000000000, 1028.6000000000000, 1030, 1031.6000000000000 };
            pf.Add(new UnitGasFeature(6, 30, Temperature, density3, poky, kk, kp3));

            double[] density4 = { 10.4700, 10.0739, 9.7074, 9.3673, 9.0507, 8.7553, 8.4790, 8.2198, 7.9764, 7.7471, 7.5309, 7.3266, 7.1332, 6.9499, 6.7759, 6.6105, 6.4531, 6.3031, 6.1599, 6.0232, 5.8925, 5.7673 };
            double[] kp4 = { 1025.3000000000000, 1023.9000000000000, 1022.8000000000000, 1021.9000000000000, 1021.3000000000000, 1020.8000000000000, 1020.6000000000000, 1020.5000000000000, 1020.6000000000000, 
                                   1020.9000000000000, 1021.3000000000000, 1021.8000000000000, 1022.5000000000000, 1023.2000000000000, 1024.1000000000000, 1025.1000000000000, 1026.2000000000000, 
                                   1027.3000000000000, 1028.6000000000000, 1029.9000000000000, 1031.3000000000000, 1032.8000000000000 };
            pf.Add(new UnitGasFeature(8, 30, Temperature, density4, poky, kk, kp4));

            double[] density5 = { 13.1123, 12.6122, 12.1500, 11.7216, 11.3232, 10.9516, 10.6043, 10.2789, 9.9732, 9.6855, 9.4143, 9.1582, 8.9158, 8.6862, 8.4682, 8.2611, 8.0640, 7.8762, 7.6971, 7.5260, 7.3624, 7.2059 };
            double[] kp5 = { 1030.2000000000000, 1028.4000000000000, 1026.9000000000000, 1025.7000000000000, 1024.8000000000000, 1024.1000000000000, 1023.6000000000000, 1023.3000000000000, 1023.2000000000000, 
                                   1023.3000000000000, 1023.6000000000000, 1024, 1024.5000000000000, 1025.1000000000000, 1025.9000000000000, 1026.8000000000000, 1027.8000000000000, 1028.9000000000000, 
                                   1030, 1031.3000000000000, 1032.6000000000000, 1034 };
            pf.Add(new UnitGasFeature(10, 30, Temperature, density5, poky, kk, kp5));

            double[] density6 = { 15.7641, 15.1580, 14.5987, 14.0806, 13.5992, 13.1507, 12.7317, 12.3393, 11.9709, 11.6245, 11.2979, 10.9896, 10.6980, 10.4218, 10.1597, 9.9107, 9.6738, 9.4482, 9.2330, 9.0275, 8.8310, 8.6431 };
            double[] kp6 = { 1035.2000000000000, 1032.9000000000000, 1031, 1029.5000000000000, 1028.3000000000000, 1027.3000000000000, 1026.6000000000000, 1026.1000000000000, 1025.8000000000000, 1025.8000000000000, 
                                   1025.9000000000000, 1026.1000000000000, 1026.5000000000000, 1027, 1027.7000000000000, 1028.5000000000000, 1029.4000000000000, 1030.4000000000000, 1031.4000000000000, 1032.6000000000000, 
                                   1033.9000000000000, 1035.2000000000000 };
            pf.Add(new UnitGasFeature(12, 30, Temperature, density6, poky, kk, kp6));

            double[] density7 = { 18.4251, 17.7112, 17.0531, 16.4441, 15.8788, 15.3524, 14.8610, 14.4010, 13.9695, 13.5638, 13.1816, 12.8208, 12.4798, 12.1568, 11.8504, 11.5594, 11.2826, 11.0190, 10.7677, 10.5277, 10.2983, 10.0789 
                                   };
            double[] kp7 = { 1040.1000000000000, 1037.4000000000000, 1035.1000000000000, 1033.3000000000000, 1031.7000000000000, 1030.5000000000000, 1029.6000000000000, 1028.9000000000000, 1028.4000000000000, 
                                   1028.2000000000000, 1028.1000000000000, 1028.2000000000000, 1028.5000000000000, 1028.9000000000000, 1029.5000000000000, 1030.1000000000000, 1030.9000000000000, 1031.8000000000000, 
                                   1032.9000000000000, 1034, 1035.2000000000000, 1036.4000000000000 };
            pf.Add(new UnitGasFeature(14, 30, Temperature, density7, poky, kk, kp7));

            double[] density8 = { 21.0951, 20.2715, 19.5131, 18.8119, 18.1616, 17.5565, 16.9920, 16.4639, 15.9687, 15.5034, 15.0652, 14.6517, 14.2610, 13.8910, 13.5402, 13.2071, 12.8903, 12.5887, 12.3011, 12.0266, 11.7642, 11.5133 
                                   };
            double[] kp8 = { 1045, 1041.9000000000000, 1039.2000000000000, 1037, 1035.2000000000000, 1033.7000000000000, 1032.6000000000000, 1031.7000000000000, 1031, 1030.6000000000000, 1030.4000000000000, 
                                   1030.3000000000000, 1030.5000000000000, 1030.8000000000000, 1031.2000000000000, 1031.8000000000000, 1032.5000000000000, 1033.3000000000000, 1034.3000000000000, 1035.3000000000000, 
                                   1036.4000000000000, 1037.6000000000000 };
            // From this unit on, the second constructor argument is 16 instead of 30. The last two
            // levels, 16 and 18, both use 16.
            pf.Add(new UnitGasFeature(16, 16, Temperature, density8, poky, kk, kp8));

            double[] density9 = { 23.7739, 22.8388, 21.9784, 21.1839, 20.4476, 19.7630, 19.1247, 18.5279, 17.9686, 17.4432, 16.9482, 16.4823, 16.0416, 15.6245, 15.2291, 14.8538, 14.4969, 14.1571, 13.8332, 13.5241, 13.2288, 12.9462 };
            double[] kp9 = { 1050, 1046.4000000000000, 1043.4000000000000, 1040.8000000000000, 1038.7000000000000, 1036.9000000000000, 1035.5000000000000, 
                                   1034.4000000000000, 1033.6000000000000, 1033, 1032.6000000000000, 1032.4000000000000, 1032.4000000000000, 1032.6000000000000, 1033, 1033.4000000000000, 1034.1000000000000, 
                                   1034.8000000000000, 1035.7000000000000, 1036.6000000000000, 1037.7000000000000, 1038.8000000000000 };
            // This is the last of the nine units. Adding another level means a new density array,
            // a new kp array and one more pf.Add call.
            pf.Add(new UnitGasFeature(18, 16, Temperature, density9, poky, kk, kp9));
            
            // Air is added once with all its units, and it counts as a single medium for
            // m_prioryCount.
            m_list.Add(pf);
            m_prioryCount++;
        }



        //Water and vapor _2 phase 
        private void AddWaterAir2()
        {

            // The two-phase water and steam entry is built from three parts: a liquid feature with
            // the same fits as AddWater, a vapour feature from dedicated classes, and three more
            // objects for TS, PS and DH. It goes only into m_CombineList and does not change
            // m_prioryCount.
            CombineFeature cfWaterAir = new CombineFeature();

            cfWaterAir.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Водяной пар");
            cfWaterAir.EnglishName = "Water steam";
            cfWaterAir.guid = "B2A126B9-1B75-4840-9232-EDD7D3C297CB";
            // The combined range 0 … 200 matches the stand-alone water entry. The same limits are
            // written to both phases at the end of the method.
            cfWaterAir.MinT = 0;
            cfWaterAir.MaxT = 200;
            
            //Water******************************************************************************************************************
            PhisicFeature PF = new PhisicFeature();
            // The liquid phase gets no identifier. Only cfWaterAir has a guid here.
            PF.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Вода");
            PF.EnglishName = "Water";
            

            PolynomialDependency pol = new PolynomialDependency();
            double A, B, C, D, t0;
            A = 1.8610e-009;
            B = -8.0780e-006;
            C = 5.7255e-003;
            D = -4.3200e-001;
            t0 = 273;
            // This duplicates the lambda shift in AddWater. Keep the two in step, or the liquid
            // phase of steam will drift from plain water.
            double[] coef = { A, A * 3 * t0 + B, A * 3 * t0 * t0 + B * 2 * t0 + C, A * t0 * t0 * t0 + B * t0 * t0 + C * t0 + D };
            pol.SetCoeff(coef);
            PF.SetLambda(pol);


            PolynomialDependency depCp = new PolynomialDependency();
            double[] depCpCoef = { 4.98556 * Math.Pow(10, -7), -1.79293 * Math.Pow(10, -4), 3.32661 * Math.Pow(10, -2), -2.01237, 4.2152600e+003 };
            depCp.SetCoeff(depCpCoef);
            PF.SetCp(depCp);


            PolynomialDependency depRo = new PolynomialDependency();
            double[] depRoCoef = { 6.49156 * Math.Pow(10, -6), -4.37838e-003, -4.6172700e-002, 1.0005e+003 };
            depRo.SetCoeff(depRoCoef);
            PF.SetRo(depRo);

            RationalDependency depVf = new RationalDependency();
            double[] depVfCoefChisl = { -1.26037 * Math.Pow(10, -18), 1.27215 * Math.Pow(10, -15), -5.28158e-013, 1.16992e-010, -1.5097e-008, 1.1804e-006, -5.77901e-005, 1.79000e-003 };
            // As in AddWater, the density coefficients are reused here. The liquid phase of steam
            // must carry the same four arrays as the stand-alone water entry.
            depVf.SetCoeff(depVfCoefChisl, depRoCoef);
            PF.SetVf(depVf);
            // Liquid must be assigned before the range lines at the end, because those lines reach
            // the phase through cfWaterAir.Liquid.
            cfWaterAir.Liquid = PF;

            //Vapor******************************************************************************************************************
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Водяной пар");
            phisic.EnglishName = "Water steam";

            // The vapour dependencies are dedicated classes with no constructor arguments, so
            // their values are defined entirely in those classes.
            WaterAirLambda la = new WaterAirLambda();
            phisic.SetLambda(la);
            
            WaterAirCp cp = new WaterAirCp();
            phisic.SetCp(cp);

            WaterAirRo Ro = new WaterAirRo();
            phisic.SetRo(Ro);

            WaterAirVf vf = new WaterAirVf();
            phisic.SetVf(vf);

            // The Air slot of the combined feature holds the vapour phase here.
            cfWaterAir.Air = phisic;

            // TS, PS and DH are set only after both phases are attached. Each is a fresh instance
            // built without arguments.
            cfWaterAir.TS = new AirWaterTS();
            cfWaterAir.PS = new AirWaterPS();
            cfWaterAir.DH = new AirWaterDH();

            // Both phases get the same range as the combined medium, and this is assigned after
            // they are attached. The phase objects are the ones stored on cfWaterAir, so setting
            // the range through cfWaterAir reaches them.
            cfWaterAir.Air.MinT = cfWaterAir.Liquid.MinT = 0;
            cfWaterAir.Air.MaxT = cfWaterAir.Liquid.MaxT = 200;
            //*********************************************************************************************************************

            m_CombineList.Add(cfWaterAir);
        }
        #endregion

        //Containes liquid and vapor ro medium
        private void AddR134()
        {
            // A refrigerant is built as a two-phase entry like AddWaterAir2. Each phase takes its
            // limits from the static R134_medium.MinT() and MaxT(), and the combined entry gets no
            // name, identifier or limits of its own in this method.
            CombineFeature cf = new CombineFeature();
            

            //Liquid phase
            PhisicFeature phisicLiquid = new PhisicFeature();
            phisicLiquid.Name = "R134A";
            phisicLiquid.EnglishName = "R134A";
            // Both phases read the same static limits, so their ranges cannot drift apart within
            // this builder.
            phisicLiquid.MinT = R134_medium.MinT();
            phisicLiquid.MaxT = R134_medium.MaxT();
            
            R134_Cp_Liquid Cp_Liquid = new R134_Cp_Liquid();
            phisicLiquid.SetCp(Cp_Liquid);            

            R134_Ro_Liquid Ro_Liquid = new R134_Ro_Liquid();
            phisicLiquid.SetRo(Ro_Liquid);           

            R134_Lambda_Liquid Lambda_Liquid = new R134_Lambda_Liquid();
            phisicLiquid.SetLambda(Lambda_Liquid);            

            R134_Vf_Liquid Vf_Liquid = new R134_Vf_Liquid();
            phisicLiquid.SetVf(Vf_Liquid);
            
            cf.Liquid = phisicLiquid;


            //Gas phase
            PhisicFeature phisicGas = new PhisicFeature();
            phisicGas.Name = "R134A";
            phisicGas.EnglishName = "R134A";
            phisicGas.MinT = R134_medium.MinT();
            phisicGas.MaxT = R134_medium.MaxT();

            R134_Cp_Vapor Cp_Gas = new R134_Cp_Vapor();
            phisicGas.SetCp(Cp_Gas);
            
            R134_Ro_Vapor Ro_Gas = new R134_Ro_Vapor();
            phisicGas.SetRo(Ro_Gas);

            R134_Lambda_Vapor Lambda_Gas = new R134_Lambda_Vapor();
            phisicGas.SetLambda(Lambda_Gas);

            R134_Vf_Vapor Vf_Gas = new R134_Vf_Vapor();
            phisicGas.SetVf(Vf_Gas);

            cf.Air = phisicGas;

            cf.TS = new R134_TS();
            cf.PS = new R134_PS();
            cf.DH = new R134_DH();
            
            // The entry goes only into the two-phase list, so m_prioryCount is unchanged.
            m_CombineList.Add(cf);
        }

        //Containes liquid and vapor ro medium
        private void AddR22()
        {
            // This has the same structure as AddR134, with the R22 classes and R22_medium limits
            // for both phases.
            CombineFeature cf = new CombineFeature();

            //Liquid phase
            PhisicFeature phisicLiquid = new PhisicFeature();
            phisicLiquid.Name = "R22";
            phisicLiquid.EnglishName = "R22";
            phisicLiquid.MinT = R22_medium.MinT();
            phisicLiquid.MaxT = R22_medium.MaxT();

            R22_Cp_Liquid Cp_Liquid = new R22_Cp_Liquid();
            phisicLiquid.SetCp(Cp_Liquid);

            R22_Ro_Liquid Ro_Liquid = new R22_Ro_Liquid();
            phisicLiquid.SetRo(Ro_Liquid);

            R22_Lambda_Liquid Lambda_Liquid = new R22_Lambda_Liquid();
            phisicLiquid.SetLambda(Lambda_Liquid);

            R22_Vf_Liquid Vf_Liquid = new R22_Vf_Liquid();
            phisicLiquid.SetVf(Vf_Liquid);

            cf.Liquid = phisicLiquid;


            //Gas phase
            PhisicFeature phisicGas = new PhisicFeature();
            phisicGas.Name = "R22";
            phisicGas.EnglishName = "R22";
            phisicGas.MinT = R22_medium.MinT();
            phisicGas.MaxT = R22_medium.MaxT();

            R22_Cp_Vapor Cp_Gas = new R22_Cp_Vapor();
            phisicGas.SetCp(Cp_Gas);

            R22_Ro_Vapor Ro_Gas = new R22_Ro_Vapor();
            phisicGas.SetRo(Ro_Gas);

            R22_Lambda_Vapor Lambda_Gas = new R22_Lambda_Vapor();
            phisicGas.SetLambda(Lambda_Gas);

            R22_Vf_Vapor Vf_Gas = new R22_Vf_Vapor();
            phisicGas.SetVf(Vf_Gas);

            cf.Air = phisicGas;

            cf.TS = new R22_TS();
            cf.PS = new R22_PS();
            cf.DH = new R22_DH();

            m_CombineList.Add(cf);
        }

        //Glucoza 5%
        private void AddGlucoza5()
        {
            // A sugar solution at a fixed 5 % is built from polynomial fits. Both names end with
            // the percentage, and Mixed is left at its default, so no concentration range is set.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_sugar_syrop + " 5%";
            phisic.EnglishName = c_sugar_syrop_en + " 5%";
            phisic.MinT = 0;
            phisic.MaxT = 150;
            phisic.guid = "E58D03A9-7448-403F-8951-4DAC2A95E592";

            PolynomialDependency depLa = new PolynomialDependency();
            double[] depLaCoef = { -5.9953e-006, 
                                  0.0017682, 
                                  0.55020 };
            depLa.SetCoeff(depLaCoef);
            phisic.SetLambda(depLa);

            PolynomialDependency depCp = new PolynomialDependency();
            // The heat capacity is linear with the slope first, as in the other two-entry arrays.
            // It gives 4048.2 at t = 0 and 4048.2 + 117.7 = 4165.9 at t = 100.
            double[] depCpCoef = { 1.17700, 4048.2 };
            depCp.SetCoeff(depCpCoef);
            phisic.SetCp(depCp);

            PolynomialDependency depRo = new PolynomialDependency();
            double[] depRoCoef = { -3.1056e-007, 
                                  -0.0031208, 
                                  -0.10302, 
                                  1019.4 };
            depRo.SetCoeff(depRoCoef);
            phisic.SetRo(depRo);

            RationalDependency depVf = new RationalDependency();
            // Every term but the constant is divided by 1000. The last entry is left unscaled on
            // purpose, to match the other terms.
            double[] depVfCoefChisl = { 9.4522e-013 / 1000, -5.7978e-010 / 1000, 1.4514e-007 / 1000, -1.9390e-005 / 1000, 1.538e-003 / 1000, -7.7302e-002 / 1000, 2.5064e-003 };
            // The density array is also the viscosity's second argument here, so a change to
            // depRoCoef changes both properties.
            depVf.SetCoeff(depVfCoefChisl, depRoCoef);
            phisic.SetVf(depVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Glucoza 20%
        private void AddGlucoza20()
        {
            // This has the same structure as the 5 % entry with a narrower range, 0 … 140, and a
            // cubic heat capacity.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_sugar_syrop + " 20%";
            phisic.EnglishName = c_sugar_syrop_en + " 20%";
            phisic.MinT = 0;
            phisic.MaxT = 140;
            phisic.guid = "B09058D8-5633-44DC-A3E1-1EC7FC7E0830";

            PolynomialDependency depLa = new PolynomialDependency();
            double[] depLaCoef = { -6.4256e-006, 
                                   0.0017561, 
                                   0.50077 };
            depLa.SetCoeff(depLaCoef);
            phisic.SetLambda(depLa);

            PolynomialDependency depCp = new PolynomialDependency();
            double[] depCpCoef = { 1.3948e-006, 
                                   0.00015935, 
                                   2.3245, 
                                   3666.5 };
            depCp.SetCoeff(depCpCoef);
            phisic.SetCp(depCp);

            PolynomialDependency depRo = new PolynomialDependency();
            double[] depRoCoef = { 3.1307e-006, 
                                  -0.0032822, 
                                  -0.18411, 
                                  1084.3 };
            depRo.SetCoeff(depRoCoef);
            phisic.SetRo(depRo);

            RationalDependency depVf = new RationalDependency();
            // The last two entries are written unscaled, while the rest are divided by 1000.
            double[] depVfCoefChisl = { 3.6419e-012 / 1000, -1.8863e-009 / 1000, 4.0117e-007 / 1000, -4.593e-005 / 1000, 3.1559e-003 / 1000, -0.00013827, 0.0037615 };
            depVf.SetCoeff(depVfCoefChisl, depRoCoef);
            phisic.SetVf(depVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Glucoza 40%
        private void AddGlucoza40()
        {
            // This has the same structure as the 20 % entry, with 0 … 140 and its own density,
            // heat-capacity and viscosity values.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_sugar_syrop + " 40%";
            phisic.EnglishName = c_sugar_syrop_en + " 40%";
            phisic.MinT = 0;
            phisic.MaxT = 140;
            phisic.guid = "32EC35C4-FD56-4781-A360-1A4E9F001174";
            
            PolynomialDependency depLa = new PolynomialDependency();
            double[] depLaCoef = { -4.8359e-006, 
                                   0.0014470, 
                                   0.44252 };            
            depLa.SetCoeff(depLaCoef);
            phisic.SetLambda(depLa);

            PolynomialDependency depCp = new PolynomialDependency();
            double[] depCpCoef = { -4.4917e-006, 
                                   0.0012464, 
                                   3.6468, 
                                   3154.3 };
            depCp.SetCoeff(depCpCoef);
            phisic.SetCp(depCp);

            PolynomialDependency depRo = new PolynomialDependency();
            double[] depRoCoef = { 3.0406e-007, 
                                  -0.0028853, 
                                  -0.25397, 
                                   1182.2 };
            depRo.SetCoeff(depRoCoef);
            phisic.SetRo(depRo);

            RationalDependency depVf = new RationalDependency();
            // The last two entries are unscaled, as in the 20% entry.
            double[] depVfCoefChisl = { 1.2658e-011 / 1000, -7.6728e-009 / 1000, 1.8688e-006 / 1000, -2.3571e-004 / 1000, 1.6655e-002 / 1000, -0.00067142, 0.014393 };
            depVf.SetCoeff(depVfCoefChisl, depRoCoef);
            phisic.SetVf(depVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Syrop 65%
        private void SugarSyrup65()
        {

            // The 65 % syrup is fitted from measured points instead of printed coefficients.
            // Density, heat capacity and conductivity are straight-line fits, and viscosity is an
            // exponential fit with a temperature offset.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_sugar_syrop + " 65%";
            phisic.EnglishName = c_sugar_syrop_en + " 65%";
            phisic.MinT = 0;
            phisic.MaxT = 130;
            phisic.guid = "C8025945-6B64-438C-B72B-45B1C23B4BC9";
            
            //Ro
            double[] t = { 25.0000, 48.5000, 85.0000 };
            // Three density points fall from 1315 to 1276 between 25 and 85. The least-squares
            // slope is about −0.66 per degree, through the mean point (52.8, 1298).
            double[] ro = { 1315.0000, 1303.0000, 1276.0000 };
            // LinearTrend returns a coefficient array that is handed to SetCoeff unchanged, so its
            // order must be the one PolynomialDependency expects.
            double[] polR = MathCore.AproximationEx.LinearTrend(t, ro);
            PolynomialDependency depRo = new PolynomialDependency();
            depRo.SetCoeff(polR);
            phisic.SetRo(depRo);

            //Cp
            double[] T1 = { 25.0000, 48.5000, 85.0000 };
            double[] CP1 = { 2.6712000E+003, 2.7804000E+003, 2.9500800E+003 };
            double[] polCp = MathCore.AproximationEx.LinearTrend(T1, CP1);
            PolynomialDependency depCp = new PolynomialDependency();
            depCp.SetCoeff(polCp);
            phisic.SetCp(depCp);


            //La
            double[] t_la = { 25, 85 };
            // With only two points the trend passes through both. The slope is (0.325 − 0.292) /
            // 60 = 0.00055 per degree.
            double[] la = { 0.29200, 0.32500 };
            double[] polLa = MathCore.AproximationEx.LinearTrend(t_la, la);
            PolynomialDependency depLa = new PolynomialDependency();
            depLa.SetCoeff(polLa);
            phisic.SetLambda(depLa);

            //Vf
            double[] t_vf = { 25.0000, 48.5000, 85.0000 };
            // Viscosity falls from 1.049 to 0.0755 over the same three temperatures, a drop of
            // about fourteen times, and the exponential form below is fitted to it.
            double[] vf = { 1.0490000E+000, 2.9270000E-001, 7.5510000E-002 };

            ExpHyperbolic depVf = new ExpHyperbolic();
            double A, B;
            // The offset is MinT − 20 = −20 °C. It is passed to the exponential fit and stored as
            // C, so the fit and the evaluation use the same shift.
            double t0 = phisic.MinT - 20;            
            // ExpApproximate fills A and B through out parameters for the given offset. The same
            // t0 is stored in C, so the fit and the evaluation use one shift.
            MathCore.AproximationEx.ExpApproximate(t_vf, vf, t0, out A, out B);
            depVf.A = A;
            depVf.B = B;
            depVf.C = t0;

            // VfCommon combines the exponential viscosity with the density trend. SetDep takes the
            // viscosity first and the density second, the same order as the two-argument
            // constructor used by other builders.
            VfCommon VfLastDep = new VfCommon();
            // The viscosity uses depRo, the linear density trend fitted above.
            VfLastDep.SetDep(depVf, depRo);
            phisic.SetVf(VfLastDep);

            m_list.Add(phisic);
            m_prioryCount++;
        }
        //Beer
        private void AddBeer()
        {
            // Beer passes its coefficient arrays to the PolynomialDependency constructor instead
            // of calling SetCoeff. The coefRo array serves both as the density fit and as the
            // viscosity's second argument.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Пиво");
            phisic.EnglishName = "Beer";
            // The range is −2 … 110, and Mixed is left at its default.
            phisic.MinT = -2;
            phisic.MaxT = 110;
            phisic.guid = "94A85792-CD46-4BA5-ABD2-9893E71D9E8C";

            //La
            double[] coefLa = {8.40960E-004, 5.52670E-001};
            PolynomialDependency depLa = new PolynomialDependency(coefLa);
            phisic.SetLambda(depLa);

            //Cp
            double[] coefCp = { 9.114500E-004, -1.525600E-001, 8.734900E+000, 3.900100E+003 };
            PolynomialDependency depCp = new PolynomialDependency(coefCp);
            phisic.SetCp(depCp);

            //Ro
            double[] coefRo = { -1.240200E-005, -0.00335090, -0.245520, 1.040200E+003 };
            PolynomialDependency depRo = new PolynomialDependency(coefRo);
            phisic.SetRo(depRo);            

            //Vf
            
            double[] coefVf1 = { -5.8658e-006 / 1000, 1.3273e-003 / 1000, -0.00010441000000000000, 0.0034483000000000000 };
            // In the numerator, only the first two terms are divided by 1000. The other two are
            // used as written.
            RationalDependency depVf = new RationalDependency();
            // The density coefficients are reused as the second array, as with water.
            depVf.SetCoeff(coefVf1, coefRo);
            phisic.SetVf(depVf);  

            m_list.Add(phisic);
            m_prioryCount++;
        }
        //Wine
        private void AddWine()
        {
            // Wine has a constant density, so its viscosity is a plain polynomial with every term
            // divided by 1000 · Ro. It is not a rational form tied to a density fit.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Вино");
            phisic.EnglishName = "Wine";
            phisic.MinT = -30;
            phisic.MaxT = 140;
            phisic.guid = "8E544C5D-3A65-4C47-B9AF-EB9B2A75DB55";

            //La
            double[] coefLa = { -1.2829e-005, 
                                0.00228820,  
                                0.48948 };
            PolynomialDependency depLa = new PolynomialDependency(coefLa);
            phisic.SetLambda(depLa);

            //Cp
            double[] coefCp = { 1.2088e-005, 
                               -0.029579, 
                               5.4006, 
                               3.8052000E+003 };
            PolynomialDependency depCp = new PolynomialDependency(coefCp);
            phisic.SetCp(depCp);

            //Ro
            double Ro = 970.0000;
            // This returns 970 at any temperature, so Ro here is independent of temperature.
            ConstantDependency depRo = new ConstantDependency(Ro);
            phisic.SetRo(depRo);

            //Vf
            
            double[] coefVf1 = { -1.8057e-006 / (1000 * Ro),
                                  4.9209e-004 / (1000 * Ro),
                                 -0.048750000 / (1000 * Ro),
                                  2.2118000 / (1000 * Ro)
                               };
            // Because Ro is fixed, the division by 1000 · 970 = 970000 is built into the
            // coefficients. Changing Ro above changes both the density and the viscosity.
            PolynomialDependency depVf = new PolynomialDependency();
            depVf.SetCoeff(coefVf1);
            phisic.SetVf(depVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }
        //WortV
        private void AddWort()
        {
            // The heat capacity matches AddBeer's except for the constant term, 3860.1 instead of
            // 3900.1. The density and viscosity are linked through coefRo, as in beer.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Сусло");
            phisic.EnglishName = "Wort";
            phisic.MinT = 0;
            phisic.MaxT = 110;
            phisic.guid = "9DE88D4C-FC59-4EEE-9A21-4B11528DC6FF";

            //La
            double[] coefLa = {8.15350E-004, 5.44430E-001};
            PolynomialDependency depLa = new PolynomialDependency(coefLa);
            phisic.SetLambda(depLa);

            //Cp
            double[] coefCp = { 9.114500E-004, -1.525600E-001, 8.734900E+000, 3.860100E+003 };
            PolynomialDependency depCp = new PolynomialDependency(coefCp);
            phisic.SetCp(depCp);

            //Ro
            double[] coefRo = { -1.277100E-005, -0.0034240, -0.252040, 1.066100E+003 };
            PolynomialDependency depRo = new PolynomialDependency(coefRo);
            phisic.SetRo(depRo);

            //Vf
            RationalDependency depVf = new RationalDependency();            
            // As in beer, only the first two terms are divided by 1000.
            double[] coefVf = { -7.4257e-006 / 1000,
                                 1.6859e-003 / 1000,
                                -0.000132220000000000,
                                 0.0043500000000000
                               };
            depVf.SetCoeff(coefVf, coefRo);
            phisic.SetVf(depVf);  

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Vegetable oil
        private void AddVegetableOil()
        {
            // Vegetable oil uses a constant conductivity and density, a two-point line for heat
            // capacity, and a viscosity table sampled from a fifth-degree polynomial.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Раст.масло");
            phisic.EnglishName = "Vegetable oil";
            phisic.MinT = 0;
            phisic.MaxT = 200;
            phisic.guid = "76F05A5C-1535-4E8B-B0E8-FFDD21103086";

            //La
            ConstantDependency La = new ConstantDependency(0.19);
            phisic.SetLambda(La);

            //Cp
            double[] x = { phisic.MinT, phisic.MaxT };
            double[] y = { 2088, 2092 };
            // Two points at MinT and MaxT give a straight line from 2088 to 2092.
            Lines Cp = new Lines(x, y);
            phisic.SetCp(Cp);

            //Ro
            ConstantDependency Ro = new ConstantDependency(900);
            phisic.SetRo(Ro);

            //Vf
            double[] coef = { -3.9889e-008 / 1000, 1.6663e-005 / 1000, -0.0000027154000000, 0.00022013000, -0.00939650, 0.19346000000000 };
            // Six coefficients make a fifth-degree polynomial. It is evaluated once per grid point
            // in this method and is not attached to the feature itself.
            PolynomialDependency depVf = new PolynomialDependency(coef);
            int i, N;
            // This counts the sample points: i = 0, 5 … 130 gives N = 27.
            for (i = 0, N = 0; i <= 130; i = i + 5)
            {
                N = N + 1;
            }
            // Both arrays get N slots from the counting loop above. The step of 5 there and in
            // vfT[i] = i * 5 must match, or the grid would end somewhere other than 130.
            double[] vfT = new double[N];
            double[] vfVf = new double[N];
            for (i = 0; i < N; i++)
            {
                // This samples the polynomial at 0, 5 … 130 °C into a lookup table. Above 130 the
                // table stops, although MaxT is 200.
                vfT[i] = i * 5;
                // Value is called now and its results are stored as doubles, so the table does not
                // change if depVf is changed later.
                vfVf[i] = depVf.Value(vfT[i]);
            }

            // The 27 sampled points become the viscosity table.
            Lines Vf = new Lines(vfT, vfVf);
            // The viscosity table is combined with the constant 900 density.
            phisic.SetVf(new VfCommon(Vf, Ro));

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Metanol
        private void AddMetanol()
        {
            // Methanol uses polynomial fits and a rational viscosity that gets coefRo as its
            // second array.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Метанол");
            phisic.EnglishName = "Metanol";
            phisic.MinT = 0;
            phisic.MaxT = 170;
            phisic.guid = "8C6ECD84-1CDA-4037-AE98-93551795007D";

            //La
            double[] coefLa = { -3.5439e-004, 0.21980 };
            PolynomialDependency depLa = new PolynomialDependency(coefLa);
            phisic.SetLambda(depLa);

            //Cp
            double[] coefCp = { -9.2132e-006, 0.030686, 9.3680000, 2.2874000E+003 };
            PolynomialDependency depCp = new PolynomialDependency(coefCp);
            phisic.SetCp(depCp);

            //Ro
            double[] coefRo = { 3.0030e-008, -0.0019488, -0.78886, 808.57 };
            // Taking the constant as last, the density is 808.57 at t = 0. At t = 20 it is 0.00024
            // − 0.7795 − 15.777 + 808.57 ≈ 792.01.
            PolynomialDependency depRo = new PolynomialDependency(coefRo);
            phisic.SetRo(depRo);

            //Vf
            double[] coefVfChis = { -1.6834e-007 / 1000,
                                  7.5186e-005 / 1000,
                                 -1.27510e-005,
                                 0.00087735000
                               };
            RationalDependency depVf = new RationalDependency();
            depVf.SetCoeff(coefVfChis, coefRo);
            phisic.SetVf(depVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Cream
        private void AddCream()
        {
            // Cream and whey use the same heat-capacity and conductivity coefficients. Their
            // density arrays differ slightly, and the second viscosity term is 1.08e-06 here and
            // 1.086e-06 in whey.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Сливки");
            phisic.EnglishName = "Cream";
            phisic.MinT = 0;
            phisic.MaxT = 110;
            phisic.guid = "CF624FC4-0343-42E0-AFE7-9A8A2616D442";

            //Ro
            double[] coefRo = { -1.2677e-005, 
                                -0.0034474, 
                                -0.25201, 
                                 1.0681000E+003 };
            PolynomialDependency depRo = new PolynomialDependency(coefRo);
            phisic.SetRo(depRo);

            //Cp
            double[] coefCp = { 9.1145e-004, 
                               -0.152560, 
                                8.7349, 
                                3.8201000E+003 };
            PolynomialDependency depCp = new PolynomialDependency(coefCp);
            phisic.SetCp(depCp);

            //La
            double[] coefLa = { 0.00083082, 0.53740 };
            PolynomialDependency depLa = new PolynomialDependency(coefLa);
            phisic.SetLambda(depLa);

            //Vf
            double[] coefVfChis = { -4.7600e-006 / 1000,
                                    1.0800e-006,
                                   -8.5575e-005,
                                    0.0028270000
                                  };
            RationalDependency depVf = new RationalDependency();
            depVf.SetCoeff(coefVfChis, coefRo);
            phisic.SetVf(depVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Whey
        private void AddWhey()
        {
            // This has the same layout and limits, 0 … 110, as AddCream. Only the identifier, the
            // names and the small differences in density and viscosity set it apart.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Сыворотка");
            phisic.EnglishName = "Whey";
            phisic.MinT = 0;
            phisic.MaxT = 110;
            phisic.guid = "7503175E-EAC8-4E92-A09C-C71CEC0AE4D4";


            //Ro
            double[] coefRo = { -1.2740e-005, -0.00344000, -0.252000, 1.0681000E+003 };
            PolynomialDependency depRo = new PolynomialDependency(coefRo);
            phisic.SetRo(depRo);

            //Cp
            double[] coefCp = { 9.1145e-004, 
                                -0.152560, 
                                 8.7349,
                                 3.8201000E+003 };
            PolynomialDependency depCp = new PolynomialDependency(coefCp);
            phisic.SetCp(depCp);

            //La
            double[] coefLa = { 0.00083082, 0.53740 };
            PolynomialDependency depLa = new PolynomialDependency(coefLa);
            phisic.SetLambda(depLa);

            //Vf
            double[] coefVfChis = { -4.7600e-006 / 1000,
                                    1.0860000e-006,
                                   -8.5575e-005,
                                    0.0028270000
                                  };
            RationalDependency depVf = new RationalDependency();
            depVf.SetCoeff(coefVfChis, coefRo);
            phisic.SetVf(depVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Egg
        private void AddEgg()
        {
            // Egg follows the wine approach. The density is a constant 1030, so the viscosity is a
            // plain polynomial whose terms are each divided by 1000 · Ro = 1030000.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Яйцо");
            phisic.EnglishName = "Egg";
            phisic.MinT = 0;
            phisic.MaxT = 80;

            phisic.guid = "C9E84849-9C3A-47D2-BE5A-83619BD9DCC6";
            
            //La
            ConstantDependency La = new ConstantDependency(0.51);
            phisic.SetLambda(La);
                        
            //Cp
            double[] coefCpT = new double[2];
            double[] coefCpCp= new double[2];
            // The line's end points are read from MinT and MaxT, so those must be set before this
            // point, and changing the range moves the line with it.
            coefCpT[0] = phisic.MinT;
            coefCpT[1] = phisic.MaxT;
            coefCpCp[0] = 3558;
            coefCpCp[1] = 3562;
            // The two points span MinT to MaxT, from 3558 to 3562.
            Lines Cp = new Lines(coefCpT, coefCpCp);
            phisic.SetCp(Cp);

            //Ro
            double Ro = 1030.0;
            ConstantDependency depRo = new ConstantDependency(Ro);
            phisic.SetRo(depRo);

            //Vf
            double[] coefVfChis = { -1.2550e-007 / (1000 * Ro),
                                     2.8180e-005 / (1000 * Ro),
                                    -0.0024900000 / (1000 * Ro),
                                     0.1123100000 / (1000 * Ro), 
                                     -2.8661000 / (1000 * Ro), 
                                     43.320000 / (1000 * Ro)};
            // Six coefficients give a fifth-degree polynomial that is stored directly as the
            // viscosity, with no VfCommon wrapper.
            PolynomialDependency depVf = new PolynomialDependency();
            depVf.SetCoeff(coefVfChis);
            phisic.SetVf(depVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //VG 100
        private void AddVG100()
        {
            // This ISO grade uses polynomial density and heat capacity, a constant conductivity,
            // and a viscosity table scaled by 1/1000 and paired with the density fit through
            // VfCommon.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_isoOil + " VG100";
            phisic.EnglishName = " VG100";
            phisic.MinT = 0;
            phisic.MaxT = 200;
            phisic.guid = "F765B2D2-807F-4409-A7B0-37FC0151E381";
            PolynomialDependency depRo = new PolynomialDependency();
            double[] RoCoef = { 0.0000001560, 
                                0.0018200, 
                               -0.755800, 
                                887.02 };
            depRo.SetCoeff(RoCoef);
            phisic.SetRo(depRo);

            PolynomialDependency depCp = new PolynomialDependency();
            double[] CpCoef = {3.610, 1800.6 };
            depCp.SetCoeff(CpCoef);
            phisic.SetCp(depCp);

            ConstantDependency depLambda = new ConstantDependency(0.13);
            phisic.SetLambda(depLambda);


            int i;
            // X runs 0, 5 … 150 with 31 points. Y must have the same count.
            double[] X = new double[31];
            double[] Y = new double[31];
            X[0] = 0;
            for (i = 1; i < 31; i++)
            {
                X[i] = X[i - 1] + 5;
            }
            // The assignments move i from 0 to 30. One extra line would throw
            // IndexOutOfRangeException, and one missing line would leave the last value at 0.
            i = 0;
            Y[i] = 1378;
            i++;
            Y[i] = 938.3;
            i++;
            Y[i] = 604;
            i++;
            Y[i] = 404.2;
            i++;
            Y[i] = 279.8;
            i++;
            Y[i] = 199.5;
            i++;
            Y[i] = 146.1;
            i++;
            Y[i] = 109.5;
            i++;
            Y[i] = 83.8;
            i++;
            Y[i] = 65.34;
            i++;
            Y[i] = 51.81;
            i++;
            Y[i] = 41.7;
            i++;
            Y[i] = 34.03;
            i++;
            Y[i] = 28.12;
            i++;
            Y[i] = 23.5;
            i++;
            Y[i] = 19.84;
            i++;
            Y[i] = 16.91;
            i++;
            Y[i] = 14.54;
            i++;
            Y[i] = 12.61;
            i++;
            Y[i] = 11.01;
            i++;
            Y[i] = 9.68;
            i++;
            Y[i] = 8.56;
            i++;
            Y[i] = 7.62;
            i++;
            Y[i] = 6.82;
            i++;
            Y[i] = 6.13;
            i++;
            Y[i] = 5.54;
            i++;
            Y[i] = 5.03;
            i++;
            Y[i] = 4.59;
            i++;
            Y[i] = 4.2;
            i++;
            Y[i] = 3.85;
            i++;
            Y[i] = 3.58;
            for (i = 0; i < 31; i++)
            {
                // The tabulated values are divided by 1000 before use.
                Y[i] = Y[i] / 1000;
            }
            // After scaling, the table holds 1.378 at 0 and 0.00358 at 150, which are 1378 / 1000
            // and 3.58 / 1000.
            Lines v = new Lines(X, Y);
            VfCommon depVf = new VfCommon();
            depVf.SetDep(v, depRo);
            phisic.SetVf(depVf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //VG 150
        private void AddVG150()
        {
            // The density and heat-capacity coefficients are the same as AddVG220's. The
            // conductivity here is linear instead of constant.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_isoOil + " VG150";
            phisic.EnglishName = " VG150";
            phisic.MinT = 0;
            phisic.MaxT = 200;
            phisic.guid = "5624D04D-18C0-466B-AFAA-D866FDCFF07E";
            PolynomialDependency depRo = new PolynomialDependency();
            double[] RoCoef = { 1.62 * Math.Pow(10, -6), -8.475 * Math.Pow(10, -4), -0.5267, 905.51 };
            depRo.SetCoeff(RoCoef);
            phisic.SetRo(depRo);

            PolynomialDependency depCp = new PolynomialDependency();
            double[] CpCoef = {3.8352, 1767 };
            depCp.SetCoeff(CpCoef);
            phisic.SetCp(depCp);

            PolynomialDependency depLambda = new PolynomialDependency();
            double[] depLambdaCoef = { 8.88 * Math.Pow(10, -4), 0.09436 };
            depLambda.SetCoeff(depLambdaCoef);
            phisic.SetLambda(depLambda);


            int i;
            // There are 29 points, 0 … 140 °C, so the table ends below MaxT = 200.
            double[] X = new double[29];
            double[] Y = new double[29];
            X[0] = 0;
            for (i = 1; i < 29; i++)
            {
                X[i] = X[i - 1] + 5;
            }
            i = 0;
            // The values fall from 2251.5 at 0 to 4.76 at 140, so after division the table spans
            // 2.2515 down to 0.00476.
            Y[i] = 2251.5;
            i++;
            Y[i] = 1530.5;
            i++;
            Y[i] = 899.7;
            i++;
            Y[i] = 649.4;
            i++;
            Y[i] = 413.4;
            i++;
            Y[i] = 312.8;
            i++;
            Y[i] = 212.1;
            i++;
            Y[i] = 166.6;
            i++;
            Y[i] = 118.8;
            i++;
            Y[i] = 96.24;
            i++;
            Y[i] = 71.54;
            i++;
            Y[i] = 59.41;
            i++;
            Y[i] = 45.7;
            i++;
            Y[i] = 38.75;
            i++;
            Y[i] = 30.67;
            i++;
            Y[i] = 26.47;
            i++;
            Y[i] = 21.46;
            i++;
            Y[i] = 18.8;
            i++;
            Y[i] = 15.56;
            i++;
            Y[i] = 13.8;
            i++;
            Y[i] = 11.63;
            i++;
            Y[i] = 10.43;
            i++;
            Y[i] = 8.92;
            i++;
            Y[i] = 8.08;
            i++;
            Y[i] = 7.01;
            i++;
            Y[i] = 6.4;
            i++;
            Y[i] = 5.61;
            i++;
            Y[i] = 5.16;
            i++;
            Y[i] = 4.76;
            for (i = 0; i < 29; i++)
            {
                Y[i] = Y[i] / 1000;
            }
            Lines v = new Lines(X, Y);
            VfCommon depVf = new VfCommon();
            depVf.SetDep(v, depRo);
            phisic.SetVf(depVf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //VG 22
        private void AddVG22()
        {
            // The fits are passed as constructor arguments. The density and heat capacity reuse
            // the VG100 values, while the viscosity grid starts at MinT instead of 0.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_isoOil + " VG22";
            phisic.EnglishName = " VG22";
            phisic.MinT = -30;
            phisic.MaxT = 200;
            phisic.guid = "C3C95F53-1EBA-4D15-A583-79038248948B";
            PolynomialDependency depRo = new PolynomialDependency(new double[]{1.56*Math.Pow(10,-7),0.00182, -0.7558, 887.02});
            phisic.SetRo(depRo);

            PolynomialDependency depCp = new PolynomialDependency(new double[]{3.61, 1800.6});
            phisic.SetCp(depCp);

            ConstantDependency depLambda = new ConstantDependency(0.13);
            phisic.SetLambda(depLambda);


            // There are 37 points. Both loops and the Y list below depend on this count.
            int j = 37;
            double[] X = new double[j];
            double[] Y = new double[j];

            

            // j is reused as the write cursor. It ends at 37 after the last assignment, which
            // matches the array size.
            j = 0;
            Y[j++] = 370;
            Y[j++] = 310;
            Y[j++] = 265;
            Y[j++] = 220;
            Y[j++] = 180;
            Y[j++] = 150;
            Y[j++] = 120.7;
            Y[j++] = 94.47;
            Y[j++] = 71.02;
            Y[j++] = 54.51;
            Y[j++] = 42.63;
            Y[j++] = 33.9;
            Y[j++] = 27.37;
            Y[j++] = 22.4;
            Y[j++] = 18.56;
            Y[j++] = 15.55;
            Y[j++] = 13.17;
            Y[j++] = 11.25;
            Y[j++] = 9.7;
            Y[j++] = 8.43;
            Y[j++] = 7.38;
            Y[j++] = 6.50;
            Y[j++] = 5.77;
            Y[j++] = 5.14;
            Y[j++] = 4.61;
            Y[j++] = 4.16;
            Y[j++] = 3.76;
            Y[j++] = 3.42;
            Y[j++] = 3.13;
            Y[j++] = 2.87;
            Y[j++] = 2.64;
            Y[j++] = 2.43;
            Y[j++] = 2.25;
            Y[j++] = 2.09;
            Y[j++] = 1.95;
            Y[j++] = 1.82;
            Y[j++] = 1.72;

            // One loop fills X and scales Y together. X[j − 1] is always set by then, because j
            // rises from the seed at MinT, so X[1] = −25 and X[36] = −30 + 180 = 150.
            for (j = 0; j < 37; j++)
            {
                // X starts at MinT = −30, so the 37 points cover −30 … 150. This differs from the
                // other VG grades, which start at 0.
                X[j] = (j == 0) ? phisic.MinT : X[j - 1] + 5;
                Y[j] = Y[j] / 1000.0;
            }

            Lines V = new Lines(X, Y);
            VfCommon depVf = new VfCommon(V, depRo);
            phisic.SetVf(depVf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //VG 220
        private void AddVG220()
        {
            // The density and heat capacity match AddVG150's, with a linear conductivity that
            // starts at 0.095746.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_isoOil + " VG220";
            phisic.EnglishName = " VG220";
            phisic.MinT = 0;
            phisic.MaxT = 200;
            phisic.guid = "4EF28FD9-9AE3-40A1-AF58-BF24572A3023";
            PolynomialDependency depRo = new PolynomialDependency();
            double[] RoCoef = { 1.62 * Math.Pow(10, -6), -8.475 * Math.Pow(10, -4), -0.5267, 905.51 };
            depRo.SetCoeff(RoCoef);
            phisic.SetRo(depRo);

            PolynomialDependency depCp = new PolynomialDependency();
            double[] CpCoef = {3.8352, 1767 };
            depCp.SetCoeff(CpCoef);
            phisic.SetCp(depCp);

            PolynomialDependency depLambda = new PolynomialDependency();
            double[] depLambdaCoef = { 8.485 * Math.Pow(10, -4), 0.095746 };
            depLambda.SetCoeff(depLambdaCoef);
            phisic.SetLambda(depLambda);


            int i;
            // 29 points give 0 … 140 °C.
            double[] X = new double[29];
            double[] Y = new double[29];
            X[0] = 0;
            for (i = 1; i < 29; i++)
            {
                X[i] = X[i - 1] + 5;
            }
            i = 0;
            // The first value, 4104.8, becomes 4.1048 after the division below. It is the largest
            // among VG grades up to this one.
            Y[i] = 4104.8;
            i++;
            Y[i] = 2670.2;
            i++;
            Y[i] = 1483.6;
            i++;
            Y[i] = 1037;
            i++;
            Y[i] = 633.2;
            i++;
            Y[i] = 467.7;
            i++;
            Y[i] = 307.3;
            i++;
            Y[i] = 237.1;
            i++;
            Y[i] = 165.1;
            i++;
            Y[i] = 131.8;
            i++;
            Y[i] = 96.2;
            i++;
            Y[i] = 79.03;
            i++;
            Y[i] = 59.92;
            i++;
            Y[i] = 50.38;
            i++;
            Y[i] = 39.43;
            i++;
            Y[i] = 33.79;
            i++;
            Y[i] = 27.16;
            i++;
            Y[i] = 23.66;
            i++;
            Y[i] = 19.45;
            i++;
            Y[i] = 17.18;
            i++;
            Y[i] = 14.39;
            i++;
            Y[i] = 12.87;
            i++;
            Y[i] = 10.96;
            i++;
            Y[i] = 9.90;
            i++;
            Y[i] = 8.55;
            i++;
            Y[i] = 7.79;
            i++;
            Y[i] = 6.82;
            i++;
            Y[i] = 6.26;
            i++;
            Y[i] = 5.76;

            for (i = 0; i < 29; i++)
            {
                Y[i] = Y[i] / 1000;
            }

            Lines v = new Lines(X, Y);
            VfCommon depVf = new VfCommon();
            depVf.SetDep(v, depRo);
            phisic.SetVf(depVf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //VG 32
        private void AddVG32()
        {
            // The density, heat capacity and conductivity are the same as AddVG100's. Only the
            // viscosity table and the identifier differ.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_isoOil + " VG32";
            phisic.EnglishName = " VG32";
            phisic.MinT = 0;
            phisic.MaxT = 200;
            phisic.guid = "12519DFB-AFF7-4D93-9B1B-0B73A11C89CF";
            PolynomialDependency depRo = new PolynomialDependency();
            double[] RoCoef = { 0.0000001560,
                                0.0018200,
                               -0.755800,
                                887.02 };
            depRo.SetCoeff(RoCoef);
            phisic.SetRo(depRo);

            PolynomialDependency depCp = new PolynomialDependency();
            double[] CpCoef = {3.610, 1800.6 };
            depCp.SetCoeff(CpCoef);
            phisic.SetCp(depCp);

            ConstantDependency depLambda = new ConstantDependency(0.13);
            phisic.SetLambda(depLambda);


            int i;
            double[] X = new double[31];
            double[] Y = new double[31];
            X[0] = 0;
            for (i = 1; i < 31; i++)
            {
                X[i] = X[i - 1] + 5;
            }
            i = 0;
            // There are 31 values, 244.9 … 2.27, for 0 … 150.
            Y[i] = 244.9;
            i++;
            Y[i] = 180.8;
            i++;
            Y[i] = 127.7;
            i++;
            Y[i] = 93.7;
            i++;
            Y[i] = 69.6;
            i++;
            Y[i] = 53.33;
            i++;
            Y[i] = 41.73;
            i++;
            Y[i] = 33.26;
            i++;
            Y[i] = 26.95;
            i++;
            Y[i] = 22.16;
            i++;
            Y[i] = 18.46;
            i++;
            Y[i] = 15.57;
            i++;
            Y[i] = 13.27;
            i++;
            Y[i] = 11.43;
            i++;
            Y[i] = 9.93;
            i++;
            Y[i] = 8.69;
            i++;
            Y[i] = 7.67;
            i++;
            Y[i] = 6.81;
            i++;
            Y[i] = 6.09;
            i++;
            Y[i] = 5.48;
            i++;
            Y[i] = 4.95;
            i++;
            Y[i] = 4.5;
            i++;
            Y[i] = 4.11;
            i++;
            Y[i] = 3.76;
            i++;
            Y[i] = 3.46;
            i++;
            Y[i] = 3.2;
            i++;
            Y[i] = 2.97;
            i++;
            Y[i] = 2.76;
            i++;
            Y[i] = 2.57;
            i++;
            Y[i] = 2.41;
            i++;
            Y[i] = 2.27;
            for (i = 0; i < 31; i++)
            {
                Y[i] = Y[i] / 1000;
            }
            Lines v = new Lines(X, Y);
            VfCommon depVf = new VfCommon();
            depVf.SetDep(v, depRo);
            phisic.SetVf(depVf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //VG 320
        private void AddVG320()
        {
            // The fits are close to AddVG220's but not equal to them, for example the density
            // constant is 905.5 here and 905.51 there.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_isoOil + " VG320";
            phisic.EnglishName = " VG320";
            phisic.MinT = 0;
            phisic.MaxT = 200;
            phisic.guid = "560E03F3-5D29-4A3F-A234-E1D612FA2077";

            PolynomialDependency depRo = new PolynomialDependency(new double[]{0.0000016150, -0.00084753, -0.5267, 905.5000});
            phisic.SetRo(depRo);

            PolynomialDependency depCp = new PolynomialDependency(new double[]{3.8352, 1767.6});
            phisic.SetCp(depCp);

            PolynomialDependency depLambda = new PolynomialDependency(new double[]{0.00084853, 0.09574});
            phisic.SetLambda(depLambda);


            int i;
            // 29 points give 0 … 140 °C.
            double[] X = new double[29];
            double[] Y = new double[29];
            X[0] = 0;
            for (i = 1; i < 29; i++)
            {
                X[i] = X[i - 1] + 5;
            }
            i = 0;
            // The values start at 6465 and fall to 6.85 at 140.
            Y[i] = 6465;
            i++;
            Y[i] = 4181;
            i++;
            Y[i] = 2298.2;
            i++;
            Y[i] = 1593.3;
            i++;
            Y[i] = 960.1;
            i++;
            Y[i] = 702.7;
            i++;
            Y[i] = 455.1;
            i++;
            Y[i] = 347.7;
            i++;
            Y[i] = 238.6;
            i++;
            Y[i] = 188.7;
            i++;
            Y[i] = 135.8;
            i++;
            Y[i] = 110.5;
            i++;
            Y[i] = 82.59;
            i++;
            Y[i] = 68.81;
            i++;
            Y[i] = 53.13;
            i++;
            Y[i] = 45.14;
            i++;
            Y[i] = 35.82;
            i++;
            Y[i] = 30.950;
            i++;
            Y[i] = 25.130;
            i++;
            Y[i] = 22.020;
            i++;
            Y[i] = 18.240;
            i++;
            Y[i] = 16.18;
            i++;
            Y[i] = 13.64;
            i++;
            Y[i] = 12.23;
            i++;
            Y[i] = 10.46;
            i++;
            Y[i] = 9.46;
            i++;
            Y[i] = 8.20;
            i++;
            Y[i] = 7.48;
            i++;
            Y[i] = 6.85;
            for (i = 0; i < 29; i++)
            {
                Y[i] = Y[i] / 1000;
            }
            Lines v = new Lines(X, Y);
            VfCommon depVf = new VfCommon();
            depVf.SetDep(v, depRo);
            phisic.SetVf(depVf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //VG 46
        private void AddVG46()
        {
            // The fits match VG100 and VG32. The table uses the Y[i++] form, where each line
            // writes at i and then moves forward.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_isoOil + " VG46";
            phisic.EnglishName = " VG46";
            phisic.MinT = 0;
            phisic.MaxT = 200;
            phisic.guid = "805ABFEF-D3C5-44C1-9F8D-EAE7DA68D50A";
            PolynomialDependency depRo = new PolynomialDependency();
            double[] RoCoef = { 1.56 * Math.Pow(10, -7),
                                0.0018200,
                                -0.755800,
                                887.02 };
            depRo.SetCoeff(RoCoef);
            phisic.SetRo(depRo);

            PolynomialDependency depCp = new PolynomialDependency();
            double[] CpCoef = { 3.61, 1800.6 };
            depCp.SetCoeff(CpCoef);
            phisic.SetCp(depCp);

            ConstantDependency depLambda = new ConstantDependency(0.13);
            phisic.SetLambda(depLambda);


            int i;
            // 31 points give 0 … 150 °C.
            double[] X = new double[31];
            double[] Y = new double[31];
            X[0] = 0;
            for (i = 1; i < 31; i++)
            {
                X[i] = X[i - 1] + 5;
            }
            i = 0;
            // The 31 post-increment writes fill indices 0 … 30 and leave i at 31 before the
            // scaling loop resets it.
            Y[i++] = 371.4;
            Y[i++] = 276;
            Y[i++] = 195.4;
            Y[i++] = 141.9;
            Y[i++] = 105.5;
            Y[i++] = 80;
            Y[i++] = 61.82;
            Y[i++] = 48.57;
            Y[i++] = 38.74;
            Y[i++] = 31.33;
            Y[i++] = 25.65;
            Y[i++] = 21.25;
            Y[i++] = 17.78;
            Y[i++] = 15.03;
            Y[i++] = 12.81;
            Y[i++] = 11.01;
            Y[i++] = 9.54;
            Y[i++] = 8.32;
            Y[i++] = 7.31;
            Y[i++] = 6.45;
            Y[i++] = 5.73;
            Y[i++] = 5.12;
            Y[i++] = 4.59;
            Y[i++] = 4.14;
            Y[i++] = 3.75;
            Y[i++] = 3.41;
            Y[i++] = 3.11;
            Y[i++] = 2.85;
            Y[i++] = 2.62;
            Y[i++] = 2.42;
            Y[i++] = 2.25;
            for (i = 0; i < 31; i++)
            {
                Y[i] = Y[i] / 1000;
            }

            Lines v = new Lines(X, Y);
            VfCommon depVf = new VfCommon();
            depVf.SetDep(v, depRo);
            phisic.SetVf(depVf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //VG 460
        private void AddVG460()
        {
            // The density matches AddVG320's. The heat capacity and conductivity are passed
            // through constructor arrays.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_isoOil + " VG460";
            phisic.EnglishName = " VG460";
            phisic.MinT = 0;
            phisic.MaxT = 200;
            phisic.guid = "FF3DF58A-CCAF-4538-A15C-287001F61E8E";
            PolynomialDependency depRo = new PolynomialDependency(new double[]{0.0000016150,
                                                                               -0.00084753,
                                                                               -0.5267,
                                                                                905.5000});

            phisic.SetRo(depRo);

            PolynomialDependency depCp = new PolynomialDependency(new double[]{3.8352, 1767.6 });
            phisic.SetCp(depCp);

            PolynomialDependency depLambda = new PolynomialDependency(new double[]{8.4853 * Math.Pow(10, -4), 0.09574});
            phisic.SetLambda(depLambda);


            int i;
            // 29 points give 0 … 140 °C.
            double[] X = new double[29];
            double[] Y = new double[29];
            X[0] = 0;
            for (i = 1; i < 29; i++)
            {
                X[i] = X[i - 1] + 5;
            }
            i = 0;
            // There are 29 post-increment writes for indices 0 … 28, from 8062 down to 8.11.
            Y[i++] = 8062;
            Y[i++] = 5455;
            Y[i++] = 3160;
            Y[i++] = 2249.6;
            Y[i++] = 1395.9;
            Y[i++] = 1035.8;
            Y[i++] = 680.1;
            Y[i++] = 522.3;
            Y[i++] = 359.5;
            Y[i++] = 284.1;
            Y[i++] = 203.4;
            Y[i++] = 164.7;
            Y[i++] = 122;
            Y[i++] = 100.9;
            Y[i++] = 76.86;
            Y[i++] = 64.69;
            Y[i++] = 50.54;
            Y[i++] = 43.19;
            Y[i++] = 34.48;
            Y[i++] = 29.87;
            Y[i++] = 24.30;
            Y[i++] = 21.30;
            Y[i++] = 17.62;
            Y[i++] = 15.60;
            Y[i++] = 13.10;
            Y[i++] = 11.71;
            Y[i++] = 9.95;
            Y[i++] = 8.97;
            Y[i++] = 8.11;
            for (i = 0; i < 29; i++)
            {
                Y[i] = Y[i] / 1000;
            }

            Lines v = new Lines(X, Y);
            VfCommon depVf = new VfCommon();
            depVf.SetDep(v, depRo);
            phisic.SetVf(depVf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //VG 68
        private void AddVG68()
        {
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_isoOil + " VG68";
            phisic.EnglishName = " VG68";
            phisic.MinT = 0;
            phisic.MaxT = 200;
            phisic.guid = "D23DA481-E477-4769-9172-82F489A61676";
            PolynomialDependency depRo = new PolynomialDependency();
            double[] RoCoef = { 0.0000001560,
                                0.0018200,
                               -0.755800,
                                887.02 };
            depRo.SetCoeff(RoCoef);
            phisic.SetRo(depRo);

            PolynomialDependency depCp = new PolynomialDependency();
            double[] CpCoef = { 3.61, 1800.6 };
            depCp.SetCoeff(CpCoef);
            phisic.SetCp(depCp);

            ConstantDependency depLambda = new ConstantDependency(0.13);
            phisic.SetLambda(depLambda);


            int i;
            // 31 points give 0 … 150 °C.
            double[] X = new double[31];
            double[] Y = new double[31];
            X[0] = 0;
            for (i = 1; i < 31; i++)
            {
                X[i] = X[i - 1] + 5;
            }
            i = 0;
            Y[i++] = 788.4;
            Y[i++] = 549.4;
            Y[i++] = 363.3;
            Y[i++] = 249.2;
            Y[i++] = 176.5;
            Y[i++] = 128.6;
            Y[i++] = 96.06;
            Y[i++] = 73.34;
            Y[i++] = 57.10;
            Y[i++] = 45.25;
            Y[i++] = 36.42;
            Y[i++] = 29.74;
            Y[i++] = 24.60;
            Y[i++] = 20.58;
            Y[i++] = 17.41;
            Y[i++] = 14.86;
            Y[i++] = 12.81;
            Y[i++] = 11.12;
            Y[i++] = 9.74;
            Y[i++] = 8.58;
            Y[i++] = 7.61;
            Y[i++] = 6.79;
            Y[i++] = 6.09;
            Y[i++] = 5.49;
            Y[i++] = 4.98;
            Y[i++] = 4.53;
            Y[i++] = 4.14;
            Y[i++] = 3.80;
            Y[i++] = 3.50;
            Y[i++] = 3.23;
            Y[i++] = 3.02;
            for (i = 0; i < 31; i++)
            {
                Y[i] = Y[i] / 1000;
            }

            Lines v = new Lines(X, Y);
            VfCommon depVf = new VfCommon();
            depVf.SetDep(v, depRo);
            phisic.SetVf(depVf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //VG 680
        private void AddVG680()
        {
            // This grade has a cubic heat capacity instead of the linear one used by the other VG
            // grades, and a shorter viscosity table.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = c_isoOil + " VG680";
            phisic.EnglishName = " VG680";
            phisic.MinT = 0;
            phisic.MaxT = 200;
            phisic.guid = "F4BD72AB-65AD-430D-94D3-669186750E52";
            PolynomialDependency depRo = new PolynomialDependency(new double[]{0.0000046981, -0.0026025, -0.37, 927.81});
            phisic.SetRo(depRo);

            PolynomialDependency depCp = new PolynomialDependency(new double[]{-0.000058147, 0.02855, 1.067, 1869.6});
            phisic.SetCp(depCp);

            ConstantDependency depLambda = new ConstantDependency(0.13);
            phisic.SetLambda(depLambda);


            int i;
            // Only 21 points are used, 0 … 100 °C.
            double[] X = new double[21];
            double[] Y = new double[21];
            X[0] = 0;
            for (i = 1; i < 21; i++)
            {
                X[i] = X[i - 1] + 5;
            }
            i = 0;
            // The 21 values cover 0 … 100 and start at 15465.44, which becomes 15.46544 after
            // scaling.
            Y[i++] = 15465.44;
            Y[i++] = 10146.93;
            Y[i++] = 5632.17;
            Y[i++] = 3905.23;
            Y[i++] = 2335.89;
            Y[i++] = 1694.3;
            Y[i++] = 1077.58;
            Y[i++] = 811.25;
            Y[i++] = 542.95;
            Y[i++] = 421.67;
            Y[i++] = 294.57;
            Y[i++] = 234.86;
            Y[i++] = 170.14;
            Y[i++] = 138.72;
            Y[i++] = 103.66;
            Y[i++] = 86.16;
            Y[i++] = 66.13;
            Y[i++] = 55.89;
            Y[i++] = 43.91;
            Y[i++] = 37.65;
            Y[i++] = 32.45;
            for (i = 0; i < 21; i++)
            {
                Y[i] = Y[i] / 1000;
            }

            Lines v = new Lines(X, Y);
            VfCommon depVf = new VfCommon();
            depVf.SetDep(v, depRo);
            phisic.SetVf(depVf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Diesel-fuel
        private void AddDisel()
        {
            // Diesel has a constant density of 806 and a constant viscosity of 64e-4, combined
            // through VfCommon. The heat capacity uses the end values 2088 and 2092 over −50 …
            // 125.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Дизельное топливо");
            phisic.EnglishName = "Diesel-fuel";
            phisic.MinT = -50;
            phisic.MaxT = 125;
            phisic.guid = "0B8CA42C-E2C9-493F-8FE6-1D506D9D4C93";

            //Ro
            ConstantDependency Ro = new ConstantDependency(806);
            phisic.SetRo(Ro);

            //Cp
            double[] xCp = { phisic.MinT, phisic.MaxT };
            double[] yCp = { 2088, 2092 };
            Lines Cp = new Lines(xCp, yCp);
            phisic.SetCp(Cp);

            //Lambda
            ConstantDependency La = new ConstantDependency(0.145);
            phisic.SetLambda(La);

            //Vf
            ConstantDependency vf = new ConstantDependency(64e-4);
            VfCommon depVf = new VfCommon();
            // VfCommon gets the constant Ro object as its density, so both properties stay
            // constant across the whole range.
            depVf.SetDep(vf, Ro);
            phisic.SetVf(depVf);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        // Ecosol 30
        private void Ecosol30()
        {
            // The limits are taken from the first and last entries of the data grid, so extending
            // ti1 moves the range with it.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Экосол 30");
            phisic.EnglishName = "Ecosol 30";
            double[] ti1 = { -20, 0, 20, 40, 60, 80, 100 };
            // The range is taken from the ends of the data, −20 … 100.
            phisic.MinT = ti1[0];
            phisic.MaxT = ti1[ti1.Length - 1];
            phisic.guid = "48289B8E-CC87-4AC4-8FAD-CA3F8028B710";

            // There are seven density values, one for each temperature in ti1. All the property
            // arrays in this builder must keep that length.
            double[] ro = new Double[] { 1065, 1053, 1042, 1014, 1010, 1002, 998 };
            // Density and conductivity are linear trends, while Cp and viscosity are piecewise
            // tables through the same points.
            PolynomialDependency RoT = new PolynomialDependency(MathCore.AproximationEx.LinearTrend(ti1, ro));
            phisic.SetRo(RoT);

            double[] cp = new double[] { 3830, 3940, 4000, 4030, 4040, 4050, 4055 };
            Lines CpT = new Lines(ti1, cp);
            phisic.SetCp(CpT);

            double[] la = new double[] { 0.41, 0.44, 0.45, 0.461, 0.462, 0.463, 0.47 };
            PolynomialDependency LT = new PolynomialDependency(MathCore.AproximationEx.LinearTrend(ti1, la));
            phisic.SetLambda(LT);

            double[] vf = new double[] { 0.01448, 0.0095, 0.0058, 0.003378, 0.0016, 0.00088, 0.00067 };
            Lines Vf = new Lines(ti1, vf);
            VfCommon vfcommon = new VfCommon(Vf, RoT);
            phisic.SetVf(vfcommon);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        // Ecosol 40
        private void Ecosol40()
        {
            // The range 0 … 130 goes past the last data point at 100. Above 100, density, heat
            // capacity and conductivity come from extending their straight lines.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Экосол 40");
            phisic.EnglishName = "Ecosol 40";
            phisic.MinT = 0;
            phisic.MaxT = 130;
            phisic.guid = "8AAEC999-2228-4443-A5D8-DA6CEA12FE5E";

            double[] ti1 = { 0, 20, 40, 60, 80, 100 };
            double[] ro = new Double[] { 1056, 1044, 1033, 1022, 1010, 998 };
            PolynomialDependency RoT = new PolynomialDependency(MathCore.AproximationEx.LinearTrend(ti1, ro));
            phisic.SetRo(RoT);

            double[] cp = new double[] { 3620, 3700, 3790, 3870, 3960, 4040 };
            // The least-squares fit of these six points gives about 3618.6 + 4.229·t, which is
            // about 4168 at MaxT = 130.
            PolynomialDependency CpT = new PolynomialDependency(MathCore.AproximationEx.LinearTrend(ti1, cp));
            phisic.SetCp(CpT);

            double[] la = new double[] { 0.43, 0.43, 0.42, 0.42, 0.42, 0.41 };
            PolynomialDependency LT = new PolynomialDependency(MathCore.AproximationEx.LinearTrend(ti1, la));
            phisic.SetLambda(LT);

            // Viscosity has its own grid of 7 points, with 10 added. It does not share ti1's 6
            // points, so the two arrays must not be swapped.
            double[] time = new double[] { 0, 10, 20, 40, 60, 80, 100 };
            double[] vfq = new double[] { 0.023, 0.012, 0.00624, 0.00355, 0.00243, 0.00177, 0.00162 };
            Lines Vf = new Lines(time, vfq);
            VfCommon vfcommon = new VfCommon();
            vfcommon.SetDep(Vf, RoT);
            phisic.SetVf(vfcommon);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        // Ecosol 65
        private void Ecosol65()
        {
            // All three fitted properties go through GetTrendLinear, and its density result is
            // reused as the VfCommon density.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Экосол 65");
            phisic.EnglishName = "Ecosol 65";
            phisic.MinT = -20;
            phisic.MaxT = 125;
            phisic.guid = "4773A430-3391-4110-9492-61A7D767356E";

            // The data starts at −40, below MinT = −20.
            double[] ti = new double[] { -40, -20, 0, 20, 40, 60, 80, 100 };
            

            double[] ro = new Double[] { 1090, 1076, 1068, 1060, 1039, 1033, 1024, 1012 };
            IDependency RoT = GetTrendLinear(ti, ro);
            phisic.SetRo(RoT);

            double[] cp = new double[] { 3300, 3360, 3450, 3520, 3610, 3680, 3770, 3840 };
            IDependency CpT = GetTrendLinear(ti, cp);
            phisic.SetCp(CpT);

            double[] la = new double[] { 0.43, 0.44, 0.44, 0.44, 0.44, 0.44, 0.45, 0.45 };
            IDependency LT = GetTrendLinear(ti, la);
            phisic.SetLambda(LT);

            double[] vfq = new double[] { 0.02408, 0.015, 0.009, 0.005, 0.003, 0.0022, 0.0018, 0.00165 };            
            // The viscosity table uses the same eight temperatures as the fits, including −40.
            VfCommon vfcommon = new VfCommon(new Lines(ti, vfq), RoT);
            phisic.SetVf(vfcommon);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        // FuelTS1
        private void FuelTS1()
        {
            // Fuel TS-1 writes the density and heat-capacity grids separately as ti and ti2,
            // although their values are the same.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Топливо ТС-1");
            phisic.EnglishName = "Fuel TS-1";
            phisic.MinT = 0;
            phisic.MaxT = 200;
            phisic.guid = "A3EC58AC-96E2-46A7-A8E2-C19E99D2D4F4";

            double[] ti = new double[] { 20, 30, 40, 50, 60, 70 };
            double[] ro = new Double[] { 819, 814, 808, 801, 795, 788 };
            double[] ti2 = new double[] { 20, 30, 40, 50, 60, 70 };
            double[] cp = new Double[] { 2000, 2040, 2090, 2140, 2180, 2230 };
            // Conductivity is fitted from only two points, 0 and 50.
            double[] ti3 = { 0, 50 };
            double[] la = { 0.1192, 0.1114 };

            // Five viscosity points at 0 … 40 feed the exponential fit, and C stores the offset
            // −2.
            double[] ti4 = new double[] { 0, 5, 10, 20, 40 };
            double[] vfq = new double[] { 0.00215, 0.00192, 0.00173, 0.00149, 0.00108 };
            ExpHyperbolic vf = new ExpHyperbolic();
            double A, B;
            // The offset is MinT − 2 = −2 °C, stored as C so that fitting and evaluation agree.
            double t0 = phisic.MinT - 2;
            MathCore.AproximationEx.ExpApproximate(ti4, vfq, t0, out A, out B);
            vf.A = A;
            vf.B = B;
            vf.C = t0;

            // The fits are built after the viscosity fit. None of them depends on another, except
            // that VfCommon below needs RoT.
            PolynomialDependency RoT = new PolynomialDependency(MathCore.AproximationEx.LinearTrend(ti, ro));
            phisic.SetRo(RoT);
            PolynomialDependency CpT = new PolynomialDependency(MathCore.AproximationEx.LinearTrend(ti2, cp));
            phisic.SetCp(CpT);
            PolynomialDependency LT = new PolynomialDependency(MathCore.AproximationEx.LinearTrend(ti3, la));
            phisic.SetLambda(LT);

            VfCommon vfcommon = new VfCommon(vf, RoT);
            phisic.SetVf(vfcommon);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        /// <summary>
        /// The syrup entry's Name is KitConstant.SugarSyrop. GetIndexByGuid compares entries'
        /// ToString with the same constant when IsSugar recognises an identifier, so the two have
        /// to match for that redirect to find this entry.
        /// </summary>
        private void AddSugarSyrop()
        {
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = true;
            phisic.Name = KitConstant.SugarSyrop;
            phisic.EnglishName = "Sugar syrup";
            phisic.MinT = 5;
            phisic.MaxT = 140;
            // The concentration range is 5 … 85, and the percentages IsSugar returns, 5 … 80, fall
            // within it.
            phisic.MinProc = 5;
            phisic.MaxProc = 85;
            phisic.guid = "2F2E705B-859B-4923-B534-8DA1E453EFF5";

            IDependency La = new SugarSyropLambda();
            phisic.SetLambda(La);
            IDependency Cp = new SugarSyropCp();
            phisic.SetCp(Cp);
            IDependency Ro = new SugarSyropRo();
            phisic.SetRo(Ro);

            IDependency Vf = new SugarSyropVf();
            phisic.SetVf(Vf);
            m_list.Add(phisic);
            m_prioryCount++;
        }
        
        //Добавление этилового спирта
        private void AddEthylAlcohol()
        {
            // The name comes from c_ethanol, which is translated once per manager by its field
            // initialiser.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = true;
            phisic.Name = c_ethanol;
            phisic.EnglishName = "Ethyl alcohol";
            phisic.MinT = -30;
            phisic.MaxT = 140;
            phisic.MinProc = 5;
            phisic.MaxProc = 100;
            phisic.guid = "4E018E8D-CD28-4D04-AEA1-4798098F0193";

            IDependency La = new EthanolLambda();
            phisic.SetLambda(La);
            IDependency Cp = new EthanolCp();
            phisic.SetCp(Cp);
            IDependency Ro = new EthanolRo();
            phisic.SetRo(Ro);
            IDependency Vf = new EthanolVf();
            phisic.SetVf(Vf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Белый оттек 1 продукт
        private void AddWhiteSugar1()
        {
            // All four syrup builders share this three-point grid. It lies inside MinT … MaxT = 65
            // … 95.
            double[] tmp = new double[3] { 67, 76.5, 86 };

            // Name is a fixed string that is not passed through the language switcher, unlike most
            // translated names in this class.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            phisic.Name = "Белый оттек 1 прод.";
            phisic.EnglishName = "White sugar syrup";
            phisic.MinT = 65;
            phisic.MaxT = 95;
            phisic.guid = "5D1F3851-E7BD-4DA1-9615-205F39BCD33E";

            //La
            double[] la = new double[3] { 0.341, 0.335, 0.328 };
            phisic.SetLambda(GetTrendLinear(tmp, la));

            //Cp
            double[] cp = new double[3] { 2556, 2621, 2688 };
            // For three evenly spaced points, the least-squares slope equals (2688 − 2556) / 19 ≈
            // 6.95 per degree.
            phisic.SetCp(GetTrendLinear(tmp, cp));

            //Ro
            double[] ro = new double[3] { 1383, 1378, 1372 };
            IDependency Ro = GetTrendLinear(tmp, ro);
            phisic.SetRo(Ro);

            double[] vf = { 0.288, 0.19, 0.133 };
            // The viscosity table is paired with the density trend fitted just above.
            VfCommon VfLastDep = new VfCommon(new Lines(tmp, vf), Ro);
            phisic.SetVf(VfLastDep);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Белый оттек 2 продукт
        private void AddWhiteSugar2()
        {
            // This has the same layout as AddWhiteSugar1, with the same grid and limits and its
            // own values. The viscosity falls from 0.975 to 0.271.
            double[] tmp = new double[3] { 67, 76.5, 86 };

            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            phisic.Name = "Белый оттек 2 прод.";
            phisic.EnglishName = "White sugar syrup";
            phisic.MinT = 65;
            phisic.MaxT = 95;
            phisic.guid = "7082E1BA-0255-40C2-BA4D-FB8017B42312";
            //La
            double[] la = new double[3] { 0.336, 0.331, 0.324 };
            phisic.SetLambda(GetTrendLinear(tmp, la));

            //Cp
            double[] cp = new double[3] { 2491, 2557, 2625 };
            phisic.SetCp(GetTrendLinear(tmp, cp));

            //Ro
            double[] ro = new double[3] { 1390, 1384, 1378 };
            IDependency Ro = GetTrendLinear(tmp, ro);
            phisic.SetRo(Ro);

            double[] vf = { 0.975, 0.545, 0.271 };
            VfCommon VfLastDep = new VfCommon(new Lines(tmp, vf), Ro);
            phisic.SetVf(VfLastDep);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Зеленый оттек 1 продукт
        private void AddGreenSugar1()
        {
            // This has the same layout as the white syrup builders, with densities 1397 … 1385 and
            // viscosity 0.291 … 0.148.
            double[] tmp = new double[3] { 67, 76.5, 86 };

            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            phisic.Name = "Зеленый оттек 1 прод.";
            phisic.EnglishName = "Green sugar syrup";
            phisic.MinT = 65;
            phisic.MaxT = 95;

            phisic.guid = "FF815A35-981B-4528-B8FF-2AE364B5B922";
            //La
            double[] la = new double[3] { 0.333, 0.328, 0.32 };
            phisic.SetLambda(GetTrendLinear(tmp, la));

            //Cp
            double[] cp = new double[3] { 2493, 2559, 2627 };
            phisic.SetCp(GetTrendLinear(tmp, cp));

            //Ro
            double[] ro = new double[3] { 1397, 1391, 1385 };
            IDependency Ro = GetTrendLinear(tmp, ro);
            phisic.SetRo(Ro);

            double[] vf = { 0.291, 0.202, 0.148 };
            VfCommon VfLastDep = new VfCommon(new Lines(tmp, vf), Ro);
            phisic.SetVf(VfLastDep);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Зеленый оттек 2 продукт
        private void AddGreenSugar2()
        {
            // This has the same layout again. Its viscosity falls from 1.985 to 0.551, the highest
            // values among the four syrup builders.
            double[] tmp = new double[3] { 67, 76.5, 86 };

            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = false;
            phisic.Name = "Зеленый оттек 2 прод.";
            phisic.EnglishName = "Green sugar syrup";
            phisic.MinT = 65;
            phisic.MaxT = 95;

            phisic.guid = "C8211549-DD3C-4F5D-A83C-D23794B459CD";
            //La
            double[] la = new double[3] { 0.327, 0.321, 0.313 };
            phisic.SetLambda(GetTrendLinear(tmp, la));

            //Cp
            double[] cp = new double[3] { 2416, 2484, 2554 };
            phisic.SetCp(GetTrendLinear(tmp, cp));

            //Ro
            double[] ro = new double[3] { 1410, 1404, 1398 };
            IDependency Ro = GetTrendLinear(tmp, ro);
            phisic.SetRo(Ro);

            double[] vf = { 1.985, 1.114, 0.551 };
            VfCommon VfLastDep = new VfCommon(new Lines(tmp, vf), Ro);
            phisic.SetVf(VfLastDep);

            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Добавление NaOH
        private void AddNaOH()
        {
            // This is the Salt pattern with the range 0 … 150 and concentrations 10 … 40.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = true;
            phisic.Name = "NaOH";
            phisic.EnglishName = phisic.Name;
            phisic.MinT = 0;
            phisic.MaxT = 150;
            phisic.MinProc = 10;
            phisic.MaxProc = 40;
            phisic.guid = "BE19C63B-549A-4722-913E-9BBE54ABE62C";
            Salt La = new NaOH_Lambda();
            phisic.SetLambda(La);
            Salt Cp = new NaOH_Cp();
            phisic.SetCp(Cp);
            Salt Ro = new NaOH_Ro();
            phisic.SetRo(Ro);
            Salt Vf = new NaOH_Vf();
            phisic.SetVf(Vf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        /// <summary>
        /// Термоагент Индустриал
        /// </summary>
        private void AddThermagentIndustrial()
        {
            // The name is a fixed English string, so Name and EnglishName are equal and not
            // translated.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = true;
            phisic.Name = "Thermagent industrial";
            phisic.EnglishName = phisic.Name;
            phisic.MinT = 0;
            phisic.MaxT = 110;
            phisic.MinProc = 10;
            phisic.MaxProc = 100;
            phisic.guid = "E71FD73C-ABB6-4214-9AB7-20DC4111FA9A";
            IDependency La = new ThermagentIndustrial_La();
            phisic.SetLambda(La);
            IDependency Cp = new ThermagentIndustrial_Cp();
            phisic.SetCp(Cp);
            IDependency Ro = new ThermagentIndustrial_Ro();
            phisic.SetRo(Ro);
            IDependency Vf = new ThermagentIndustrial_Vf();
            phisic.SetVf(Vf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        /// <summary>
        /// Термоагент Аква-Терма
        /// </summary>
        private void AddAquaTerma()
        {
            // The Name goes through the translator, while the four dependency classes are the same
            // types that AddThermagentIndustrial uses.
            PhisicFeature phisic = new PhisicFeature();
            phisic.Mixed = true;
            phisic.Name = m_languageSwitcher.Translate("PhisicFeatureManager", "Аква Терма");
            phisic.EnglishName = "Aqua Terma";
            phisic.MinT = -65;
            phisic.MaxT = 200;
            phisic.MinProc = 10;
            phisic.MaxProc = 100;
            phisic.guid = "62C2B56B-84A6-40F7-88E8-CAF5C44EEAC2";
            // This reuses the Thermagent Industrial dependency classes under a wider range, −65 …
            // 200 and not 0 … 110. Only the limits differ from that entry.
            IDependency La = new ThermagentIndustrial_La();
            phisic.SetLambda(La);
            IDependency Cp = new ThermagentIndustrial_Cp();
            phisic.SetCp(Cp);
            IDependency Ro = new ThermagentIndustrial_Ro();
            phisic.SetRo(Ro);
            IDependency Vf = new ThermagentIndustrial_Vf();
            phisic.SetVf(Vf);
            m_list.Add(phisic);
            m_prioryCount++;
        }

        //Функция проверяющая является ли вещество по гуиду сахарным раствором
        public int IsSugar(Guid guid)
        {
            //Массив концентраций, гуидов
            ArrayList p = new ArrayList();
            // p holds boxed int concentrations and s holds identifier strings at the same
            // positions. Both lists are rebuilt on every call.
            ArrayList s = new ArrayList();
            // The two lists are parallel. Entry i has concentration 5 + 5·i, so the 16 identifiers
            // map to 5, 10 … 80.
            int j = 5;
            p.Add(j); j += 5;
            s.Add("3ABEC22E-B93C-44FC-978A-5C53B16671A6");
            p.Add(j); j += 5;
            s.Add("4D29CEED-BBBF-4EB4-8EE4-C44AAA988C5C");
            p.Add(j); j += 5;
            s.Add("E430657D-CA1D-4144-A059-709F4B968CF4");
            p.Add(j); j += 5;
            s.Add("3A835658-D7F2-4F16-A9E6-C01946E778FB");
            p.Add(j); j += 5;
            s.Add("96EAB237-91C9-40F9-AA7B-95D5F5878D23");
            p.Add(j); j += 5;
            s.Add("95ABCC84-477A-400D-9805-263AD98A8BA4");
            p.Add(j); j += 5;
            s.Add("0C830184-D3A7-453A-AB39-33639DB561AE");
            p.Add(j); j += 5;
            s.Add("1AA2672C-5A98-4D0B-84FB-DC7EDB5597C2");
            p.Add(j); j += 5;
            s.Add("B1584E51-158E-49A0-B861-590D69CC0EE9");
            p.Add(j); j += 5;
            s.Add("5EC2002B-F311-4D93-93F4-17FB8332743F");
            p.Add(j); j += 5;
            s.Add("4DC874CA-5941-471D-8BC9-7F337D3AC870");
            p.Add(j); j += 5;
            s.Add("F14830AE-22C8-4EE2-9323-7E71D5E5B748");
            p.Add(j); j += 5;
            s.Add("120F2D0F-83CC-4171-99BB-09EACD3A24E8");
            p.Add(j); j += 5;
            s.Add("EE44582A-12D7-413E-8C2D-4F2C50BD9A12");
            p.Add(j); j += 5;
            s.Add("B756D384-3B90-4D2C-A25B-18A9B2F256E3");
            p.Add(j); j += 5;
            s.Add("12BDBB99-29F0-4316-945E-48A7058247BD");

            // The result stays 0 when the identifier is not in the table, and callers treat 0 as
            // "not sugar".
            int rtnResult = default(int);
            // Each stored string is parsed into a Guid on every iteration and compared by value
            // with ==, so the letter case of the text does not matter.
            for (int i = 0; i < s.Count; i++)
            {
                //Если строки равны присваеваем концентрацию
                if (guid == new Guid((string)s[i]))
                {
                    // The cast unboxes the stored int. The first match stops the loop, so the
                    // third identifier returns 15.
                    rtnResult = (int)p[i];
                    break;
                }
            }
            // A non-zero result is a percentage between 5 and 80 in steps of 5.
            return rtnResult;
        }

		/// <summary>
		/// This copies m_list to an array, finds the first element whose ToString equals name
		/// exactly, with case-sensitive comparison, and returns its position in that copy.
		/// </summary>
		public int GetIndex(string name)
		{
            object[] objs = m_list.ToArray();
            // Matches on ToString, not Name. First throws InvalidOperationException when nothing
            // matches, so the name must be present in m_list.
            object obj = objs.First(p => p.ToString() == name);
            PrimaryFeature phisic = obj as PrimaryFeature;
            // When two entries give the same ToString, the lower position is returned, because
            // First stops at the earliest match.
            return Array.IndexOf(objs, phisic);
		}

        //Функция возвращающая положение вещества в строку присланному гуиду
        public int GetIndexByGuid(Guid guid)
        {
            // −1 is returned when neither the direct match nor the sugar redirect succeeds.
            int index = -1;

            // ToArray takes a snapshot, so the index refers to m_list as it was at the moment of
            // the call.
            object[] objs = m_list.ToArray();
            // Every element of m_list must be a PrimaryFeature whose guid parses. One element that
            // fails this makes the lookup throw instead of returning −1.
            object obj = objs.FirstOrDefault(p => Guid.Parse((p as PrimaryFeature).guid) == guid);

            if (obj != null)
            {
                // IndexOf finds the matched object in the same array that FirstOrDefault searched,
                // so the position agrees with m_list at the time of the call.
                index = Array.IndexOf(objs, obj);
            }

            //Верхнее отсекло сахар и полимеры
            //Нужно проверка сахар или полимер
            if (index < 0)
            {
                //Если сахар 
                if (IsSugar(guid) > 0)
                {
                    //Индекс
                    index = Array.IndexOf(objs, objs.FirstOrDefault(p => p.ToString() == KitConstant.SugarSyrop));
                }
            }
            // −1 means the identifier is neither a listed medium nor a known sugar concentration.
            // A sugar match needs the KitConstant.SugarSyrop entry in m_list, or −1 is returned.
            return index;
        }
        /// <summary>
        /// This is a read-only indexer over m_list. The as cast gives null for an element that is
        /// not a PrimaryFeature, and an index outside 0 … Count − 1 throws
        /// ArgumentOutOfRangeException from ArrayList.
        /// </summary>
        public PrimaryFeature this[int index]
        {
            get
            {
                return m_list[index] as PrimaryFeature;
            }       
		}
        /// <summary>
        /// This can be set from outside, and AddMediumWeb uses the setter to reset the value before
        /// rebuilding. Nothing here keeps it equal to Count.
        /// </summary>
        public int PrioryCount
        {
            get
            {
                return m_prioryCount;
            }
            set
            {
                m_prioryCount = value;
            }
        }


        /// <summary>
        /// This counts m_list only. After the constructor, Count is 19 and CombineCount is 1.
        /// </summary>
        public int Count
        {
            get
            {
                return m_list.Count;
            }
        }

        /// <summary>
        /// This counts only the two-phase entries that GetCombineName and GetCombineFeature index
        /// into.
        /// </summary>
        public int CombineCount
        {
            get
            {
                return m_CombineList.Count;
            }
        }

        /// <summary>
        /// The direct cast throws InvalidCastException for an element that is not a PrimaryFeature,
        /// where the indexer would return null.
        /// </summary>
        public string GetName(int index)
        {
            return ((PrimaryFeature)m_list[index]).Name;           
        }

        /// <summary>
        /// The entry is appended as it is. It is not sorted, not counted in m_prioryCount and not
        /// checked for a duplicate identifier.
        /// </summary>
        public void Add(PrimaryFeature pf)
        {
            m_list.Add(pf);
        }
        
        /// <summary>
        /// The whole collection is appended in its own order. As with Add, nothing is sorted or
        /// counted.
        /// </summary>
        public void AddRange(ICollection c)
        {
            m_list.AddRange(c);
        }

        /// <summary>
        /// There is no range check here, so an index outside the list makes ArrayList throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Update(int index, PrimaryFeature ph)
        {
            // This replaces the entry in place, so other indices do not move.
            m_list[index] = ph;
        }

        /// <summary>
        /// The same flag is written to every entry in both lists, so the two lists always end up
        /// with one shared value.
        /// </summary>
        public void ChangeWebOption(bool webFlag)
        {
            foreach (PrimaryFeature item in m_list)
            {
                item.isWeb = webFlag;
            }   
            // The foreach casts each combined entry to PrimaryFeature, so CombineFeature must
            // derive from it.
            foreach (PrimaryFeature item in m_CombineList)
            {
                item.isWeb = webFlag;
            }
        }

        public void RemoveAt(int index)
        {
            // This checks the range explicitly so callers get one message instead of the ArrayList
            // exception. m_prioryCount is not lowered.
            if (index < 0 || index >= m_list.Count)
            {
                throw new System.Exception("index < 0 || index >= m_list.Count: index is out of range");
            }
            // Entries after the given index move down by one, so a caller's stored index past that
            // point now names the next medium.
            m_list.RemoveAt(index);
        }
        
        /// <summary>
        /// This returns the same element as the indexer, but the direct cast throws for the wrong
        /// type instead of giving null.
        /// </summary>
        public PrimaryFeature GetPrimaryFeature(int index)
        {
            return (PrimaryFeature)m_list[index];
        }

        /// <summary>
        /// The element is cast to CombineFeature before Name is read, and an index outside the list
        /// throws from ArrayList.
        /// </summary>
        public string GetCombineName(int index)
        {
            return ((CombineFeature)m_CombineList[index]).Name;
        }
        /// <summary>
        /// This returns the stored object itself, so changes through it show in this manager and in
        /// any copy made from it.
        /// </summary>
        public CombineFeature GetCombineFeature(int index)
        {
            return (CombineFeature)m_CombineList[index];
        }

        /// <summary>
        /// After Clear, the water property and GetIndex throw, while GetIndexByGuid returns −1,
        /// until entries are added again.
        /// </summary>
        public void Clear()
        {
            // Only the single-phase list is emptied. The combined list and m_prioryCount keep
            // their values.
            m_list.Clear();
        }
    }
}
