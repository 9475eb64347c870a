using System;
using System.Collections;
using MathCore;
using Microsoft.Win32;
using PhisicsDependency;
using Utility;
using TalveNex;


namespace GalsaVan
{
	/// <summary>
	/// Solver main class
	/// Make changes correspond to generate rules here only
    /// </summary>
	public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Heat exchanger sampling
        /// </summary>
        /// <param name="index">List index</param>
        /// <param name="list">Result</param>
        public bool AirHeatChooseTech1(int index, ref ArrayList list)
        {
            // The results are appended to the caller's list, which is never cleared here. The
            // return value is true if the list holds anything, including entries it already had.
            var he = (TalveNex.HotExchanger)m_list[index];
            TalveNex.HotExchanger find = null;
            SetupMultyPlayer(he);
            SetDeltaP(ref he);
            // A negative m_DeltaP from SetDeltaP marks a plate that cannot be used. Input validity
            // is not checked in this variant.
            if (m_DeltaP < 0)
                return false;
            int nmin = he.MinChannels;
            int nmax = he.GetMaxChannels(m_nMaxPowerIndex);
            if (he.PTOType == HotExchangerPTOType.nPTO)
            {
                if (he.Count == 1)
                {
                    find = AirChoose(ref he, nmin, nmax, false);
                    if (find != null)
                    {
                        list.Add(find);
                        if (m_bK)
                        {
                            // When m_bK is set and Kc exceeds m_Kmax, the search is repeated from
                            // one channel more than the result found.
                            TalveNex.HotRecord record = find.GetRecord(0);
                            if (record.Kc > m_Kmax)
                            {
                                Channel k = record.ChannelType;
                                int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
                                if (k_find != null)
                                    list.Add(k_find);
                            }
                        }
                    }
                }
                else if (he.Count == 2)
                {
                    find = AirChoose(ref he, Channel.TK, nmin, nmax, false);
                    if (find != null)
                    {
                        list.Add(find);
                        if (m_bK)
                        {
                            TalveNex.HotRecord record = find.GetRecord(0);
                            if (record.Kc > m_Kmax)
                            {
                                Channel k = record.ChannelType;
                                int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
                                if (k_find != null)
                                    list.Add(k_find);
                            }
                        }
                    }
                    find = AirChoose(ref he, Channel.TL, nmin, nmax, false);
                    if (find != null)
                    {
                        list.Add(find);
                        if (m_bK)
                        {
                            TalveNex.HotRecord record = find.GetRecord(0);
                            if (record.Kc > m_Kmax)
                            {
                                Channel k = record.ChannelType;
                                int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
                                if (k_find != null)
                                    list.Add(k_find);
                            }
                        }
                    }
                }
                else
                {
                    find = AirChoose(ref he, Channel.TK, nmin, nmax, false);
                    if (find != null)
                    {
                        list.Add(find);
                        if (m_bK)
                        {
                            TalveNex.HotRecord record = find.GetRecord(0);
                            if (record.Kc > m_Kmax)
                            {
                                Channel k = record.ChannelType;
                                int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
                                if (k_find != null)
                                    list.Add(k_find);
                            }
                        }
                    }
                    find = AirChoose(ref he, Channel.TM, nmin, nmax, false);
                    if (find != null)
                    {
                        list.Add(find);
                        if (m_bK)
                        {
                            TalveNex.HotRecord record = find.GetRecord(0);
                            if (record.Kc > m_Kmax)
                            {
                                Channel k = record.ChannelType;
                                int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
                                if (k_find != null)
                                    list.Add(k_find);
                            }
                        }
                    }
                    find = AirChoose(ref he, Channel.TL, nmin, nmax, false);
                    if (find != null)
                    {
                        list.Add(find);
                        if (m_bK)
                        {
                            TalveNex.HotRecord record = find.GetRecord(0);
                            if (record.Kc > m_Kmax)
                            {
                                Channel k = record.ChannelType;
                                int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
                                if (k_find != null)
                                    list.Add(k_find);
                            }
                        }
                    }
                }
            }
            else
            {
                if (he.Count == 1)
                {
                    find = this.TinkeredAirChoose(ref he);
                    if (find != null)
                        list.Add(find);
                }
                else if (he.Count == 2)
                {
                    // The D55 model uses TM where the others use TK.
                    find = this.TinkeredAirChoose(ref he, he.Name == m_dorreviaCollection.D55 ? Channel.TM : Channel.TK);
                    if (find != null)
                        list.Add(find);
                    find = this.TinkeredAirChoose(ref he, Channel.TL);
                    if (find != null)
                        list.Add(find);
                }
                else
                {
                    find = this.TinkeredAirChoose(ref he, Channel.TK);
                    if (find != null)
                        list.Add(find);
                    find = this.TinkeredAirChoose(ref he, Channel.TM);
                    if (find != null)
                        list.Add(find);
                    find = this.TinkeredAirChoose(ref he, Channel.TL);
                    if (find != null)
                        list.Add(find);
                }
            }
            return list.Count > 0;
        }



