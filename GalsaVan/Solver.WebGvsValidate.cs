/*
 * Validates a two-step hot water calculation sent from the web form and checks the result against
 * fixed limits. GetGVSCalcParams copies one DataRow into a GVSCalcParams, storing the flange
 * choice and power index on the solver along the way. WebGVS_Validate then prepares the physics
 * manager, runs ProcessGVS and, on success, passes the two returned records to GetGvsSolution.
 * That method builds a separate solver, exchanger, table pair, price and delivery for each step
 * and merges them into one WebGvsItem. CheckGvsItem then reads the first row of each step's web
 * table and lists every value at or above its limit.
 */
using System;
using System.Data;
using System.Linq;

using Utility;
using PhisicsDependency;

using TalveNex;

using MathCore;

namespace GalsaVan
{
    public partial class Solver : TalveNex.Solver_Base
    {
        private delegate double StringToDouble(string guid);
        private delegate int StringToInt(string guid);

        /// <summary>
        /// Reads the row with direct casts, so every column used must hold exactly the cast type,
        /// and a DBNull makes the cast fail. The one exception is cyclePersent, which is checked
        /// for DBNull first. This method also sets isWeb to true on this solver.
        /// </summary>
        private GVSCalcParams GetGVSCalcParams(DataRow dr)
        {
            isWeb = true;
            GVSCalcParams gvsCalcParams = new GVSCalcParams();
            double B1, G1, R1, R2, Gc, Gco, Gvs, Tc, T1, Tco;
            int powerIndex;
            bool bMono;
            int pto1, pto2, plates1, plates2, geometry1, geometry2, tinkeredIndex1, tinkeredIndex2;
            // Neither step is marked as mixed from here; both flags stay false.
            bool bMixed1, bMixed2;
            int prc1, prc2;
            bMixed1 = bMixed2 = false;
            prc1 = prc2 = 0;
            tinkeredIndex1 = tinkeredIndex2 = 0;

            // These values are stored on the solver, not in the params. GetDelivery in
            // GetGvsSolution reads them, along with m_nMaxPowerIndex, so this method must run
            // first.
            m_bFlanceInclude = (bool)dr["IncludeFlanges"];
            ReadFlangeType(dr);
            
            bMono = (bool)dr["mono"];
   
            m_nMaxPowerIndex = powerIndex = GetMaxPowerIndex((double)dr["P"]);


            Gco = (double)dr["Gco"];
            Gvs = (double)dr["G11"];
            G1 = (double)dr["G1"];

            // All three flows are divided by 3.6 before use, so an input of 36 becomes 10.
            // Temperatures and X_1 and X_2 are not scaled.
            Gco /= 3.6;
            Gvs /= 3.6;
            G1 /= 3.6;

            Tco = (double)dr["Tco"];
            B1 = (double)dr["T3"];
            T1 = (double)dr["T1"];
            R1 = (double)dr["X_1"];
            R2 = (double)dr["X_2"];
           
            Gc = 0;
            Tc = 0;
            // With no value, or a share of zero or less, Gc and Tc stay 0. Otherwise Gc is that
            // percent of the already scaled Gvs, so Gvs 10 with 20 gives Gc 2, and Tc is read from
            // T9.
            if (dr["cyclePersent"] != DBNull.Value)
            {
                double cyclePersent = (double)dr["cyclePersent"];
                if (cyclePersent > 0)
                {
                    Tc = (double)dr["T9"];
                    Gc = Gvs * cyclePersent / 100.0;
                }
            }
     
            // Monoblock rows use the *_mono columns and leave both tinkered indices at 0. Only the
            // two-step branch reads those indices.
            if(bMono)
            {
                pto1 = (int)dr["ptoIndex1_mono"];
                pto2 = (int)dr["ptoIndex2_mono"];
                plates1 = (int)dr["PlatesNum1_mono"];
                plates2 = (int)dr["PlatesNum2_mono"];
                // A percent is read only when its ProcVisible flag is set; otherwise it stays 0.
                if ((bool)dr["ProcVisible1"])
                    prc1 = (int)dr["Percent1_mono"];
                if ((bool)dr["ProcVisible2"])
                    prc2 = (int)dr["Percent2_mono"];

                geometry1 = (int)dr["geometry1_mono"];
                geometry2 = (int)dr["geometry2_mono"];
            }
            else
            {
	            pto1 = (int)dr["ptoIndex1"];
                pto2 = (int)dr["ptoIndex2"];
                plates1 = (int)dr["PlatesNum1"];
                plates2 = (int)dr["PlatesNum2"];
                if((bool)dr["ProcVisible1"])
                    prc1 = (int)dr["Percent1"];
                if((bool)dr["ProcVisible2"])
                    prc2 = (int)dr["Percent2"];
                geometry1 = (int)dr["geometry1"];
                geometry2 = (int)dr["geometry2"];

                tinkeredIndex1 = (int)dr["tinkeredIndex1"];
                tinkeredIndex2 = (int)dr["tinkeredIndex2"];
            }

            gvsCalcParams.B1 = B1;
            gvsCalcParams.G1 = G1;
            gvsCalcParams.Gco = Gco;
            gvsCalcParams.Ggvs = Gvs;
            gvsCalcParams.T1 = T1;
            gvsCalcParams.Tco = Tco;
            
            gvsCalcParams.Gc = Gc;
            gvsCalcParams.Tc = Tc;
            
            gvsCalcParams.Power = powerIndex;
            gvsCalcParams.bMonoblock = bMono;
            
            gvsCalcParams.Index1 = pto1;
            gvsCalcParams.Mixed1 = bMixed1;
            gvsCalcParams.Geometry1 = geometry1;
            gvsCalcParams.Proc1 = prc1;
            gvsCalcParams.Plates1 = plates1;
            gvsCalcParams.TinkeredIndex1 = tinkeredIndex1;
            gvsCalcParams.R1 = R1;

            gvsCalcParams.Index2 = pto2;
            gvsCalcParams.Mixed2 = bMixed2;
            gvsCalcParams.Geometry2 = geometry2;
            gvsCalcParams.Proc2 = prc2;
            gvsCalcParams.Plates2 = plates2;
            gvsCalcParams.TinkeredIndex2 = tinkeredIndex2;
            gvsCalcParams.R2 = R2;

            return gvsCalcParams;
        }

