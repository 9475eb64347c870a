/*
 * Holds fourteen hard-coded tables, one per GetNN override of AbstractThermagentIndustrial, each
 * with 23 strictly increasing values that pair by index with the inherited X array. Every override
 * builds a new array of X.Length slots and fills it in order through an ind counter. It then
 * multiplies every slot by 1000 and returns a Lines made from X and that array. Across the
 * overrides both the first and the last entry fall as the number in the method name grows, from
 * 4.07 and 4.125 in Get10 down to 2.302 and 2.788 in Get100 before scaling. No state is kept
 * between calls; X is the only inherited member read.
 */
namespace PhisicsDependency
{
    /// <summary>
    /// Each override returns the Lines object straight from its own table. None of them calls
    /// another, so changing one table leaves the others untouched.
    /// </summary>
    public class ThermagentIndustrial_Cp : AbstractThermagentIndustrial
    {
        /// <summary>
        /// Table rising from 4.07 to 4.125, with steps alternating 0.003 and 0.002 (eleven of each,
        /// 0.055 in total), so after scaling it runs from 4070 to 4125.
        /// </summary>
        public override IDependency Get10()
        {
            // ind is the write cursor: each assignment below stores at ind and then advances it,
            // so the k-th literal lands in data[k] and pairs with X[k].
            int ind = 0;
            // Sizing by X.Length keeps both arrays handed to Lines the same length. The 23
            // assignments need X to hold at least 23 points, or an assignment past the end throws
            // IndexOutOfRangeException; any slots beyond 23 stay 0 and remain 0 after scaling.
            double[] data = new double[X.Length];

            data[ind++] = 4.07;
            data[ind++] = 4.073;
            data[ind++] = 4.075;
            data[ind++] = 4.078;
            data[ind++] = 4.08;
            data[ind++] = 4.083;
            data[ind++] = 4.085;
            data[ind++] = 4.088;
            data[ind++] = 4.09;
            data[ind++] = 4.093;
            data[ind++] = 4.095;
            data[ind++] = 4.098;
            data[ind++] = 4.1;
            data[ind++] = 4.103;
            data[ind++] = 4.105;
            data[ind++] = 4.108;
            data[ind++] = 4.11;
            data[ind++] = 4.113;
            data[ind++] = 4.115;
            data[ind++] = 4.118;
            data[ind++] = 4.12;
            data[ind++] = 4.123;
            data[ind++] = 4.125;

            // Scaling runs only after every literal is written, so the table is kept in the
            // smaller form and converted in one pass; 4.07 becomes 4070 and 4.125 becomes 4125.
            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            // X is passed as it stands together with the freshly scaled array; a new Lines is
            // created on every call.
            return new Lines(X, data);
        }

        /// <summary>
        /// Rises from 3.9 to 4.021 with steps alternating 0.006 and 0.005, about twice the slope of
        /// Get10 while starting 0.17 lower.
        /// </summary>
        public override IDependency Get20()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 3.9;
            data[ind++] = 3.906;
            data[ind++] = 3.911;
            data[ind++] = 3.917;
            data[ind++] = 3.922;
            data[ind++] = 3.928;
            data[ind++] = 3.933;
            data[ind++] = 3.939;
            data[ind++] = 3.944;
            data[ind++] = 3.95;
            data[ind++] = 3.955;
            data[ind++] = 3.961;
            data[ind++] = 3.966;
            data[ind++] = 3.972;
            data[ind++] = 3.977;
            data[ind++] = 3.983;
            data[ind++] = 3.988;
            data[ind++] = 3.994;
            data[ind++] = 3.999;
            data[ind++] = 4.005;
            data[ind++] = 4.01;
            data[ind++] = 4.016;
            data[ind++] = 4.021;