        /// <summary>
		/// Heat exchanger sampling.
		/// </summary>
		/// <param name="index">List index</param>
		/// <returns></returns>
		public bool AirHeatChoose(int index)
		{
			// The counter and the solution list are reset on each call. Earlier results are
			// discarded even if validation then fails.
			m_SolutionCounter = 0;

			// Only the air-case inputs are checked before any plate is tried. A failure leaves
			// m_solution cleared from the previous call but not yet refilled.
			if (!IsAirValidInputParms())
                return false;

			// m_AsyncStop stays false while the search runs and is set true only on a normal
			// finish. The early returns below leave it false.
			m_AsyncStop = false;

            m_solution.Clear();

            TalveNex.HotExchanger he = (HotExchanger)m_list[index];
            TalveNex.HotExchanger find = null;

            //Multyplayer setup'n'check
            SetupMultyPlayer(he);

            SetDeltaP(ref he);
            if (m_DeltaP < 0)
                return false;

            // The wrapper and maximum temperature checks run only here. AirHeatChooseTech1 skips
            // them.
            if (!CheckForWrapper(he))
                return false;

            if (!CheckForMaxT(he,maxT))
                return false;

            int nmin = he.MinChannels;
			int nmax = he.GetMaxChannels(m_nMaxPowerIndex);

			if (he.PTOType == HotExchangerPTOType.nPTO)
			{
				if (he.Count == 1)
				{
					find = AirChoose(ref he,nmin,nmax,false);
					if (find != null)
					{
						m_solution.Add(find);
						// When m_bK is set and the first result's Kc exceeds m_Kmax, a second
						// search is made with the same channel type, starting one channel above
						// the one found.
						if (m_bK)
						{
                            TalveNex.HotRecord record = find.GetRecord(0);
							if (record.Kc > m_Kmax)
							{
								Channel k = record.ChannelType;
								int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
								if (k_find != null)
									m_solution.Add(k_find);
							}
						}
					}
				}
				else if (he.Count == 2)
				{
					// For a two-type range, the TK and TL channel types are searched in
					// turn. Each may add up to two results.
					find = AirChoose(ref he,Channel.TK,nmin,nmax,false);
					if (find != null)
					{
						m_solution.Add(find);
						if (m_bK)
						{
							TalveNex.HotRecord record = find.GetRecord(0);
							if (record.Kc > m_Kmax)
							{
								Channel k = record.ChannelType;
								int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
								if (k_find != null)
									m_solution.Add(k_find);
							}
						}
					}

					find = AirChoose(ref he,Channel.TL,nmin,nmax,false);
					if (find != null)
					{
						m_solution.Add(find);
						if (m_bK)
						{
							TalveNex.HotRecord record = find.GetRecord(0);
							if (record.Kc > m_Kmax)
							{
								Channel k = record.ChannelType;
								int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
								if (k_find != null)
									m_solution.Add(k_find);
							}
						}
					}
				}
				else
				{
					find = AirChoose(ref he,Channel.TK,nmin,nmax,false);
					if (find != null)
					{
						m_solution.Add(find);
						if (m_bK)
						{
                            TalveNex.HotRecord record = find.GetRecord(0);
							if (record.Kc > m_Kmax)
							{
								Channel k = record.ChannelType;
								int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
								if (k_find != null)
									m_solution.Add(k_find);
							}
						}
					}
					find = AirChoose(ref he,Channel.TM,nmin,nmax,false);
					if (find != null)
					{
						m_solution.Add(find);
						if (m_bK)
						{
                            TalveNex.HotRecord record = find.GetRecord(0);
							if (record.Kc > m_Kmax)
							{
								Channel k = record.ChannelType;
								int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
								if (k_find != null)
									m_solution.Add(k_find);
							}
						}
					}
					find = AirChoose(ref he,Channel.TL,nmin,nmax,false);
					if (find != null)
					{
						m_solution.Add(find);
						if (m_bK)
						{
                            TalveNex.HotRecord record = find.GetRecord(0);
							if (record.Kc > m_Kmax)
							{
								Channel k = record.ChannelType;
								int n = record.ChannelsCount;
                                TalveNex.HotExchanger k_find = AirChoose(ref he, k, n + 1, nmax, true);
								if (k_find != null)
									m_solution.Add(k_find);
							}
						}
					}
				}
			}
            else
            {
                // m_dQ is raised to KitConstant.minZBrazed for the brazed web case only during
                // this search, and restored below.
                double dQ = m_dQ;
                if (isWeb && m_dQ < KitConstant.minZBrazed)
                    m_dQ = KitConstant.minZBrazed;
				if (he.Count == 1)
				{
					find = this.TinkeredAirChoose(ref he);
					if (find != null)
						m_solution.Add(find);
				}
				else if (he.Count == 2)
				{
					// The D55 model uses TM where the others use TK.
					find = this.TinkeredAirChoose(ref he, he.Name == m_dorreviaCollection.D55 ? Channel.TM : Channel.TK);
					if (find != null)
						m_solution.Add(find);
					find = this.TinkeredAirChoose(ref he, Channel.TL);
					if (find != null)
						m_solution.Add(find);
				}
				else
				{
					find = this.TinkeredAirChoose(ref he, Channel.TK);
					if (find != null)
						m_solution.Add(find);
					find = this.TinkeredAirChoose(ref he, Channel.TM);
					if (find != null)
						m_solution.Add(find);
					find = this.TinkeredAirChoose(ref he, Channel.TL);
					if (find != null)
						m_solution.Add(find);
				}
                // m_dQ must be restored before leaving, or later calls would keep the raised
                // value.
                m_dQ = dQ;
			}
            if (m_TechPolitic)
            {
                // When m_TechPolitic is set, CuttingTech filters the collected results before the
                // count is checked.
                m_solution = CuttingTech(m_solution);
            }
			m_AsyncStop = true;
			return (m_solution.Count > 0);
        }

		/// <summary>
		/// Input parameters verification for air calculation
		/// </summary>
		private bool IsAirValidInputParms()
		{
			bool valid = true;
			// The cold-side properties are checked only when the flows, load and plate
			// conductivity are all positive. The hot-side properties are not checked here.
			valid = valid && m_Q > 0;
			valid = valid && m_G1 > 0;
			valid = valid && m_G2 > 0;
			valid = valid && m_lambdaP > 0;
			if (valid)
			{
				// Cold side properties
				valid = valid && m_lambdaCold > 0;
				valid = valid && m_RoCold > 0;
				valid = valid && m_VfCold > 0;
				valid = valid && m_VwCold > 0;
				valid = valid && m_CpCold > 0;
			}
			return valid;
		}

		#region——————————————————————————— Air calculation