        /// <summary>
        /// Never returns null: if ProcessGVS fails, an empty WebGvsSolution is returned.
        /// </summary>
        public WebGvsSolution WebGVS_Validate(DataRow dr)
        {
            WebGvsSolution webGvsSolution = null;
            
            GVSCalcParams gvsCalcParams = GetGVSCalcParams(dr);

            HotRecord max1, max2;

            // The manager, with its web media added, is set on the solver before ProcessGVS runs.
            PhisicFeatureManager manager = new PhisicFeatureManager();
            manager.AddMediumWeb();
            SetManager(ref manager);

            if(ProcessGVS(ref gvsCalcParams, out max1, out max2))
            {
                // The records are passed in crossed order: max2 becomes re1, which is used for
                // step one, and max1 becomes re2 for step two.
                webGvsSolution = GetGvsSolution(ref dr, ref gvsCalcParams, max2, max1);
            }
            else
            {
                webGvsSolution = new WebGvsSolution();
            }

            return webGvsSolution;
        }

        private WebGvsSolution GetGvsSolution(
            ref DataRow dr,
            ref GVSCalcParams gvsCalcParam, 
            HotRecord re1, HotRecord re2)
        {
            // Gives each step's share of the total heat in percent: Q1 300 and Q2 700 give perQ1
            // 30 and perQ2 70. The tables of both steps receive this same pair.
            double Q = gvsCalcParam.Q1 + gvsCalcParam.Q2;
            double perQ1 = gvsCalcParam.Q1 / Q * 100;
            double perQ2 = 100 - perQ1;
            
            // Both K variants are set equal to K on each record before the record is attached to
            // its exchanger.
            re1.Kc = re1.Ki = re1.K; 
            re2.Kc = re2.Ki = re2.K;

            re1.Proc = gvsCalcParam.Proc1;
            re2.Proc = gvsCalcParam.Proc2;

            WebGvsSolution webGvsSolution = new WebGvsSolution();

            #region Создать решения
            // Step one: the hot side runs from T21 to T2 with flow G1 plus Gco, the cold side runs
            // from B1 to B11 with flow Ggvs, and the duty is Q1.
            Solver_Base s1 = new Solver();

            s1.T1 = gvsCalcParam.T21;
            s1.T2 = gvsCalcParam.T2;
            s1.T3 = gvsCalcParam.B1; 
            s1.T4 = gvsCalcParam.B11;

            s1.G1 = gvsCalcParam.G1 + gvsCalcParam.Gco;
            s1.G2 = gvsCalcParam.Ggvs;
            s1.Q = gvsCalcParam.Q1;

            s1.MaxPowerIndex = gvsCalcParam.Power;
            // R1 is copied into the solver's dQ and OutDQ and into the record's OutDQ, so all
            // three agree.
            s1.dQ = s1.OutDQ = re1.OutDQ = gvsCalcParam.R1;
            
            // Two-step calculations take the exchanger from HotExchangerList by index, while
            // monoblock ones build it through GetMonoblock with the same index.
            HotExchanger he1 = CreateHotExchanger(!gvsCalcParam.bMonoblock ?
                HotExchangerList[gvsCalcParam.Index1] as HotExchanger :
                GetMonoblock(gvsCalcParam.Index1));

            he1.AddHotRecord(re1);
            // Only PTOType 1 uses the tinkered index, which is 0 for monoblock rows.
            if (he1.PTOType == 1)
                he1.TP.SolutionIndex = gvsCalcParam.TinkeredIndex1;

            TwoTables tables1 = GetGVSTwoTables(ref dr, he1, s1, perQ1, perQ2);

            // Priced with the fixed EPDM_160 gasket and AISI_316 plate constants; the delivery
            // calls below use the same pair.
            double price1 = ComputePrice(he1, ref re1, KitConstant.EPDM_160, KitConstant.AISI_316);

            Solver_Base s2 = new Solver();

            // Step two: the hot side runs from T1 to T11 with G1 alone, the cold side runs from
            // T41 to T3 with Ggvs plus the cycle flow Gc, and the duty is Q2.
            s2.T1 = gvsCalcParam.T1;
            s2.T2 = gvsCalcParam.T11;
            s2.T3 = gvsCalcParam.T41;
            s2.T4 = gvsCalcParam.T3;

            s2.G1 = gvsCalcParam.G1;
            s2.G2 = gvsCalcParam.Ggvs + gvsCalcParam.Gc;
            s2.Q = gvsCalcParam.Q2;
            
            s2.MaxPowerIndex = gvsCalcParam.Power;
            s2.dQ = s2.OutDQ = re2.OutDQ = gvsCalcParam.R2;

            HotExchanger he2 = CreateHotExchanger(!gvsCalcParam.bMonoblock ? 
                HotExchangerList[gvsCalcParam.Index2] as HotExchanger :
                GetMonoblock(gvsCalcParam.Index2));

            he2.AddHotRecord(re2);
            if (he2.PTOType == 1)
                he2.TP.SolutionIndex = gvsCalcParam.TinkeredIndex2;

            TwoTables tables2 = GetGVSTwoTables(ref dr, he2, s2, perQ1, perQ2);

            double price2 = ComputePrice(he2, ref re2, KitConstant.EPDM_160, KitConstant.AISI_316);

            #region Доставка
            // Delivery is computed from the plate count in record 0 of each exchanger. The slower
            // step sets the item's delivery, so 10 and 14 give 14.
            HotRecord recHot1 = he1.GetRecord(0);
            HotRecord recHot2 = he2.GetRecord(0);
            int plates1 = recHot1.plates;
            int plates2 = recHot2.plates;
            int delivery1 = he1.GetDelivery(
                plates1, KitConstant.AISI_316, KitConstant.EPDM_160, m_nMaxPowerIndex,
                0,
                m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);
            int delivery2 = he2.GetDelivery(
                plates2, KitConstant.AISI_316, KitConstant.EPDM_160, m_nMaxPowerIndex,
                0,
                m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);
            #endregion

            WebGvsItem gvsItem = new WebGvsItem();
            gvsItem.tables1 = tables1;
            gvsItem.tables2 = tables2;

            // Takes step two's exchanger first, then step one's.
            gvsItem.description = GetDescription(he2, he1);
            gvsItem.delivery = Math.Max(delivery1, delivery2);

            // The item's price is the sum of the prices of both steps.
            gvsItem.price = price1 + price2;

            // Each call yields a solution holding exactly one item, stored as either a monoblock
            // item or a two-step item according to the flag.
            if(gvsCalcParam.bMonoblock)
                webGvsSolution.AddMonoItem(gvsItem);
            else
                webGvsSolution.AddTwoStepItem(gvsItem);

            #endregion

            return webGvsSolution;
        }

