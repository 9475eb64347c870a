/*
 * Defines PrimarySolution, the result record for one exchanger choice, the comparers that sort
 * such results, and SolvotroGvsSolution, which pairs a first-step and a second-step result with a
 * combined price. MySolutionComparer takes the property to sort by from an enSolutionSortType
 * member name and reads it by reflection. MyGvs2Comparer sorts pairs by their price. Both
 * comparers share AbstractAscendingComparer, whose flag reverses the order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using TalveNex;

namespace GalsaVan
{
    public class PrimarySolution
    {
        public double Q { get; set;}
        public double T1 { get; set;}
        public double T2 { get; set;}
        public double T3 { get; set;}
        public double T4 { get; set;}
        public double G1 { get; set;}
        public double G2 { get; set;}
        public Guid QMeasureId {get;set;}
        public Guid GMeasureId {get;set;}
        public Guid RMeasureId {get;set;}
        public string crmPheType { get; set; }
        /// <summary>
        /// This is a field, not a property, so the reflection lookup in MySolutionComparer never
        /// sees it. It is reached only through GetHotRecord and SetHotRecord.
        /// </summary>
        HotRecord sHotRecord;
        public string crmName { get; set; }

        public string solution { get; set; }
        public int pass { get; set; }
        public double velocityInHotChannels { get; set; }
        public double velocityInColdChannels { get; set; }
        public double velocityInHotPorts { get; set; }
        public double velocityInColdPorts { get; set; }
        public double pressureDropInHotChannels { get; set; }
        public double pressureDropInColdChannels { get; set; }
        public double pressureDropInHotPorts { get; set; }
        public double pressureDropInColdPorts { get; set; }
        public double dnHot { get; set; }
        public double dnCold { get; set; }
        public Guid hotSideNipples { get; set; }
        public Guid coldSideNipples { get; set; }
        public Guid hotFlangeBwnGasket { get; set; }
        public Guid coldFlangeBwnGasket { get; set; }
        public double XX { get; set; }
        public double X { get; set; }
        public double pollutionFactor { get; set; }
        public double plateThickness { get; set; }
        public double heatTransfetFactor { get; set; }
        public double calcTransferRate { get; set; }
        public double lmtd { get; set; }
        public double Ts { get; set; }
        public double Ps { get; set; }

        public double T { get; set; }
        public double P { get; set; }
        public double testPressure { get; set; }
        public int platesNum { get; set; }
        public string arrangement { get; set; }
        public int percent { get; set; }
        public double square { get; set; }
        public double nettoWeight { get; set; }
        public int ptoLength { get; set; }
        public int ptoWidth { get; set; }
        public int ptoHeight { get; set; }
        public int maxPlateCount { get; set; }
        public double liquidVolume { get; set; }
        public double liquidVolumeHot { get; set; }
        public double liquidVolumeCold { get; set; }
        public string AssemblingHotChannels { get; set; }
        public string AssemblingColdChannels { get; set; }

        public HotRecord GetHotRecord()
        {
            return sHotRecord;
        }

        public void SetHotRecord(HotRecord hR)
        {
            sHotRecord = hR;
        }

        public double price { get; set; }
        public int delivery { get; set; }
        public CalculationType calcType { get; set; }
        public Guid EnvironmentHotId{get;set;}
        public Guid EnvironmentColdId{get;set;}
        public string EnvironmentHotString{get;set;}
        public string EnvironmentColdString{get;set;}
        public double PercentHot{get;set;}
        public double PercentCold{get;set;}
        public Guid PlateMaterialID{get;set;}
        public Guid GasketMaterialID{get;set;}
        public string PlateMaterialString{get;set;}
        public string GasketMaterialString{get;set;}
        public string FrameType{get;set;}

        /// <summary>
        /// Gives the runtime type name followed by the solution text, which
        /// SolvotroGvsSolution.ToString embeds for each step.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} {1}", GetType().Name, solution);
        }

        /// <summary>A shallow copy, so a monoblock pairing can set its own price, weight and length.</summary>
        public PrimarySolution Copy()
        {
            return (PrimarySolution)MemberwiseClone();
        }
    }

	public abstract class AbstractAscendingComparer
	{
		/// <summary>
		/// Defaults to ascending, and only subclasses can change it.
		/// </summary>
		protected bool m_bAscending = true;

		/// <summary>
		/// Descending order comes from swapping the arguments: for 3 and 5, ascending returns a
		/// negative value and descending a positive one. double.CompareTo places NaN before every
		/// other value, so NaN sorts first when ascending and last when descending.
		/// </summary>
		protected int Compare(double v1, double v2)
		{
			if (m_bAscending)
				return v1.CompareTo(v2);

			return v2.CompareTo(v1);
		}
	}

	public class MyGvs2Comparer : AbstractAscendingComparer, IComparer<SolvotroGvsSolution>
	{
		#region IComparer<SolvotroGvsSolution> Members

		/// <summary>
		/// No constructor here sets m_bAscending, so pairs are always sorted by ascending price.
		/// </summary>
		int IComparer<SolvotroGvsSolution>.Compare(SolvotroGvsSolution rgvs1, SolvotroGvsSolution rgvs2)
		{
			return Compare(rgvs1.price, rgvs2.price);
		}

		#endregion
	}


	public class MySolutionComparer : AbstractAscendingComparer, IComparer<PrimarySolution>
	{
        /// <summary>
        /// Starts as "price" and is replaced by the name of the constructor's enum argument.
        /// </summary>
        protected string m_field = enSolutionSortType.price.ToString();

        public MySolutionComparer(bool ascending, enSolutionSortType enSST)
		{
			m_bAscending = ascending;
            m_field = enSST.ToString();
		}


		#region IComparer<PrimarySolution> Members

		int IComparer<PrimarySolution>.Compare(PrimarySolution ps1, PrimarySolution ps2)
		{
			Type t1 = ps1.GetType();
			Type t2 = ps2.GetType();
			PropertyInfo P1 = t1.GetProperty(m_field);
			PropertyInfo P2 = t2.GetProperty(m_field);
			double v1 = Convert.ToDouble(P1.GetValue(ps1, null));
			double v2 = Convert.ToDouble(P2.GetValue(ps2, null));
           
			return Compare(v1, v2);
		}

		#endregion
	}

	#region GVS2 support classes

	public class SolvotroGvsSolution
	{
		/// <summary>
		/// The price is taken as given by the caller and is not derived from the two steps.
		/// </summary>
		public SolvotroGvsSolution(PrimarySolution step1, PrimarySolution step2, double pr, Utility.GVS_Solution gvsType)
		{
			firstStepSolution = step1;
			secondStepSolution = step2;
			solutionType = gvsType;
			price = pr;
		}

		public double price { get; set;}
		public PrimarySolution firstStepSolution { get; private set;}
		public PrimarySolution secondStepSolution { get; private set;}
		public Utility.GVS_Solution solutionType { get; set;}

		/// <summary>
		/// Always Standart_GVS2, whatever steps are held.
		/// </summary>
		public CalculationType CalcType
		{
			get { return CalculationType.Standart_GVS2; }
		}

        public override string ToString()
        {
            // Math.Round uses banker's rounding by default, so a price of 2.5 prints as 2 and 3.5
            // prints as 4.
            return String.Format("ступень 1 {0}, ступень 2 {1}, price: {2}", firstStepSolution, secondStepSolution, Math.Round(price));
        }
	}
	#endregion

	/// <summary>
	/// Kind of a calculation. OL.CalcType holds either the name or the number of a member, so the
	/// order of the members is part of that contract.
	/// </summary>
	public enum CalculationType
	{
		Standart_Liquid_Liquid,
		Validate_Liquid_Liquid,
		Validate_Liquid_Liquid_plus,
		Standart_Steam_Liquid,
		Validate_Steam_Liquid,
		Standart_GVS2,
		Validate_GVS2,
		/// <summary>
		/// Members take implicit values from 0, so Standart_GVS2 is 5 and Heater is 7. Inserting a
		/// member shifts every later number.
		/// </summary>
		Heater
	}

	/// <summary>
	/// Each member names the PrimarySolution property that MySolutionComparer sorts by.
	/// </summary>
	public enum enSolutionSortType
	{
		/// <summary>
		/// Must match the property name exactly, including case, since GetProperty is
		/// case-sensitive by default.
		/// </summary>
		price
	}
}
