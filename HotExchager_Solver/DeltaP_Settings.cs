/*
 * Converts a pressure difference into a display unit chosen by three unit indices, and gives the
 * matching translated unit label. GetDeltaP and ToString branch the same way, so any change to one
 * needs the same change to the other to keep the number and its label consistent.
 */
using LanguageSwitcher;
using Utility;

namespace HotExchager_Solver
{
	internal class DeltaP_Settings
	{
		private int m_index1;
		private int m_index2;
		private int m_index3;

		private LangSwitcher m_languageSwitcher = new LangSwitcher(2);

		public int Index1
		{
			get { return m_index1; }
			set { m_index1 = value; }
		}
		public int Index2
		{
			get { return m_index2; }
			set { m_index2 = value; }
		}
		public int Index3
		{
			get { return m_index3; }
			set { m_index3 = value; }
		}

		/// <summary>
		/// With dP = 98067, all indices set to kPa gives 98.067, all set to water column gives 10,
		/// and any other shared value gives 1. If the indices differ, the water-column result is
		/// used.
		/// </summary>
		public double GetDeltaP(double dP)
		{
			double result;
			if (m_index1 == m_index2 && m_index2 == m_index3)
			{
				if (m_index1 == (int)RMeasure.kPa)
				{
					result = dP / 1000.00;
				}
				else if (m_index1 == (int)RMeasure.WaterColumn)
				{
					result = dP * 10.00 / 98067.00;
				}
				else
				{
					result = dP / 98067.00;
				}
			}
			else
			{
				result = dP * 10.00 / 98067.00;
			}
			return result;
		}

		public override string ToString()
		{
			string result;
			if (m_index1 == m_index2 && m_index2 == m_index3)
			{
				if (m_index1 == (int)RMeasure.kPa)
				{
					result = m_languageSwitcher.Translate("RMeasure", "кПа");
				}
				else if (m_index1 == (int)RMeasure.WaterColumn)
				{
					result = m_languageSwitcher.Translate("RMeasure", "м.вод.ст.");
				}
				else
				{
					result = m_languageSwitcher.Translate("RMeasure", "бар");
				}
			}
			else
			{
				result = m_languageSwitcher.Translate("RMeasure", "м.вод.ст.");
			}
			return result;
		}
	}
}
