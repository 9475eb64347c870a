/*
 * Builds each concentration curve from a temperature table together with the EthanolRo curve for
 * the same concentration. GetVf wraps the points in Lines, passes both to a new VfCommon and
 * returns that object as the dependency. The inherited AbstarctEthanol.Value then blends two of
 * these curves. A single Value call therefore builds two Lines, two VfCommon objects and two
 * EthanolRo fits.
 */
namespace PhisicsDependency
{
    /// <summary>Кинематическая вязкость раствора этанол - Н2О</summary>
    public class EthanolVf : AbstarctEthanol
    {
        #region Рассчет вязкости

        /// <summary>В2 координаты. Создает зависимость</summary>
        IDependency GetVf(ref double[] X, ref double[] Y, IDependency ro)
        {
            // The points are passed in unchanged; the ref parameters are never reassigned here.
            Lines B2 = new Lines(X, Y);

            VfCommon Vf = new VfCommon();
            // SetDep is called before the object is returned, so callers receive a VfCommon that
            // already holds both the points and the matching curve.
            Vf.SetDep(B2, ro); 
            return Vf; 
        }
        #endregion Рассчет вязкости

        public override IDependency Get20()
        {
            #region Координаты
            double[] X = {  -30,    -20,    -10,     0,      20,     40,     60
                         };
            // Values fall steeply, from 0.04 at -30 to 0.00074 at 60 degrees. Unlike the other
            // classes, these points go to Lines rather than through LinearTrend.
            double[] Y = {  0.04,   0.02,   0.009745, 0.005264, 0.00218, 0.00116, 0.00074
                         };
            #endregion
            // The curve passed in is EthanolRo's 20% curve, matching this table's concentration;
            // every getter keeps this same-concentration pairing.
            return GetVf(ref X, ref Y, new EthanolRo().Get20());
        }

        public override IDependency Get40()
        {
            #region Координаты
            // Ten points at 10-degree steps; only this table includes 10, 30 and 50 degrees.
            double[] X = {  -30,    -20,   -10,      0,      10,      20,      30,      40,      50,     60
                         };
            double[] Y = {  0.074,  0.02977,0.01353, 0.00714, 0.00439, 0.00291, 0.00202, 0.00148, 0.00113,0.00089
                         };
            #endregion
            return GetVf(ref X, ref Y, new EthanolRo().Get40());
        }

        public override IDependency Get60()
        {
            #region Координаты
            double[] X = {  -30,    -20,    -10,     0,      20,     40,     60
                         };
            double[] Y = {  0.03735,0.01759,0.009534,0.00575, 0.00267,0.00145, 0.0009
                         };
            #endregion
            return GetVf(ref X, ref Y, new EthanolRo().Get60());
        }

        public override IDependency Get70()
        {
            #region Координаты
            // Six points, with no entry at 40 degrees. X and Y still pair by position, so 0.000324
            // belongs to 20 degrees and 0.000234 to 60.
            double[] X = {  -30,      -20,      -10,    0,     20,          60
                         };
            double[] Y = {  0.02594,  0.013086, 0.007504, 0.003056,  0.000324,  0.000234
                         };
            #endregion
            return GetVf(ref X, ref Y, new EthanolRo().Get70());
        }

        public override IDependency Get80()
        {
            #region Координаты
            double[] X = {  -30,    -20,     -10,     0,            20,     40,     60
                         };
            double[] Y = {  0.01453,0.008583,0.005474,0.00369, 0.00201,   0.00120, 0.00079
                         };
            #endregion
            return GetVf(ref X, ref Y, new EthanolRo().Get80());
        }

        public override IDependency Get100()
        {
            #region Координаты
            double[] X = {  -30,     -20,       -10,        0,          20,           40,         60
                         };
            double[] Y = {  0.003963, 0.003057, 0.002397,  0.00178,      0.00119,    0.000825,   0.000591
                         };
            #endregion
            return GetVf(ref X, ref Y, new EthanolRo().Get100());
        }
    }
}