        /// <summary>
        /// Returns true with an empty message when either table has no rows. Otherwise only the
        /// first row of each table is checked. Each value at or above its limit (velocity 6, heat
        /// transfer rate 6000) adds a numbered entry, so 6.0 fails and 5.99 passes. The velocity
        /// columns must hold doubles and CalcTransferRate must hold an int.
        /// </summary>
        public bool CheckGvsItem(WebGvsItem gvsItem, out string message)
        {
            TranslateErrors tr = new TranslateErrors();

            DataTable t1 = gvsItem.tables1.webTable;
            DataTable t2 = gvsItem.tables2.webTable;

            message = string.Empty;

            const double criticalVelocity = 6;
            const int criticalHeatTransfer = 6000;

            // No items in table
            if (t1.Rows.Count == 0 || t2.Rows.Count == 0)
            {
                return true;
            }

            DataRow r1 = t1.Rows[0];
            double velHot1 = (double)r1["VelocityInPortHot"];
            double velCold1 = (double)r1["VelocityInPortCold"];
            double velHotChannel1 = (double)r1["VelocityInChannelHot"];
            double velColdChannel1 = (double)r1["VelocityInChannelCold"];
            int heatTransferRate1 = (int)r1["CalcTransferRate"];

            DataRow r2 = t2.Rows[0];
            double velHot2 = (double)r2["VelocityInPortHot"];
            double velCold2 = (double)r2["VelocityInPortCold"];
            double velHotChannel2 = (double)r2["VelocityInChannelHot"];
            double velColdChannel2 = (double)r2["VelocityInChannelCold"];
            int heatTransferRate2 = (int)r2["CalcTransferRate"];

            // Entries are numbered in this order: step one's heat transfer, hot port, cold port,
            // hot channel and cold channel, then step two in the same order. Two failures give "1.
            // … 2. …".
            string errors = "";
            int countErrors = 0;

            if (heatTransferRate1 >= criticalHeatTransfer)
                errors += string.Format("{0}. {1}{2}{3}", ++countErrors, tr.GetTranslate("Коэффициент теплопередачи для ступени 1 превышает максимально допустимое значение "), criticalHeatTransfer, tr.GetTranslate(" ккал/(м2*ч*С); "));
            
            if (velHot1 >= criticalVelocity)
                errors += string.Format("{0}. {1}{2}{3}", ++countErrors, tr.GetTranslate("Скорость в порту для ступени 1 по горячей стороне превышает максимально допустимое значение "), criticalVelocity, tr.GetTranslate(" м/c; "));
            
            if (velCold1 >= criticalVelocity)
                errors += string.Format("{0}. {1}{2}{3}", ++countErrors, tr.GetTranslate("Скорость в порту для ступени 1 по холодной стороне превышает максимально допустимое значение "), criticalVelocity, tr.GetTranslate(" м/c; "));
           
            if (velHotChannel1 >= criticalVelocity)
                errors += string.Format("{0}. {1}{2}{3}", ++countErrors, tr.GetTranslate("Скорость в каналах для ступени 1 по горячей стороне превышает максимально допустимое значение "), criticalVelocity, tr.GetTranslate(" м/c; "));
            
            if (velColdChannel1 >= criticalVelocity)
                errors += string.Format("{0}. {1}{2}{3}", ++countErrors, tr.GetTranslate("Скорость в каналах для ступени 1 по холодной стороне превышает максимально допустимое значение "), criticalVelocity, tr.GetTranslate(" м/c; "));


            if (heatTransferRate2 >= criticalHeatTransfer)
                errors += string.Format("{0}. {1}{2}{3}",++countErrors, tr.GetTranslate("Коэффициент теплопередачи для ступени 2 превышает максимально допустимое значение "), criticalHeatTransfer, tr.GetTranslate(" ккал/(м2*ч*С); "));
            if (velHot2 >= criticalVelocity)
                errors += string.Format("{0}. {1}{2}{3}", ++countErrors, tr.GetTranslate("Скорость в порту для ступени 2 по горячей стороне превышает максимально допустимое значение "), criticalVelocity, tr.GetTranslate(" м/c; "));
            if (velCold2 >= criticalVelocity)
                errors += string.Format("{0}. {1}{2}{3}", ++countErrors, tr.GetTranslate("Скорость в порту для ступени 2 по холодной стороне превышает максимально допустимое значение "), criticalVelocity, tr.GetTranslate(" м/c; "));
            if (velHotChannel2 >= criticalVelocity)
                errors += string.Format("{0}. {1}{2}{3}", ++countErrors, tr.GetTranslate("Скорость в каналах для ступени 2 по горячей стороне превышает максимально допустимое значение "), criticalVelocity, tr.GetTranslate(" м/c; "));
            if (velColdChannel2 >= criticalVelocity)
                errors += string.Format("{0}. {1}{2}{3}", ++countErrors, tr.GetTranslate("Скорость в каналах для ступени 2 по холодной стороне превышает максимально допустимое значение "), criticalVelocity, tr.GetTranslate(" м/c; "));

            bool bSuccess = true;
            // On any failure the message is the translated header, a space, and then all the
            // entries, and false is returned.
            if (countErrors > 0)
            {
                message = tr.GetTranslate("Расчет не может быть сохранен, поскольку выходные параметры не соответствуют технической политике компании РИДАН.");
                message += " ";
                message += errors;
                bSuccess = false;
            }

            return bSuccess;
        }
    }
}