		/// <summary>
		/// System solution
		/// </summary>
		/// <param name="z1">Hot side play index</param>
		/// <param name="z2">Cold side play index</param>
		/// <param name="r1">Hot side plate heat exchanger type</param>
		/// <param name="r2">Cold side plate heat exchanger type</param>
		/// <param name="Ro">Density</param>
		/// <param name="Vf">Flow capacity factor of liquid</param>
		/// <param name="G">Flow velocity</param>
		/// <param name="heSide">Calculating temperature point</param>
		private bool SolveSystem(int z1
		                         , int z2
                                 , TalveNex.HotRecord r1
                                 , TalveNex.HotRecord r2
		                         , double Ro
		                         , double Vf
		                         , double G
		                         , Utility.HeSide heSide)
		{
            // Trial velocities at 0.001 on the other side give the far corners of the bracket, so
            // each end already satisfies the flow balance of w1_to_w2 / w2_to_w1.
            double w1 = w2_to_w1(z1, z2, 0.001d, r1, Ro, G, heSide);
            double w2 = w1_to_w2(z1, z2, 0.001d, r1, Ro, G, heSide);
			// Bracket end A starts with a near-zero first-type velocity (0.00001, not 0, so f1
			// stays defined). Its second component is replaced by w2 just below.
			MyVector vectA = new MyVector(0.00001d,Math.Min(w2_to_w1(z1,z2,0.00001d,r1,Ro,G,heSide),this.WmaxHot));
			// Bracket end B mirrors A: its first component is replaced by w1 just below, and its
			// second is near zero.
			MyVector vectB = new MyVector(Math.Min(w2_to_w1(z1,z2,0.00001d,r1,Ro,G,heSide),this.WmaxCold),0.00001d);
            vectA.A2 = w2;
            vectB.A1 = w1;
			MyVector W = new MyVector();

			double dW,dT,dTa,dTb;
   		    bool ret = false;
			int counter = 0;
			// Delta W constraint
            dW = (vectB - vectA).Norma;
			// f1 is the difference L·w² between the two channel types. Its sign change between A
			// and B is what the bisection relies on.
			dTa = f1(vectA,r1,r2,Vf,heSide);
			dTb = f1(vectB,r1,r2,Vf,heSide);

			// This is bisection on the first velocity. The second velocity always comes from the
			// mass balance, so every midpoint carries the whole flow G.
			while (dW > 0.001)
			{
				W.A1 = 0.5*(vectA.A1 + vectB.A1);
                // Only A1 is halved. A2 is recomputed so that V1·w1 + V2·w2 still equals
                // G/(Ro·Delta·S).
                W.A2 = w1_to_w2(z1, z2, W.A1, r1, Ro, G, heSide);
				dT = f1(W,r1,r2,Vf,heSide);

				// The bracket end that has the same sign as the midpoint is the one replaced. If
				// neither end changes sign, nothing moves and dW stays the same until the counter
				// limit.
				if (dTa*dT < 0)
				{
					vectB.A1 = W.A1;
                    vectB.A2 = W.A2;
					dTb = f1(vectB,r1,r2,Vf,heSide);
				}
				else if (dTb*dT < 0)
				{
					vectA.A1 = W.A1;
                    vectA.A2 = W.A2;
					dTa = f1(vectA,r1,r2,Vf,heSide);
				}
                dW = (vectB - vectA).Norma;
				
                counter++;
                // A negative velocity means the flow cannot be split this way. After 1000 passes
                // the method gives up. In both cases dW is usually still too large, so false is
                // returned.
                if (W.A1 < 0 || W.A2 < 0 || counter > 1000)
                {
                    break;
                }
			}

			// On success m_SystemSolution holds the last midpoint, so callers must read it before
			// the next SolveSystem call overwrites it.
			if (dW < 0.001)
			{
                m_SystemSolution = W;
				ret = true;
			}

            return ret;
		}

		/// <summary>
		/// System solution. From w1 to w2
		/// </summary>
		/// <param name="z1">Hot side play index</param>
		/// <param name="z2">Cold side play index</param>
		/// <param name="w1">Hot side velocity</param>
		/// <param name="r">Plate heat exchanger type</param>
		/// <param name="Ro">Density of liquid</param>
		/// <param name="G">Flow velocity</param>
		/// <param name="heSide">Calculating temperature point</param>
		/// <returns>Cold side velocity</returns>
        private double w1_to_w2(int z1, int z2, double w1, TalveNex.HotRecord r, double Ro, double G, Utility.HeSide heSide)
		{
			// A play count of zero or less is treated as one channel, so the division below never
			// uses zero.
			int V1 = z1 > 0 ? z1 : 1;
			int V2 = z2 > 0 ? z2 : 1;

			// Mass balance: G = Ro·Delta·S·(V1·w1 + V2·w2), solved for w2. For example, with
			// G/(Ro·Delta·S)=10, V1=2, w1=3 and V2=2, w2 = (10−6)/2 = 2. A result below zero means
			// w1 alone already carries more than G.
			return (G/(Ro*this.GetDelta(r,heSide)*r.S) - V1*w1)/(1d*V2);
		}

		/// <summary>
		/// System solution. From w2 to w1
		/// </summary>
		/// <param name="z1">Hot side play index</param>
		/// <param name="z2">Cold side play index</param>
		/// <param name="w2">Cold side velocity</param>
		/// <param name="r">Plate heat exchanger type</param>
		/// <param name="Ro">Density of liquid</param>
		/// <param name="G">Flow velocity</param>
		/// <param name="heSide">Calculating temperature point</param>
		/// <returns>Hot side velocity</returns>
		private double w2_to_w1(int z1, int z2, double w2, TalveNex.HotRecord r, double Ro, double G, Utility.HeSide heSide)
		{
			int V1 = z1 > 0 ? z1 : 1;
			int V2 = z2 > 0 ? z2 : 1;

			// This is the same balance solved for w1, so w1_to_w2 and w2_to_w1 are inverses for
			// fixed z1, z2, r, Ro, G and heSide.
			return (1d*G/(1d*Ro*this.GetDelta(r,heSide)*r.S) - 1d*V2*w2)/(1d*V1);
		}

		/// <summary>
		/// System solution. Core
		/// </summary>
		/// <param name="vector"></param>
        /// <param name="r1">Plate heat exchanger type hot side</param>
        /// <param name="r2">Plate heat exchanger type cold side</param>
		/// <param name="Vf">Flow capacity factor of liquid</param>
		/// <param name="heSide">Calculating temperature point</param>
        private double f1(MyVector vector, TalveNex.HotRecord r1, TalveNex.HotRecord r2, double Vf, Utility.HeSide heSide)
		{
			double w1 = vector.A1;
			double w2 = vector.A2;

            double L1 = this.L(r1, w1, Vf, heSide);
            double L2 = this.L(r2, w2, Vf, heSide);
			
            // L·w² is the loss in each channel type. Parallel channels must have equal loss, so
            // the root of Ha−Hb is the flow split.
            double Ha = L1 * w1 * w1;
			double Hb = L2 * w2 * w2;

			return Ha-Hb;
		}

