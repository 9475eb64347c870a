/*
 * Builds fourteen fixed tables of kinematic viscosity, one per override from Get10 to Get100, each
 * holding 23 values on the grid X inherited from AbstractThermagentIndustrial, and returns each as
 * a MathCore Lines object behind IDependency. Every override runs the same three steps in order:
 * allocate Y with X.Length slots and write the literals through a post-incremented cursor, divide
 * the whole array by 1000, then pair it with X. The overrides share nothing but X and keep no
 * state of their own, so they can be called in any order and any number of times.
 */
using MathCore;

namespace PhisicsDependency
{
    /// <summary>Кинематическая вязкость промышленного теплоносителя</summary>
    public class ThermagentIndustrial_Vf : AbstractThermagentIndustrial
    {
        /// <summary>
        /// Each entry of Y pairs with the same index of X from the base class, so the table must
        /// keep exactly X.Length values in the order of X; a missing entry leaves a zero and an
        /// extra one throws IndexOutOfRangeException.
        /// </summary>
        public override IDependency Get10()
        {
            // i is the write cursor for Y and advances once per assignment below.
            int i = 0;
            // A fresh Y is allocated on every call, so the division by 1000 below never reaches a
            // table that an earlier call already scaled and passed to Lines.
            double[] Y = new double[X.Length];
            // Values are written in E-3 form and then divided by 1000 below, so 2.4E-3 is stored
            // as 2.4E-6.
            Y[i++] = 2.4E-3;
            // Write order is the pairing rule: the second literal goes to Y[1] and so pairs with
            // X[1], so inserting or deleting one line here shifts every later value onto the wrong
            // grid point.
            Y[i++] = 1.92E-3;
            Y[i++] = 1.63E-3;
            Y[i++] = 1.45E-3;
            Y[i++] = 1.33E-3;
            Y[i++] = 1.23E-3;
            Y[i++] = 1.17E-3;
            Y[i++] = 1.09E-3;
            Y[i++] = 1.03E-3;
            Y[i++] = 0.98E-3;
            Y[i++] = 0.92E-3;
            Y[i++] = 0.87E-3;
            Y[i++] = 0.82E-3;
            Y[i++] = 0.77E-3;
            Y[i++] = 0.71E-3;
            Y[i++] = 0.65E-3;
            Y[i++] = 0.60E-3;
            Y[i++] = 0.55E-3;
            Y[i++] = 0.50E-3;
            Y[i++] = 0.45E-3;
            Y[i++] = 0.39E-3;
            Y[i++] = 0.33E-3;
            // This is the 23rd write, leaving i at 23; the scaling loop below walks Y.Length
            // rather than i, so if X is longer, the slots past the 23rd are divided as well and
            // stay zero.
            Y[i++] = 0.28E-3;

            // The division by 1000 runs once over the whole table after it is filled, so every
            // entry ends up scaled by 1E-3 beyond its written exponent.
            for (int j = 0; j < Y.Length; j++)
                Y[j] /=1000;
            // Lines is built from the shared X and this Y, so every concentration table here uses
            // the same temperature grid.
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same layout as Get10: one value per X point, in X order, scaled by 1/1000 before use.
        /// </summary>
        public override IDependency Get20()
        {
            // Each value in this table lies above the Get10 value at the same index, for example
            // 3.43E-3 against 2.4E-3 at the first point and 0.30E-3 against 0.28E-3 at the last.
            int i = 0;
            double[] Y = new double[X.Length];
            // Trace: after the loop this becomes 3.43E-3 / 1000 = 3.43E-6, the Y value paired with
            // X[0].
            Y[i++] = 3.43E-3;
            Y[i++] = 2.73E-3;
            Y[i++] = 2.19E-3;
            Y[i++] = 1.92E-3;
            Y[i++] = 1.74E-3;
            Y[i++] = 1.60E-3;
            Y[i++] = 1.49E-3;
            Y[i++] = 1.40E-3;
            Y[i++] = 1.32E-3;
            Y[i++] = 1.23E-3;
            Y[i++] = 1.17E-3;
            Y[i++] = 1.08E-3;
            Y[i++] = 1.02E-3;
            Y[i++] = 0.95E-3;
            Y[i++] = 0.89E-3;
            Y[i++] = 0.82E-3;
            Y[i++] = 0.74E-3;
            Y[i++] = 0.67E-3;
            Y[i++] = 0.60E-3;
            Y[i++] = 0.53E-3;
            Y[i++] = 0.45E-3;
            Y[i++] = 0.37E-3;
            Y[i++] = 0.30E-3;

            // If this loop ran before the writes it would divide only zeros and leave every
            // literal unscaled, so it must come after the fill and before Lines is built.
            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same layout as Get10; each concentration table must keep the length of X.
        /// </summary>
        public override IDependency Get30()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            // 4.75E-3 / 1000 gives 4.75E-6; as in every table here, the values fall steadily from
            // the first X point to the last, ending at 0.36E-3.
            Y[i++] = 4.75E-3;
            Y[i++] = 3.73E-3;
            Y[i++] = 2.92E-3;
            Y[i++] = 2.54E-3;
            Y[i++] = 2.29E-3;
            Y[i++] = 2.10E-3;
            Y[i++] = 1.94E-3;
            Y[i++] = 1.82E-3;
            Y[i++] = 1.70E-3;
            Y[i++] = 1.59E-3;
            Y[i++] = 1.49E-3;
            Y[i++] = 1.39E-3;
            Y[i++] = 1.30E-3;
            Y[i++] = 1.20E-3;
            Y[i++] = 1.11E-3;
            Y[i++] = 1.02E-3;
            Y[i++] = 0.93E-3;
            Y[i++] = 0.83E-3;
            Y[i++] = 0.73E-3;
            Y[i++] = 0.63E-3;
            Y[i++] = 0.53E-3;
            Y[i++] = 0.44E-3;
            Y[i++] = 0.36E-3;

            // Scaling turns the last entry, 0.36E-3, into 3.6E-7; the loop bound is Y.Length,
            // which equals X.Length, so it covers exactly the slots Lines will receive.
            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same layout as Get10; the table keeps one value per X point.
        /// </summary>
        public override IDependency Get37()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            // Trace: 5.89E-3 becomes 5.89E-6 after the scaling loop.
            Y[i++] = 5.89E-3;
            Y[i++] = 4.51E-3;
            Y[i++] = 3.68E-3;
            Y[i++] = 3.16E-3;
            Y[i++] = 2.84E-3;
            Y[i++] = 2.60E-3;
            Y[i++] = 2.42E-3;
            Y[i++] = 2.25E-3;
            Y[i++] = 2.10E-3;
            Y[i++] = 1.95E-3;
            Y[i++] = 1.83E-3;
            Y[i++] = 1.70E-3;
            Y[i++] = 1.58E-3;
            Y[i++] = 1.47E-3;
            Y[i++] = 1.34E-3;
            Y[i++] = 1.22E-3;
            Y[i++] = 1.11E-3;
            Y[i++] = 0.98E-3;
            Y[i++] = 0.86E-3;
            Y[i++] = 0.74E-3;
            Y[i++] = 0.59E-3;
            Y[i++] = 0.44E-3;
            Y[i++] = 0.37E-3;

            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same fill, scale and wrap steps as Get10, with 23 literals in X order; its first value
        /// 6.38E-3 ends as 6.38E-6 and its last 0.40E-3 as 4.0E-7.
        /// </summary>
        public override IDependency Get40()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            Y[i++] = 6.38E-3;
            Y[i++] = 4.85E-3;
            Y[i++] = 4.00E-3;
            Y[i++] = 3.42E-3;
            Y[i++] = 3.08E-3;
            Y[i++] = 2.82E-3;
            Y[i++] = 2.62E-3;
            Y[i++] = 2.43E-3;
            Y[i++] = 2.27E-3;
            Y[i++] = 2.11E-3;
            Y[i++] = 1.98E-3;
            Y[i++] = 1.83E-3;
            Y[i++] = 1.70E-3;
            Y[i++] = 1.58E-3;
            Y[i++] = 1.44E-3;
            Y[i++] = 1.31E-3;
            Y[i++] = 1.18E-3;
            Y[i++] = 1.05E-3;
            Y[i++] = 0.92E-3;
            Y[i++] = 0.78E-3;
            Y[i++] = 0.62E-3;
            Y[i++] = 0.55E-3;
            Y[i++] = 0.40E-3;

            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same layout as Get10; entries follow the order of X.
        /// </summary>
        public override IDependency Get44()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            // 7.51E-3 ends as 7.51E-6 once the loop below has run.
            Y[i++] = 7.51E-3;
            Y[i++] = 5.67E-3;
            Y[i++] = 4.64E-3;
            Y[i++] = 3.97E-3;
            Y[i++] = 3.54E-3;
            Y[i++] = 3.24E-3;
            Y[i++] = 2.99E-3;
            Y[i++] = 2.77E-3;
            Y[i++] = 2.59E-3;
            Y[i++] = 2.40E-3;
            Y[i++] = 2.24E-3;
            Y[i++] = 2.07E-3;
            Y[i++] = 1.93E-3;
            Y[i++] = 1.78E-3;
            Y[i++] = 1.62E-3;
            Y[i++] = 1.48E-3;
            Y[i++] = 1.33E-3;
            Y[i++] = 1.18E-3;
            Y[i++] = 1.02E-3;
            Y[i++] = 0.85E-3;
            Y[i++] = 0.68E-3;
            Y[i++] = 0.57E-3;
            Y[i++] = 0.45E-3;

            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Built like Get10: 23 literals written in X order, all divided by 1000, then paired with
        /// X; 8.92E-3 at the first point ends as 8.92E-6.
        /// </summary>
        public override IDependency Get49()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            Y[i++] = 8.92E-3;
            Y[i++] = 6.70E-3;
            Y[i++] = 5.44E-3;
            Y[i++] = 4.66E-3;
            Y[i++] = 4.11E-3;
            Y[i++] = 3.76E-3;
            Y[i++] = 3.46E-3;
            Y[i++] = 3.20E-3;
            Y[i++] = 2.98E-3;
            Y[i++] = 2.76E-3;
            Y[i++] = 2.57E-3;
            Y[i++] = 2.37E-3;
            Y[i++] = 2.21E-3;
            Y[i++] = 2.04E-3;
            Y[i++] = 1.85E-3;
            Y[i++] = 1.68E-3;
            Y[i++] = 1.51E-3;
            Y[i++] = 1.33E-3;
            Y[i++] = 1.15E-3;
            Y[i++] = 0.95E-3;
            Y[i++] = 0.75E-3;
            Y[i++] = 0.60E-3;
            Y[i++] = 0.49E-3;

            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same layout as Get10, with one value per X point, scaled by 1/1000.
        /// </summary>
        public override IDependency Get54()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            // From this table on, some literals exceed 1E-2, but the same division applies:
            // 10.88E-3 ends as 1.088E-5.
            Y[i++] = 10.88E-3;
            Y[i++] = 8.06E-3;
            Y[i++] = 6.48E-3;
            Y[i++] = 5.52E-3;
            Y[i++] = 4.89E-3;
            Y[i++] = 4.45E-3;
            Y[i++] = 4.10E-3;
            Y[i++] = 3.78E-3;
            Y[i++] = 3.51E-3;
            Y[i++] = 3.25E-3;
            Y[i++] = 3.01E-3;
            Y[i++] = 2.79E-3;
            Y[i++] = 2.58E-3;
            Y[i++] = 2.37E-3;
            Y[i++] = 2.15E-3;
            Y[i++] = 1.96E-3;
            Y[i++] = 1.74E-3;
            Y[i++] = 1.52E-3;
            Y[i++] = 1.32E-3;
            Y[i++] = 1.06E-3;
            Y[i++] = 0.83E-3;
            Y[i++] = 0.66E-3;
            Y[i++] = 0.54E-3;

            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same three steps as Get10; the first entry, 13.4E-3, ends as 1.34E-5 and the last,
        /// 0.60E-3, as 6.0E-7.
        /// </summary>
        public override IDependency Get60()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            Y[i++] = 13.4E-3;
            Y[i++] = 9.80E-3;
            Y[i++] = 7.80E-3;
            Y[i++] = 6.60E-3;
            Y[i++] = 5.89E-3;
            Y[i++] = 5.33E-3;
            Y[i++] = 4.92E-3;
            Y[i++] = 4.52E-3;
            Y[i++] = 4.19E-3;
            Y[i++] = 3.88E-3;
            Y[i++] = 3.59E-3;
            Y[i++] = 3.32E-3;
            Y[i++] = 3.04E-3;
            Y[i++] = 2.80E-3;
            Y[i++] = 2.53E-3;
            Y[i++] = 2.30E-3;
            Y[i++] = 2.03E-3;
            Y[i++] = 1.77E-3;
            Y[i++] = 1.52E-3;
            Y[i++] = 1.22E-3;
            Y[i++] = 0.93E-3;
            Y[i++] = 0.75E-3;
            Y[i++] = 0.60E-3;

            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same layout as Get10; the scaling loop must stay after the fill.
        /// </summary>
        public override IDependency Get68()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            // 17.40E-3 / 1000 = 1.74E-5 at the first X point.
            Y[i++] = 17.40E-3;
            Y[i++] = 12.52E-3;
            Y[i++] = 10.20E-3;
            Y[i++] = 8.52E-3;
            Y[i++] = 7.38E-3;
            Y[i++] = 6.67E-3;
            Y[i++] = 6.10E-3;
            Y[i++] = 5.62E-3;
            Y[i++] = 5.16E-3;
            Y[i++] = 4.78E-3;
            Y[i++] = 4.42E-3;
            Y[i++] = 4.08E-3;
            Y[i++] = 3.77E-3;
            Y[i++] = 3.44E-3;
            Y[i++] = 3.12E-3;
            Y[i++] = 2.80E-3;
            Y[i++] = 2.49E-3;
            Y[i++] = 2.15E-3;
            Y[i++] = 1.82E-3;
            Y[i++] = 1.50E-3;
            Y[i++] = 1.20E-3;
            Y[i++] = 0.91E-3;
            Y[i++] = 0.70E-3;

            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same layout as Get10: 23 literals in X order, scaled by 1/1000 and wrapped in Lines;
        /// 18.4E-3 ends as 1.84E-5.
        /// </summary>
        public override IDependency Get70()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            Y[i++] = 18.4E-3;
            Y[i++] = 13.2E-3;
            Y[i++] = 10.8E-3;
            Y[i++] = 9.00E-3;
            Y[i++] = 7.75E-3;
            Y[i++] = 7.00E-3;
            Y[i++] = 6.40E-3;
            Y[i++] = 5.90E-3;
            Y[i++] = 5.40E-3;
            Y[i++] = 5.00E-3;
            Y[i++] = 4.63E-3;
            Y[i++] = 4.27E-3;
            Y[i++] = 3.95E-3;
            Y[i++] = 3.60E-3;
            Y[i++] = 3.27E-3;
            Y[i++] = 2.93E-3;
            Y[i++] = 2.60E-3;
            Y[i++] = 2.25E-3;
            Y[i++] = 1.90E-3;
            Y[i++] = 1.40E-3;
            Y[i++] = 1.13E-3;
            Y[i++] = 0.95E-3;
            Y[i++] = 0.73E-3;

            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same layout as Get10; the table keeps one value per X point.
        /// </summary>
        public override IDependency Get80()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            // 27.29E-3 ends as 2.729E-5 after scaling.
            Y[i++] = 27.29E-3;
            Y[i++] = 19.70E-3;
            Y[i++] = 15.30E-3;
            Y[i++] = 12.50E-3;
            Y[i++] = 10.74E-3;
            Y[i++] = 9.70E-3;
            Y[i++] = 8.80E-3;
            Y[i++] = 8.00E-3;
            Y[i++] = 7.40E-3;
            Y[i++] = 6.80E-3;
            Y[i++] = 6.30E-3;
            Y[i++] = 5.80E-3;
            Y[i++] = 5.30E-3;
            Y[i++] = 4.80E-3;
            Y[i++] = 4.30E-3;
            Y[i++] = 3.90E-3;
            Y[i++] = 3.40E-3;
            Y[i++] = 3.00E-3;
            Y[i++] = 2.50E-3;
            Y[i++] = 2.00E-3;
            Y[i++] = 1.40E-3;
            Y[i++] = 1.20E-3;
            Y[i++] = 0.90E-3;

            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same steps as Get10; this table spans about forty to one, from 46.0E-3 at the first X
        /// point down to 1.11E-3 at the last, which scale to 4.6E-5 and 1.11E-6.
        /// </summary>
        public override IDependency Get90()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            Y[i++] = 46.0E-3;
            Y[i++] = 34.0E-3;
            Y[i++] = 23.8E-3;
            Y[i++] = 19.0E-3;
            Y[i++] = 16.28E-3;
            Y[i++] = 14.4E-3;
            Y[i++] = 13.0E-3;
            Y[i++] = 11.8E-3;
            Y[i++] = 10.8E-3;
            Y[i++] = 9.8E-3;
            Y[i++] = 9.00E-3;
            Y[i++] = 8.30E-3;
            Y[i++] = 7.60E-3;
            Y[i++] = 6.90E-3;
            Y[i++] = 6.20E-3;
            Y[i++] = 5.60E-3;
            Y[i++] = 4.9E-3;
            Y[i++] = 4.2E-3;
            Y[i++] = 3.40E-3;
            Y[i++] = 2.70E-3;
            Y[i++] = 1.82E-3;
            Y[i++] = 1.50E-3;
            Y[i++] = 1.11E-3;

            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            return new Lines(X, Y);
        }

        /// <summary>
        /// Same layout as Get10; this is the highest concentration table in the class.
        /// </summary>
        public override IDependency Get100()
        {
            int i = 0;
            double[] Y = new double[X.Length];
            // At both ends the tables rise from Get10 to Get100: the first entry goes from 2.4E-3
            // there to 67.67E-3 here, and the last from 0.28E-3 to 1.37E-3.
            Y[i++] = 67.67E-3;
            Y[i++] = 48.0E-3;
            Y[i++] = 34.0E-3;
            Y[i++] = 27.0E-3;
            Y[i++] = 22.75E-3;
            Y[i++] = 20.0E-3;
            Y[i++] = 18.0E-3;
            Y[i++] = 16.30E-3;
            Y[i++] = 14.7E-3;
            Y[i++] = 13.4E-3;
            Y[i++] = 12.2E-3;
            Y[i++] = 11.0E-3;
            Y[i++] = 9.80E-3;
            Y[i++] = 8.80E-3;
            Y[i++] = 7.80E-3;
            Y[i++] = 7.00E-3;
            Y[i++] = 6.2E-3;
            Y[i++] = 5.2E-3;
            Y[i++] = 4.2E-3;
            Y[i++] = 3.30E-3;
            Y[i++] = 2.28E-3;
            Y[i++] = 1.89E-3;
            Y[i++] = 1.37E-3;

            // Without this loop the result would be 1000 times larger than in the other tables.
            for (int j = 0; j < Y.Length; j++)
                Y[j] /= 1000;
            // Lines receives X and the scaled Y, which are equal in length because Y was sized
            // from X.
            return new Lines(X, Y);
        }
    }
}
