using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using LanguageSwitcher;
using TalveNex;
using Utility;
using PlaneManager = Utility.PlaneManager;
using WrapperManager = Utility.WrapperManager;
using System.Net.Mail;
using System.Linq;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Расчет одинарного подогревателя воздуха
        /// </summary>
        /// <param name="bXin">Учитывать или нет запас поверхности на заблокированность каналов продуктом</param>
        /// <param name="Xin">Запас поверхности на заблокированность каналов продуктом</param>
        /// <param name="nHeIndex">Индекс ПТО в списке</param>
        /// <param name="nConfigIndex">Тип ПТО, 0 - 2*(м*л*п*л), 1 - (м*л*п*л*т*л*п*л) 2 - (т*л*п*л)</param>
        /// <param name="N">Количество каналов в монтаже</param>
        /// <param name="HotIndex">Программный код пластины  для горячей стороны</param>
        /// <param name="ColdIndex">Программный код пластины  для холодной стороны</param>
        /// <returns></returns>
        public HotRecord AirProcess(bool bXin, double Xin, int nHeIndex, int nConfigIndex, int N, int HotIndex, int ColdIndex)
        {
            HotRecord hr;

            HotExchanger he = (HotExchanger)m_list[nHeIndex];
            // For PTOType 1, AISI 316 conductivity is used only during this calculation. It is
            // restored from lambdaP before returning.
            double lambdaP = m_lambdaP;
            if (he.PTOType == 1)
            {
                m_lambdaP = PlaneManager.AISI_316.LambdaP;
            }

            // Расчетный запас по пластинам
            if (bXin && Xin < 1.0)
            {
                hr = AirProcessSimple2(nHeIndex, nConfigIndex, N, HotIndex, ColdIndex);
            }
            else
            {
                hr = AirProcessSimple(nHeIndex, nConfigIndex, N, HotIndex, ColdIndex);
            }
            hr.assemblingHotChannels = GetAssemblingHotChannels(he, false, N, 1);
            hr.assemblingColdChannels = GetAssemblingColdChannels(he, false, N, 1);
            hr.ChannelsCount = N;
            hr.ChannelCount_TM = 0;
            hr.plateMaterial = m_plateMaterial;
            m_lambdaP = lambdaP;
            return hr;
        }
        #region Methods for Calibration
        /// <summary>
        /// Метод выполняющий разбор и проверку входящих параметров для Калибровки
        /// </summary>
        /// <param name="OL">Параметры калибровки</param>
        private Dictionary<string, string> Validate_Calibration(CalculateParameters OL)
        {
            Dictionary<string, string> errorDict = new Dictionary<string, string>();

            CommonErrors(OL, ref errorDict);
            ErrorCheckCorrectBalance(OL.XX, "XX", "Запас поверхности на загрязнение задан не корректно", ref errorDict);
            ErrorCheck(OL.G1, "G1", "Массовый расход по горячей стороне задан не корректно", ref errorDict);
            ErrorCheck(OL.G2, "G2", "Массовый расход по холодной стороне задан не корректно", ref errorDict);
            ErrorFreeCheck(OL.T1, "T1", "Температура входа по горячей стороне задана не корректно", ref errorDict);
            ErrorFreeCheck(OL.T3, "T3", "Температура входа по холодной стороне задана не корректно", ref errorDict);
            ErrorCheck(OL.PlatesNumber, "PlatesNumber", "Количество пластин для данного ПТО задано не корректно", ref errorDict);

            // The arrangement check runs only when the PTO index is valid, because it depends on
            // that index.
            if (PtoIndexErrorCheck(OL.PtoIndex, ref errorDict)) { PtoArrangementErrorCheck(OL, ref errorDict); }

            return errorDict;
        }
        /// <summary>
        /// Выполняет преобразование входных параметров Режима калибровки в параметры решения
        /// </summary>
        /// <param name="OL">Опросный лист</param>
        /// <param name="ErrorDictionary">Словарь ошибок</param>
        private void FillCalibrationParameters(CalculateParameters OL, ref Dictionary<string, string> ErrorDictionary)
        {
            FillCommon(OL);
            G1 = ParseDoubleParameter(OL.G1, "G1", "Массовый расход по горячей стороне задан не корректно", ref ErrorDictionary);
            G2 = ParseDoubleParameter(OL.G2, "G2", "Массовый расход по холодной стороне задан не корректно", ref ErrorDictionary);
            T1 = ParseDoubleParameter(OL.T1, "T1", "Температура входа по горячей стороне задана не корректно", ref ErrorDictionary);
            T3 = ParseDoubleParameter(OL.T3, "T3", "Температура входа по холодной стороне задана не корректно", ref ErrorDictionary);
            OutDQ = ParseDoubleParameter(OL.XX, "XX", "Запас поверхности на загрязнение задан не корректно", ref ErrorDictionary);
        }
        /// <summary>
        /// Конвертирует единицы измерения входных параметров для Калибровки
        /// </summary>
        /// <param name="OL">Входные параметры</param>
        private void CastCalibrationParameters(CalculateParameters OL)
        {
            GMeasureManager gmm = new GMeasureManager();
            G1 = gmm.ConvertToSI(G1, Guid.Parse(OL.GMeasureID));
            G2 = gmm.ConvertToSI(G2, Guid.Parse(OL.GMeasureID));
        }
        #endregion
        #region Methods for Calibration Plus
        /// <summary>
        /// Метод выполняющий разбор и проверку входящих параметров для Допрограммного расчета
        /// </summary>
        /// <param name="OL">Параметры калибровки</param>
        private Dictionary<string, string> Validate_Calibration_Plus(CalculateParameters OL)
        {
            Dictionary<string, string> errorDict = new Dictionary<string, string>();

            errorDict.Clear();

            CommonErrors(OL, ref errorDict);
            ErrorCheck(OL.Q, "Q", "Мощность задана не корректно", ref errorDict);
            ErrorFreeCheck(OL.T1, "T1", "Температура входа по горячей стороне задана не корректно", ref errorDict);
            ErrorFreeCheck(OL.T2, "T2", "Температура выхода по горячей стороне задана не корректно", ref errorDict);
            ErrorFreeCheck(OL.T3, "T3", "Температура входа по холодной стороне задана не корректно", ref errorDict);
            ErrorFreeCheck(OL.T4, "T4", "Температура выхода по холодной стороне задана не корректно", ref errorDict);

            // Stop before double.Parse if any temperature failed its check, because parsing an
            // invalid string would throw.
            if (errorDict.Count > 0) return errorDict;

            double t1number = double.Parse(OL.T1);
            double t2number = double.Parse(OL.T2);
            double t3number = double.Parse(OL.T3);
            double t4number = double.Parse(OL.T4);

            // Parallelogram takes the four parsed temperatures. When it returns false, the error
            // is added under the fixed key "Parallelogram", and the remaining checks still run.
            if (!Parallelogram(t1number, t2number, t3number, t4number))
            {
                errorDict.Add("Parallelogram", m_languageSwitcher.Translate("message", "Температурный режим задан не корректно"));
            }

            ErrorCheck(OL.PlatesNumber, "PlatesNumber", "Количество пластин для данного ПТО задано не корректно", ref errorDict);

            if (PtoIndexErrorCheck(OL.PtoIndex, ref errorDict)) { PtoArrangementErrorCheck(OL, ref errorDict); }

            return errorDict;
        }
        /// <summary>
        /// Выполняет преобразование входных параметров Режима расчета параметров ПТО в параметры решения
        /// </summary>
        /// <param name="OL">Опросный лист</param>
        /// <param name="errorDictionary">Словарь ошибок</param>
        private void FillCalibrationPlusParameters(CalculateParameters OL, ref Dictionary<string, string> errorDictionary)
        {
            FillCommon(OL);
            Q = double.Parse(OL.Q);
            T1 = double.Parse(OL.T1);
            T2 = double.Parse(OL.T2);
            T3 = double.Parse(OL.T3);
            T4 = double.Parse(OL.T4);

            string msg;
            if (!FillHeatProperties(out msg))
            {
                errorDictionary.Add("MediumErr", msg);
                return;
            }

            // Q is converted to SI only after FillHeatProperties succeeds, so that the flows below
            // use SI power with the heat capacities returned by that call.
            AssortmentMeasureManager qmm = new QMeasureManager();
            Q = qmm.ConvertToSI(Q, Guid.Parse(OL.QMeasureID));

            // Clearing here also drops any error the earlier steps added, so only the
            // computed-flow errors survive this method.
            errorDictionary.Clear();
            // Heat balance: G = Q / (Cp * dT). For example, Q = 100 and CpHot = 4.19 with T1 = 70
            // and T2 = 40 give G1 = 100 / (4.19 * 30) ≈ 0.80. If T1 < T2 the result turns
            // negative, which the next check reports.
            G1 = Q / (CpHot * (T1 - T2));
            if (G1 < 0)
            {
                errorDictionary.Add("G1 (calcualted)", m_languageSwitcher.Translate("err", "Температуры по горячей стороне заданы не корректно"));
            }
            // The cold side heats up, so the difference is T4 - T3. If T4 < T3 the flow turns
            // negative. If T4 equals T3 the division gives infinity rather than an error, and the
            // sign check does not catch it.
            G2 = Q / (CpCold * (T4 - T3));
            if (G2 < 0)
            {
                errorDictionary.Add("G2 (calcualted)", m_languageSwitcher.Translate("err", "Температуры по холодной стороне заданы не корректно"));
            }
        }
        /// <summary>
        /// Рассчитывает длину хорды (SPS) пластины на определенном расстоянии от горизонтальной оси
        /// </summary>
        /// <param name="plateDiameter">Диаметр пластины</param>
        /// <param name="portInterval">Расстояние между портами</param>
        /// <param name="portDiameter">Диаметр порта</param>
        /// <param name="x">Расстояние от верхней (или нижней) точки пластины</param>
        /// <returns></returns>
        private double calculateChordSPS(double plateDiameter, double portInterval, double portDiameter, double x)
        {
            double plateRadius = plateDiameter / 2;

            double sps = calculateCircleChord(plateRadius, x); //Расчет хорды по диаметру до порта
            //Расчет линий вырезов под порты
            double subtractRadiusLeft = plateRadius - portInterval / 2,
                   subtractRadiusRight = plateRadius + portInterval / 2;
            double portRadius = portDiameter / 2;

            // The port cut-out is subtracted only when x falls within a port's vertical span. The
            // offset is measured from the edge of the port whose span contains x.
            if (x > subtractRadiusLeft - portRadius && x < subtractRadiusLeft + portRadius)
                sps -= calculateCircleChord(portRadius, x - (subtractRadiusLeft - portRadius)); //Если заходит в область порта, то вычитаем длину хорды в том месте, где касается порта
            else if (x > subtractRadiusRight - portRadius && x < subtractRadiusRight + portRadius)
                sps -= calculateCircleChord(portRadius, x - (subtractRadiusRight - portRadius));

            return sps;
        }
        /// <summary>
        /// Расчет хорды окружности SPS по длине радиуса (т.е. по высоте от горизонатальной линии)
        /// </summary>
        /// <param name="r">Радиус окружности</param>
        /// <param name="x">Координата X точки, по которой необходимо рассчитать длину хорды</param>
        /// <returns></returns>
        private double calculateCircleChord(double r, double x)
        {
            // Chord of a circle at distance x from its edge: 2 * sqrt(r² - (x - r)²). For example,
            // r = 5 and x = 2 give 2 * sqrt(25 - 9) = 8. When x is outside 0..2r the square root
            // gives NaN.
            return  2 * Math.Sqrt(r * r - (x - r) * (x - r));
        }
        #endregion
        #region Methods for GVS-2
        /// <summary>
        /// Метод выполняющий разбор и проверку входящих параметров для Standart GVS-2
        /// </summary>
        /// <param name="OL1">Опросный лист для первой ступени ГВС-2</param>
        /// <param name="OL2">Опросный лист для второц ступени ГВС-2</param>
        /// <param name="gvspt">Тип ГВС-2</param>
        /// <returns>Параметры расчета</returns>
        private Dictionary<string, string> Validate_Standart_GVS2(CalculateParameters OL1, CalculateParameters OL2, GvsPropertyType gvspt)
        {
            var ed = new Dictionary<string, string>();
            if (gvspt.gvsType == GVS_Solution.Monoblock.ToString() && OL1.SearchProperty != OL2.SearchProperty)
            {
                ed.Add("gvsType", "В опросных листах для расчета моноблока, указаны разные ПТО по каждой ступени.");
            }

            return ed;
        }
        /// <summary>
        /// Выполняет преобразование входных параметров ГВС-2 в параметры решения
        /// </summary>
        /// <param name="OL1">Опросный лист ступени #1</param>
        /// <param name="OL2">Опросный лист ступени #2</param>
        /// <param name="gvsSolver1">Ступень #1</param>
        /// <param name="gvsSolver2">Ступень #2</param>
        /// <param name="ErrorDictionary">Словарь, содержащий информацию об ошибках</param>
        private void FillGVS2CalculateParameters(CalculateParameters OL1, CalculateParameters OL2, ref Solver gvsSolver1, ref Solver gvsSolver2, ref Dictionary<string, string> ErrorDictionary)
        {
            // Stage 2 is filled before stage 1 so that its errors can be tagged before stage 1
            // adds its own.
            FillCommon(OL2, ref gvsSolver2);
            FillCommon(OL1, ref gvsSolver1);

            ParseCommonParameters(OL2, ref gvsSolver2, ref ErrorDictionary);
            // Tagging right after stage 2 marks only the errors it produced. Stage 1 errors are
            // added afterwards and tagged separately.
            AddStageErrorInfo(ref ErrorDictionary, m_languageSwitcher.secondStep);

            ParseCommonParameters(OL1, ref gvsSolver1, ref ErrorDictionary);
            AddStageErrorInfo(ref ErrorDictionary, m_languageSwitcher.firstStep);
        }
        /// <summary>
        /// Общие параметры для обеих ступеней
        /// </summary>
        /// <param name="OL">Опросный лист</param>
        /// <param name="gvsSolver">Ступень ГВС-2</param>
        private void FillCommon(CalculateParameters OL, ref Solver gvsSolver)
        {
            var plane = (new PlaneManager(false)).GetPlane(Guid.Parse(OL.PlateMaterialID)); // Выбираем, из какого материала должны быть пластины
            gvsSolver.m_plateMaterial = plane.name;
            var wr = (new WrapperManager()).GetAssortment(Guid.Parse(OL.GasketMaterialID)); // Выбираем материал уплотнителей
            gvsSolver.m_Wrapper = wr.name;

            double v;
            // If parsing fails, TryParse leaves v at 0, and that value then goes on to
            // GetMaxPowerIndex and maxT.
            double.TryParse(OL.P, out v); // Обработка верхней границы диапазона давления
            gvsSolver.MaxPowerIndex = GetMaxPowerIndex(v);
            double.TryParse(OL.T, out v); // Максимально допустимая температура на пластины
            gvsSolver.maxT = v;
            gvsSolver.m_bFlanceInclude = (OL.IncludeFlance.ToUpper() == "TRUE");
            gvsSolver.m_bFlanceInclude = (OL.IncludeFlance.ToUpper() == "TRUE");
        }

        /// <summary>
        /// Выполняет преобразование входных параметров ГВС-2 в параметры решения
        /// </summary>
        /// <param name="OL">Опросный лист</param>
        /// <param name="solver">Ступень ГВС-2</param>
        /// <param name="eD">Словарь, содержащий информацию об ошибках</param>
        private void ParseCommonParameters(CalculateParameters OL, ref Solver solver, ref Dictionary<string, string> eD)
        {
            solver.Q = ParseDoubleParameter(OL.Q, "Q", "Мощность задана не корректно", ref eD);
            solver.G1 = ParseDoubleParameter(OL.G1, "G1", "Массовый расход по горячей стороне задан не корректно", ref eD);
            solver.G2 = ParseDoubleParameter(OL.G2, "G2", "Массовый расход по холодной стороне задан не корректно", ref eD);
            solver.T1 = ParseDoubleParameter(OL.T1, "T1", "Температура входа по горячей стороне задана не корректно", ref eD);
            solver.T2 = ParseDoubleParameter(OL.T2, "T2", "Температура выхода по горячей стороне задана не корректно", ref eD);
            solver.T3 = ParseDoubleParameter(OL.T3, "T3", "Температура входа по холодной стороне задана не корректно", ref eD);
            solver.T4 = ParseDoubleParameter(OL.T4, "T4", "Температура выхода по холодной стороне задана не корректно", ref eD);
            solver.dQ = ParseDoubleParameter(OL.XX, "XX", "Запас поверхности на загрязнение задан не корректно", ref eD);

            solver.DeltaPHot = ParseDoubleParameter(OL.DeltaPHot, "DeltaPHot", "Потери давления по горячей стороне заданы не корректно", ref eD);
            solver.DeltaPCold = ParseDoubleParameter(OL.DeltaPCold, "DeltaPCold", "Потери давления по холодной стороне заданы не корректно", ref eD);

            solver.SearchProperty = ParseIntParameter(OL.SearchProperty, "SearchProperty", "Индекс ПТО задан не корректно", ref eD);

            double v;
            // CalcCoeffLimit replaces m_Kmax only when it parses and is above 1000. Otherwise the
            // current m_Kmax stays.
            if (double.TryParse(OL.CalcCoeffLimit, out v))
            {
                if (v > 1000) { solver.m_Kmax = v; }
            }
        }
        /// <summary>
        /// Конвертирует единицы измерения входных параметров ГВС-2
        /// </summary>
        /// <param name="OL1">Входные параметры ступени #1</param>
        /// <param name="OL2">Входные параметры ступени #2</param>
        /// <param name="gvsSolver1">Ступень #1</param>
        /// <param name="gvsSolver2">Ступень #2</param>
        private void CastGVS2CalculateParameters(CalculateParameters OL1, CalculateParameters OL2, ref Solver gvsSolver1, ref Solver gvsSolver2)
        {
            CastCalculateParameters(OL2, ref gvsSolver2);
            CastCalculateParameters(OL1, ref gvsSolver1);
        }
        /// <summary>
        /// Конвертирует единицы измерения входных параметров
        /// </summary>
        /// <param name="OL">Входные параметры ступени</param>
        /// <param name="solver">Ступень</param>
        private void CastCalculateParameters(CalculateParameters OL, ref Solver solver)
        {
            QMeasureManager qmm = new QMeasureManager();
            GMeasureManager gmm = new GMeasureManager();
            RMeasureManager rmm = new RMeasureManager();
            solver.Q = qmm.ConvertToSI(solver.Q, Guid.Parse(OL.QMeasureID));
            solver.G1 = gmm.ConvertToSI(solver.G1, Guid.Parse(OL.GMeasureID));
            solver.G2 = gmm.ConvertToSI(solver.G2, Guid.Parse(OL.GMeasureID));
            solver.DeltaPHot = rmm.ConvertToSI(solver.DeltaPHot, Guid.Parse(OL.RMeasureID));
            solver.DeltaPCold = rmm.ConvertToSI(solver.DeltaPCold, Guid.Parse(OL.RMeasureID));
        }

        /// <summary>
        /// Проверяет можно ли объединить две фирменные пластины в моноблок
        /// </summary>
        /// <param name="ps1">Фирменный ПТО #1</param>
        /// <param name="ps2">Фирменный ПТО #2</param>
        /// <returns>Возможность объединения</returns>
        private bool IsMonoblockSolutionValid(PrimarySolution ps1, PrimarySolution ps2)
        {
            HotExchanger he = (HotExchanger)HotExchangerList.ToArray().FirstOrDefault(h => ((HotExchanger)h).crmName == ps1.crmName);

            if (he == null)
            {
                return false;
            }

            if (ps1.crmName != ps2.crmName)
            {
                return false;
            }

            // The combined plate count may exceed the model's maximum channel count by one,
            // because two plate counts share a single frame.
            if (ps1.platesNum + ps2.platesNum > he.GetMaxChannels(MaxPowerIndex) + 1)
            {
                return false;
            }

            if (m_xgmNames.XGM_050 == he.Name)
            {
                if (ps1.arrangement == Channel.TK.ToString() && ps1.arrangement != ps2.arrangement)
                {
                    return false;
                }

                if (ps2.arrangement == Channel.TK.ToString() && ps1.arrangement != ps2.arrangement)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Рассчитывает стоимость моноблока
        /// </summary>
        /// <param name="ps1">Фирменный ПТО #1</param>
        /// <param name="ps2">Фирменный ПТО #2</param>
        /// <returns>Стоимость моноблока</returns>
        private double GetPriceForMonoblock(PrimarySolution ps1, PrimarySolution ps2)
        {
            // In a monoblock the whole price goes to the first stage and the second is zeroed, so
            // summing ps1.price + ps2.price does not count it twice. FirstOrDefault may return
            // null if no model matches crmName.
            var price = ComputePriceForMonoblock((HotExchanger)m_list.ToArray().FirstOrDefault(h => ((HotExchanger)h).crmName == ps1.crmName),
                                                 ps1.platesNum, ps2.platesNum, MaxPowerIndex, true, flangeHot, flangeCold, m_dtPrice, EURO);
            // This overwrites the price on ps1 and ps2, which each pairing passes as copies of its
            // own.
            ps1.price = price;
            ps2.price = 0;

            return price;
        }
        /// <summary>
        /// Рассчитывает вес моноблока
        /// </summary>
        /// <param name="ps1">Фирменный ПТО #1</param>
        /// <param name="ps2">Фирменный ПТО #2</param>
        /// <returns>Вес моноблока</returns>
        private double GetWeightForMonoblock(PrimarySolution ps1, PrimarySolution ps2)
        {
            var he = (HotExchanger)m_list.ToArray().FirstOrDefault(h => ((HotExchanger)h).crmName == ps1.crmName);
            var hre = new HotRecord() { Configure = ps1.arrangement };

            // The same HotRecord is passed for both ref arguments, so any change to one is seen
            // through the other.
            return ComputeWeightForMonoblock(he, MaxPowerIndex, ref hre, ref hre, true, ps1.platesNum + ps2.platesNum, flangeHot, flangeCold, m_dtPrice);
        }
        /// <summary>
        /// Рассчитывает габаритную длину моноблока
        /// </summary>
        /// <param name="ps1">Фирменный ПТО #1</param>
        /// <param name="ps2">Фирменный ПТО #2</param>
        /// <returns>Габаритная длина моноблока</returns>
        private int GetLengthForMonoblock(PrimarySolution ps1, PrimarySolution ps2)
        {
            var he = (HotExchanger)m_list.ToArray().FirstOrDefault(h => ((HotExchanger)h).crmName == ps1.crmName);

            var l = he.Features.GetL(MaxPowerIndex);
            var frameIndex = he.GetFrameIndex(1, ps1.platesNum + ps2.platesNum, MaxPowerIndex, ps1.arrangement);
            // Clamp the frame index to 1..l.Length so that the one-based lookup below stays in
            // range. For example, an index of 0 becomes 1 and reads l[0].
            if (frameIndex > l.Length)
            {
                frameIndex = l.Length;
            }
            if (frameIndex < 1)
            {
                frameIndex = 1;
            }

            return l[frameIndex - 1];
        }
        /// <summary>
        /// Вносит необходимые поправки во входные параметры для ГВС-2
        /// </summary>
        /// <param name="ol">Входные параметры</param>
        private void PrepareGvs2OL(CalculateParameters ol)
        {
            // GVS-2 always runs with fixed plate material, gasket material, thickness,
            // liquid-liquid mode and the first medium on both sides, whatever the questionnaire
            // says.
            ol.T = "150";
            ol.PlateThicknessIndex = "0";
            ol.PlateMaterialID = PlaneManager.AISI_316.guid.ToString();
            ol.GasketMaterialID = WrapperManager.EPDM.guid.ToString();
            ol.CalcType = CalculationType.Standart_Liquid_Liquid.ToString();
            ol.MediumHotIndex = ol.MediumColdIndex = "0";
            var v = 0;
            int.TryParse(ol.SearchProperty, out v);
            if(v == 0)
            {
                ol.SearchProperty = "1";
            }
            else
            {
                // A non-zero user index is shifted past the built-in web sets. For example, if
                // WebCustomeSet.Length is 3, then v = 2 becomes 4. An unparsable value or zero
                // falls back to "1".
                v = v + KitConstant.WebCustomeSet.Length-1;
                ol.SearchProperty = v.ToString();
            }
            
        }

        /// <summary>
        /// Предварительно проверяет и корректирует входные параметры ГВС-2 для последующих расчетов
        /// </summary>
        /// <param name="OL1">Входные параметры ступени #1</param>
        /// <param name="OL2">Входные параметры ступени #2</param>
        /// <param name="gvspt">Тип ГВС-2</param>
        private void PrepareActions(CalculateParameters OL1, CalculateParameters OL2, GvsPropertyType gvspt)
        {
            AddWebAPI();
            SetupCalcMix(false, m_xgmNames.XGM_050);

            // For a monoblock, only models found in MonoblockList are kept, and both stages are
            // forced onto the same search property. This filter must run before PrepareGvs2OL
            // rewrites SearchProperty.
            if (gvspt.gvsType == GVS_Solution.Monoblock.ToString())
            {
                
                MonoblockList mbl = new MonoblockList();
                // ToArray materializes the filtered list before m_list.Clear(). Without it, the
                // deferred Where would read the list after it had been emptied.
                var list = m_list.ToArray().Where(h => mbl.IsIn(h.ToString()));
                m_list.Clear();
                m_list.AddRange(list.ToArray());
                OL2.SearchProperty = OL1.SearchProperty;
            }

            PrepareGvs2OL(OL1);
            PrepareGvs2OL(OL2);

            TechPolitic = true;
        }



        private void SendCalculateParameters(CalculateParameters cp, string subject)
        {
            string body = cp.Q; body += Environment.NewLine;
            body += cp.T1; body += Environment.NewLine;
            body += cp.T2; body += Environment.NewLine;
            body += cp.T3; body += Environment.NewLine;
            body += cp.T4; body += Environment.NewLine;

            string[] coreSpecialists = { "specialist1@mail.example", "specialist2@mail.example" };

            SmtpClient client = new SmtpClient("smtp.mail.example", 25)
            {
                EnableSsl = false
            };

            var from = new MailAddress("specialist1@mail.example");

            foreach (string to in coreSpecialists)
            {
                MailAddress mailTo = new MailAddress(to);
                MailMessage msg = new MailMessage(from, mailTo);
                msg.IsBodyHtml = false;
                msg.Subject = subject;
                msg.Body = body;
                client.Send(msg);
            }
        }
        private void SendTraceError(Solver_Base solver, string subject)
        {
            string body = string.Format("Q = {0}", solver.Q); body += Environment.NewLine;
            body += string.Format("T1 = {0}", solver.T1); body += Environment.NewLine;
            body += string.Format("T2 = {0}", solver.T2); body += Environment.NewLine;
            body += string.Format("T3 = {0}", solver.T3); body += Environment.NewLine;
            body += string.Format("T4 = {0}", solver.T4); body += Environment.NewLine;

            string[] coreSpecialists = { "specialist1@mail.example", "specialist2@mail.example" };

            SmtpClient client = new SmtpClient("smtp.mail.example", 25)
            {
                EnableSsl = false
            };

            var from = new MailAddress("specialist1@mail.example");

            foreach (string to in coreSpecialists)
            {
                MailAddress mailTo = new MailAddress(to);
                MailMessage msg = new MailMessage(from, mailTo);
                msg.IsBodyHtml = false;
                msg.Subject = subject;
                msg.Body = body;
                client.Send(msg);
            }
        }
        /// <summary>
        /// На основе введенных значений осуществляем подбор ПТО
        /// </summary>
        /// <param name="OL1">Опросный лист для первой ступени</param>
        /// <param name="OL2">Опросный лист для второй ступени</param>
        /// <param name="gvspt">Тип сборки ГВС-2</param>
        /// <param name="solution">Подобранные ПТО</param>
        /// <param name="errorDictionary">Ошибки, возникшие в ходе подбора</param>
        /// <returns>Успешно ли выполнились подбор</returns>
        public bool CalculateGVS2(CalculateParameters OL1, CalculateParameters OL2, GvsPropertyType gvspt, out List<SolvotroGvsSolution> solution, out Dictionary<string, string> errorDictionary)
        {
            PrepareActions(OL1, OL2, gvspt);

            solution = new List<SolvotroGvsSolution>();

            // Проверка на возможность монтажа
            errorDictionary = Validate_Standart_GVS2(OL1, OL2, gvspt);
            if (errorDictionary.Count > 0)
            {
                return false;
            }

            List<PrimarySolution> ss1, ss2;
            // Stage 2 is calculated before stage 1, so the first stage that fails is the one whose
            // tag is added to the errors.
            if (!Calculate(OL2, out ss2, out errorDictionary))
            {
                AddStageErrorInfo(ref errorDictionary, m_languageSwitcher.secondStep);
                return false;
            }

            if (!Calculate(OL1, out ss1, out errorDictionary))
            {
                AddStageErrorInfo(ref errorDictionary, m_languageSwitcher.firstStep);
                return false;
            }

            // If either stage has no candidates, the result counts as success with an empty
            // solution list, not as an error.
            if (ss1.Count == 0 || ss2.Count == 0)
            {
                return true;
            }

            if (gvspt.gvsType == GVS_Solution.TwoSteps.ToString())
            {
                foreach (var ps1 in ss1)
                {
                    foreach (var ps2 in ss2)
                    {
                        // A two-stage design pairs every candidate of stage 1 with every candidate
                        // of stage 2, so the list grows as |ss1| * |ss2| before the trim below.
                        solution.Add(new SolvotroGvsSolution(ps1, ps2, ps1.price + ps2.price, GVS_Solution.TwoSteps));
                    }
                }
            }
            else
            {
                // SearchProperty is compared to "0" after PrepareGvs2OL has run. By then "0" has
                // been replaced with "1", so in that case this branch is not taken.
                if (OL1.SearchProperty == "0")
                {
                    foreach (var ps1 in ss1)
                    {
                        foreach (var ps2 in ss2.ToArray().Where(h=>h.crmName==ps1.crmName))
                        {
                            if (IsMonoblockSolutionValid(ps1, ps2))
                            {
                                PrimarySolution s1 = ps1.Copy(), s2 = ps2.Copy();
                                var mbs = new SolvotroGvsSolution(s1, s2, GetPriceForMonoblock(s1, s2), GVS_Solution.Monoblock);
                                s1.nettoWeight = GetWeightForMonoblock(s1, s2);
                                s2.nettoWeight = 0;
                                s1.ptoLength = s2.ptoLength = GetLengthForMonoblock(s1, s2);
                                solution.Add(mbs);
                            }
                        }
                    }
                }
                else
                {
                    foreach (var ps1 in ss1)
                    {
                        foreach (var ps2 in ss2)
                        {
                            if (IsMonoblockSolutionValid(ps1, ps2))
                            {
                                PrimarySolution s1 = ps1.Copy(), s2 = ps2.Copy();
                                var mbs = new SolvotroGvsSolution(s1, s2, GetPriceForMonoblock(s1, s2), GVS_Solution.Monoblock);
                                s1.nettoWeight = GetWeightForMonoblock(s1, s2);
                                s2.nettoWeight = 0;
                                s1.ptoLength = s2.ptoLength = GetLengthForMonoblock(s1, s2);
                                solution.Add(mbs);
                            }
                        }
                    }
                }
            }

            // Only the first ten after sorting are kept. For example, 37 pairings become 10.
            solution.Sort(new MyGvs2Comparer());

            var count = solution.Count;

            if (count > 10)
            {
                solution.RemoveRange(10, count - 10);
            }

            return true;
        }
        #endregion
        /// <summary>
        /// Добавить информацию об ошибке этапа решения
        /// </summary>
        /// <param name="eD">Словарь с ошибками</param>
        /// <param name="stageInfo">Информация об ошибки, которая будет использоваться для ключа</param>
        private void AddStageErrorInfo(ref Dictionary<string, string> eD, string stageInfo)
        {
            var tempDict = new Dictionary<string, string>();
            // Any stageInfo other than the first-step text gets key prefix "2".
            var stageKey = (stageInfo == m_languageSwitcher.firstStep) ? "1" : "2";

            if (eD.Count > 0)
            {
                // The keys are copied first because the second loop removes and adds keys in eD.
                // Enumerating eD.Keys directly while doing that would throw.
                foreach (var key in eD.Keys)
                {
                    tempDict.Add(key, eD[key]);
                }
                foreach (var key in tempDict.Keys)
                {
                    // Messages that already carry a stage marker are skipped, so calling this once
                    // per stage never tags an error twice. For example, "Q" becomes "2: Q" with
                    // the stage text in front.
                    if (!eD[key].Contains(m_languageSwitcher.firstStep) && !eD[key].Contains(m_languageSwitcher.secondStep))
                    {
                        eD[key] = eD[key].Insert(0, m_languageSwitcher.Translate("err", stageInfo));
                        var newKey = stageKey + ": " + key;
                        var val = eD[key];
                        eD.Remove(key);
                        eD[newKey] = val;
                    }
                }
            }
        }

        /// <summary>
        /// Расчитывает возможные конфигурации ПТО для заданной конфигурации подогревателя и заданного аномального температурного режима
        /// </summary>
        /// <param name="he">Конфигурация фирменного подогревателя</param>
        /// <param name="dT">Аномальный температурный режим</param>
        /// <returns>Список возможных конфигурация ПТО</returns>
        private HotExchanger SearchSolvotroPhe(ref HotExchanger he, double dT)
        {
            var r = CreateHotExchanger(he);
            HotRecord rSol = null;
            HotRecord rSol2 = null;

            // Одно ПТО
            if (he.Count == 1)
            {
                var rD = he.GetRecord(0);
                rSol = SimpleChooseTL(rD, dT, ref he);
                if (rSol != null) r.AddHotRecord(rSol);
            } // Два ПТО
            else if (he.Count == 2)
            {
                // 1. Простое или мульти
                var rHard = he.GetRecord(Channel.TK);
                rSol = SimpleChoose(rHard, dT, ref he);
                if (rSol != null)
                {
                    r.AddHotRecord(rSol);
                }
                else
                {
                    // 2. Теплый лёд
                    var rLed = he.GetRecord(Channel.TL);
                    rSol = SimpleChooseTL(rLed, dT, ref he);
                    if (rSol != null) r.AddHotRecord(rSol);
                }
            } // Три ПТО
            else
            {
                if (r.CalcMix) // Может возможен MIX
                {
                    // 1. Простое или мульти
                    var rHard = he.GetRecord(Channel.TK);
                    rSol = SimpleChoose(rHard, dT, ref he);
                    if (rSol != null)
                    {
                        r.AddHotRecord(rSol);
                    }
                    else
                    {
                        // 2. Mix из теплого льда
                        var rSoft = he.GetRecord(Channel.TM);
                        var rLed = he.GetRecord(Channel.TL);
                        var maxCommon = he.GetMaxChannels(m_nMaxPowerIndex);
                        var softCommon = GetChannels(he, rSoft);
                        var hardCommon = GetChannels(he, rHard);
                        // A negative soft channel count together with a positive hard count sends
                        // the choice to the hard/soft mix limited by the model maximum.
                        if (softCommon < 0 && hardCommon > 0)
                        {
                            rSol = ChooseTKTM(rHard, rSoft, dT, ref he, hardCommon, maxCommon, false);
                            if (rSol != null)
                            {
                                r.AddHotRecord(rSol);
                            }
                        }
                        else
                        {
                            rSol = SimpleChoose(rSoft, dT, ref he);
                            if (rSol != null)
                            {
                                // 3. Mix из теплого льда
                                rSol2 = ChooseTKTM(rHard, rSoft, dT, ref he, hardCommon, softCommon, false);
                                if (rSol2 != null)
                                {
                                    r.AddHotRecord(rSol2);
                                }
                                else
                                {
                                    r.AddHotRecord(rSol);
                                }
                            }
                            else
                            {
                                var ledCommon = GetChannels(he, rLed);
                                if (ledCommon < 0)
                                {
                                    if (softCommon > 0)
                                    {
                                        rSol = ChooseTMTL(rSoft, rLed, dT, ref he, softCommon, maxCommon);
                                        if (rSol != null) r.AddHotRecord(rSol);
                                    }
                                }
                                else
                                {
                                    rSol = SimpleChooseTL(rLed, dT, ref he);
                                    if (rSol != null)
                                    {
                                        rSol2 = ChooseTMTL(rSoft, rLed, dT, ref he, softCommon, ledCommon);
                                        if (rSol2 != null)
                                        {
                                            r.AddHotRecord(rSol2);
                                        }
                                        else
                                        {
                                            r.AddHotRecord(rSol);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                else
                {
                    // 1
                    var minCounts = new ArrayList();

                    var rHard = he.GetRecord(Channel.TK);
                    if (rHard != null)
                    {
                        rSol = SimpleChooseTL(rHard, dT, ref he);
                        if (rSol != null) minCounts.Add(rSol);
                    }

                    var rSoft = he.GetRecord(Channel.TM);
                    if (rSoft != null)
                    {
                        rSol = SimpleChooseTL(rSoft, dT, ref he);
                        if (rSol != null) minCounts.Add(rSol);
                    }

                    var rLedt = he.GetRecord(Channel.TL);
                    if (rLedt != null)
                    {
                        rSol = SimpleChooseTL(rLedt, dT, ref he);
                        if (rSol != null) minCounts.Add(rSol);
                    }

                    if (minCounts.Count > 0)
                    {
                        // Among the single-record choices, the one with the fewest plates wins.
                        // Ties keep the earlier one, in the order hard, soft, ice.
                        var minChannels = int.MaxValue;
                        HotRecord minRecord = null;
                        foreach (HotRecord item in minCounts)
                        {
                            if (item.plates < minChannels)
                            {
                                minRecord = item;
                                minChannels = minRecord.plates;
                            }
                        }
                        r.AddHotRecord(minRecord);
                    }
                }
            }

            // 2 Теплый Лёд
            HotExchanger r2 = null;
            if (he.Count > 1 && r.CalcMix)
            {
                var mixRecord = ChooseTKTL(he, dT);
                if (mixRecord != null && r.Count > 0)
                {
                    var innerRec = r.GetRecord(0);
                    // The warm-ice mix replaces the first result only when it needs strictly fewer
                    // plates.
                    r2 = mixRecord.GetRecord(0).plates < innerRec.plates ? mixRecord : r;
                }
                else if (mixRecord != null && r.Count == 0)
                {
                    r2 = mixRecord;
                }
                else
                {
                    r2 = r;
                }
            }
            else
            {
                r2 = r;
            }

            // Null means that no arrangement of this model fits the duty.
            if (r2.Count <= 0)
            {
                return null;
            }

            return r2;
        }
        /// <summary>
        /// Расчитывает возможные конфигурации ПТО для заданной конфигурации подогревателя и заданного аномального температурного режима    
        /// </summary>
        /// <param name="he">Конфигурация фирменного подогревателя</param>
        /// <param name="rSolHard">Конфигурация ПТО для заданного аномального температурного режима и твердого режима теплопередачи</param>
        /// <param name="rSolSoft">Конфигурация ПТО для заданного аномального температурного режима и жтого режима теплопередачи</param>
        /// <param name="rHard">Конфигурация ПТО для нормального температурного режима и и твердого режима теплопередачи</param>
        /// <param name="rSoft">Конфигурация ПТО для нормального температурного режима и и жтого режима теплопередачи</param>
        /// <param name="dT">Аномальный температурный режим</param>
        /// <returns>Конфигурация ПТО</returns>
        private HotRecord MixedForXgm(HotExchanger he, HotRecord rSolHard, HotRecord rSolSoft, HotRecord rHard, HotRecord rSoft, double dT)
        {
            HotRecord rSol = null;
            var maxCommon = he.GetMaxChannels(m_nMaxPowerIndex);
            var ledCommon = GetChannels(he, rSoft);
            var softCommon = GetChannels(he, rHard);

            if (rSoft == null)
            {
                var hardCommon = GetChannels(he, rSoft);
                var mannual =he.GetMaxChannels(m_nMaxPowerIndex);
                if (softCommon < 0 && ledCommon > 0)
                {
                    rSol = ChooseTKTM(rSoft, rHard, dT, ref he, ledCommon, maxCommon, true);
                }
            }

            if (rSol == null && rSolHard != null)
            {
                rSol = ChooseTKTM(rSoft, rHard, dT, ref he, ledCommon, softCommon, true);
            }

            if (rSol != null)
            {
                // The heat-transfer surface counts plates minus four. For example, 24 plates with
                // Sp = 0.1 give 2.0.
                rSol.Square = he.Sp * (rSol.plates - 4);
            }

            return rSol;
        }
    }
}