		/// <summary>
		/// System solution. Kernel. In case with 3D solver
		/// </summary>
		/// <param name="z1">Hot side play index</param>
		/// <param name="z2">Cold side play index</param>
		/// <param name="vector">Vector</param>
		/// <param name="r">Plate heat exchanger type</param>
		/// <param name="Ro">Density of liquid</param>
		/// <param name="G">Flow velocity</param>
		/// <param name="heSide">Calculating temperature point</param>
        private double f2(int z1, int z2, MyVector vector, TalveNex.HotRecord r, double Ro, double G, Utility.HeSide heSide)
		{
			int V1 = z1 > 0 ? z1 : 1;
			int V2 = z2 > 0 ? z2 : 1;

			// This is the residual of the mass balance: zero when the velocities carry exactly G,
			// positive when they carry too much.
			return (vector.A1*V1 + vector.A2*V2)*Ro*this.GetDelta(r,heSide)*r.S - G;
		}

		#endregion

		#region——————————————————————————— Thermal power calculation

		/// <summary>
		/// Constant heat transfer coefficient calculation
		/// </summary>
        /// <param name="t">Класс темепратур теплоносителей</param>
		/// <param name="r">Класс геометрии теплообменника</param>
		/// <param name="Nhot">Число каналов по горячему теплоносителю</param>
		/// <param name="Ncold">Число каналов по холодному теплоносителю</param>
        /// <param name="ipHot">Класс остающихся характеристик горячего теплоносителя</param>
        /// <param name="ipCold">Класс остающихся характеристик холодного теплоносителя</param>
		private double K(Temperature t,
		                 TalveNex.HotRecord r,
		                 int Nhot,
		                 int Ncold,
                         PhisicsDependency.PrimaryFeature ipHot,
                         PhisicsDependency.PrimaryFeature ipCold)
		{
			// Bulk properties are taken at the mean temperature of each side. The wall viscosity
			// is taken at the average of the hot and cold temperatures.
			double Roa		  = ipHot.Ro(t.Thot,0);					/* Hot side		density		factor	*/
			double LambdaA    = ipHot.Lambda(t.Thot,0);				/* Hot side		conductivity		*/
			double VfA		  = ipHot.Vf(t.Thot,0);					/* Hot side		Dynamic viscosity	*/
			double VfwaA      = ipHot.Vf((t.Thot+t.Tcold)/2.0d,0);	/* Hot side		Dynamic viscosity at wall	*/
			double CpA		  = ipHot.Cp(t.Thot,0);					/* Hot side		Heat capacity		*/
			double Rob		  = ipCold.Ro(t.Tcold,1);					/* Cold side	density		factor	*/
			double LambdaB    = ipCold.Lambda(t.Tcold,1);				/* Cold side	conductivity		*/
			double VfB		  = ipCold.Vf(t.Tcold,1);					/* Cold side	Dynamic viscosity	*/
			double VfwaB      = ipCold.Vf((t.Thot+t.Tcold)/2.0d,1);	/* Cold side	Dynamic viscosity at wall	*/
			double CpB		  = ipCold.Cp(t.Tcold,1);					/* Cold side	Heat capacity		*/

			// Delta
			double DeltaA     = this.GetDelta(r,HeSide.Hot);
			double DeltaB     = this.GetDelta(r,HeSide.Cold);
			// Delta_eq
			double DeltaAEqual= this.GetDeltaEqual(r,HeSide.Hot);
			double DeltaBEqual= this.GetDeltaEqual(r,HeSide.Cold);
			// R
			double S          = r.S;
			// W
			double Wa         = m_G1/(Roa*DeltaA*S*(Nhot*1.0d));
			double Wb         = m_G2/(Rob*DeltaB*S*(Ncold*1.0d));
			// Re
			double RE_A       = Wa*DeltaAEqual/VfA;
			double RE_B		  = Wb*DeltaBEqual/VfB;
			// Pr
			double PR_A		  = CpA*VfA*Roa/LambdaA;
			double PR_B		  = CpB*VfB*Rob/LambdaB;
			// Nu
			double NU_A		  = this.ComputeNu(RE_A,PR_A,r,VfA,VfwaA, HeSide.Hot) * LambdaA / DeltaAEqual;
			double NU_B		  = this.ComputeNu(RE_B,PR_B,r,VfB,VfwaB, HeSide.Cold) * LambdaB / DeltaBEqual;

			// K
			double K;
			// The resistances are in series: two films, then the plate wall (thickness m_DeltaP
			// over conductivity m_lambdaP). A nonzero m_ZFactor adds the fouling resistance
			// m_Rotl. For example, films of 100 and 100 with no wall give K = 50.
			if (m_ZFactor == 0)
				K = 1.0d/(1.0d/NU_A + 1.0d/NU_B + m_DeltaP/m_lambdaP);
			else
				K = 1.0d/(1.0d/NU_A + 1.0d/NU_B + m_DeltaP/m_lambdaP + m_Rotl);
			// m_KM scales the computed K after the resistance sum, so it affects every candidate
			// equally.
			K *= m_KM;
			return K;
		}

		/// <summary>
		/// B expression
		/// </summary>
		/// <param name="t">Temperature</param>
		/// <param name="r">Plate heat exchanger type</param>
		/// <param name="Nhot">Hot side plays</param>
		/// <param name="Ncold">Cold side plays</param>
        /// <param name="ipHot">Класс остающихся характеристик горячего теплоносителя</param>
        /// <param name="ipCold">Класс остающихся характеристик холодного теплоносителя</param>
		/// <param name="Gamma">Gamma const</param>
		/// <param name="F">Heat transfer surface</param>
		private double B_expr(Temperature t,
                              TalveNex.HotRecord r,
		                      int Nhot,
		                      int Ncold,
                              PhisicsDependency.PrimaryFeature ipHot,
                              PhisicsDependency.PrimaryFeature ipCold,
		                      double Gamma,
		                      double F)
		{
			double CpA 		  = ipHot.Cp(t.Thot,0);			/* Hot side		Heat capacity		*/
			double CpB 		  = ipCold.Cp(t.Tcold,1);			/* Cold side	Heat capacity		*/

			double KA		  = this.K(t,r,Nhot,Ncold,ipHot,ipCold);

			// B
			double B;
			// Counterflow uses the difference of the inverse capacity rates, and co-current flow
			// uses their sum with a negative sign, so B ≤ 1 for co-current. Equal capacity rates
			// in counterflow give B = 1.
			if (m_bForwardFlow == false)
				B = Math.Exp(Gamma*KA*F*(1.0d/(CpA*m_G1) - 1.0d/(CpB*m_G2)));
			else
				B = Math.Exp(-Gamma*KA*F*(1.0d/(CpA*m_G1) + 1.0d/(CpB*m_G2)));

			return B;
		}

