/*
 * Holds fourteen hard-coded tables, one per GetNN override of AbstractThermagentIndustrial, each
 * filled in order into a new array of X.Length slots that pairs by index with the inherited X.
 * Instead of returning the points, each override passes X and the raw table to
 * MathCore.AproximationEx.LinearTrend and wraps the result in a PolynomialDependency. The stored
 * numbers therefore matter only through what LinearTrend makes of them. No ×1000 scaling is
 * applied here, unlike the Cp tables. First entries fall as the method number grows, from 0.54 in
 * Get10 to 0.3 in Get100. The tables rise from Get10 through Get44 and fall from Get49 on.
 */
namespace PhisicsDependency
{
    /// <summary>
    /// Every override builds its array and its PolynomialDependency anew on each call; X is the
    /// only inherited member read.
    /// </summary>
    public class ThermagentIndustrial_La : AbstractThermagentIndustrial
    {
        /// <summary>
        /// Rises from 0.54 to 0.632, climbing by 0.004 or 0.005 per entry, a rise of 0.092 over the
        /// 22 steps.
        /// </summary>
        public override IDependency Get10()
        {
            // ind advances once per assignment, so the k-th literal is stored in data[k] and
            // paired with X[k] inside LinearTrend.
            int ind = 0;
            // The 23 writes need X to hold at least 23 points, or an assignment runs past the end
            // and throws IndexOutOfRangeException. Any slots beyond 23 stay 0 and are passed to
            // LinearTrend as points with value 0.
            double[] data = new double[X.Length];

            data[ind++] = (0.54);
            data[ind++] = (0.545);
            data[ind++] = (0.549);
            data[ind++] = (0.553);
            data[ind++] = (0.557);
            data[ind++] = (0.561);
            data[ind++] = (0.565);
            data[ind++] = (0.569);
            data[ind++] = (0.573);
            data[ind++] = (0.578);
            data[ind++] = (0.582);
            data[ind++] = (0.586);
            data[ind++] = (0.59);
            data[ind++] = (0.595);
            data[ind++] = (0.599);
            data[ind++] = (0.603);
            data[ind++] = (0.607);
            data[ind++] = (0.611);
            data[ind++] = (0.615);
            data[ind++] = (0.619);
            data[ind++] = (0.623);
            data[ind++] = (0.628);
            data[ind++] = (0.632);

            // The raw values go in unscaled, so 0.54 reaches LinearTrend as 0.54. The
            // PolynomialDependency is built from LinearTrend's result, not from data, so editing
            // an entry changes the output only through that result.
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// Rises from 0.5 to 0.581 by 0.003 or 0.004 per entry, a gentler climb than Get10.
        /// </summary>
        public override IDependency Get20()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.5);
            data[ind++] = (0.504);
            data[ind++] = (0.508);
            data[ind++] = (0.512);
            data[ind++] = (0.515);
            data[ind++] = (0.519);
            data[ind++] = (0.522);
            data[ind++] = (0.526);
            data[ind++] = (0.529);
            data[ind++] = (0.533);
            data[ind++] = (0.537);
            data[ind++] = (0.541);
            data[ind++] = (0.544);
            data[ind++] = (0.548);
            data[ind++] = (0.551);
            data[ind++] = (0.555);
            data[ind++] = (0.558);
            data[ind++] = (0.562);
            data[ind++] = (0.566);
            data[ind++] = (0.57);
            data[ind++] = (0.573);
            data[ind++] = (0.577);
            data[ind++] = (0.581);

            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// Rises from 0.467 to 0.522; the early steps are 0.003 to 0.004, while from 0.484 on they
        /// shrink to 0.002 or 0.003.
        /// </summary>
        public override IDependency Get30()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.467);
            data[ind++] = (0.471);
            data[ind++] = (0.474);
            data[ind++] = (0.478);
            data[ind++] = (0.481);
            data[ind++] = (0.484);
            data[ind++] = (0.486);
            data[ind++] = (0.488);
            data[ind++] = (0.49);
            data[ind++] = (0.493);
            data[ind++] = (0.495);
            data[ind++] = (0.497);
            data[ind++] = (0.499);
            data[ind++] = (0.502);
            data[ind++] = (0.504);
            data[ind++] = (0.506);
            data[ind++] = (0.508);
            data[ind++] = (0.511);
            data[ind++] = (0.513);
            data[ind++] = (0.515);
            data[ind++] = (0.517);
            data[ind++] = (0.52);
            data[ind++] = (0.522);
            
