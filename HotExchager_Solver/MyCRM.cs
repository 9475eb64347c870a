namespace HotExchager_Solver
{
    /// <summary>
    /// Values of the CRM row as the row gives them (Q in the QMeasure unit, G1 and G2 in the Gunit
    /// unit), and whether the user has edited them since. Form11's Q box shows an untouched Q
    /// from the stored value instead of converting it back from SI. Exports are always converted
    /// from the computed values: each row frmGVS exports is one stage, not the whole load the CRM
    /// row gives.
    /// </summary>
    public class MyCRM
    {
        public int QMeasure { get; set; }
        /// <summary>
        /// Unit of the row's flows: 0 l/h, 1 t/h, 2 kg/h, 3 any other.
        /// </summary>
        public int Gunit { get; set; }
        public bool GHotChannged { get; set; }
        public bool GColdChannged { get; set; }
        public bool QChanged { get; set; }
        public double G1 { get; set; }
        public double G2 { get; set; }
        public double Q { get; set; }

        public MyCRM()
        {
            Reset();
        }

        /// <summary>
        /// Forgets the previous row: nothing is marked as edited and no values are held.
        /// </summary>
        public void Reset()
        {
            QMeasure = 0;
            Gunit = 0;
            GHotChannged = GColdChannged = QChanged = false;
            G1 = G2 = Q = 0.0;
        }
    }
}