		/// <summary>
		/// X12 expression
		/// </summary>
		/// <param name="t">Temperature</param>
        /// <param name="ipHot">Класс остающихся характеристик горячего теплоносителя</param>
        /// <param name="ipCold">Класс остающихся характеристик холодного теплоносителя</param>
		/// <param name="B">B expression</param>
		private double X12_expr(Temperature t,
                                PhisicsDependency.PrimaryFeature ipHot,
                                PhisicsDependency.PrimaryFeature ipCold,
                                double B)
		{
			double CpA		  = ipHot.Cp(t.Thot,0);			/* Hot side		Heat capacity		*/
			double CpB		  = ipCold.Cp(t.Tcold,1);		/* Cold side	Heat capacity		*/

			double X12_pr1;
			double X12_pr2;

			if (m_bForwardFlow == false)
			{
				X12_pr1 = (B - 1.0d);
				X12_pr2 = (B - CpA*m_G1/(CpB*m_G2));

				// With counterflow and equal capacity rates, B = 1 and the ratio CpA·G1/(CpB·G2) =
				// 1, so both terms vanish. The 0/0 case is returned as 1 instead of NaN.
				if (X12_pr1 == 0.0d && X12_pr2 == 0.0d)
					return 1.0d;

                return X12_pr1 / X12_pr2;
			}
			else
			{
				X12_pr1 = (1.0d - B);
				X12_pr2 = (1.0d + CpA*m_G1/(CpB*m_G2));
				
				if (X12_pr1 == 0.0d && X12_pr2 == 0.0d)
					return 1.0d;

                return X12_pr1 / X12_pr2;
			}
		}

		/// <summary>
		/// X43 expression
		/// </summary>
		/// <param name="t">Temperature</param>
        /// <param name="ipHot">Класс остающихся характеристик горячего теплоносителя</param>
        /// <param name="ipCold">Класс остающихся характеристик холодного теплоносителя</param>
		/// <param name="B">B expression</param>
		private double X43_expr(Temperature t,
                                PhisicsDependency.PrimaryFeature ipHot,
                                PhisicsDependency.PrimaryFeature ipCold,
                                double B)
		{
			double CpA		  = ipHot.Cp(t.Thot,0);			/* Hot side		Heat capacity		*/
			double CpB		  = ipCold.Cp(t.Tcold,1);		/* Cold side	Heat capacity		*/

			double X43_pr1;
			double X43_pr2;

			if (m_bForwardFlow == false)
			{
				X43_pr1 = (B - 1.0d);
				// This is the cold-side counterpart of X12. It uses the inverse capacity ratio,
				// and the same 0/0 case returns 1.
				X43_pr2 = (CpB*m_G2*B/(CpA*m_G1) - 1.0d);

				if (X43_pr1 == 0.0d && X43_pr2 == 0.0d)
					return 1.0d;

                return X43_pr1 / X43_pr2;
			}
			else
			{
				X43_pr1 = (1.0d - B);
				X43_pr2 = (CpB*m_G2/(CpA*m_G1) + 1.0d);

				if (X43_pr1 == 0.0d && X43_pr2 == 0.0d)
					return 1.0d;
				
                return X43_pr1 / X43_pr2;
			}
		}

		/// <summary>
		/// Thermal power solution verification
		/// </summary>
		/// <param name="t">Temperature</param>
		/// <param name="r">Plate heat exchanger type</param>
        /// <param name="ipHot">Класс остающихся характеристик горячего теплоносителя</param>
        /// <param name="ipCold">Класс остающихся характеристик холодного теплоносителя</param>
		/// <param name="Gamma">Gamma const</param>
		/// <param name="F">Heat transfer surface</param>
		private bool SolveCheck(Temperature t,
                                TalveNex.HotRecord r,
                                PhisicsDependency.PrimaryFeature ipHot,
                                PhisicsDependency.PrimaryFeature ipCold,
		                        double Gamma,
		                        double F)
		{
			int Nhot,Ncold;
			// The plate count is split into hot and cold channel counts by KitConstant.GetN12. K
			// depends on these counts through the channel velocities.
			KitConstant.GetN12(r.ChannelsCount,out Nhot,out Ncold);
			
            bool ret = true;

			double B = 0.0d;
            double T11, T22, Dt1, Dt2;

            // The work copy is changed on each pass, and the caller's Temperature is left alone.
            Temperature t_work = new Temperature(t);
			
			// Count of cycles
			int counter = 0;

			// Calculating temperature
			if (m_bForwardFlow == false)
			{
                // For counterflow, both outlets start at the midpoint of the two inlets. For
                // example, with T1=90 and T3=10 both start at 50.
                t_work.T2 = (T1 + T3) / 2.0d;
                t_work.T4 = (T1 + T3) / 2.0d;
			}
			else
			{
                // For co-current flow, the outlets start a quarter of the way toward each other.
                // With T1=90 and T3=10 this gives T2=70 and T4=30.
                t_work.T2 = 0.75d * T1 + 0.25d * T3;
                t_work.T4 = 0.25d * T1 + 0.75d * T3;
			}

			T11 = 0.0d; T22 = 0.0d;
            // The starting value of 1 per side makes the loop run at least once.
            Dt1 = Dt2 = 1.0d;

			// Start
            while (Dt1 + Dt2 > 0.01d)
			{
				// B calculating
				B = this.B_expr(t_work,r,Nhot,Ncold,ipHot,ipCold,Gamma,F);

				// X12 calculating
				double X12 = this.X12_expr(t_work,ipHot,ipCold,B);

				// X43 calculating
				double X43 = this.X43_expr(t_work,ipHot,ipCold,B);

				// T11 an T22 calculating
				T11 = t_work.T1 - X12*(t_work.T1 - t_work.T3);
				T22 = X43*(t_work.T1 - t_work.T3) + t_work.T3;

                // Delta calculating between prev and new points
                Dt1 = Math.Abs(t_work.T2 - T11);
                Dt2 = Math.Abs(t_work.T4 - T22);

                // T2 and T4 write back
                t_work.T2 = T11;
				t_work.T4 = T22;
				
				counter++;
				
				// After 41 passes the solution is reported as failed. m_SystemSolution still gets
				// the last unconverged outlets.
				if (counter > 40)
				{
					ret = false;
					break;
				}
			}

			// The converged hot and cold outlets are returned through m_SystemSolution, which
			// SolveSystem also uses. The two meanings must not be mixed.
			m_SystemSolution.A1 = T11;
            m_SystemSolution.A2 = T22;

			return ret;
		}