            // The same 1000 factor as every other table in this class, so 3.9 is returned as 3900.
            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// Rises from 3.663 to 4.004 with steps alternating 0.016 and 0.015 (0.341 in total), a
        /// much steeper table than Get20 although its top value is close to Get20's.
        /// </summary>
        public override IDependency Get30()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 3.663;
            data[ind++] = 3.679;
            data[ind++] = 3.694;
            data[ind++] = 3.71;
            data[ind++] = 3.725;
            data[ind++] = 3.741;
            data[ind++] = 3.756;
            data[ind++] = 3.772;
            data[ind++] = 3.787;
            data[ind++] = 3.803;
            data[ind++] = 3.818;
            data[ind++] = 3.834;
            data[ind++] = 3.849;
            data[ind++] = 3.865;
            data[ind++] = 3.88;
            data[ind++] = 3.896;
            data[ind++] = 3.911;
            data[ind++] = 3.927;
            data[ind++] = 3.942;
            data[ind++] = 3.958;
            data[ind++] = 3.973;
            data[ind++] = 3.989;
            data[ind++] = 4.004;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// Starts with two steps of 0.011 (3.539, 3.55, 3.561) and then climbs by 0.013 or 0.014
        /// per entry up to 3.836.
        /// </summary>
        public override IDependency Get37()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 3.539;
            data[ind++] = 3.55;
            data[ind++] = 3.561;
            data[ind++] = 3.575;
            data[ind++] = 3.589;
            data[ind++] = 3.603;
            data[ind++] = 3.616;
            data[ind++] = 3.63;
            data[ind++] = 3.644;
            data[ind++] = 3.658;
            data[ind++] = 3.671;
            data[ind++] = 3.685;
            data[ind++] = 3.699;
            data[ind++] = 3.713;
            data[ind++] = 3.726;
            data[ind++] = 3.74;
            data[ind++] = 3.754;
            data[ind++] = 3.768;
            data[ind++] = 3.781;
            data[ind++] = 3.795;
            data[ind++] = 3.809;
            data[ind++] = 3.823;
            data[ind++] = 3.836;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// The only uneven-free table apart from Get60 and Get70: every step is exactly 0.013, so
        /// 3.478 plus 22 steps gives 3.764.
        /// </summary>
        public override IDependency Get40()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 3.478;
            data[ind++] = 3.491;
            data[ind++] = 3.504;
            data[ind++] = 3.517;
            data[ind++] = 3.53;
            data[ind++] = 3.543;
            data[ind++] = 3.556;
            data[ind++] = 3.569;
            data[ind++] = 3.582;
            data[ind++] = 3.595;
            data[ind++] = 3.608;
            data[ind++] = 3.621;
            data[ind++] = 3.634;
            data[ind++] = 3.647;
            data[ind++] = 3.66;
            data[ind++] = 3.673;
            data[ind++] = 3.686;
            data[ind++] = 3.699;
            data[ind++] = 3.712;
            data[ind++] = 3.725;
            data[ind++] = 3.738;
            data[ind++] = 3.751;
            data[ind++] = 3.764;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// Steps are 0.015 except four of 0.014 (after 3.416, 3.475, 3.534 and 3.653), giving 3.371
        /// to 3.697, a total of 0.326.
        /// </summary>
        public override IDependency Get44()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 3.371;
            data[ind++] = 3.386;
            data[ind++] = 3.401;
            data[ind++] = 3.416;
            data[ind++] = 3.43;
            data[ind++] = 3.445;
            data[ind++] = 3.46;
            data[ind++] = 3.475;
            data[ind++] = 3.489;
            data[ind++] = 3.504;
            data[ind++] = 3.519;
            data[ind++] = 3.534;
            data[ind++] = 3.548;
            data[ind++] = 3.563;
            data[ind++] = 3.578;
            data[ind++] = 3.593;
            data[ind++] = 3.608;
            data[ind++] = 3.623;
            data[ind++] = 3.638;
            data[ind++] = 3.653;
            data[ind++] = 3.667;
            data[ind++] = 3.682;
            data[ind++] = 3.697;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// Every step is 0.017 except one of 0.018 between 3.441 and 3.459; 21 × 0.017 + 0.018 =
        /// 0.375 matches 3.237 to 3.612.
        /// </summary>
        public override IDependency Get49()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 3.237;
            data[ind++] = 3.254;
            data[ind++] = 3.271;
            data[ind++] = 3.288;
            data[ind++] = 3.305;
            data[ind++] = 3.322;
            data[ind++] = 3.339;
            data[ind++] = 3.356;
            data[ind++] = 3.373;
            data[ind++] = 3.39;
            data[ind++] = 3.407;
            data[ind++] = 3.424;
            data[ind++] = 3.441;
            data[ind++] = 3.459;
            data[ind++] = 3.476;
            data[ind++] = 3.493;
            data[ind++] = 3.51;
            data[ind++] = 3.527;
            data[ind++] = 3.544;
            data[ind++] = 3.561;
            data[ind++] = 3.578;
            data[ind++] = 3.595;
            data[ind++] = 3.612;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// Steps alternate 0.019 and 0.018, eleven of each, taking 3.154 to 3.561.
        /// </summary>
        public override IDependency Get54()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 3.154;
            data[ind++] = 3.173;
            data[ind++] = 3.191;
            data[ind++] = 3.21;
            data[ind++] = 3.228;
            data[ind++] = 3.247;
            data[ind++] = 3.265;
            data[ind++] = 3.284;
            data[ind++] = 3.302;
            data[ind++] = 3.321;
            data[ind++] = 3.339;
            data[ind++] = 3.358;
            data[ind++] = 3.376;
            data[ind++] = 3.395;
            data[ind++] = 3.413;
            data[ind++] = 3.432;
            data[ind++] = 3.45;
            data[ind++] = 3.469;
            data[ind++] = 3.487;
            data[ind++] = 3.506;
            data[ind++] = 3.524;
            data[ind++] = 3.543;
            data[ind++] = 3.561;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// Uniform step of 0.02 from 3.07; 22 steps add 0.44 and end at 3.51, which scales to 3510.
        /// </summary>
        public override IDependency Get60()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 3.07;
            data[ind++] = 3.09;
            data[ind++] = 3.11;
            data[ind++] = 3.13;
            data[ind++] = 3.15;
            data[ind++] = 3.17;
            data[ind++] = 3.19;
            data[ind++] = 3.21;
            data[ind++] = 3.23;
            data[ind++] = 3.25;
            data[ind++] = 3.27;
            data[ind++] = 3.29;
            data[ind++] = 3.31;
            data[ind++] = 3.33;
            data[ind++] = 3.35;
            data[ind++] = 3.37;
            data[ind++] = 3.39;
            data[ind++] = 3.41;
            data[ind++] = 3.43;
            data[ind++] = 3.45;
            data[ind++] = 3.47;
            data[ind++] = 3.49;
            data[ind++] = 3.51;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// The first four steps alternate 0.019 and 0.02 (2.94 to 3.018), then every step is 0.02
        /// up to 3.378.
        /// </summary>
        public override IDependency Get68()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 2.94;
            data[ind++] = 2.959;
            data[ind++] = 2.979;
            data[ind++] = 2.998;
            data[ind++] = 3.018;
            data[ind++] = 3.038;
            data[ind++] = 3.058;
            data[ind++] = 3.078;
            data[ind++] = 3.098;
            data[ind++] = 3.118;
            data[ind++] = 3.138;
            data[ind++] = 3.158;
            data[ind++] = 3.178;
            data[ind++] = 3.198;
            data[ind++] = 3.218;
            data[ind++] = 3.238;
            data[ind++] = 3.258;
            data[ind++] = 3.278;
            data[ind++] = 3.298;
            data[ind++] = 3.318;
            data[ind++] = 3.338;
            data[ind++] = 3.358;
            data[ind++] = 3.378;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// Uniform 0.02 steps like Get60 but starting at 2.905, so it ends at 3.345, which is 3345
        /// after scaling.
        /// </summary>
        public override IDependency Get70()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 2.905;
            data[ind++] = 2.925;
            data[ind++] = 2.945;
            data[ind++] = 2.965;
            data[ind++] = 2.985;
            data[ind++] = 3.005;
            data[ind++] = 3.025;
            data[ind++] = 3.045;
            data[ind++] = 3.065;
            data[ind++] = 3.085;
            data[ind++] = 3.105;
            data[ind++] = 3.125;
            data[ind++] = 3.145;
            data[ind++] = 3.165;
            data[ind++] = 3.185;
            data[ind++] = 3.205;
            data[ind++] = 3.225;
            data[ind++] = 3.245;
            data[ind++] = 3.265;
            data[ind++] = 3.285;
            data[ind++] = 3.305;
            data[ind++] = 3.325;
            data[ind++] = 3.345;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// Three runs: steps alternate 0.023 and 0.022 from 2.75 to 2.93, then go up exactly 0.02
        /// to 3.09, then alternate 0.023 and 0.022 again to 3.225.
        /// </summary>
        public override IDependency Get80()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 2.75;
            data[ind++] = 2.773;
            data[ind++] = 2.795;
            data[ind++] = 2.818;
            data[ind++] = 2.84;
            data[ind++] = 2.863;
            data[ind++] = 2.885;
            data[ind++] = 2.908;
            data[ind++] = 2.93;
            data[ind++] = 2.95;
            data[ind++] = 2.97;
            data[ind++] = 2.99;
            data[ind++] = 3.01;
            data[ind++] = 3.03;
            data[ind++] = 3.05;
            data[ind++] = 3.07;
            data[ind++] = 3.09;
            data[ind++] = 3.113;
            data[ind++] = 3.135;
            data[ind++] = 3.158;
            data[ind++] = 3.18;
            data[ind++] = 3.203;
            data[ind++] = 3.225;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// Climbs by 0.021 or 0.022 per entry from 2.52 to 2.988, the second-lowest table in the
        /// class.
        /// </summary>
        public override IDependency Get90()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 2.52;
            data[ind++] = 2.542;
            data[ind++] = 2.563;
            data[ind++] = 2.584;
            data[ind++] = 2.605;
            data[ind++] = 2.626;
            data[ind++] = 2.648;
            data[ind++] = 2.669;
            data[ind++] = 2.69;
            data[ind++] = 2.712;
            data[ind++] = 2.733;
            data[ind++] = 2.754;
            data[ind++] = 2.775;
            data[ind++] = 2.797;
            data[ind++] = 2.818;
            data[ind++] = 2.839;
            data[ind++] = 2.86;
            data[ind++] = 2.882;
            data[ind++] = 2.903;
            data[ind++] = 2.924;
            data[ind++] = 2.945;
            data[ind++] = 2.967;
            data[ind++] = 2.988;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            return new Lines(X, data);
        }

        /// <summary>
        /// Steps are 0.022 except two of 0.023 (2.478 to 2.501 and 2.743 to 2.766), so 2.302 plus
        /// 0.486 gives 2.788, which scales to 2788.
        /// </summary>
        public override IDependency Get100()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = 2.302;
            data[ind++] = 2.324;
            data[ind++] = 2.346;
            data[ind++] = 2.368;
            data[ind++] = 2.39;
            data[ind++] = 2.412;
            data[ind++] = 2.434;
            data[ind++] = 2.456;
            data[ind++] = 2.478;
            data[ind++] = 2.501;
            data[ind++] = 2.523;
            data[ind++] = 2.545;
            data[ind++] = 2.567;
            data[ind++] = 2.589;
            data[ind++] = 2.611;
            data[ind++] = 2.633;
            data[ind++] = 2.655;
            data[ind++] = 2.677;
            data[ind++] = 2.699;
            data[ind++] = 2.721;
            data[ind++] = 2.743;
            data[ind++] = 2.766;
            data[ind++] = 2.788;

            for (int i = 0; i < data.Length; i++)
                data[i] *= 1000;

            // Returned the same way as the other overrides, so callers see Get100's scaled table
            // paired with X.
            return new Lines(X, data);
        }
    }
}
