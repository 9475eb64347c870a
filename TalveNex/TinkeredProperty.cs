/*
 * Stores parallel per-solution arrays of length Count: prices per channel type (TL, TM, TK), plate
 * counts, delivery and weight. SolutionIndex selects the active entry. SetSolutionIndex finds the
 * entry whose plateSplit equals a plate count, and GetPrice and GetWeight then read at that index.
 * The parameterless constructor leaves the arrays null, so the indexed getters and setters need
 * the sized or copying constructor first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace TalveNex
{
	public class TinkeredProperty
	{
		public TinkeredProperty()
		{
			tinkeredType = TinkeredType.NotTinkered;
			plateSplit = null;
			delivery = null;
			Weight = null;
			SinglePriceTL = null;
			SinglePriceTM = null;
			SinglePriceTK = null;
			GuidString = null;
			Count = 0;
			SolutionIndex = -1;
			// deltaP defaults to 0.4 / 1000, that is 0.0004.
			deltaP = 0.4 / 1000;
		}

		/// <summary>
		/// Copies each array element by element into new arrays sized by tp.Count, so changes to
		/// the copy do not reach tp. GuidString gets a new array of the same length as tp's.
		/// </summary>
		public TinkeredProperty(TinkeredProperty tp)
		{
			Count = tp.Count;
			SolutionIndex = tp.SolutionIndex;
			SinglePriceTL = new float[Count];
			SinglePriceTM = new float[Count];
			SinglePriceTK = new float[Count];
			plateSplit = new int[Count];
            delivery = new int[Count];
			tp.SinglePriceTL.CopyTo(SinglePriceTL, 0);
			tp.SinglePriceTM.CopyTo(SinglePriceTM, 0);
			tp.SinglePriceTK.CopyTo(SinglePriceTK, 0);
			tp.plateSplit.CopyTo(plateSplit, 0);
			tp.delivery.CopyTo(delivery, 0);
			Weight = new int[Count];
			tp.Weight.CopyTo(Weight, 0);
			tinkeredType = tp.tinkeredType;
			deltaP = tp.deltaP;
			GuidString = new string[tp.GuidString.Length];
		}

		public TinkeredProperty(int pheCount, int corrCount)
		{
			Count = pheCount;
			SinglePriceTL = new float[Count];
			SinglePriceTM = new float[Count];
			SinglePriceTK = new float[Count];
			plateSplit = new int[Count];
            delivery = new int[Count];
			Weight = new int[Count];
			for (int i = 0; i < Count; i++)
			{
				SinglePriceTL[i] = 0;
				SinglePriceTM[i] = 0;
				SinglePriceTK[i] = 0;
				delivery[i] = 0;
				Weight[i] = 0;
				// Default plate counts step by ten: with Count 3, plateSplit is 10, 20, 30.
				plateSplit[i] = (i + 1) * 10;
			}
			// One GUID slot for each pairing of a solution with a corrCount entry.
			GuidString = new string[Count * corrCount];
			deltaP = 0.4 / 1000;
		}

		public double deltaP { get; set; }
		public TinkeredType tinkeredType { get; set; }
		public int[] Weight { get; set; }
        public string[] GuidString { get; set; }
		public int Count { get; set; }
		public int SolutionIndex { get; set; }
		public float[] SinglePriceTL { get; set; }
		public float[] SinglePriceTM { get; set; }
		public float[] SinglePriceTK { get; set; }

		public int[] plateSplit { get; set; }
		public int[] delivery { get; set; }

		/// <summary>
		/// возвращает вес обвязки для выбранного solutionIndex
		/// </summary>
		/// <returns></returns>
		public int GetWeight()
		{
			// A SolutionIndex of -1 (nothing selected) reads the first entry instead.
			return Weight[Math.Max(0, SolutionIndex)];
		}

		public void SetPrice(int index, float price)
		{
			SinglePriceTL[index] = price;
			SinglePriceTM[index] = price;
			SinglePriceTK[index] = price;
		}

		/// <summary>
		/// Any channel other than TL or TM is stored in the TK array.
		/// </summary>
		public void SetPrice(int index, Channel channel, float price)
		{
			if (channel == Channel.TL)
			{
				SinglePriceTL[index] = price;
			}
			else if (channel == Channel.TM)
			{
				SinglePriceTM[index] = price;
			}
			else
			{
				SinglePriceTK[index] = price;
			}
		}

		/// <summary>
		/// Indexes with SolutionIndex as is, so the index must be 0 or more.
		/// </summary>
		public float GetPrice(Channel channel)
		{
			if (channel == Channel.TL)
			{
				return SinglePriceTL[SolutionIndex];
			}
			else if (channel == Channel.TM)
			{
				return SinglePriceTM[SolutionIndex];
			}
			return SinglePriceTK[SolutionIndex];
		}

		public int GetPlateSplit(int index)
		{
			return plateSplit[index];
		}

		/// <summary>
		/// Returns -1 when no entry has exactly this plate count.
		/// </summary>
		public int GetTinkeredIndex(int count)
		{
			return Array.IndexOf(plateSplit, count);
		}

		public void SetPlateSplit(int index, int Value)
		{
			plateSplit[index] = Value;
		}

		/// <summary>
		/// Stores the given array reference without copying it, so its length should match Count.
		/// </summary>
		public void SetPlateSplitArray(int[] _plateSplit)
		{
			plateSplit = _plateSplit;
		}

        public int GetDelivery(int index)
        {
            return delivery[index];
        }

		public void SetDelivery(int index, int Value)
		{
			delivery[index] = Value;
		}

		/// <summary>
		/// Leaves SolutionIndex at -1 when the plate count is not in plateSplit; GetWeight then
		/// falls back to entry 0 and GetPrice needs a valid index.
		/// </summary>
		public void SetSolutionIndex(int plates)
		{
			int index = Array.IndexOf(plateSplit, plates);
			SolutionIndex = index;
		}
	}
}