		/// <summary>
		/// K coefficient calculation
		/// In case with m plates stack
		/// </summary>
		/// <param name="t">Temperature</param>
		/// <param name="rTK">Plate heat exchanger type to find</param>
		/// <param name="rTM">Initial plate heat exchanger type</param>
		/// <param name="nTK">Plays number to find</param>
		/// <param name="nTM">Initial plays number</param>
        /// <param name="ipHot">Класс остающихся характеристик горячего теплоносителя</param>
        /// <param name="ipCold">Класс остающихся характеристик холодного теплоносителя</param>
		private double K_TKTM(Temperature t,
                              TalveNex.HotRecord rTK,
                              TalveNex.HotRecord rTM,
		                      int nTK,
		                      int nTM,
                              PhisicsDependency.PrimaryFeature ipHot,
                              PhisicsDependency.PrimaryFeature ipCold)
		{			
			double Roa		  = ipHot.Ro(t.Thot,0);					/* Hot side		density		factor	*/
			double LambdaA    = ipHot.Lambda(t.Thot,0);				/* Hot side		conductivity		*/
			double VfA		  = ipHot.Vf(t.Thot,0);					/* Hot side		Dynamic viscosity	*/
			double VfwaA      = ipHot.Vf((t.Thot+t.Tcold)/2.0d,0);	/* Hot side		Dynamic viscosity at wall	*/
			double CpA		  = ipHot.Cp(t.Thot,0);					/* Hot side		Heat capacity		*/
			double Rob		  = ipCold.Ro(t.Tcold,1);					/* Cold side	density		factor	*/
			double LambdaB    = ipCold.Lambda(t.Tcold,1);				/* Cold side	conductivity		*/
			double VfB		  = ipCold.Vf(t.Tcold,1);					/* Cold side	Dynamic viscosity	*/
			double VfwaB      = ipCold.Vf((t.Thot+t.Tcold)/2.0d,1);	/* Cold side	Dynamic viscosity at wall	*/
			double CpB		  = ipCold.Cp(t.Tcold,1);					/* Cold side	Heat capacity		*/

            double wk_a, wk_b, wm_a, wm_b;

			// Частицы умной логики
			int n_to_m = nTM;
			int n_to_k = nTK;

			// Половина каналов в пакете
			int v1,v2;
			// The hot side gets the smaller half of an odd channel count and the cold side the
			// larger half. For example, 7 channels give 3 hot and 4 cold.
			if (n_to_k % 2 == 0)
				v1 = n_to_k/2;
			else
				v1 = (n_to_k-1)/2;
			if (n_to_m % 2 == 0)
				v2 = n_to_m/2;
			else
				v2 = (n_to_m-1)/2;

			// The flow is split between the two channel types on the hot side. A failed split
			// returns K = 0, which the B expression then turns into B = 1.
			if (this.SolveSystem(v1,v2,rTK,rTM,Roa,VfA,m_G1,HeSide.Hot) == false)
				return 0.0d;
			
			// This is read at once, because the cold-side SolveSystem below overwrites
			// m_SystemSolution.
			wk_a = m_SystemSolution.A1;
            wm_a = m_SystemSolution.A2;

			// Вторая половина каналов в пакете
			if (n_to_k % 2 == 0)
				v1 = n_to_k/2;
			else
				v1 = (n_to_k+1)/2;
			if (n_to_m % 2 == 0)
				v2 = n_to_m/2;
			else
				v2 = (n_to_m+1)/2;

			// The cold side is split in the same way, with its own density and flow.
			if (this.SolveSystem(v1,v2,rTK,rTM,Rob,VfB,m_G2,HeSide.Cold) == false)
				return 0.0d;

			wk_b = m_SystemSolution.A1;
            wm_b = m_SystemSolution.A2;

            // DeltaEqual определяем и для горячего, и для холодного теплоносителя
            double DeltaKA = this.GetDeltaEqual(rTK, HeSide.Hot);
            double DeltaMA = this.GetDeltaEqual(rTM, HeSide.Hot);
            double DeltaKB = this.GetDeltaEqual(rTK, HeSide.Cold);
            double DeltaMB = this.GetDeltaEqual(rTM, HeSide.Cold);

			double RE_KA	  = wk_a*DeltaKA/VfA;
			double RE_MA	  = wm_a*DeltaMA/VfA;
			double RE_KB	  = wk_b*DeltaKB/VfB;
			double RE_MB	  = wm_b*DeltaMB/VfB;

			// Pr
			double PR_AS		  = CpA*VfA*Roa/LambdaA;
			double PR_BS		  = CpB*VfB*Rob/LambdaB;

			// Nu
			double NU_KA		  = this.ComputeNu(RE_KA,PR_AS,rTK,VfA,VfwaA, HeSide.Hot) * LambdaA / DeltaKA ;
			double NU_MA		  = this.ComputeNu(RE_MA,PR_AS,rTM,VfA,VfwaA, HeSide.Hot) * LambdaA / DeltaMA ;
			double NU_KB		  = this.ComputeNu(RE_KB,PR_BS,rTK,VfB,VfwaB, HeSide.Cold) * LambdaB / DeltaKB;
			double NU_MB		  = this.ComputeNu(RE_MB,PR_BS,rTM,VfB,VfwaB, HeSide.Cold) * LambdaB / DeltaMB;

			// The film coefficients are averaged, weighted by channel count. For example, 100 over
			// 4 channels and 200 over 6 channels give 160.
			double NU_A		  = (NU_KA*(n_to_k*1.0d) + NU_MA*(n_to_m*1.0d))/(n_to_k*1.0d + n_to_m*1.0d);
			double NU_B		  = (NU_KB*(n_to_k*1.0d) + NU_MB*(n_to_m*1.0d))/(n_to_k*1.0d + n_to_m*1.0d);

			// K
			double K;
			if (m_ZFactor == 0)
				K = 1.0d/(1.0d/NU_A + 1.0d/NU_B + m_DeltaP/m_lambdaP);
			else
				K = 1.0d/(1.0d/NU_A + 1.0d/NU_B + m_DeltaP/m_lambdaP + m_Rotl);
			K *= m_KM;
			return K;
		}

