/*
 * Turns a heat-exchanger calculation request into at most ten PrimarySolution results. Calculate
 * picks a branch by OL.CalcType and validates and fills solver state. It then either runs
 * StandartSolution to search designs, or runs BaseValidateProcess on one exchanger chosen by
 * index. PrepareSolution passes every resulting HotExchanger through ConvertHexToPrimarySolution,
 * which combines its first HotRecord with solver fields (T1–T4, Q, G1, G2, media indices,
 * MaxPowerIndex), then sorts by price and trims. The lookup helpers and GetMaxPlanes read the
 * shared exchanger list and frame tables these steps depend on.
 */
using TalveNex;
using PhisicsDependency;
using Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GalsaVan
{
    /// <summary>
    /// Решатель 2 - Инженерный расчет
    /// </summary>
    public partial class Solver : Solver_Base
    {

        #region Свойства
        /// <summary> 
        /// Температура входа холодного теплоносителя
        /// </summary>
        [HeatBalanceAttribute("T3", "Температура входа по холодной стороне задана не корректно")]
        public double T3
        {
            get { return m_T3; }
            set { m_T3 = value; }
        }
        /// <summary>
        /// Температура выхода холодного теплоносителя
        /// </summary>
        [HeatBalanceAttribute("T4", "Температура выхода по холодной стороне задана не корректно")]
        public double T4
        {
            // ConvertHexToPrimarySolution copies T4 into every result. The validating branches of
            // Calculate overwrite it first, from the computed record or from OL.T4, so the
            // reported outlet temperature is the one that calculation produced.
            get { return m_T4; }
            set { m_T4 = value; }
        }
        /// <summary>
        /// Отклонение от нормы в процентах
        /// </summary>
        public double OutDQ
        {
            get { return m_outDQ; }
            set { m_outDQ = value; }
        }
        /// <summary>
        /// Фактическая мощность
        /// </summary>
        public double dQ
        {
            // Copied into PrimarySolution.XX by ConvertHexToPrimarySolution, while the record's
            // own OutDQ goes to X.
            get { return m_dQ; }
            set { m_dQ = value; }
        }
        /// <summary>
        /// Средняя температура
        /// </summary>
        public double Ts
        {
            get { return m_Ts; }
            set { m_Ts = value; }
        }
        /// <summary>
        /// Проводимость (теплопроводность, удельная теплопроводность)
        /// </summary>
        public double LambdaP
        {
            get { return m_lambdaP; }
            set { m_lambdaP = value; }
        }
        /// <summary>
        /// Теплопроводность горячего теплоносителя
        /// </summary>
        public double LambdaHot
        {
            get { return m_lambdaHot; }
            set { m_lambdaHot = value; }
        }
        /// <summary>
        /// Теплопроводность холодного теплоносителя
        /// </summary>
        public double LambdaCold
        {
            get { return m_lambdaCold; }
            set { m_lambdaCold = value; }
        }
        /// <summary>
        /// Плотность горячего теплоносителя
        /// </summary>
        public double RoHot
        {
            get { return m_RoHot; }
            set { m_RoHot = value; }
        }
        /// <summary>
        /// Плотность холодного теплоносителя
        /// </summary>
        public double RoCold
        {
            get { return m_RoCold; }
            set { m_RoCold = value; }
        }
        /// <summary>
        /// Кинематичекая вязкость горячего теплоносителя
        /// </summary>
        public double VfHot
        {
            get { return m_VfHot; }
            set { m_VfHot = value; }
        }
        /// <summary>
        /// Кинематичекая вязкость холодного теплоносителя
        /// </summary>
        public double VfCold
        {
            get { return m_VfCold; }
            set { m_VfCold = value; }
        }
        /// <summary>
        /// Вязкость по стенке горячего теплоносителя
        /// </summary>
        public double VwHot
        {
            get { return m_VwHot; }
            set { m_VwHot = value; }
        }
        /// <summary>
        /// Вязкость по стенке холодного теплоносителя
        /// </summary>
        public double VwCold
        {
            get { return m_VwCold; }
            set { m_VwCold = value; }
        }
        /// <summary>
        /// Дельта теплоемкости (Cp) горячего теплоносителя (правила:3.3.-3.7)
        /// </summary>
        public double CpHot
        {
            get { return m_CpHot; }
            set { m_CpHot = value; }
        }
        /// <summary>
        /// Дельта теплоемкости (Cp) холодного теплоносителя (правила:3.3.-3.7)
        /// </summary>
        public double CpCold
        {
            get { return m_CpCold; }
            set { m_CpCold = value; }
        }
        /// <summary>
        /// Потеря давления по горячему каналу
        /// </summary>
        public double DeltaPHot
        {
            get { return m_deltaPHot; }
            set { m_deltaPHot = value; }
        }
        /// <summary>
        ///Потеря давления по холодному каналу
        /// </summary>
        public double DeltaPCold
        {
            get { return m_deltaPCold; }
            set { m_deltaPCold = value; }
        }
        /// <summary>
        /// Индекс максимально допустимого давления
        /// 0 - 10 bar
        /// 1 - 16 bar
        /// 2 - 25 bar
        /// </summary>
        public int MaxPowerIndex
        {
            // Sets the pressure class for the whole conversion. It indexes KitConstant.KitMaxPower
            // and TestPressure, selects flange data, and is passed to the weight, price, delivery
            // and frame-capacity lookups. The documented range is 0 to 2.
            get { return m_nMaxPowerIndex; }
            set { m_nMaxPowerIndex = value; }
        }
        /// <summary>
        /// Расчетная оборачиваемость
        /// </summary>
        public double Rolt
        {
            get { return m_Rotl; }
            set { m_Rotl = value; }
        }
        /// <summary>
        /// Оболочка по горячей стороне
        /// </summary>
        public string ShellHotName
        {
            get { return m_ShellHotName; }
            set { m_ShellHotName = value; }
        }
        /// <summary>
        /// Оболочка по холодной стороне
        /// </summary>
        public string ShellColdName
        {
            get { return m_ShellColdName; }
            set { m_ShellColdName = value; }
        }
        /// <summary>
        /// Список найденных теплообменников (для последующего поиска нужного)
        /// </summary>
        public ArrayList HotExchangerList
        {
            // Entries are looked up by their ToString or crmName. Calculate fills the list through
            // AddWebAPI when it is empty. PrepareSolution's foreach casts each entry to
            // HotExchanger, so any other type throws InvalidCastException there.
            get { return m_list; }
            set { m_list = value; }
        }
        #endregion

        /// <summary>
        /// Получить характеристики теплообменника по имени
        /// </summary>
        /// <param name="Name">Имя теплообменника</param>
        /// <returns>Характеристики теплообменника</returns>
        public HotFeatures GetHotFeaturesByName(string Name)
        {
            // Matches on ToString rather than Name. FirstOrDefault yields null when nothing
            // matches, so the Features access then throws NullReferenceException.
            return (m_list.ToArray().FirstOrDefault(h => h.ToString() == Name) as HotExchanger).Features;
        }
        /// <summary>
        /// Получить индекс теплообменника (HotECxhanger)
        /// </summary>
        /// <param name="heName">Поиск по имени схемы</param>
        /// <returns></returns>
        public int GetIndexByName(string heName)
        {
            // The match and its position are both taken from the same array copy. First throws
            // InvalidOperationException when no entry's ToString equals heName.
            var array = m_list.ToArray();
            // Найти схему
            var he = array.First(s => s.ToString() == heName) as HotExchanger;
            // Вернуть индекс
            return Array.IndexOf(array, he);
        }
        /// <summary>
        /// Получить по порядковому номеру
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public int GetPheBySimilarNumber(string name)
        {
            // Найти индекс буквы "A" в названии
            var firstDebugNameIndex = name.ToUpper().IndexOf("A");
            // Получить порядковый номер
            var sNumber = firstDebugNameIndex < 0 ? name : name.Substring(0, firstDebugNameIndex);
            // Установить порядковый номер в формат "1" -> "01"
            if (sNumber.Length == 1)
            {
                // For example "5A12" gives index 1 and prefix "5", padded to "05", while "12" has
                // no A and stays "12". A name starting with A gives an empty prefix, which is left
                // unpadded.
                sNumber = "0" + sNumber;
            }
            // Разобрать список по свойству CrmName
            var array = m_list.ToArray();
            // The padded form must equal crmName exactly; First throws InvalidOperationException
            // if no exchanger has it.
            var he = array.First(s => (s as HotExchanger).crmName == sNumber) as HotExchanger;
            return Array.IndexOf(array, he);
        }
        /// <summary>
        /// Получить максимальное количество каналов для данного ПТО по DyHot и DyCold
        /// </summary>
        /// <param name="he">Теплообменник</param>
        /// <returns>Максимальное количество пластин</returns>
        public int GetMaxPlanes(HotExchanger he, int nPlanes, int nMaxPowerIndex, string config)
        {
            // For PTOType 0 the result is the upper bound of the frame range holding nPlanes. For
            // other types it comes from the TP split, or is nPlanes itself.
            int nResult = 0;
            if (he.PTOType == 0)
            {
                int[] nLow; 
                int[] nHigh;
                if (m_xgmNames.XGM_050 == he.Name && config == KitConstant.TK)
                {
                    // Fixed frame ranges for XGM_050 in TK configuration; nMaxPowerIndex is
                    // ignored here.
                    nLow = new int[] { 0, 21, 49, 77, 105, 133, 163 };
                    nHigh = new int[] { 20, 48, 76, 104, 132, 162, 190 };
                }
                else
                {
                    // Otherwise the exchanger's own frame tables are used for the pressure class:
                    // 0 selects the 10 set, 1 the 16 set, and any other value the 25 set.
                    nLow = (nMaxPowerIndex == 0 ? he.LowFrame10 : (nMaxPowerIndex == 1 ? he.LowFrame16 : he.LowFrame25));
                    nHigh = (nMaxPowerIndex == 0 ? he.HighFrame10 : (nMaxPowerIndex == 1 ? he.HighFrame16 : he.HighFrame25));
                }
                int ND = nPlanes;
                // Every range is checked, and a later match overwrites an earlier one. With the
                // fixed table, 50 plates fall in 49..76 and give 76, and 20 plates give 20.
                for (int i = 0; i < nLow.Length; i++)
                {
                    if (nLow[i] <= ND && ND <= nHigh[i])
                    {
                        nResult = nHigh[i];
                    }
                }
                // When nPlanes lies in no range, the last upper bound is used: 200 plates with the
                // fixed table give 190.
                if (nResult == 0)
                {
                    nResult = nHigh[nHigh.Length - 1];
                }
            }
            else
            {
                // With a negative TP.SolutionIndex the requested count is returned unchanged.
                // Otherwise GetPlateSplit gives the count for that index.
                if (he.TP.SolutionIndex < 0)
                {
                    nResult = nPlanes;
                }
                else
                {
                    var index = he.TP.SolutionIndex;
                    nResult = he.TP.GetPlateSplit(index);
                }
            }
            return nResult;
        }
        /// <summary>
        /// Индекс материала ПТА по горячей стороне из СПИФИ
        /// </summary>
        public int ShellHotIndex
        {
            get { return m_ShellHotIndex; }
            set
            {
                m_ShellHotIndex = value;
            }
        }
        /// <summary>
        /// Индекс материала ПТА по холодной стороне из СПИФИ
        /// </summary>
        public int ShellColdIndex
        {
            get { return m_ShellColdIndex; }
            set { m_ShellColdIndex = value; }
        }
        /// <summary>
        /// Поправка на ПТА по горячей стороне
        /// </summary>
        public int ShellHotProc
        {
            get { return m_ShellHotProc; }
            set { m_ShellHotProc = value; }
        }
        /// <summary>
        /// Поправка на ПТА по холодной стороне
        /// </summary>
        public int ShellColdProc
        {
            get { return m_ShellColdProc; }
            set { m_ShellColdProc = value; }
        }
        /// <summary>
        /// Представление в базе данных
        /// </summary>
        public string connectionToDbString
        {
            get { return m_connectionToDbString; }
            set { m_connectionToDbString = value; }
        }
        /// <summary>
        /// Идентификатор среды по горячей стороне (среда ShellHotIndex в менеджере)
        /// </summary>
        public Guid mediumHotGuid
        {
            // An unparsable guid string yields Guid.Empty, because TryParse sets its out value to
            // the default on failure. The setter works the other way, storing whatever index the
            // manager reports for the guid into m_ShellHotIndex.
            get { Guid id; Guid.TryParse(m_manager[m_ShellHotIndex].guid, out id); return id; }
            set { m_ShellHotIndex = m_manager.GetIndexByGuid(value); }
        }
        /// <summary>
        /// Идентификатор среды по холодной стороне (среда ShellColdIndex в менеджере)
        /// </summary>
        public Guid mediumColdGuid
        {
            // Same scheme for the cold side, through m_ShellColdIndex.
            get { Guid id; Guid.TryParse(m_manager[m_ShellColdIndex].guid, out id); return id; }
            set { m_ShellColdIndex = m_manager.GetIndexByGuid(value); }
        }
        /// <summary>
        /// Количество ходов схемы
        /// </summary>
        public int pass { get; set; } = 1;
        /// <summary>
        /// Ограничение по количеству ходов
        /// </summary>
        public int passFilter { get; set; }
        /// <summary>
        /// Из HotExchanger в PrimarySolution
        /// </summary>
        /// <param name="OL">Параметры ручной настройки</param>
        /// <param name="he">Теплообменник</param>
        private PrimarySolution ConvertHexToPrimarySolution(CalculateParameters OL, TalveNex.HotExchanger he)
        {
            // Builds one result from the exchanger's first HotRecord and the solver's current
            // state. OL supplies measure units, material IDs, the calculation type and optional
            // Q/G1/G2 overrides. Its ID strings must be valid GUIDs, or the Guid constructor and
            // Guid.Parse throw.
            var primary = new PrimarySolution();
            #region Тепловые среды, их расчетные параметры
            // Only record 0 is read. Port velocities, pressure drops, LMTD, heat transfer factors,
            // plate count and arrangement all come from it.
            var record = he.GetRecord(0);
            primary.SetHotRecord(record);

            // Channel velocities come from the exchanger's solution fields, port velocities from
            // the record.
            primary.velocityInHotChannels = he.solutionVelInChannelHot;
            primary.velocityInColdChannels = he.solutionVelInChannelCold;
            primary.velocityInHotPorts = record.WPHot;
            primary.velocityInColdPorts = record.WPCold;
            // Nominal bores are the Dy values times 1000, rounded: a DyHot of 0.065 becomes 65.
            primary.dnHot = Math.Round(he.DyHot * 1000);
            primary.dnCold = Math.Round(he.DyCold * 1000);
            #endregion
            #region Обозначение измерений и констант
            // Теплопередача
            var qc = new QMeasureManager();
            // Перепад давлений
            var rc = new RMeasureManager(0);
            // Расход
            var gc = new GMeasureManager(0);
            // Пластины (материал)
            var pm = new PlaneManager(false);
            primary.QMeasureId = new Guid(OL.QMeasureID);
            primary.GMeasureId = new Guid(OL.GMeasureID);
            primary.RMeasureId = new Guid(OL.RMeasureID);
            #endregion
            #region Гидравлика
            // КГС/кв.см
            var kgsPerSquareCm = new Guid("2c54073f-2444-4f5b-b5eb-796185c7c2ee");
            // All four drops are converted to the fixed unit above regardless of OL.RMeasureID,
            // which is only stored as RMeasureId.
            primary.pressureDropInHotChannels = rc.ConvertFromSiTo(record.dPcHot, kgsPerSquareCm);
            primary.pressureDropInColdChannels = rc.ConvertFromSiTo(record.dPcCold, kgsPerSquareCm);
            primary.pressureDropInHotPorts = rc.ConvertFromSiTo(record.dPpHot, kgsPerSquareCm);
            primary.pressureDropInColdPorts = rc.ConvertFromSiTo(record.dPpCold, kgsPerSquareCm);
            #endregion
            #region Штуцера
            // Flange data is filled only when flanges are included, he.connection is 2 and PTOType
            // is 0; otherwise the nipple and gasket fields keep their defaults. Both sides receive
            // the same flange and gasket guids.
            if (m_bFlanceInclude && he.connection == 2 && he.PTOType == 0)
            {
                var flange = new FlangeAssortment();
                var indexFlange = he.GetFlangeGuid(this.MaxPowerIndex, flange.blackFlange, m_dtPrice, 0);
                primary.hotSideNipples = primary.coldSideNipples = indexFlange;
                var wrapperGuid = he.GetFlangeWrapperGuid(this.MaxPowerIndex, m_dtPrice);
                primary.hotFlangeBwnGasket = primary.coldFlangeBwnGasket = wrapperGuid;
            }
            #endregion
            #region Расчетные параметры
            // An empty OL.Q means the solver's SI value is converted to the chosen unit, while a
            // non-empty one is taken as already in that unit. Double.TryParse leaves 0 on failure,
            // so unparsable text yields 0 rather than an error.
            if (string.IsNullOrEmpty(OL.Q))
            {
                primary.Q = qc.ConvertFromSiTo(this.Q, primary.QMeasureId);
            }
            else
            {
                double dbValue;
                Double.TryParse(OL.Q, out dbValue);
                primary.Q = dbValue;
            }
            // G1 and G2 follow the same rule as Q, using the flow unit from OL.GMeasureID.
            if (string.IsNullOrEmpty(OL.G1))
            {
                primary.G1 = gc.ConvertFromSiTo(this.G1, primary.GMeasureId);
            }
            else
            {
                double dbValue;
                Double.TryParse(OL.G1, out dbValue);
                primary.G1 = dbValue;
            }
            if (string.IsNullOrEmpty(OL.G2))
            {
                primary.G2 = gc.ConvertFromSiTo(this.G2, primary.GMeasureId);
            }
            else
            {
                double dbValue;
                Double.TryParse(OL.G2, out dbValue);
                primary.G2 = dbValue;
            }
            // Temperatures are read from the solver, so callers must set or overwrite T1–T4 before
            // PrepareSolution runs.
            primary.T1 = T1;
            primary.T2 = T2;
            primary.T3 = T3;
            primary.T4 = T4;
            primary.lmtd = record.dT;
            // The plate material chosen in OL is looked up for its name, which drives thickness,
            // weight, price and delivery below.
            var cond = pm.GetAssortment(new Guid(OL.PlateMaterialID));
            primary.plateThickness = GetDeltaP(ref he, cond.name);
            // Both coefficients are scaled by 0.86: a Ki of 5000 gives 4300.
            primary.heatTransfetFactor = record.Ki * 0.86;
            primary.calcTransferRate = record.Kc * 0.86;
            primary.platesNum = record.plates;
            // Design and test pressure are taken from KitConstant tables by the solver's pressure
            // class index.
            primary.P = KitConstant.KitMaxPower[this.MaxPowerIndex];
            primary.testPressure = KitConstant.TestPressure[this.MaxPowerIndex];

            var wras = new FlangeAssortment();
            // This default flange is passed for both sides to weight, price and delivery,
            // independent of the flange guid stored for the nipples above.
            var defaultFlange = wras.GetDefault();

            // Weight, like price and delivery below, depends on the gasket name m_Wrapper, the
            // flange inclusion flag and the price table m_dtPrice.
            primary.nettoWeight = he.GetWeight(record.plates, cond.name, m_Wrapper, this.MaxPowerIndex, 0, m_bFlanceInclude, defaultFlange, defaultFlange, m_dtPrice);

            int nLength, nWidth, nHeight;
            GetCommonSize(he, out nLength, out nWidth, out nHeight);
            primary.ptoLength = nLength;
            primary.ptoWidth = nWidth;
            primary.ptoHeight = nHeight;
            // nPassNumber is always 1 here, so GetN12 receives plates minus one: 21 plates give 20
            // channels to split into hot and cold counts.
            int nPassNumber = 1;
            int nNumber = record.plates;
            int nHotChannelCount;
            int nColdChannelnt;
            KitConstant.GetN12(nPassNumber == 1 ? nNumber - 1 : nNumber, out nHotChannelCount, out nColdChannelnt);
            primary.AssemblingHotChannels = record.assemblingHotChannels;
            primary.AssemblingColdChannels = record.assemblingColdChannels;
            // Each volume is per-channel volume times channel count times 1000; for example 0.0001
            // per channel over 10 channels gives 1.0.
            var channelVolumeHot = he.ChannelVolumeHot * nHotChannelCount * 1000.0;
            var channelVolumeCold = he.ChannelVolumeCold * nColdChannelnt * 1000.0;
            primary.liquidVolumeHot = channelVolumeHot;
            primary.liquidVolumeCold = channelVolumeCold;
            primary.liquidVolume = channelVolumeHot + channelVolumeCold;
            primary.price = he.GetPrice(record.ChannelType, record.plates, cond.name, m_Wrapper, this.MaxPowerIndex, this.plateThicknessIndex, m_bFlanceInclude, defaultFlange, defaultFlange, m_dtPrice, this.EURO, null, null, record.Configure, record.pass);
            primary.delivery = he.GetDelivery(record.plates, cond.name, m_Wrapper, this.MaxPowerIndex, this.plateThicknessIndex, m_bFlanceInclude, defaultFlange, defaultFlange, m_dtPrice);
            primary.solution = he.GetStringSolution(this.MaxPowerIndex);
            primary.square = record.Square;
            // Media are read from the manager by the solver's shell indices, the same ones
            // mediumHotGuid and mediumColdGuid read and write.
            var eHot = m_manager[ShellHotIndex];
            var eCold = m_manager[ShellColdIndex];
            Guid eHotId;
            // A medium whose guid string does not parse is reported as Guid.Empty, while its Name
            // is still copied below.
            if (Guid.TryParse(eHot.guid, out eHotId))
            {
                primary.EnvironmentHotId = eHotId;
            }
            else
            {
                primary.EnvironmentHotId = Guid.Empty;
            }
            Guid eColdId;
            if (Guid.TryParse(eCold.guid, out eColdId))
            {
                primary.EnvironmentColdId = eColdId;
            }
            else
            {
                primary.EnvironmentColdId = Guid.Empty;
            }
            primary.EnvironmentHotString = eHot.Name;
            primary.EnvironmentColdString = eCold.Name;
            primary.PercentHot = ShellHotProc;
            primary.PercentCold = ShellColdProc;
            // Guid.Parse throws FormatException for a malformed material ID. The display strings
            // come from solver fields, not from OL.
            primary.PlateMaterialID = Guid.Parse(OL.PlateMaterialID);
            primary.PlateMaterialString = m_plateMaterial;
            primary.GasketMaterialID = Guid.Parse(OL.GasketMaterialID);
            primary.GasketMaterialString = m_Wrapper;
            primary.FrameType = he.FrameType;
            // The result always reports a single pass, whatever record.pass holds.
            primary.pass = 1;
            primary.XX = dQ;
            primary.X = record.OutDQ;
            #region Рейтинги
            primary.crmPheType = he.crmPtoType;
            primary.crmName = he.crmName;
            primary.T = this.maxT;
            // For unmixed packs, the channel type is written out, and it is converted to XGM
            // notation for the XGM, XG, Dorrevia and XB model families.
            if (record.Mixed == false)
            {
                if (he.PTOType == 0)
                {
                    if (m_xgmNames.IsIn(he.Name) || m_xgNames.IsIn(he.Name))
                    {
                        primary.arrangement = KitConstant.ConvertChannelToXGM(record.ChannelType.ToString());
                    }
                    else
                    {
                        primary.arrangement = record.ChannelType.ToString();
                    }
                }

                else
                {
                    // Exchangers with non-zero PTOType are checked against the Dorrevia and XB
                    // name sets, built on each call, in place of the XGM and XG sets.
                    DorreviaName danName = new DorreviaName();
                    XB_Names xbNames = new XB_Names();

                    if (danName.IsIn(he.Name)
                        || xbNames.IsIn(he.Name))
                    {
                        primary.arrangement = KitConstant.ConvertChannelToXGM(record.ChannelType.ToString());
                    }
                    else
                    {
                        primary.arrangement = record.ChannelType.ToString();
                    }
                }
            }
            else
            {
                // Mixed packs report the configuration string plus the first channel type's share
                // of all channels as a percent.
                primary.arrangement = record.Configure;
                double fProc;
                // When the first channel type is TK, its count comes from ChannelCount_TM;
                // otherwise ChannelsCount is used.
                if (record.ChannelType1 == Channel.TK)
                {
                    // record.plates must exceed 1. With 21 plates and 7 channels the share is 7 /
                    // 20 * 100 = 35. At exactly one plate the divisor is 0, the result is infinity
                    // or NaN, and Convert.ToInt32 throws OverflowException.
                    fProc = ((double)record.ChannelCount_TM / (double)(record.plates - 1)) * 100;
                }
                else
                {
                    fProc = ((double)record.ChannelsCount / (double)(record.plates - 1)) * 100;
                }
                // Convert.ToInt32 rounds to nearest with ties to even, so 12.5 becomes 12. The
                // value is then held to 1..99, so a mixed pack never shows 0 or 100 percent.
                int procAA = Convert.ToInt32(fProc);
                if (procAA < 1)
                    procAA = 1;
                if (procAA > 99)
                    procAA = 99;
                primary.percent = procAA;
            }
            primary.square = record.Square;
            // Frame capacity comes from the record's plate count and its Configure string, which
            // selects the fixed XGM_050 table when it equals KitConstant.TK.
            primary.maxPlateCount = GetMaxPlanes(he, record.plates, this.MaxPowerIndex, record.Configure);
            
            // Each calculation type is accepted either as its enum member name or as its numeric
            // value written as text. A string matching none of them leaves calcType unassigned
            // here.
            if (OL.CalcType == CalculationType.Standart_Liquid_Liquid.ToString()
                || OL.CalcType == Convert.ToInt32(CalculationType.Standart_Liquid_Liquid).ToString())
            {
                primary.calcType = CalculationType.Standart_Liquid_Liquid;
            }
            else if (OL.CalcType == CalculationType.Validate_Liquid_Liquid.ToString()
                || OL.CalcType == Convert.ToInt32(CalculationType.Validate_Liquid_Liquid).ToString())
            {
                primary.calcType = CalculationType.Validate_Liquid_Liquid;
            }
            else if (OL.CalcType == CalculationType.Validate_Liquid_Liquid_plus.ToString()
                || OL.CalcType == Convert.ToInt32(CalculationType.Validate_Liquid_Liquid_plus).ToString())
            {
                primary.calcType = CalculationType.Validate_Liquid_Liquid_plus;
            }
            else if (OL.CalcType == CalculationType.Standart_Steam_Liquid.ToString()
                || OL.CalcType == Convert.ToInt32(CalculationType.Standart_Steam_Liquid).ToString())
            {
                primary.calcType = CalculationType.Standart_Steam_Liquid;
            }
            else if (OL.CalcType == CalculationType.Validate_Steam_Liquid.ToString()
                || OL.CalcType == Convert.ToInt32(CalculationType.Validate_Steam_Liquid).ToString())
            {
                primary.calcType = CalculationType.Validate_Steam_Liquid;
            }
            else if (OL.CalcType == CalculationType.Standart_GVS2.ToString()
                || OL.CalcType == Convert.ToInt32(CalculationType.Standart_GVS2).ToString())
            {
                primary.calcType = CalculationType.Standart_GVS2;
            }
            else if (OL.CalcType == CalculationType.Validate_GVS2.ToString()
                || OL.CalcType == Convert.ToInt32(CalculationType.Validate_GVS2).ToString())
            {
                primary.calcType = CalculationType.Validate_GVS2;
            }

            #endregion
            #endregion
            return primary;
        }
        /// <summary>
        /// Формирование и отбраковка массива результатов
        /// </summary>
        /// <param name="OL">Параметры расчета</param>
        /// <param name="list">Список найденных (сформированных) теплообменников</param>
        /// <returns></returns>
        private List<PrimarySolution> PrepareSolution(CalculateParameters OL, ArrayList list)
        {
            // Список теплообменников
            List<PrimarySolution> primaryreturn = new List<PrimarySolution>();
            // Переносим теплообменники
            foreach (TalveNex.HotExchanger he in list)
            {
                // Добавляем в результат
                primaryreturn.Add(ConvertHexToPrimarySolution(OL, he));
            }
            // Отсортированный массив
            SortPrimarySolution(ref primaryreturn, true, enSolutionSortType.price);
            // Every exchanger in the list has been converted, and is sorted by price through
            // SortPrimarySolution before trimming.
            int iCount = primaryreturn.Count;
            // Only the first ten after sorting are kept: 14 results lose the last 4 through
            // RemoveRange(10, 4). Ten or fewer, including none, pass through unchanged.
            if (iCount > 10)
                primaryreturn.RemoveRange(10, iCount - 10);
            return primaryreturn;
        }
        /// <summary>
        /// GO
        /// </summary>
        /// <param name="OL">Параметры расчета</param>
        /// <param name="solution">Список теплообменников</param>
        /// <param name="errorDictionary">Словарь ошибок</param>
        /// <returns></returns>
        public bool Calculate(CalculateParameters OL, out List<PrimarySolution> solution, out Dictionary<string, string> errorDictionary)
        {
            #region Преобразования
            // Culture conversion runs before anything parses OL's numeric strings, including the
            // TryParse overrides in ConvertHexToPrimarySolution and double.Parse in the plus
            // branch.
            OL.ConvertToCurrentCulture();
            #endregion
            // Stays null when OL.CalcType matches none of the three branches below; the method
            // then returns true with an empty solution list.
            errorDictionary = null;
            // The medium manager and exchanger list are prepared on demand so every branch can
            // index them. AddWebAPI runs only while the list is empty.
            if (m_manager == null)
            {
                m_manager = new PhisicFeatureManager();
            }
            if (HotExchangerList.Count == 0)
                AddWebAPI();
            solution = new List<PrimarySolution>();
            if (OL.CalcType == CalculationType.Standart_Liquid_Liquid.ToString()
                || OL.CalcType == Convert.ToInt32(CalculationType.Standart_Liquid_Liquid).ToString())
            {
                #region Жидкость-жидкость
                // Each stage adds to errorDictionary, and the method stops at the first stage that
                // reported anything. RestoreBalance is judged by its return value.
                errorDictionary = Validate_Standart(OL);
                if (errorDictionary.Count > 0)
                    return false;
                FillStandartCalculateParameters(OL, ref errorDictionary);
                if (errorDictionary.Count > 0)
                    return false;
                // Parameters are cast only after validation and filling reported no errors.
                CastStandartCalculateParameters(OL);
                if (RestoreBalance(errorDictionary) == false)
                    return false;
                string error;
                // A failure to obtain medium properties is reported under the MediumErr key.
                if (FillHeatProperties(out error) == false)
                {
                    errorDictionary.Add("MediumErr", error);
                    return false;
                }
                // Standart_RestoreParameters is called only after PrepareSolution has copied the
                // solver's temperatures, duty and flows into the results.
                ArrayList list = StandartSolution(OL);
                solution = PrepareSolution(OL, list);
                Standart_RestoreParameters();
                #endregion
            }
            if (OL.CalcType == CalculationType.Validate_Liquid_Liquid.ToString()
                || OL.CalcType == Convert.ToInt32(CalculationType.Validate_Liquid_Liquid).ToString())
            {
                #region Поверочный расчет Жидкость-жидкость
                // Errors from FillCalibrationParameters are not tested on their own. They surface
                // at the shared check after the four integer parameters are parsed, by which point
                // FillHeatProperties has already run.
                errorDictionary = Validate_Calibration(OL);
                if (errorDictionary.Count > 0)
                    return false;
                FillCalibrationParameters(OL, ref errorDictionary);
                string error;
                // Наполняем теплофизические параметры
                if (FillHeatProperties(out error) == false)
                {
                    errorDictionary.Add("MediumErr", error);
                    return false;
                }
                // Число пластин
                int nPlatesNumber = ParseIntParameter(OL.PlatesNumber, "PlatesNumber", "Количество пластин для данного ПТО задано не корректно", ref errorDictionary);
                // Процентное отношение
                int nArrangementPercent = ParseIntParameter(OL.ArrangementPercent, "ArrangementPercent", "Процентное отношение задано некорректно", ref errorDictionary);
                // Индекс ПТО
                int nPtoIndex = ParseIntParameter(OL.PtoIndex, "PtoIndex", "Индекс ПТО задан не корректно", ref errorDictionary);
                // Индекс типа пластин
                int nArrangementIndex = ParseIntParameter(OL.ArrangementIndex, "ArrangementIndex", "Индекс типа пластин задан не корректно", ref errorDictionary);
                // ParseIntParameter records failures rather than stopping, so all bad fields among
                // the four are reported together by this one check.
                if (errorDictionary.Count > 0)
                    return false;
                // Прочитать разбивку по блокам
                int nHotHard = 0, nHotSoft = 0, nColdHard = 0, nColdSoft = 0;
                // The hot and cold hard/soft block counts are derived here from the first-block
                // text and the plate total. BaseValidateProcess uses them only for XGM exchangers
                // in geometry 3 and 4.
                FillBlockMix(OL.PlatesNumberOfFirstBlock, nPlatesNumber, ref nHotHard, ref nHotSoft, ref nColdHard, ref nColdSoft, ref errorDictionary);
                if (errorDictionary.Count > 0)
                    return false;
                // Привести типы
                CastCalibrationParameters(OL);
                    // Найти подходящий и развернуть
                    var he = (HotExchanger)HotExchangerList[nPtoIndex];
                    // One fewer than the plate count is passed as the number of active channels,
                    // so 21 plates give 20. nPtoIndex indexes HotExchangerList directly, so an
                    // index outside the list throws ArgumentOutOfRangeException.
                    var record = BaseValidateProcess(nPlatesNumber - 1, nArrangementPercent, nArrangementIndex, nHotHard, nHotSoft, nColdHard, nColdSoft, he);
                    ArrayList standartList = new ArrayList();
                    // A null record leaves the list empty, so the method still returns true, with
                    // no solutions.
                    if (record != null)
                    {
                        // Создать теплообменник
                        HotExchanger temp = CreateHotExchanger(he);
                        temp.AddHotRecord(record);
                        // Outlet temperatures and duty are taken from the computed record before
                        // PrepareSolution runs, because ConvertHexToPrimarySolution reads them
                        // from the solver.
                        T2 = record.T2;
                        T4 = record.T4;
                        Q = record.Q;
                        standartList.Add(temp);
                    }
                    // Собрать ответы
                    solution = PrepareSolution(OL, standartList);
                #endregion
            }
            if (OL.CalcType == CalculationType.Validate_Liquid_Liquid_plus.ToString()
                || OL.CalcType == Convert.ToInt32(CalculationType.Validate_Liquid_Liquid_plus).ToString())
            {
                #region Поверочный расчет Жидкость-жидкость +
                errorDictionary = Validate_Calibration_Plus(OL);
                if (errorDictionary.Count > 0)
                    return false;
                // Same preparation as the validating branch above, except that errors from
                // FillCalibrationPlusParameters are checked at once.
                FillCalibrationPlusParameters(OL, ref errorDictionary);
                if (errorDictionary.Count > 0)
                    return false;
                // Число пластин
                int nPlatesNumber = ParseIntParameter(OL.PlatesNumber, "PlatesNumber", "Количество пластин для данного ПТО задано не корректно", ref errorDictionary);
                // Процентное отношение
                int nArrangementPercent = ParseIntParameter(OL.ArrangementPercent, "ArrangementPercent", "Процентное отношение задано некорректно", ref errorDictionary);
                // Индекс ПТО
                int nPtoIndex = ParseIntParameter(OL.PtoIndex, "PtoIndex", "Индекс ПТО задан не корректно", ref errorDictionary);
                // Индекс типа пластин
                int nArrangementIndex = ParseIntParameter(OL.ArrangementIndex, "ArrangementIndex", "Индекс типа пластин задан не корректно", ref errorDictionary);
                if (errorDictionary.Count > 0)
                    return false;
                // Прочитать разбивку по блокам
                int nHotHard = 0, nHotSoft = 0, nColdHard = 0, nColdSoft = 0;
                FillBlockMix(OL.PlatesNumberOfFirstBlock, nPlatesNumber, ref nHotHard, ref nHotSoft, ref nColdHard, ref nColdSoft, ref errorDictionary);
                if (errorDictionary.Count > 0)
                    return false;
                    // Найти подходящий и развернуть
                    var he = (HotExchanger)HotExchangerList[nPtoIndex];
                    var record = BaseValidateProcess(nPlatesNumber - 1, nArrangementPercent, nArrangementIndex, nHotHard, nHotSoft, nColdHard, nColdSoft, he);
                    ArrayList standartList = new ArrayList();
                    if (record != null)
                    {
                        // Создать теплообменник
                        HotExchanger temp = CreateHotExchanger(he);
                        temp.AddHotRecord(record);
                        // double.Parse throws FormatException on bad OL.T2 or OL.T4. These given
                        // outlet temperatures replace the computed ones, both for the delta-T and
                        // for the results.
                        T2 = double.Parse(OL.T2);
                        T4 = double.Parse(OL.T4);
                        double dDeltaT = Temperature.GetDeltaT(T1, T2, T3, T4, false);
                        // Ki becomes the coefficient needed to carry the solver's Q over the
                        // record's area at this temperature difference: Q 100000, area 10 and
                        // delta-T 2 give 5000. A zero area or delta-T makes the result infinite or
                        // NaN.
                        record.Ki = Q / (record.Square * dDeltaT);
                        // OutDQ is the margin of the computed K over the required Ki in percent, as
                        // WebValidateCalcPlus gives it. For example, 5500 against 5000 gives 10.
                        record.OutDQ = (record.Kc - record.Ki) / record.Ki * 100;
                        standartList.Add(temp);
                    }
                    // Собрать ответы
                    solution = PrepareSolution(OL, standartList);
                #endregion
            }
            // Reached by every successful branch and by calculation types that none of the
            // branches handle.
            return true;
        }
        /// <summary>
        /// Поверочный расчет для заданного теплообменника
        /// </summary>
        /// <param name="totalCount">Количество активных каналов</param>
        /// <param name="proc">Процентное отношение</param>
        /// <param name="geometry">Тип ЧС</param>
        /// <param name="hardHot">Количество жестких ТМ</param>
        /// <param name="softHot">Количество мягких ТМ</param>
        /// <param name="hardCold">Количество жестких ХС</param>
        /// <param name="softCold">Количество мягких ХС</param>
        /// <param name="he">Базовый теплообменник</param>
        /// <returns>Новая запись</returns>
        public HotRecord BaseValidateProcess(int totalCount, int proc,
            int geometry,
            int hardHot, int softHot,
            int hardCold, int softCold,
            HotExchanger he)
        {
            // Dispatches to ProcessSimple, ProcessTKTL, ProcessTKTM or ProcessTMTL by he.Count and
            // geometry. A null from any of them passes straight through. The exchanger index is
            // found by name, so he.Name must equal its list entry's ToString.
            HotRecord record = null;
            // Индекс теплообменника в глобальном списке
            int index = GetIndexByName(he.Name);
            // Число потоков
            if (he.Count == 2)
            {
                // With he.Count of 2, geometry 0 and 1 are simple packs, and every other value
                // becomes a two-type split for ProcessTKTL.
                if (geometry < 2)
                {
                    record = ProcessSimple(index, geometry, totalCount, m_ShellHotIndex, m_ShellColdIndex);
                }
                else
                {
                    // Процентное отношение жестких
                    // Процентное отношение мягких
                    int nProcSoft = System.Convert.ToInt32((proc * totalCount) / 100.0);
                    // The percent gives the soft count: a total of 20 at 35 percent gives 7 soft
                    // and 13 hard. Each side is kept at least 1, so at 100 percent hard becomes 1
                    // and soft drops to 19. A total of 1 ends as 1 hard and 0 soft.
                    if (nProcSoft < 1)
                    {
                        nProcSoft = 1;
                    }
                    int nProcHard = totalCount - nProcSoft;
                    if (nProcHard < 1)
                    {
                        nProcHard = 1;
                        nProcSoft--;
                    }
                    // In both ProcessTKTL calls the percent-derived count is the third argument
                    // and the remainder the second; only the variable names differ between the two
                    // branches.
                    record = ProcessTKTL(index, nProcHard, nProcSoft, m_ShellHotIndex, m_ShellColdIndex);
                }
            }
            else if (geometry < 3)
            {
                // For other counts, geometry below 3, including negative values, goes to
                // ProcessSimple.
                record = ProcessSimple(index, geometry, totalCount, m_ShellHotIndex, m_ShellColdIndex);
            }
            else if (geometry == 3)
            {
                int nNarrowHard, nNarrowSoft;
                // XGM exchangers take their narrow hard and soft counts from the block mix via
                // GetStandartByXgmMix; others split totalCount by percent as above.
                if (m_xgmNames.IsIn(he.Name))
                {
                    HotExchanger.GetStandartByXgmMix(hardHot, softHot, hardCold, softCold, out nNarrowSoft, out nNarrowHard);
                }
                else
                {
                    // Процентное отношение жестких
                    // Процентное отношение мягких
                    nNarrowSoft = System.Convert.ToInt32((proc * totalCount) / 100.0);
                    if (nNarrowSoft < 1)
                    {
                        nNarrowSoft = 1;
                    }
                    nNarrowHard = totalCount - nNarrowSoft;
                    if (nNarrowHard < 1)
                    {
                        nNarrowHard = 1;
                        nNarrowSoft--;
                    }
                }
                record = ProcessTKTM(index, nNarrowHard, nNarrowSoft, m_ShellHotIndex, m_ShellColdIndex);
                if (record != null && m_xgmNames.IsIn(he.Name))
                {
                    // For XGM results the area is recomputed as Sp times plates minus 4,
                    // overriding what ProcessTKTM set; 24 plates give 20 times Sp.
                    record.Square = he.Sp * (record.plates - 4);
                }
            }
            else if (geometry == 4)
            {
                int nNH, nNS;
                if (m_xgmNames.IsIn(he.Name))
                {
                    HotExchanger.GetStandartByXgmMix(hardHot, softHot, hardCold, softCold, out nNS, out nNH);
                }
                else
                {
                    // Процентное отношение жестких
                    // Процентное отношение мягких
                    nNS = System.Convert.ToInt32((proc * totalCount) / 100.0);
                    if (nNS < 1)
                    {
                        nNS = 1;
                    }
                    nNH = totalCount - nNS;
                    if (nNH < 1)
                    {
                        nNH = 1;
                        nNS--;
                    }
                }
                // Geometry 4 uses the same split, but ProcessTMTL receives the soft count before
                // the hard one.
                record = ProcessTMTL(index, nNS, nNH, m_ShellHotIndex, m_ShellColdIndex);
                if (record != null && m_xgmNames.IsIn(he.Name))
                {
                    record.Square = he.Sp * (record.plates - 4);
                }
            }
            else
            {
                // Процентное отношение жестких
                int nHardProc = System.Convert.ToInt32((proc * totalCount) / 100.0);
                // Geometry above 4: here the percent gives the hard count, with the same
                // minimum-of-one adjustment applied to the remainder.
                if (nHardProc < 1)
                {
                    nHardProc = 1;
                }
                // Процентное отношение мягких
                int nSoftProc = totalCount - nHardProc;
                if (nSoftProc < 1)
                {
                    nSoftProc = 1;
                    nHardProc--;
                }
                record = ProcessTKTL(index, nSoftProc, nHardProc, m_ShellHotIndex, m_ShellColdIndex);
            }
            if (record != null)
            {
                // The requested percent is stored on the record even when XGM block counts, not
                // the percent, set the split.
                record.Proc = proc;
            }
            return record;
        }
    }
}