            // Same LinearTrend and PolynomialDependency path as the other overrides; the shrinking
            // steps above feed in as ordinary points.
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// Rises only 0.029, from 0.451 to 0.48, with steps of 0.001 or 0.002.
        /// </summary>
        public override IDependency Get37()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.451);
            data[ind++] = (0.453);
            data[ind++] = (0.454);
            data[ind++] = (0.456);
            data[ind++] = (0.457);
            data[ind++] = (0.459);
            data[ind++] = (0.46);
            data[ind++] = (0.462);
            data[ind++] = (0.463);
            data[ind++] = (0.464);
            data[ind++] = (0.465);
            data[ind++] = (0.467);
            data[ind++] = (0.468);
            data[ind++] = (0.469);
            data[ind++] = (0.47);
            data[ind++] = (0.472);
            data[ind++] = (0.473);
            data[ind++] = (0.474);
            data[ind++] = (0.475);
            data[ind++] = (0.477);
            data[ind++] = (0.478);
            data[ind++] = (0.479);
            data[ind++] = (0.48);
            
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// Rises from 0.443 to 0.462 with steps of 0 or 0.001. Values such as 0.45 and 0.46 appear
        /// twice in a row and are still stored as separate points.
        /// </summary>
        public override IDependency Get40()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.443);
            data[ind++] = (0.444);
            data[ind++] = (0.445);
            data[ind++] = (0.446);
            data[ind++] = (0.447);
            data[ind++] = (0.448);
            data[ind++] = (0.449);
            data[ind++] = (0.45);
            data[ind++] = (0.45);
            data[ind++] = (0.451);
            data[ind++] = (0.452);
            data[ind++] = (0.453);
            data[ind++] = (0.453);
            data[ind++] = (0.454);
            data[ind++] = (0.455);
            data[ind++] = (0.456);
            data[ind++] = (0.457);
            data[ind++] = (0.458);
            data[ind++] = (0.459);
            data[ind++] = (0.46);
            data[ind++] = (0.46);
            data[ind++] = (0.461);
            data[ind++] = (0.462);
            
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// Nearly flat: 0.434 to 0.441, a total rise of 0.007, with values such as 0.437 repeated
        /// five times.
        /// </summary>
        public override IDependency Get44()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.434);
            data[ind++] = (0.435);
            data[ind++] = (0.435);
            data[ind++] = (0.435);
            data[ind++] = (0.436);
            data[ind++] = (0.436);
            data[ind++] = (0.437);
            data[ind++] = (0.437);
            data[ind++] = (0.437);
            data[ind++] = (0.437);
            data[ind++] = (0.437);
            data[ind++] = (0.438);
            data[ind++] = (0.438);
            data[ind++] = (0.438);
            data[ind++] = (0.439);
            data[ind++] = (0.439);
            data[ind++] = (0.439);
            data[ind++] = (0.44);
            data[ind++] = (0.44);
            data[ind++] = (0.44);
            data[ind++] = (0.441);
            data[ind++] = (0.441);
            data[ind++] = (0.441);
            
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// The first table that falls: it holds 0.423 for five entries and then drops to 0.414, a
        /// net change of −0.009.
        /// </summary>
        public override IDependency Get49()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.423);
            data[ind++] = (0.423);
            data[ind++] = (0.423);
            data[ind++] = (0.423);
            data[ind++] = (0.423);
            data[ind++] = (0.422);
            data[ind++] = (0.422);
            data[ind++] = (0.42);
            data[ind++] = (0.42);
            data[ind++] = (0.419);
            data[ind++] = (0.419);
            data[ind++] = (0.418);
            data[ind++] = (0.418);
            data[ind++] = (0.418);
            data[ind++] = (0.417);
            data[ind++] = (0.417);
            data[ind++] = (0.417);
            data[ind++] = (0.416);
            data[ind++] = (0.416);
            data[ind++] = (0.415);
            data[ind++] = (0.415);
            data[ind++] = (0.414);
            data[ind++] = (0.414);
            
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// Falls from 0.413 to 0.387 by 0.001 or 0.002 per entry.
        /// </summary>
        public override IDependency Get54()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.413);
            data[ind++] = (0.412);
            data[ind++] = (0.411);
            data[ind++] = (0.41);
            data[ind++] = (0.409);
            data[ind++] = (0.408);
            data[ind++] = (0.406);
            data[ind++] = (0.405);
            data[ind++] = (0.403);
            data[ind++] = (0.402);
            data[ind++] = (0.401);
            data[ind++] = (0.4);
            data[ind++] = (0.398);
            data[ind++] = (0.397);
            data[ind++] = (0.396);
            data[ind++] = (0.395);
            data[ind++] = (0.394);
            data[ind++] = (0.393);
            data[ind++] = (0.392);
            data[ind++] = (0.391);
            data[ind++] = (0.389);
            data[ind++] = (0.388);
            data[ind++] = (0.387);
            
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// Falls from 0.4 to 0.354, mostly by 0.002 per entry, with a few drops of 0.003 (0.386 to
        /// 0.383 and 0.369 to 0.366).
        /// </summary>
        public override IDependency Get60()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.4);
            data[ind++] = (0.398);
            data[ind++] = (0.396);
            data[ind++] = (0.394);
            data[ind++] = (0.392);
            data[ind++] = (0.39);
            data[ind++] = (0.388);
            data[ind++] = (0.386);
            data[ind++] = (0.383);
            data[ind++] = (0.381);
            data[ind++] = (0.379);
            data[ind++] = (0.377);
            data[ind++] = (0.375);
            data[ind++] = (0.373);
            data[ind++] = (0.371);
            data[ind++] = (0.369);
            data[ind++] = (0.366);
            data[ind++] = (0.364);
            data[ind++] = (0.362);
            data[ind++] = (0.36);
            data[ind++] = (0.358);
            data[ind++] = (0.356);
            data[ind++] = (0.354);
            
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// Starts at 0.383 and ends at 0.326; overall it falls more steeply than Get60.
        /// </summary>
        public override IDependency Get68()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.383);
            data[ind++] = (0.381);
            data[ind++] = (0.379);
            data[ind++] = (0.376);
            data[ind++] = (0.369);
            data[ind++] = (0.361);
            data[ind++] = (0.363);
            data[ind++] = (0.365);
            data[ind++] = (0.363);
            data[ind++] = (0.36);
            data[ind++] = (0.358);
            data[ind++] = (0.355);
            data[ind++] = (0.352);
            data[ind++] = (0.35);
            data[ind++] = (0.347);
            data[ind++] = (0.344);
            data[ind++] = (0.341);
            data[ind++] = (0.339);
            data[ind++] = (0.336);
            data[ind++] = (0.334);
            data[ind++] = (0.331);
            data[ind++] = (0.329);
            data[ind++] = (0.326);
            
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// Falls from 0.379 to 0.319 by 0.002 or 0.003 per entry, a total drop of 0.06.
        /// </summary>
        public override IDependency Get70()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.379);
            data[ind++] = (0.377);
            data[ind++] = (0.374);
            data[ind++] = (0.371);
            data[ind++] = (0.368);
            data[ind++] = (0.366);
            data[ind++] = (0.363);
            data[ind++] = (0.36);
            data[ind++] = (0.357);
            data[ind++] = (0.355);
            data[ind++] = (0.352);
            data[ind++] = (0.349);
            data[ind++] = (0.346);
            data[ind++] = (0.344);
            data[ind++] = (0.341);
            data[ind++] = (0.338);
            data[ind++] = (0.335);
            data[ind++] = (0.333);
            data[ind++] = (0.33);
            data[ind++] = (0.327);
            data[ind++] = (0.324);
            data[ind++] = (0.322);
            data[ind++] = (0.319);
            
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// Starts at 0.358 and ends at 0.283, a net drop of 0.075 across the 23 entries.
        /// </summary>
        public override IDependency Get80()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.358);
            data[ind++] = (0.355);
            data[ind++] = (0.351);
            data[ind++] = (0.348);
            data[ind++] = (0.344);
            data[ind++] = (0.341);
            data[ind++] = (0.338);
            data[ind++] = (0.335);
            data[ind++] = (0.331);
            data[ind++] = (0.323);
            data[ind++] = (0.314);
            data[ind++] = (0.316);
            data[ind++] = (0.317);
            data[ind++] = (0.314);
            data[ind++] = (0.311);
            data[ind++] = (0.308);
            data[ind++] = (0.304);
            data[ind++] = (0.301);
            data[ind++] = (0.297);
            data[ind++] = (0.294);
            data[ind++] = (0.29);
            data[ind++] = (0.287);
            data[ind++] = (0.283);
            
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// Falls from 0.329 to 0.252 with drops alternating 0.003 and 0.004, a total of 0.077.
        /// </summary>
        public override IDependency Get90()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.329);
            data[ind++] = (0.326);
            data[ind++] = (0.322);
            data[ind++] = (0.319);
            data[ind++] = (0.315);
            data[ind++] = (0.312);
            data[ind++] = (0.308);
            data[ind++] = (0.305);
            data[ind++] = (0.301);
            data[ind++] = (0.298);
            data[ind++] = (0.294);
            data[ind++] = (0.291);
            data[ind++] = (0.287);
            data[ind++] = (0.284);
            data[ind++] = (0.28);
            data[ind++] = (0.277);
            data[ind++] = (0.273);
            data[ind++] = (0.27);
            data[ind++] = (0.266);
            data[ind++] = (0.263);
            data[ind++] = (0.259);
            data[ind++] = (0.256);
            data[ind++] = (0.252);
            
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }

        /// <summary>
        /// The lowest table: it falls from 0.3 to 0.221 by 0.003 or 0.004 per entry.
        /// </summary>
        public override IDependency Get100()
        {
            int ind = 0;
            double[] data = new double[X.Length];

            data[ind++] = (0.3);
            data[ind++] = (0.297);
            data[ind++] = (0.293);
            data[ind++] = (0.29);
            data[ind++] = (0.286);
            data[ind++] = (0.283);
            data[ind++] = (0.279);
            data[ind++] = (0.275);
            data[ind++] = (0.271);
            data[ind++] = (0.268);
            data[ind++] = (0.264);
            data[ind++] = (0.261);
            data[ind++] = (0.257);
            data[ind++] = (0.254);
            data[ind++] = (0.25);
            data[ind++] = (0.246);
            data[ind++] = (0.242);
            data[ind++] = (0.239);
            data[ind++] = (0.235);
            data[ind++] = (0.232);
            data[ind++] = (0.228);
            data[ind++] = (0.225);
            data[ind++] = (0.221);
            
            // Returned like every other override, so Get100 also yields a PolynomialDependency
            // from LinearTrend rather than the 23 stored points.
            return new PolynomialDependency(MathCore.AproximationEx.LinearTrend(X, data));
        }
    }
}