		/// <summary>
		/// B expression
		/// In case with m plates stack
		/// </summary>
		/// <param name="t">Temperature</param>
		/// <param name="rTK">Plate heat exchanger type to find</param>
		/// <param name="rTM">Initial plate heat exchanger type</param>
		/// <param name="nTK">Plays number to find</param>
		/// <param name="nTM">Initial plays number</param>
		/// <param name="Gamma">Gamma const</param>
		/// <param name="F">Heat transfer surface</param>
        /// <param name="ipHot">Класс остающихся характеристик горячего теплоносителя</param>
        /// <param name="ipCold">Класс остающихся характеристик холодного теплоносителя</param>
		private double B_expr_TKTM(Temperature t,
                                   TalveNex.HotRecord rTK,
                                   TalveNex.HotRecord rTM,
		                           int nTK,
		                           int nTM,
                                   PhisicsDependency.PrimaryFeature ipHot,
                                   PhisicsDependency.PrimaryFeature ipCold,
		                           double Gamma,
		                           double F)
		{
			double CpA 		  = ipHot.Cp(t.Thot,0);			/* Hot side		Heat capacity		*/
			double CpB 		  = ipCold.Cp(t.Tcold,1);			/* Cold side	Heat capacity		*/

			double KA 		  = this.K_TKTM(t,rTK,rTM,nTK,nTM,ipHot,ipCold);

			// B
			double B;
			if (m_bForwardFlow == false)
                B = Math.Exp(Gamma * KA * F * (1.0d / (CpA * m_G1) - 1.0d / (CpB * m_G2)));
            else
                B = Math.Exp(-Gamma * KA * F * (1.0d / (CpA * m_G1) + 1.0d / (CpB * m_G2)));

			return B;
		}	

		/// <summary>
		/// X12 expression
		/// In case with m plates stack
		/// </summary>
		/// <param name="t">Temperature</param>
        /// <param name="ipHot">Класс остающихся характеристик горячего теплоносителя</param>
        /// <param name="ipCold">Класс остающихся характеристик холодного теплоносителя</param>
		/// <param name="B">B expression</param>
		private double X12_expr_TKTM(Temperature t, 
		                             PhisicsDependency.PrimaryFeature ipHot,
		                             PhisicsDependency.PrimaryFeature ipCold,
		                             double B)
		{
			double CpA		  = ipHot.Cp(t.Thot,0);			/* Hot side		Heat capacity		*/
			double CpB		  = ipCold.Cp(t.Tcold,1);		/* Cold side	Heat capacity		*/

			if (m_bForwardFlow == false)
				return (B - 1.0d)/(B - CpA*m_G1/(CpB*m_G2));
			else
				return (1.0d - B)/(1.0d + CpA*m_G1/(CpB*m_G2));
		}

		/// <summary>
		/// X43 expression
		/// In case with m plates stack
		/// </summary>
		/// <param name="t">Temperature</param>
        /// <param name="ipHot">Класс остающихся характеристик горячего теплоносителя</param>
        /// <param name="ipCold">Класс остающихся характеристик холодного теплоносителя</param>
		/// <param name="B">B expression</param>
		private double X43_expr_TKTM(Temperature t,
                                     PhisicsDependency.PrimaryFeature ipHot,
		                             PhisicsDependency.PrimaryFeature ipCold,
		                             double B)
		{
			double CpA		  = ipHot.Cp(t.Thot,0);			/* Hot side		Heat capacity		*/
			double CpB		  = ipCold.Cp(t.Tcold,1);		/* Cold side	Heat capacity		*/

			if (m_bForwardFlow == false)
				return (B - 1.0d)/(CpB*m_G2*B/(CpA*m_G1) - 1.0d);
			else
				return (1.0d - B)/(CpB*m_G2/(CpA*m_G1) + 1.0d);
		}

		/// <summary>
		/// Thermal power solution verification
		/// In case with m plates stack
		/// </summary>
		/// <param name="t">Temperature</param>
		/// <param name="rTK">Plate heat exchanger type to find</param>
		/// <param name="rTM">Initial plate heat exchanger type</param>
		/// <param name="nTK">Plays number to find</param>
		/// <param name="nTM">Initial plays number</param>
        /// <param name="ipHot">Класс остающихся характеристик горячего теплоносителя</param>
        /// <param name="ipCold">Класс остающихся характеристик холодного теплоносителя</param>
		/// <param name="Gamma">Gamma const</param>
		/// <param name="F">Heat transfer surface</param>
		private bool SolveCheck_TKTM(Temperature t
              , TalveNex.HotRecord rTK
              , TalveNex.HotRecord rTM
		      , int nTK
              , int nTM                             
              , PhisicsDependency.PrimaryFeature ipHot
              , PhisicsDependency.PrimaryFeature ipCold
		      , double Gamma
		      , double F)
		{
			// This method follows the same fixed-point scheme as SolveCheck, but it evaluates K
			// over a stack of two plate types.
			bool ret = true;

			double B = 0.0d;
            double T11, T22, Dt1, Dt2;

            Temperature t_work = new Temperature(t);
            
            // Count of cycles
			int counter = 0;

			// Calculating temperature
			if (m_bForwardFlow == false)
			{
                t_work.T2 = (T1 + T3) / 2.0d;
                t_work.T4 = (T1 + T3) / 2.0d;
			}
			else
			{
                t_work.T2 = 0.75d * T1 + 0.25d * T3;
                t_work.T4 = 0.25d * T1 + 0.75d * T3;
			}

            T11 = 0d; T22 = 0d;

            // The loop starts from the distance of the first guesses to zero, so it runs unless
            // both guesses are at zero.
            Dt1 = Math.Abs(t_work.T2 - T11);
            Dt2 = Math.Abs(t_work.T4 - T22);

			// Start
            while (Dt1 + Dt2 > 0.01d)
			{
				// B calculating
				B = this.B_expr_TKTM(t_work, rTK, rTM, nTK, nTM, ipHot, ipCold, Gamma, F);

				// X12 calculating
				double X12 = this.X12_expr_TKTM(t_work, ipHot, ipCold, B);

				// X43 calculating
				double X43 = this.X43_expr_TKTM(t_work, ipHot, ipCold, B);

				// T11 an T22 calculating
				T11 = t_work.T1 - X12*(t_work.T1 - t_work.T3);
				T22 = X43*(t_work.T1 - t_work.T3) + t_work.T3;

                // Calculation neighbor points deltas
                Dt1 = Math.Abs(t_work.T2 - T11);
                Dt2 = Math.Abs(t_work.T4 - T22);

                // T2 and T4 point write back
                t_work.T2 = T11;
				t_work.T4 = T22;
				
				counter++;
				
				if (counter > 40)
				{
					ret = false;
					break;
				}
			}

            m_SystemSolution.A1 = T11;
            m_SystemSolution.A2 = T22;

			return ret;
		}

