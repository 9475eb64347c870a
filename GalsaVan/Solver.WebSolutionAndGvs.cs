/*
 * Turns a web request row into solver settings, runs heat exchanger selection and packs the
 * results into web and CRM tables. WebSolution runs the standard selection, which fills the shared
 * m_solution list through FillSolver and ReadFlangeType, and may run it again with AISI 316
 * plates. WebGVS works out flows and temperatures for two heating stages, can search for the
 * cheapest load split between them, and then collects two-step, monoblock and low-return options
 * into one WebGvsSolution. Both entry points set fields on this Solver instance that later steps
 * read back, so FillSolver or the start of WebGVS must run before any selection.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using TalveNex;
using MathCore;
using PhisicsDependency;
using Utility;
using drawing = System.Drawing;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Sets the hot and cold flange assortments and plug assortments from the row. A side falls
        /// back to blackFlange when its column is missing or DBNull, and its plug stays null unless
        /// that side's flange is the stainless assortment and a plug id is given.
        /// </summary>
        private void ReadFlangeType(DataRow dr)
        {
            string colnameHot = "FlangeAssortmentHot";
            string colnameCold = "FlangeAssortmentCold";
            FlangeAssortment flangeAssortment = new FlangeAssortment();
            m_flangeHot = flangeAssortment.blackFlange;
            m_flangeCold = flangeAssortment.blackFlange;
            // The column check must come first because the DataRow string indexer throws on a
            // column the table lacks, and && skips the lookup when the column is absent.
            if (dr.Table.Columns[colnameHot] != null && dr[colnameHot] != DBNull.Value)
            {
                Guid guid = (Guid)dr[colnameHot];
                m_flangeHot = flangeAssortment.GetAssortment(guid);
            }
            if (dr.Table.Columns[colnameCold] != null && dr[colnameCold] != DBNull.Value)
            {
                Guid guid = (Guid)dr[colnameCold];
                m_flangeCold = flangeAssortment.GetAssortment(guid);
            }

            string colname_ptoHot = "PlugAssortmentHot";
            string colname_ptoCold = "PlugAssortmentCold";
            PlugAssortment plugAssortment = new PlugAssortment();
            // Plugs are reset on every call, so plugs from an earlier request on this instance are
            // not carried into this one.
            m_plugHot = m_plugCold = null;
            // A plug is read only for a stainless flange. A plug id sent with any other flange is
            // ignored and that side's plug stays null.
            if (m_flangeHot.guid == new Guid(flangeAssortment.stainless)
                && dr.Table.Columns[colname_ptoHot] != null
                && dr[colname_ptoHot] != DBNull.Value)
            {
                Guid guid = (Guid)dr[colname_ptoHot];
                m_plugHot = plugAssortment.GetAssortment(guid);
            }

            if (m_flangeCold.guid == new Guid(flangeAssortment.stainless)
                && dr.Table.Columns[colname_ptoCold] != null
                && dr[colname_ptoCold] != DBNull.Value)
            {
                Guid guid = (Guid)dr[colname_ptoCold];
                m_plugCold = plugAssortment.GetAssortment(guid);
            }
        }

        /// <summary>
        /// Copies one request row into the solver's fields, converting to SI units. A value that rc
        /// marks as restored replaces the raw column. Temperatures must be set before G1 and G2,
        /// because the tariff conversion of those flows uses the mean temperature of each side.
        /// </summary>
        private void FillSolver(DataRow dr, ResultChecker rc)
        {
            isWeb = true;
            PhisicFeatureManager manager = new PhisicFeatureManager();
            // This local manager, with the web medium added, is the one the hot and cold shells
            // are looked up in further down.
            manager.AddMediumWeb();
            onePtoManyDn = false;

            QMeasureManager qManager = new QMeasureManager();
            RMeasureManager rManager = new RMeasureManager(1);
            GMeasureManager gManager = new GMeasureManager(1);

            if (dr["IncludeFlanges"] != DBNull.Value)
            {
                m_bFlanceInclude = (bool)dr["IncludeFlanges"];
            }

            ReadFlangeType(dr);
            this.Wrapper = GetGasketMaterialId(ref dr);
            // Each temperature comes from rc only when its Restored flag is set. Otherwise the
            // column is cast to double, which throws if it holds DBNull.
            m_T1 = rc.T1Restored ? rc.T1 : (double)dr["T1"];
            m_T2 = rc.T2Restored ? rc.T2 : (double)dr["T2"];
            m_T3 = rc.T3Restored ? rc.T3 : (double)dr["T3"];
            m_T4 = rc.T4Restored ? rc.T4 : (double)dr["T4"];
            Guid QMeasureGuid = (Guid)dr["QMeasureId"];
            // The restored Q is converted with the row's QMeasureId just like the raw column, so
            // rc.Q is taken to be in the request's units.
            m_Q = rc.QRestored ? qManager.ConvertToSI(rc.Q, QMeasureGuid) : qManager.ConvertToSI((double)dr["Q"], QMeasureGuid);
            Guid GMeasureGuid = (Guid)dr["GMeasureId"];

            if (rc.G1Restored)
            {
                m_G1 = rc.G1;
            }
            else
            {
                double g1 = (double)dr["G1"];
                // For the measure the code marks as the gvs tariff, the flow goes through GetGV at
                // the hot-side mean temperature. For example, T1 = 90 and T2 = 70 give 80.
                if (GMeasureGuid == new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4")) //gvs tariff
                {
                    m_G1 = this.GetGV(g1, dr, (m_T1 + m_T2) / 2, HeSide.Hot);
                }
                else
                {
                    m_G1 = gManager.ConvertToSI(g1, GMeasureGuid);
                }
            }

            if (rc.G2Restored)
            {
                m_G2 = rc.G2;
            }
            else
            {
                double g2 = (double)dr["G2"];
                if (GMeasureGuid == new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4")) //gvs tariff
                {
                    // The cold flow under the tariff measure uses the cold-side mean, (m_T3 +
                    // m_T4) / 2. For example, 10 and 60 give 35.
                    m_G2 = this.GetGV(g2, dr, (m_T3 + m_T4) / 2, HeSide.Cold);
                }
                else
                {
                    m_G2 = gManager.ConvertToSI(g2, GMeasureGuid);
                }
            }

            // Both pressure drops, R1 for the hot side and R2 for the cold side, share a single
            // measure id.
            Guid RMeasureId = (Guid)dr["RMeasureId"];
            m_deltaPHot = rManager.ConvertToSI((double)dr["R1"], RMeasureId);
            m_deltaPCold = rManager.ConvertToSI((double)dr["R2"], RMeasureId);

            // X and P are read as they are, with no unit conversion. P only selects the maximum
            // power index.
            m_dQ = (double)dr["X"];
            double r1 = (double)dr["P"];
            m_nMaxPowerIndex = GetMaxPowerIndex(r1);
            m_SearchProperty = (int)dr["PtoType"];
            Guid plateId = (Guid)dr["PlateMaterialId"];
            Plane material = new PlaneManager(true).GetPlane(plateId);
            m_lambdaP = material.LambdaP;
            m_plateMaterial = material.name;
            // A null thickness index means index 0.
            plateThicknessIndex = (dr["plateThickIndex"] != DBNull.Value) ? (int)dr["plateThickIndex"] : 0;
            m_ShellHotIndex = OL_Checker.GetShellIndex(dr, "EnvironmentHotId", true);
            m_ShellColdIndex = OL_Checker.GetShellIndex(dr, "EnvironmentColdId", true);
            PrimaryFeature shell1 = manager[m_ShellHotIndex];
            PrimaryFeature shell2 = manager[m_ShellColdIndex];
            // Only mixed media take a percentage. Convert.ToInt32 rounds to the nearest integer
            // with ties to even, so 36.5 gives 36 and 37.5 gives 38.
            if (shell1.Mixed)
                shell1.ProcHot = Convert.ToInt32((double)dr["PercentHot"]);
            if (shell2.Mixed)
                shell2.ProcCold = Convert.ToInt32((double)dr["PercentCold"]);

            // Hot-side density, conductivity, Vf and Cp are evaluated at the hot mean temperature,
            // with 0 as the second argument. The cold side uses 1 in the same place.
            Double temperature = (m_T1 + m_T2) / 2;
            m_RoHot = shell1.Ro(temperature, 0);
            m_lambdaHot = shell1.Lambda(temperature, 0);
            m_VfHot = shell1.Vf(temperature, 0);
            // The wall value is taken at the mean of all four temperatures. For example, 90, 70,
            // 10 and 60 give 57.5.
            m_VwHot = shell1.Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 0);
            m_CpHot = shell1.Cp(temperature, 0);

            temperature = (m_T3 + m_T4) / 2;
            m_RoCold = shell2.Ro(temperature, 1);
            m_lambdaCold = shell2.Lambda(temperature, 1);
            m_VfCold = shell2.Vf(temperature, 1);
            m_VwCold = shell2.Vf((m_T1 + m_T2 + m_T3 + m_T4) / 4.0, 1);
            m_CpCold = shell2.Cp(temperature, 1);
        }

        /// <summary>
        /// Runs one standard selection and leaves the found exchangers in m_solution, which is
        /// cleared first. A PtoType below the length of WebCustomeSet picks a selection law through
        /// PerformChoosing. A larger value is reduced by that length and used as an index into
        /// m_list for HeatChoose. For example, with 3 set entries, PtoType 5 selects m_list[2].
        /// </summary>
        private bool StandartSolution(DataRow dataRow)
        {
            // The balance is restored before filling, so FillSolver can prefer the rc values over
            // the raw columns.
            ResultChecker rc = OL_Checker.RestoreBalance(dataRow);
            FillSolver(dataRow, rc);
            m_manager.ChangeWebOption(true);
            m_solution.Clear();
            bool bSuccess = false;
            string[] webCustomeSet = KitConstant.WebCustomeSet;
            if (m_SearchProperty < webCustomeSet.Length)
            {
                bSuccess = PerformChoosing(); //Выбор ППТО по различным законам
            }
            else
            {
                int indexOfHE = m_SearchProperty - webCustomeSet.Length;
                HotExchanger he = (HotExchanger)m_list[indexOfHE];
                bSuccess = HeatChoose(indexOfHE);
            }
            // The web option is set back to false before returning, so later non-web use of
            // m_manager does not keep it.
            m_manager.ChangeWebOption(false);//Возвращаем измененную опцию только для Web обратно.
            return bSuccess;
        }

        /// <summary>
        /// Caps the list by user role and builds both tables. CheckException and TrimSolution run
        /// before the tables are built, so the tables hold only the kept entries.
        /// </summary>
        private TwoTables GetStandartTwoTables(DataRow dataRow, ArrayList solution)
        {
            TwoTables tables2 = new TwoTables();
            int solutionCount = (m_userROL == USER_ROL.SimpleUser) ? 
                KitConstant.SolutionCount_SimpleUser : KitConstant.SolutionCount_Developer;
            CheckException(dataRow, solution);
            TrimSolution(dataRow, solution, solutionCount);
            tables2.webTable = webTable(ref dataRow, solution);
            tables2.crmTable = crmTable(ref dataRow, solution);
            return tables2;
        }


        /// <summary>
        /// Returns empty tables when no selection succeeds. For any plate material other than
        /// AISI_304, only the first run is used. For AISI_304, a second run on AISI 316 can add to
        /// or replace the first run's results.
        /// </summary>
        public TwoTables WebSolution(DataRow dataRow)
        {
            PlaneManager pm = new PlaneManager(true);
            TwoTables tables2 = new TwoTables();
            var firstSuccess = this.StandartSolution(dataRow);
            // m_solution is copied out because the second StandartSolution call clears it.
            ArrayList firstList = new ArrayList();
            if (firstSuccess)
            {
                firstList.AddRange(m_solution);
            }
            if (this.GetAssortmentName(ref dataRow, "PlateMaterialId", pm) != KitConstant.AISI_304)
            {
                if (firstSuccess)
                {
                    tables2 = GetStandartTwoTables(dataRow, firstList);
                }
                return tables2;
            }
            
            // This writes into the caller's row. Every GetStandartTwoTables call below, including
            // the one that uses only the first list, therefore sees the AISI 316 id.
            dataRow["PlateMaterialId"] = PlaneManager.AISI_316.guid;
            // The second run happens only when the search property read by the first run is 1.
            // Otherwise it counts as failed.
            bool secondSuccess = m_SearchProperty == 1 ? this.StandartSolution(dataRow) : false;
            ArrayList secondList = new ArrayList();
            if (secondSuccess)
            {
                secondList.AddRange(m_solution);
            }
            if (!firstSuccess && secondSuccess)
            {
                tables2 = GetStandartTwoTables(dataRow, secondList);
            }
            else if (firstSuccess && !secondSuccess)
            {
                tables2 = GetStandartTwoTables(dataRow, firstList);
            }
            else if (firstSuccess && secondSuccess)
            {
                // When both runs succeed, the AISI 316 results come first and the AISI 304 results
                // are appended after them, before trimming.
                secondList.AddRange(firstList);
                tables2 = GetStandartTwoTables(dataRow, secondList);
            }

            return tables2;
        }


        /// <summary>
        /// Builds one-row web and CRM tables for a single exchanger. Q_1 and Q_2 are set after
        /// GetWebRow fills the row, so the passed split values replace anything GetWebRow wrote
        /// there.
        /// </summary>
        private TwoTables GetGVSTwoTables(ref DataRow dataRow, HotExchanger he, Solver_Base solver, Double X1, Double X2)
        {

            TwoTables tables2 = new TwoTables();
            DataTable webTable = this.CreateCommonTable("web");
            DataRow webRow = webTable.NewRow();
            this.GetWebRow(ref dataRow, he, ref webRow, solver);
            webRow["Q_1"] = X1;
            webRow["Q_2"] = X2;
            webTable.Rows.Add(webRow);

            DataTable crmTable = this.CreateCommonTable("crm");
            DataRow crmRow = crmTable.NewRow();
            this.GetCrmRow(ref dataRow, he, ref crmRow, solver);
            crmTable.Rows.Add(crmRow);
            tables2.webTable = webTable;
            tables2.crmTable = crmTable;
            return tables2;
        }
        /// <summary>
        /// Reads the hot-water request, derives flows and stage temperatures, may search the best
        /// load split, then runs up to three selection kinds. The two-step and monoblock kinds pair
        /// a hot-stage solver with a cold-stage solver. Returns an empty WebGvsSolution if the
        /// split search fails.
        /// </summary>
        public WebGvsSolution WebGVS(DataRow dataRow)
        {
            isWeb = true;
            m_manager.ChangeWebOption(true);
            m_TechPolitic = true;
            onePtoManyDn = false;
            QMeasureManager qManager = new QMeasureManager();
            GMeasureManager gManager = new GMeasureManager(1);
            RMeasureManager rManager = new RMeasureManager(1);
            // A new feature manager replaces the field. Its water properties give the heat
            // capacity for the heating flow further down.
            m_manager = new PhisicFeatureManager();

            if (dataRow["IncludeFlanges"] != DBNull.Value)
            {
                m_bFlanceInclude = (bool)dataRow["IncludeFlanges"];
            }
            ReadFlangeType(dataRow);

            Guid RMeasureId = (Guid)dataRow["RMeasureId"];

            // P1 comes from R3, P22 from R4, P2 from R1 and P21 from R2, all converted with one
            // measure id.
            Double P1 = rManager.ConvertToSI((double)dataRow["R3"], RMeasureId);
            Double P22 = rManager.ConvertToSI((double)dataRow["R4"], RMeasureId);
            Double P2 = rManager.ConvertToSI((double)dataRow["R1"], RMeasureId);
            Double P21 = rManager.ConvertToSI((double)dataRow["R2"], RMeasureId);

            bool q = dataRow["Q"] != DBNull.Value;
            bool g1 = dataRow["G11"] != DBNull.Value;
            bool t3 = dataRow["T3"] != DBNull.Value;
            bool t4 = dataRow["T4"] != DBNull.Value;


            // These defaults apply when columns are absent: B1 = 5, T3 = 60, T1 = 70, Tco = 42 and
            // R1 = R2 = 7. The row's T3 and T4 columns are later loaded into the locals B1 and T3.
            Double B1 = 5, T3 = 60, T1 = 70;
            Double Ggvs = 0, G1 = 0, G2 = 0, G3 = 0;
            Double Gco = 0;
            Double Gc = 0, Tco = 42;
            Double Tc = 0;
            Double B11 = 0;
            Double T2 = 0;
            Double T11 = 0;
            Double T21 = 0;
            Double Q1 = 0, Q2 = 0;
            Double T41 = 0;
            Double R1 = 7, R2 = 7;
            if (dataRow["Tco"] != DBNull.Value)
            {
                Tco = (Double)dataRow["Tco"];
            }
            var qMeasureGuid = (Guid)dataRow["QMeasureId"];
            var gMeasureGuid = (Guid)dataRow["GMeasureId"];
            // With G11, T3 and T4 all present, a present Q still wins over G11. The flow is then Q
            // / (c_cp * (T3 - B1)). For example, a Q of 550000 in SI units with T4 - T3 = 55 gives
            // 10000 / c_cp.
            if (g1 & t3 & t4)
            {
                B1 = (Double)dataRow["T3"];
                T3 = (Double)dataRow["T4"];
                if (q)
                {
                    Ggvs = G1 = qManager.ConvertToSI((double)dataRow["Q"], qMeasureGuid) / (c_cp * (T3 - B1));
                }
                else
                {
                    if (gMeasureGuid == new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4")) //gvs tariff
                    {
                        // Under the tariff measure, GetGV is called with a fixed 32 and the hot
                        // side, not with a mean temperature.
                        Ggvs = G1 = this.GetGV((Double)dataRow["G11"], dataRow, 32, HeSide.Hot);
                    }
                    else
                    {
                        Ggvs = G1 = gManager.ConvertToSI((double)dataRow["G11"], gMeasureGuid);
                    }
                }
                // Only N1 > 1 divides the flow. For example, N1 = 2 halves both Ggvs and G1, while
                // a null N1 or N1 = 1 leaves them as they are.
                if (dataRow["N1"] != DBNull.Value)
                {
                    int n1 = (int)dataRow["N1"];
                    if (n1 > 1)
                    {
                        Ggvs /= n1;
                        G1 /= n1;
                    }
                }
            }
            else if (q & t3 & t4)
            {
                // Without G11, the heat load is divided by N1 before it becomes a flow, which
                // gives the same flow as dividing afterwards.
                double qvalue = qManager.ConvertToSI((double)dataRow["Q"], qMeasureGuid);
                if (dataRow["N1"] != DBNull.Value)
                {
                    int n1 = (int)dataRow["N1"];
                    if (n1 > 1)
                    {
                        qvalue /= n1;
                    }
                }
                B1 = (Double)dataRow["T3"];
                T3 = (Double)dataRow["T4"];
                Ggvs = G1 = qvalue / (c_cp * (T3 - B1));
            }
            else
            {
                // Without enough inputs, the inlet and outlet temperatures and both flows are all
                // set to zero.
                B1 = T3 = Ggvs = G1 = 0;
            }

            // The heating flow comes from Q1 and the t11 - t21 drop when all three are given. For
            // example, t11 = 70 and t21 = 40 take Cp at 55 and divide by 30. Otherwise it comes
            // from the Gco column, and otherwise it is 0.
            if (dataRow["t11"] != DBNull.Value && dataRow["t21"] != DBNull.Value
                && dataRow["Q1"] != DBNull.Value)
            {
                double q1 = qManager.ConvertToSI((double)dataRow["Q1"], qMeasureGuid);
                double t11 = (Double)dataRow["t11"];
                double t21 = (Double)dataRow["t21"];
                double cp = m_manager.water.Cp((t11 + t21) / 2, 0);
                Gco = q1 / (cp * (t11 - t21));
                if (dataRow["N1"] != DBNull.Value)
                {
                    int n1 = (int)dataRow["N1"];
                    if (n1 > 1)
                    {
                        Gco /= n1;
                    }
                }
            }
            else if (dataRow["Gco"] != DBNull.Value)
            {
                // The tariff conversion again uses a fixed 32 and the hot side. Unlike the Q1
                // branch, this path does not divide by N1.
                if (gMeasureGuid == new Guid("5B7B08A0-1B05-4E1F-9326-2C6A25F215C4")) //gvs tariff
                {
                    Gco = this.GetGV((double)dataRow["Gco"], dataRow, 32, HeSide.Hot);
                }
                else
                {
                    Gco = gManager.ConvertToSI((double)dataRow["Gco"], gMeasureGuid);
                }
            }
            else
            {
                Gco = 0;
            }

            // T1 defaults to 70 when the column is null.
            T1 = dataRow["T1"] != DBNull.Value ? (Double)dataRow["T1"] : 70;

            // Circulation is a percentage of Ggvs. For example, Ggvs = 2 and 10 percent give Gc =
            // 0.2, and Tc comes from T9 or defaults to 45. Without cyclePersent, both Gc and Tc
            // stay 0.
            if (dataRow["cyclePersent"] != DBNull.Value)
            {
                double cyclePersent = (double)dataRow["cyclePersent"];
                Gc = Ggvs * cyclePersent / 100;
                Tc = (dataRow["T9"] != DBNull.Value) ? (Double)dataRow["T9"] : 45;
            }

            // Without P, the maximum power index is 1.
            if (dataRow["P"] != DBNull.Value)
            {
                Double p = (Double)dataRow["P"];
                m_nMaxPowerIndex = GetMaxPowerIndex(p);
            }
            else
            {
                m_nMaxPowerIndex = 1;
            }

            // a1 is the load that heats Ggvs from B1 to T3, and a2 is the load that reheats the
            // circulation from Tc to T3. GetQ12 turns the requested Q1 and Q2 shares, which are 0
            // when null, into the actual loads.
            double a1 = (T3 - B1) * c_cp * Ggvs;
            double a2 = (T3 - Tc) * c_cp * Gc;
            Q1 = dataRow["Q_1"] != DBNull.Value ? (Double)dataRow["Q_1"] : 0;
            Q2 = dataRow["Q_2"] != DBNull.Value ? (Double)dataRow["Q_2"] : 0;

            R1 = dataRow["X_1"] != DBNull.Value ? (Double)dataRow["X_1"] : 7;
            R2 = dataRow["X_2"] != DBNull.Value ? (Double)dataRow["X_2"] : 7;

            KitConstant.GetQ12(Q1, Q2, a1, a2, out double actualQ1, out double actualQ2);

            // T11 is the heating water temperature after giving up actualQ2, and B11 is the water
            // temperature after taking actualQ1. For example, T1 = 70 with actualQ2 / (c_cp * G1)
            // = 15 gives T11 = 55.
            T11 = T1 - actualQ2 / (c_cp * G1);
            B11 = actualQ1 / (c_cp * Ggvs) + B1;
            G3 = Ggvs + Gc;
            // T41 is the flow-weighted mix of B11 and Tc. For example, B11 = 30 with Ggvs = 2, and
            // Tc = 45 with Gc = 0.5, give (60 + 22.5) / 2.5 = 33.
            T41 = (B11 * Ggvs + Tc * Gc) / G3;
            G2 = G1 + Gco;
            // T21 mixes T11 with the extra heating flow at Tco, and T2 is what remains after
            // actualQ1 is given up across G2. With Gco = 0, T21 equals T11.
            T21 = (G1 * T11 + Gco * Tco) / G2;
            T2 = T21 - actualQ1 / (c_cp * G2);

            GVSCalcParams gvsCalcParam = new GVSCalcParams();
            gvsCalcParam.B1 = B1;
            gvsCalcParam.B11 = B11;
            gvsCalcParam.G1 = G1;
            gvsCalcParam.G2 = G2;
            gvsCalcParam.G3 = G3;
            gvsCalcParam.Gc = Gc;
            gvsCalcParam.Gco = Gco;
            gvsCalcParam.Ggvs = Ggvs;
            gvsCalcParam.P1 = P1;
            gvsCalcParam.P2 = P2;
            gvsCalcParam.P21 = P21;
            gvsCalcParam.P22 = P22;
            // The stored Q1 and Q2 are the requested shares, not the actual loads from GetQ12.
            // ReComputeParameters converts them again.
            gvsCalcParam.Q1 = Q1;
            gvsCalcParam.Q2 = Q2;
            gvsCalcParam.R1 = R1;
            gvsCalcParam.R2 = R2;
            gvsCalcParam.T1 = T1;
            gvsCalcParam.T11 = T11;
            gvsCalcParam.T2 = T2;
            gvsCalcParam.T21 = T21;
            gvsCalcParam.T3 = T3;
            gvsCalcParam.T41 = T41;
            gvsCalcParam.Tc = Tc;
            gvsCalcParam.Tco = Tco;


            // Each selection kind runs only when its flag is true. A null flag counts as false.
            var tPtoPolitic = dataRow["_2pto"] != DBNull.Value ? (bool)dataRow["_2pto"] : false;
            var tMonoPolitic = dataRow["mono"] != DBNull.Value ? (bool)dataRow["mono"] : false;
            var tLowReturn = dataRow["calcPTOWithLowReturn"] != DBNull.Value ? (bool)dataRow["calcPTOWithLowReturn"] : false;
            bool allowChange = (dataRow["allowChange"] != DBNull.Value) ? (bool)dataRow["allowChange"] : false;
            // This adjustment applies only when changes are allowed and a two-step or monoblock
            // kind is requested. Only G1 and the values that depend on it are recomputed. B11, T41
            // and G3 do not depend on G1.
            if (allowChange && (tPtoPolitic | tMonoPolitic))
            {
                if (Gc > 0)
                {
                    // With circulation present, the heating flow is raised to G3, which is Ggvs
                    // plus the circulation flow.
                    G1 = G3;

                    T11 = T1 - actualQ2 / (c_cp * G1);
                    G2 = G1 + Gco;
                    T21 = (G1 * T11 + Gco * Tco) / G2;
                    T2 = T21 - actualQ1 / (c_cp * G2);

                    gvsCalcParam.G1 = G1;
                    gvsCalcParam.G2 = G2;
                    gvsCalcParam.T11 = T11;
                    gvsCalcParam.T2 = T2;
                    gvsCalcParam.T21 = T21;
                }
                else if (Math.Abs(T3 - 65) < 1 && Math.Abs(T1 - 70) < 1 && Math.Abs(G1 - Ggvs) < 0.1)
                {
                    // This case applies when T3 is within 1 of 65, T1 is within 1 of 70 and G1 is
                    // within 0.1 of Ggvs. G1 is then raised by 20 percent, for example from 5 to
                    // 6.
                    double changed = G1 * 0.2;
                    G1 = G1 + changed;

                    T11 = T1 - actualQ2 / (c_cp * G1);
                    G2 = G1 + Gco;
                    T21 = (G1 * T11 + Gco * Tco) / G2;
                    T2 = T21 - actualQ1 / (c_cp * G2);

                    gvsCalcParam.G1 = G1;
                    gvsCalcParam.G2 = G2;
                    gvsCalcParam.T11 = T11;
                    gvsCalcParam.T2 = T2;
                    gvsCalcParam.T21 = T21;
                }
            }
            WebGvsSolution webGvsSolution = new WebGvsSolution();
            // The split is searched only when QDevideManual is present and false. A null value
            // keeps the split given in the row.
            if (dataRow["QDevideManual"] != DBNull.Value && !(bool)dataRow["QDevideManual"])
            {
                // If no split from 50 to 80 percent produces a solution, the web option is reset
                // and the empty result is returned.
                if (!ComputeOptimalSplit_2step(tPtoPolitic, ref gvsCalcParam)) //Обеспечивает заданные условия
                {
                    m_manager.ChangeWebOption(false);
                    return webGvsSolution;
                }
                // This recomputes the temperatures for the split chosen by the search.
                ReComputeParameters(ref gvsCalcParam);
            }

            // Prices and delivery in all three branches are computed for EPDM_160 and AISI_316.
            string EPDM = KitConstant.EPDM_160;
            string AISI = KitConstant.AISI_316;
            int solutionCount = (m_userROL == USER_ROL.SimpleUser) ? KitConstant.SolutionCount_SimpleUser : KitConstant.SolutionCount_Developer;
            // count is shared by the two-step and monoblock loops, so the monoblock kind gets only
            // the slots the two-step kind left unused. The low-return loop increments count but
            // never checks it.
            int count = 0;
            if (tPtoPolitic)//2Pto
            {
                // The hot stage's search index comes from 2stepList2 and the cold stage's from
                // 2stepList1.
                int oneHotIndex = (int)dataRow["2stepList2"];
                int oneColdIndex = (int)dataRow["2stepList1"];
                gvsCalcParam.Search2step1 = oneColdIndex;
                gvsCalcParam.Search2step2 = oneHotIndex;
                // Every pair of cold and hot exchangers is tried, with cold in the outer loop,
                // until solutionCount items exist. For example, a limit of 5 with 2 cold and 4 hot
                // yields 4 pairs for the first cold exchanger and 1 for the second.
                if (this.TwoStepSolution(out Solver hotsolution, out Solver coldsolution, gvsCalcParam))
                {
                    TrimSolution(dataRow, hotsolution.Solution, 100);
                    TrimSolution(dataRow, coldsolution.Solution, 100);
                    foreach (HotExchanger cold in coldsolution.Solution)
                    {
                        if (count == solutionCount)
                        {
                            break;
                        }
                        HotRecord re2 = cold.GetRecord(0);
                        double price2 = this.ComputePrice(cold, ref re2, EPDM, AISI);
                        // The cold exchanger's tables and price are built once and shared by all
                        // of its pairs.
                        TwoTables tables2 = this.GetGVSTwoTables(ref dataRow, cold, coldsolution, gvsCalcParam.Q1, gvsCalcParam.Q2);

                        foreach (HotExchanger he in hotsolution.Solution)
                        {
                            if (count == solutionCount)
                            {
                                break;
                            }
                            WebGvsItem item = new WebGvsItem();
                            HotRecord re1 = he.GetRecord(0);
                            TwoTables tables1 = this.GetGVSTwoTables(ref dataRow, he, hotsolution, gvsCalcParam.Q1, gvsCalcParam.Q2);
                            item.tables2 = tables2;
                            item.tables1 = tables1;
                            double price1 = this.ComputePrice(he, ref re1, EPDM, AISI);
                            item.price = price1 + price2;
                            item.description = this.GetDescription(cold, he);


                            Int32 plates1 = re1.plates;
                            Int32 plates2 = re2.plates;
                            int delivery2 = cold.GetDelivery(plates2, KitConstant.AISI_316, EPDM, m_nMaxPowerIndex, 0, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);
                            int delivery1 = he.GetDelivery(plates1, KitConstant.AISI_316, EPDM, m_nMaxPowerIndex, 0, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice); // Мы храним информацию о delivery для каждого ППТО, но в решении все ППТО объеденены в одной строке (Этим и занимается функция). Поэтому столбец с информацией о delivery мы заполняем самым последним (самым загруженным по сроку изготовления) значением.
                            item.delivery = Math.Max(delivery1, delivery2);
                            webGvsSolution.AddTwoStepItem(item);
                            count++;

                        }
                    }
                    // Sort is called with 0 here, 1 after the monoblock items and 2 after the
                    // low-return items, matching the Add method each branch uses.
                    webGvsSolution.Sort(0);
                }
            }



            // This branch uses the same pairing as the two-step one, but keeps only pairs that
            // pass IsMonoblockSolutionValid. Price, frame length and weight are computed for the
            // combined plate count.
            if (tMonoPolitic)//Mono
            {
                int monoIndex = (int)dataRow["monoList"];
                gvsCalcParam.SearchMono = monoIndex;
                if (this.MonoblockSolution(out Solver hotsolution, out Solver coldsolution, gvsCalcParam))
                {
                    TrimSolution(dataRow, hotsolution.Solution, 100);
                    TrimSolution(dataRow, coldsolution.Solution, 100);
                    foreach (HotExchanger cold in coldsolution.Solution)
                    {
                        if (count == solutionCount)
                        {
                            break;
                        }
                        HotRecord re2 = cold.GetRecord(0);
                        TwoTables tables2 = this.GetGVSTwoTables(ref dataRow, cold, coldsolution, gvsCalcParam.Q1, gvsCalcParam.Q2);

                        foreach (HotExchanger he in hotsolution.Solution)
                        {
                            if (count == solutionCount)
                                break;
                            if (Solver.IsMonoblockSolutionValid(he, cold, hotsolution.MaxPowerIndex))
                            {
                                WebGvsItem item = new WebGvsItem();
                                HotRecord re1 = he.GetRecord(0);
                                TwoTables tables1 = this.GetGVSTwoTables(ref dataRow, he, hotsolution, gvsCalcParam.Q1, gvsCalcParam.Q2);
                                item.tables2 = tables2;
                                item.tables1 = tables1;


                                int plates1 = re1.plates;
                                int plates2 = re2.plates;
                                // crmrow1 is the row of the hot item's web table and crmrow2 the
                                // row of its CRM table. The length goes only into the web row,
                                // while the weight goes into both.
                                var crmrow1 = tables1.webTable.Rows[0];
                                var crmrow2 = tables1.crmTable.Rows[0];

                                int frameLength = GetLengthForMonoblock(he, plates1 + plates2);
                                crmrow1["ptoLength"] = frameLength;
                                double netWeight = ComputeWeightForMonoblock(he, this.MaxPowerIndex, ref re1, ref re2, m_bFlanceInclude, plates1 + plates2, m_flangeHot, m_flangeCold, m_dtPrice);
                                crmrow1["NetWeight"] = netWeight;
                                crmrow2["NetWeight"] = netWeight;


                                item.price = ComputePriceForMonoblock(he, plates1, plates2, m_nMaxPowerIndex, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice, m_EURO);
                                item.description = this.GetDescription(cold, he);
                                int delivery2 = cold.GetDelivery(plates2, KitConstant.AISI_316, EPDM, m_nMaxPowerIndex, 0, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice);
                                int delivery1 = he.GetDelivery(plates1, KitConstant.AISI_316, EPDM, m_nMaxPowerIndex, 0, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice); // Мы храним информацию о delivery для каждого ППТО, но в решении все ППТО объеденены в одной строке (Этим и занимается функция). Поэтому столбец с информацией о delivery мы заполняем самым последним (самым загруженным по сроку изготовления) значением.
                                item.delivery = Math.Max(delivery1, delivery2);
                                webGvsSolution.AddMonoItem(item);
                                count++;

                            }

                        }
                    }
                    webGvsSolution.Sort(1);
                }
            }

            if (tLowReturn)//С обратным понижением
            {
                int lowIndex = (int)dataRow["lowList"];
                gvsCalcParam.SearchLow = lowIndex;
                // This branch uses a single hot solver with no pairing. It is trimmed to
                // solutionCount, and each exchanger becomes one item priced and dated on its own.
                if (this.LowSolution(out Solver hotsolution, gvsCalcParam))
                {
                    TrimSolution(dataRow, hotsolution.Solution, solutionCount);
                    foreach (HotExchanger he in hotsolution.Solution)
                    {
                        WebGvsItem item = new WebGvsItem();
                        HotRecord re1 = he.GetRecord(0);
                        TwoTables tables1 = this.GetGVSTwoTables(ref dataRow, he, hotsolution, gvsCalcParam.Q1, gvsCalcParam.Q2);
                        item.tables1 = tables1;
                        double price1 = this.ComputePrice(he, ref re1, EPDM, AISI);
                        item.price = price1;
                        item.description = he.GetStringSolution(m_nMaxPowerIndex);
                        int plates1 = re1.plates;
                        item.delivery = he.GetDelivery(plates1, KitConstant.AISI_316, EPDM, m_nMaxPowerIndex, 0, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice); // Мы храним информацию о delivery для каждого ППТО, но в решении все ППТО объеденены в одной строке (Этим и занимается функция). Поэтому столбец с информацией о delivery мы заполняем самым последним (самым загруженным по сроку изготовления) значением.


                        webGvsSolution.AddLowReverseItem(item);
                        count++;
                    }
                    webGvsSolution.Sort(2);
                }
            }

            m_manager.ChangeWebOption(false);
            return webGvsSolution;
        }



        /// <summary>
        /// Applies the balance equations to the stored split and writes T11, B11, T41, T21 and T2
        /// back. G2 and G3 are computed only locally. Returns true only when the temperatures are
        /// in a workable order. For example, T1 = 70, T3 = 60, B1 = 5, B11 = 40, T11 = 55, T41 =
        /// 42, T21 = 55 and T2 = 30 pass.
        /// </summary>
        private bool ReComputeParameters(ref GVSCalcParams gvsCalcParam)
        {
            double Ggvs = gvsCalcParam.Ggvs, Gc = gvsCalcParam.Gc;
            double a1 = (gvsCalcParam.T3 - gvsCalcParam.B1) * c_cp * Ggvs;
            double a2 = (gvsCalcParam.T3 - gvsCalcParam.Tc) * c_cp * Gc;
            double Q1;
            double Q2;
            // The stored shares are converted into actual loads the same way WebGVS converts them,
            // so a recompute matches the first calculation for the same split.
            KitConstant.GetQ12(gvsCalcParam.Q1, gvsCalcParam.Q2, a1, a2, out Q1, out Q2);


            double T11 = gvsCalcParam.T1 - Q2 / (c_cp * gvsCalcParam.G1);
            double B11 = Q1 / (c_cp * Ggvs) + gvsCalcParam.B1;

            double G3 = Ggvs + Gc;
            double T41 = (B11 * Ggvs + gvsCalcParam.Tc * Gc) / G3;
            double G2 = gvsCalcParam.G1 + gvsCalcParam.Gco;
            double T21 = (gvsCalcParam.G1 * T11 + gvsCalcParam.Gco * gvsCalcParam.Tco) / G2;
            double T2 = T21 - Q1 / (c_cp * G2);

            gvsCalcParam.T11 = T11;
            gvsCalcParam.B11 = B11;
            gvsCalcParam.T41 = T41;
            gvsCalcParam.T21 = T21;
            gvsCalcParam.T2 = T2;

            bool isOk = false;
            if (gvsCalcParam.T1 > gvsCalcParam.T3 && gvsCalcParam.T41 < gvsCalcParam.T11
                && gvsCalcParam.T1 > gvsCalcParam.T11 && gvsCalcParam.T3 > gvsCalcParam.B11
                && gvsCalcParam.T21 > gvsCalcParam.B11
                && gvsCalcParam.B1 < gvsCalcParam.T2
                && gvsCalcParam.T2 < gvsCalcParam.T21
                && gvsCalcParam.B11 > gvsCalcParam.B1)
                isOk = true;
            return isOk;
        }

        /// <summary>
        /// Returns the lowest price in the solver's list, using EPDM_160 and AISI_316. An empty
        /// list returns Double.MaxValue.
        /// </summary>
        private double GetMinPriceFor2steps(Solver_Base solver)
        {
            double min = Double.MaxValue;
            foreach (HotExchanger he in solver.Solution)
            {
                HotRecord re = he.GetRecord(0);
                double price = this.ComputePrice(he, ref re, KitConstant.EPDM_160, KitConstant.AISI_316);
                if (price < min)
                    min = price;
            }
            return min;
        }

        /// <summary>
        /// Adds the cheapest hot and cold prices. When the hot minimum already exceeds goalPrice, 1
        /// is used in place of the cold price, which avoids pricing the cold list. For example, a
        /// goal of 1000 and a hot minimum of 1200 give 1201, which the caller rejects.
        /// </summary>
        private double TwoMinIndex(Solver_Base solver1, Solver_Base solver2, double goalPrice)
        {
            double min1 = GetMinPriceFor2steps(solver1);
            double min2 = min1 > goalPrice ? 1 : GetMinPriceFor2steps(solver2);
            return min1 + min2;
        }

        /// <summary>
        /// Tries hot-stage shares from 50 to 80 percent, 31 splits, with the cold stage taking the
        /// rest. Each split that passes ReComputeParameters and yields solutions is priced. Ties go
        /// to the later split because of &lt;=. The best split is written back. When none works,
        /// the last tried values, 80 and 20, stay in the parameters.
        /// </summary>
        private bool ComputeOptimalSplit_2step(bool b2step, ref GVSCalcParams gvsCalcParam)
        {
            double globmin = Double.MaxValue;
            double cur = 0;
            int globindex = -1;

            int curX1, curX2;
            bool success = false;

            for (int curGlobal = 50; curGlobal <= 80; curGlobal++)
            {
                curX1 = curGlobal;
                curX2 = 100 - curX1;
                gvsCalcParam.Q1 = curX1;
                gvsCalcParam.Q2 = curX2;
                if (ReComputeParameters(ref gvsCalcParam))
                {
                    Solver curHotsolution, curColdsolution;
                    if (b2step ?
                            TwoStepSolution(out curHotsolution, out curColdsolution, gvsCalcParam)
                        :
                            MonoblockSolution(out curHotsolution, out curColdsolution, gvsCalcParam)
                    )
                    {
                        // The two-step kind passes the running best so pricing can stop early. The
                        // monoblock kind prices valid monoblock pairs.
                        cur = b2step ? TwoMinIndex(curHotsolution, curColdsolution, globmin) : MonoMinIndex(curHotsolution, curColdsolution);
                        if (cur <= globmin)
                        {
                            globmin = cur;
                            globindex = curGlobal;
                            success = true;
                        }
                    }
                }
            }

            // Any stored index is at least 50, so this holds whenever a split succeeded.
            if (globindex > 0)
            {
                curX1 = globindex;
                curX2 = 100 - curX1;

                gvsCalcParam.Q1 = curX1;
                gvsCalcParam.Q2 = curX2;
            }

            return success;
        }

        /// <summary>
        /// For each monoblock name, takes the first exchanger in each list whose ToString equals
        /// that name. Only pairs found in both lists that pass IsMonoblockSolutionValid are priced.
        /// Returns Double.MaxValue when there are none.
        /// </summary>
        private double MonoMinIndex(Solver_Base solver1, Solver_Base solver2)
        {
            double min = Double.MaxValue;
            ArrayList monoNamesList = new ArrayList(new Utility.MonoblockList().GetList());
            for (int i = 0; i < monoNamesList.Count; i++)
            {
                string name = (string)monoNamesList[i];
                var he1 = solver1.Solution.ToArray().FirstOrDefault((object h) => { return h.ToString() == name; }) as HotExchanger;
                if (he1 != null)
                {
                    var he2 = solver2.Solution.ToArray().FirstOrDefault((object h) => { return h.ToString() == name; }) as HotExchanger;
                    if (he2 != null)
                    {
                        if (IsMonoblockSolutionValid(he1, he2, solver1.MaxPowerIndex))
                        {
                            HotRecord re1 = he1.GetRecord(0);
                            HotRecord re2 = he2.GetRecord(0);
                            Int32 plates1 = re1.plates;
                            Int32 plates2 = re2.plates;
                            double price = ComputePriceForMonoblock(he1, plates1, plates2, solver1.MaxPowerIndex, m_bFlanceInclude, m_flangeHot, m_flangeCold, m_dtPrice, m_EURO);
                            if (price < min)
                                min = price;
                        }
                    }
                }
            }
            return min;
        }

        /// <summary>
        /// Looks up the frame length in L16 for the combined plate count. The 1-based frame index
        /// is clamped to between 1 and the array length. For example, with 4 lengths, index 6
        /// returns lengthArr[3] and index 0 returns lengthArr[0].
        /// </summary>
        private int GetLengthForMonoblock(HotExchanger he, int Count)
        {
            int[] lengthArr = he.Features.L16;
            int nFrameIndex1 = he.GetFrameIndex(1, Count, m_nMaxPowerIndex, KitConstant.TK);

            if (nFrameIndex1 > lengthArr.Length)
                nFrameIndex1 = lengthArr.Length;

            if (nFrameIndex1 < 1)
            {
                nFrameIndex1 = 1;
            }
            return lengthArr[nFrameIndex1 - 1];
        }
    }

}
