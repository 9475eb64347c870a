/*
 * A mutable record of one calculated plate heat-exchanger solution: channel layout, heat transfer
 * and pressure-drop figures, outlet temperatures, weight, price and delivery. The constructor
 * gives each field a starting value, and only the derived members compute anything: plates, dPHot,
 * dPCold.
 */
using Utility;

namespace TalveNex
{
    public class HotRecord
    {
        /// <summary>
        /// Starts with TL as the main channel type and TK as the second, a unit A1 with zero B1, a
        /// RePower of 1 and a PrPower of 0.43. It also sets the plate material to AISI_316, with
        /// one pass and a delivery of 1.
        /// </summary>
        public HotRecord()
        {
            ChannelType = Channel.TL;
            ChannelType1 = Channel.TK;
            ChannelsCount = 0;
            Delta = DeltaEqual = 0;
            L = S = 0;
            Ct = dT = 0;
            A1 = 1;
            B1 = 0;
            RePower = 1;
            PrPower = 0.43; // степень при критерии Прандтля
            Q = 0;
            ChannelsCount = 0;
            Kc = K = Ki = 0;
            WCHot_TM = WCCold_TM = WCHot = WCCold = 0;
            WPHot = WPCold = 0;
            dPpCold = dPcCold = dPpHot = dPcHot = 0;
            OutDQ = Square = 0;
            T2 = T4 = 0;
            Weight = Volume = 0;
            Proc = 0;
            Log = "";
            Mixed = false;
            FrameIndex = 0;
            Configure = "UN";
            Price = 0;
            cost = 0;
            R = 0;
            TsOUT = 0;
            x2 = Mixed = false;
            solutionType = 0;
            plateMaterial = KitConstant.AISI_316;
            curDns = 0;
            delivery = 1;
            pass = 1;
        }

        /// <summary>
        /// DeltaEqual is not updated when Delta changes, so this must be called after Delta is set
        /// for the two to agree.
        /// </summary>
        public void SetDefaultDeltaEqual()
        {
            DeltaEqual = 2 * Delta;
        }

        public string assemblingHotChannels { get; set; }

        public string assemblingColdChannels { get; set; }

        public int delivery { get; set; }

        public float cost { get; set; }

        public int curDns { get; set; }

        public string plateMaterial { get; set; }

        /// <summary>
        /// Plates are one more than channels. In a mixed layout the TM channels are counted as
        /// well; for example, 10 channels plus 4 TM channels gives 15 plates.
        /// </summary>
        public int plates => Mixed ? ChannelsCount + ChannelCount_TM + 1 : ChannelsCount + 1;

        // тип решения
        public int solutionType { get; set; }

        public int pass { get; set; }

        public bool x2 { get; set; }

        public double Volume { get; set; }

        public double TsOUT { get; set; }

        public double Kc { get; set; }
        public double R { get; set; }

        public string Log { get; set; }
        public double DeltaEqual { get; set; }
        public double A1 { get; set; }
        public double B1 { get; set; }
        public double RePower { get; set; }
        public double PrPower { get; set; }
        public double Weight { get; set; }
        public int Proc { get; set; }
        public string Configure { get; set; }
        public Channel ChannelType { get; set; }
        public double Delta { get; set; }
        public double S { get; set; }
        public double L { get; set; }
        public double Ct { get; set; }
        public double dT { get; set; }
        public int ChannelsCount { get; set; }
        public double Q { get; set; }
        public double K { get; set; }
        public double Ki { get; set; }
        public double Square { get; set; }
        public double WCHot { get; set; }
        public double WCCold { get; set; }
        public double WPHot { get; set; }
        public double WPCold { get; set; }
        public double dPpHot { get; set; }
        public double dPcHot { get; set; }
        public double dPpCold { get; set; }
        public double dPcCold { get; set; }

        /// <summary>
        /// Total pressure drop per side is the sum of its two parts, so each stays current with the
        /// parts.
        /// </summary>
        public double dPHot { get { return dPcHot + dPpHot; } }
        public double dPCold { get { return dPcCold + dPpCold; } }

        public double T2 { get; set; }
        public double T4 { get; set; }
        public double OutDQ { get; set; }

        public bool Mixed { get; set; }
        public Channel ChannelType1 { get; set; }
        public int ChannelCount_TM { get; set; }
        public double WCHot_TM { get; set; }
        public double WCCold_TM { get; set; }

        public int FrameIndex { get; set; }
        public float Price { get; set; }
    }
}