		/// <summary>
		/// K coefficient calculation
		/// In case with l<>m<>k plates stack
		/// </summary>
		/// <param name="t">Temperature</param>
		/// <param name="rTM">First plate heat exchanger type</param>
		/// <param name="rTL">Second plate heat exchanger type</param>
		/// <param name="nTM">Plays number of first plate heat exchanger type</param>
		/// <param name="nTL">Plays number of second plate heat exchanger type</param>
        /// <param name="ipHot">Класс остающихся характеристик горячего теплоносителя</param>
        /// <param name="ipCold">Класс остающихся характеристик холодного теплоносителя</param>
		private double K_TMTL(Temperature t,
                              TalveNex.HotRecord rTM,
                              TalveNex.HotRecord rTL,
		                      int nTM,
		                      int nTL,
                              PhisicsDependency.PrimaryFeature ipHot,
                              PhisicsDependency.PrimaryFeature ipCold)
		{
			double Roa		  = ipHot.Ro(t.Thot,0);					/* Hot side		density		factor	*/
			double LambdaA    = ipHot.Lambda(t.Thot,0);				/* Hot side		conductivity		*/
			double VfA		  = ipHot.Vf(t.Thot,0);					/* Hot side		Dynamic viscosity	*/
			double VfwaA      = ipHot.Vf((t.Thot+t.Tcold)/2.0d,0);	/* Hot side		Dynamic viscosity at wall	*/
			double CpA		  = ipHot.Cp(t.Thot,0);					/* Hot side		Heat capacity		*/
			double Rob		  = ipCold.Ro(t.Tcold,1);					/* Cold side	density		factor	*/
			double LambdaB    = ipCold.Lambda(t.Tcold,1);				/* Cold side	conductivity		*/
			double VfB		  = ipCold.Vf(t.Tcold,1);					/* Cold side	Dynamic viscosity	*/
			double VfwaB      = ipCold.Vf((t.Thot+t.Tcold)/2.0d,1);	/* Cold side	Dynamic viscosity at wall	*/
			double CpB		  = ipCold.Cp(t.Tcold,1);					/* Cold side	Heat capacity		*/

            double wl_a, wl_b, wm_a, wm_b;

			// Частицы умной логики
			int n_to_m = nTM;
			int n_to_l = nTL;

			// Половина каналов в пакете
			int v1, v2;
			if (n_to_l % 2 == 0)
				v1 = n_to_l/2;
			else
				v1 = (n_to_l-1)/2;
			if (n_to_m % 2 == 0)
				v2 = n_to_m/2;
			else
				v2 = (n_to_m-1)/2;

			// Here a failed flow split returns −1, not 0 as in K_TKTM. Callers must check for
			// either value according to which method they call.
			if (this.SolveSystem(v1,v2,rTL,rTM,Roa,VfA,m_G1,HeSide.Hot) == false)
				return -1.0d;
			
			wl_a = m_SystemSolution.A1;
            wm_a = m_SystemSolution.A2;

			// Вторая половина каналов в пакете
			if (n_to_l % 2 == 0)
				v1 = n_to_l/2;
			else
				v1 = (n_to_l+1)/2;
			if (n_to_m % 2 == 0)
				v2 = n_to_m/2;
			else
				v2 = (n_to_m+1)/2;

			if (this.SolveSystem(v1,v2,rTL,rTM,Rob,VfB,m_G2,HeSide.Cold) == false)
				return -1.0d;

			wl_b = m_SystemSolution.A1;
            wm_b = m_SystemSolution.A2;

            // DeltaEqual определяем и для горячего,и для холодного теплоносителя
            double Delta_lA = this.GetDeltaEqual(rTL, HeSide.Hot);
            double Delta_mA = this.GetDeltaEqual(rTM, HeSide.Hot);
            double Delta_lB = this.GetDeltaEqual(rTL, HeSide.Cold);
            double Delta_mB = this.GetDeltaEqual(rTM, HeSide.Cold);

			double RE_lA	  = wl_a*Delta_lA/VfA;
			double RE_mA	  = wm_a*Delta_mA/VfA;
			double RE_lB	  = wl_b*Delta_lB/VfB;
			double RE_mB	  = wm_b*Delta_mB/VfB;

			// Pr
			double PR_AS		  = CpA*VfA*Roa/LambdaA;
			double PR_BS		  = CpB*VfB*Rob/LambdaB;

			// Nu
			double NU_lA		  = this.ComputeNu(RE_lA,PR_AS,rTL,VfA,VfwaA, HeSide.Hot) * LambdaA / Delta_lA;
			double NU_mA		  = this.ComputeNu(RE_mA,PR_AS,rTM,VfA,VfwaA, HeSide.Hot) * LambdaA / Delta_mA;
			double NU_lB		  = this.ComputeNu(RE_lB,PR_BS,rTL,VfB,VfwaB, HeSide.Cold) * LambdaB / Delta_lB;
			double NU_mB		  = this.ComputeNu(RE_mB,PR_BS,rTM,VfB,VfwaB, HeSide.Cold) * LambdaB / Delta_mB;

			// The l and m film coefficients are weighted by channel count, as in K_TKTM.
			double NU_A		  = (NU_lA*(n_to_l*1.0d) + NU_mA*(n_to_m*1.0d))/(n_to_l*1.0d + n_to_m*1.0d);
			double NU_B		  = (NU_lB*(n_to_l*1.0d) + NU_mB*(n_to_m*1.0d))/(n_to_l*1.0d + n_to_m*1.0d);

			// K
			double K;
			if (m_ZFactor == 0)
				K = 1.0d/(1.0d/NU_A + 1.0d/NU_B + m_DeltaP/m_lambdaP);
			else
				K = 1.0d/(1.0d/NU_A + 1.0d/NU_B + m_DeltaP/m_lambdaP + m_Rotl);
			K *= m_KM;
			return K;
		}

		#endregion
    }
}
