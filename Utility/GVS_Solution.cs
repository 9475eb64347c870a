namespace Utility
{
	/// <summary>
	/// ГВС описание подключения:
	/// 1. TwoSteps - delta t > 30 гр. 
	/// 2. Monoblock - delta T &lt; 30 гр. и ( T1 &lt;= 130 или B1 &lt;= 120)
	/// 3. LowReverse - delta T &lt; 30 гр. и B1 &lt; 50 гр.
	/// t1 - подается на ГВС, b1 - после него (В2 - выход из циркуляции)
	/// </summary>
    public enum GVS_Solution { TwoSteps, Monoblock , LowReverse    ,  }
}
