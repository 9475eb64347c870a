/*
 * Holds a flat set of mutable double values with fixed starting defaults; nothing in the class
 * computes or checks them, so any reading or updating happens in callers.
 */
namespace HotExchager_Solver
{
    class CalculateParameters
    {
		/// <summary>
		/// T2, T11, T21, T41, Q, dQ, Gc, GcProc, G3 and B11 start at zero; the other entries get
		/// nonzero defaults, and P1, P2, P21 and P22 all share the same starting value.
		/// </summary>
		public CalculateParameters()
		{
			T1 = 70;
			G1 = 8;
			T11 = 0;
			Gco = 7;
			Tco = 42;
			T21 = 0;
			T2 = 0; 
			T3 = 65;
			B11 = 0; 
			B1 = 5;
			Ggvs = 8;
			Q1 = 65;
			Q2 = 35;
			Q = 0;
			dQ = 0;
			R2 = 7;
			R1 = 7;
			Tc = 45;
			Gc = 0;
			GcProc = 0;
			G3 = 0;
			T41 = 0;
			P1 = 25007.085;
			P2 = 25007.085;
			P = 16;
			P21 = 25007.085;
			P22 = 25007.085;
		}

        public double T1 { get; set; }
        public double T2 { get; set; }
        public double G1 { get; set; }
        public double T11 { get; set; }
        public double Tco { get; set; }
        public double T21 { get; set; }
        public double T3 { get; set; }
        public double B11 { get; set; }
        public double B1 { get; set; }
        public double Gco { get; set; }
        public double Ggvs { get; set; }
        public double Q1 { get; set; }
        public double Q2 { get; set; }
        public double Q { get; set; }
        public double dQ { get; set; }
        public double R2 { get; set; }
        public double R1 { get; set; }
        public double Tc { get; set; }
        public double Gc { get; set; }
        public double GcProc { get; set; }
        public double G3 { get; set; }
        public double T41 { get; set; }
        public double P1 { get; set; }
        public double P2 { get; set; }
        public double P { get; set; }
        public double P21 { get; set; }
        public double P22 { get; set; }
    }
}
