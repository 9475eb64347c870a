/*
 * Prices and weighs monoblock plate heat exchangers from a model name, a pressure class index and
 * a plate count, and exposes the solver's settings as properties. Both static calculators choose
 * per-model data by comparing the exchanger's name with members of three name catalogs. They then
 * add a base amount, a per-frame amount, furniture and, when required, flange amounts counted six
 * times. Prices come from GetPriceFromXML lookups in the price table, which are passed the euro
 * rate. Weights come mostly from fixed tables, except the XGM models, which read them from the
 * same table. The remaining members keep solver state in m_ fields, look up monoblocks by name,
 * write inputs to a text log and copy a solver's settings into a new instance.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using System.Linq;
using TalveNex;
using Utility;

namespace GalsaVan
{
    #region Solver
    public partial class Solver : Solver_Base
    {
        #region static
        /// <summary>
        /// Цена для моноблоков
        /// </summary>
        public static double ComputePriceForMonoblock(HotExchanger he1, int N1, int N2, int MaxPowerIndex, bool bFlageInclude, Assortment flangeHot,
            Assortment flangeCold, DataTable dtPrice, double Euro)
        {
            // The three catalogs are created fresh on each call; the branch chain below compares
            // he1.Name with their members to pick the per-model price keys.
            StandartName name = new StandartName();
            BigSizeName bigName = new BigSizeName();
            XGM_Names xgmName = new XGM_Names();

            int[] low, hight;
            double price = 0.0;
            double[] dFurniturePrice = null;
            // MaxPowerIndex 0 selects the 10 tables, and any other value, including 2, selects the
            // 16 tables, so the third pressure class reuses the 16 furniture prices and frame
            // ranges here.
            if(MaxPowerIndex == 0)
            {
                dFurniturePrice = he1.VarComplectPrice10;
                low = he1.LowFrame10;
                hight = he1.HighFrame10;

            }
            else
            {
                dFurniturePrice = he1.VarComplectPrice16;
                low = he1.LowFrame16;
                hight = he1.HighFrame16;
            }

            // The combined count N1 + N2 picks the frame range below and is also passed to the
            // furniture price.
            int pointCount = N1 + N2;
            int index = -1;
            // The first range whose inclusive bounds hold the count wins. Example: low {1, 41},
            // hight {40, 80}, N1 = 20 and N2 = 25 give 45, which selects index 1.
            for (int i = 0; i < low.Length; i++)
            {
                if (pointCount >= low[i] && pointCount <= hight[i])
                {
                    index = i;
                    break;
                }
            }
            // With no matching range, a count below the first lower bound uses index 0, and every
            // other unmatched count, above the last range or in a gap between ranges, uses the
            // last index. With the bounds above, a count of 90 gives index 1. low must not be
            // empty here.
            if (index == -1)
            {
                if (pointCount < low[0])
                    index = 0;
                else
                    index = low.Length - 1;
            }

            // Each branch takes one key for MaxPowerIndex 0 and another for any other value. A
            // name that matches no branch leaves price at 0.0, so only the frame, furniture and
            // flange amounts make up the total.
            if (he1.Name == name.HH_04 || he1.Name == name.HH_04F || he1.Name == name.HH_04P)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("69efc7e3-68cb-42f3-816f-d5a4b7ea6c0f", dtPrice, Euro);
                else
                    price = GetPriceFromXML("f81cb257-27c8-4c36-96bf-0d99407c988d", dtPrice, Euro);
            }
            else if (he1.Name == name.HH_08 || he1.Name == name.HH_08F || he1.Name == name.HH_08P)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("97b091d5-fe1d-4ee4-ac83-3f2a39de44dd", dtPrice, Euro);
                else
                    price = GetPriceFromXML("326675b3-9e80-4393-ae9f-bcb9a511aca8", dtPrice, Euro);
            }
            else if (he1.Name == name.HH_14)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("cefd6283-33a4-42a4-ab3f-e58620ac5228", dtPrice, Euro);
                else
                    price = GetPriceFromXML("6370597f-5dfa-494b-8a81-95fc2c2781f6", dtPrice, Euro);

                // HH_14 alone subtracts the EPDM_160 amount of its FPrice furniture from the
                // looked-up base price.
                Furniture furn = he1.FPrice;
                price -= furn.EPDM_160;
            }
            else if (he1.Name == name.HH_19)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("9078ac3b-1d5f-4ec9-a858-94dadd75e56c", dtPrice, Euro);
                else
                    price = GetPriceFromXML("af38111a-eff0-43a5-ba71-9c39d063882e", dtPrice, Euro);
            }
            else if (he1.Name == name.HH_20)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("c16822b7-77fa-444e-abd4-e4abdcba39a8", dtPrice, Euro);
                else
                    price = GetPriceFromXML("05dd8c23-dd64-439a-8155-b36482465d69", dtPrice, Euro);
            }
            else if (he1.Name == name.HH_21)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("c4c5c7b7-7113-4cfd-a5d5-4ad402b138a7", dtPrice, Euro);
                else
                    price = GetPriceFromXML("8167baf9-8b8d-481e-830a-f6a551d36c58", dtPrice, Euro);
            }
            else if (he1.Name == name.HH_47)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("cf39c2d6-307b-41af-8405-d1412a2057b5", dtPrice, Euro);
                else
                    price = GetPriceFromXML("ed22ab78-007b-4b3e-8d9b-5321299ed02d", dtPrice, Euro);
            }
            else if (he1.Name == name.HH_41)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("d8f5b5e8-9d95-4281-83f3-bcb2c41767a0", dtPrice, Euro);
                else
                    price = GetPriceFromXML("52b72a98-2930-4073-a755-697a586b13fa", dtPrice, Euro);
            }
            else if (he1.Name == bigName.HH_43)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("38b5feb0-e36a-4dca-af28-6923d3d7e476", dtPrice, Euro);
                else
                    price = GetPriceFromXML("040217c8-df40-4af9-9858-06105664e374", dtPrice, Euro);
            }
            else if (he1.Name == bigName.HH_65)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("e20edbee-0ebd-4848-9d70-a3562b82c5d7", dtPrice, Euro);
                else
                    price = GetPriceFromXML("c18b2d67-c599-4adc-aef3-84e4a7aef3e2", dtPrice, Euro);
            }
            else if (he1.Name == bigName.HH_113)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("e7223873-d01c-4e9e-8c9f-d8dc43879575", dtPrice, Euro);
                else
                    price = GetPriceFromXML("ad06663f-78e4-4675-baf6-466e9a4f99a4", dtPrice, Euro);
            }
            else if (he1.Name == name.HH_07)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("66647127-af4e-4b50-84b7-7187afee1ca7", dtPrice, Euro);
                else
                    price = GetPriceFromXML("105fd012-5f30-4772-a9ff-1bd20b90aad9", dtPrice, Euro);
            }
            else if (he1.Name == name.HH_22)
            {
                // HH_22 reads the same two keys as the HH_21 branch.
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("c4c5c7b7-7113-4cfd-a5d5-4ad402b138a7", dtPrice, Euro);
                else
                    price = GetPriceFromXML("8167baf9-8b8d-481e-830a-f6a551d36c58", dtPrice, Euro);
            }
            else if (he1.Name == name.HH_42)
            {
                // HH_42 reads the same two keys as the HH_41 branch.
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("d8f5b5e8-9d95-4281-83f3-bcb2c41767a0", dtPrice, Euro);
                else
                    price = GetPriceFromXML("52b72a98-2930-4073-a755-697a586b13fa", dtPrice, Euro);
            }
            else if (he1.Name == name.HH_62)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("14e9ccd1-3727-4fd5-b53d-a2ce331149df", dtPrice, Euro);
                else
                    price = GetPriceFromXML("af881403-53d8-4632-979e-0a832c62967a", dtPrice, Euro);
            }
            else if (he1.Name == bigName.HH_81)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("829659de-9d17-4d7e-8409-c046a1578db7", dtPrice, Euro);
                else
                    price = GetPriceFromXML("d742c543-46ed-42d9-ae2a-b6c209333b94", dtPrice, Euro);
            }
            else if (he1.Name == bigName.HH_100)
            {
                // HH_100 is the only model with a separate key for each of the three pressure
                // indices 0, 1 and 2.
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("4c926047-7848-48d7-b29c-7061b1b46048", dtPrice, Euro);
                else if (MaxPowerIndex == 1)
                    price = GetPriceFromXML("51a35c36-0b91-4fe4-b8ba-420baa4792b3", dtPrice, Euro);
                else
                    price = GetPriceFromXML("fe181232-7cb6-44d9-b9f2-b9244af727f6", dtPrice, Euro);
            }
            else if (he1.Name == xgmName.XGM_032)
            {
                // ComputeWeightForMonoblock reads the XGM base weights with the same two keys used
                // for the prices here.
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("26879c3f-1f39-4c83-9711-3f49f2c1bc2c", dtPrice, Euro);
                else
                    price = GetPriceFromXML("86f66bde-cd0a-4ef4-9a29-a8d7f3da4a2b", dtPrice, Euro);
            }
            else if (he1.Name == xgmName.XGM_050)
            {
                if (MaxPowerIndex == 0)
                    price = GetPriceFromXML("eefc5e3e-5695-4900-8ee2-c5380e224aa3", dtPrice, Euro);
                else
                    price = GetPriceFromXML("3976f9ac-a0a6-4bef-9d9f-ffda68594884", dtPrice, Euro);
            }


            // The total is the base price, plus the frame price at the range index, plus the
            // furniture price, plus the optional flanges.
            double dPrice = 0;
            dPrice += price;
            dPrice += dFurniturePrice[index];
            // needRubber is false only for HH_21 and HH_47. Furniture is priced for the combined
            // count with the AISI_316 and EPDM_160 kit constants.
            bool needRubber = he1.Name == name.HH_21 || he1.Name == name.HH_47 ? false : true;
            dPrice += he1.GetPriceFurniture(pointCount, MaxPowerIndex, 0, KitConstant.AISI_316, KitConstant.EPDM_160, needRubber);

            PHE_Flange except = new PHE_Flange();
            // Flanges are added when the caller asks for them, or always when the model is in the
            // PHE_Flange list, which is checked through the PTO_Name IsIn method.
            if (bFlageInclude || (except as PTO_Name).IsIn(he1.Name))
            {
                // A positive computed flange price is used. Zero or less falls back to the
                // FlancePrice table at MaxPowerIndex, and either value is multiplied by 6.
                // Example: a computed price of 0, a table {10, 12, 15} and index 1 add 72.
                double flanceCalc = he1.GetPriceFlange(MaxPowerIndex, flangeHot, dtPrice, Euro);
                if (flanceCalc > 0)
                    dPrice += 6.0 * flanceCalc;
                else
                {
                    double[] dFlancePrice = he1.FlancePrice;
                    dPrice += 6.0 * dFlancePrice[MaxPowerIndex];
                }
                
                // Wrapper flanges follow the same rule: a positive computed price, otherwise the
                // FlanceWrapperPrice table at MaxPowerIndex, times 6.
                double wrapperCalc = he1.GetPriceWrapperFlange(MaxPowerIndex, dtPrice, Euro);
                if (wrapperCalc > 0)
                    dPrice += 6.0 * wrapperCalc;
                else
                {
                    double[] dFlanceWPrice = he1.FlanceWrapperPrice;
                    dPrice += 6.0 * dFlanceWPrice[MaxPowerIndex];
                }
            }

            return dPrice;
        }

        /// <summary>
        /// Масса для моноблоков
        /// </summary>
        public static double ComputeWeightForMonoblock(HotExchanger he, int power,
                    ref HotRecord re1, ref HotRecord re2,
                    bool bFlangeInclude,
                    int plates,
                    Assortment flangeHot,
                    Assortment flangeCold,
                    DataTable dtPrice)
        {
            // The same name catalogs pick the per-model weight data. Each branch fills a base
            // weight and a table with one extra weight per frame size.
            StandartName name = new StandartName();
            BigSizeName bigName = new BigSizeName();
            XGM_Names xgmName = new XGM_Names();

            double dFurnitureWeight = 0;
            double[] dFurnitWeight = null;
            // index serves as a write cursor for the branches that fill the table in order. The
            // big-size branches write each slot by its explicit position instead.
            int index = 0;

            // Table lengths differ by model, from 3 to 10 entries, and the frame number looked up
            // later must fit within the length.
            if (he.Name == name.HH_04 || he.Name == name.HH_04F || he.Name == name.HH_04P)
            {
                dFurnitureWeight = 41.38;
                dFurnitWeight = new double[3];
                dFurnitWeight[index++] = 3.84;
                dFurnitWeight[index++] = 6.24;
                dFurnitWeight[index++] = 8.74;
            }
            else if (he.Name == name.HH_08 || he.Name == name.HH_08F || he.Name == name.HH_08P)
            {
                dFurnitureWeight = 51.0;
                dFurnitWeight = new double[3];
                dFurnitWeight[index++] = 5.32;
                dFurnitWeight[index++] = 7.52;
                dFurnitWeight[index++] = 10.52;
            }
            else if (he.Name == name.HH_14)
            {
                // HH_14 tests power == 2, while the other two-way models test power == 0. Both
                // HH_14 branches share the same frame table and differ only in the base weight.
                if (power == 2)
                {
                    dFurnitureWeight = 132.08;
                    dFurnitWeight = new double[3];
                    dFurnitWeight[index++] = 14.80;
                    dFurnitWeight[index++] = 22.19;
                    dFurnitWeight[index++] = 29.60;
                }
                else
                {
                    dFurnitureWeight = 112.35;
                    dFurnitWeight = new double[3];
                    dFurnitWeight[index++] = 14.80;
                    dFurnitWeight[index++] = 22.19;
                    dFurnitWeight[index++] = 29.60;
                }
            }
            else if (he.Name == name.HH_20)
            {
                // HH_20, like HH_04, HH_08, HH_21, HH_47, HH_41, HH_43, HH_65 and HH_113, has one
                // base weight and one table for every power value.
                dFurnitureWeight = 127.0;
                dFurnitWeight = new double[3];
                dFurnitWeight[index++] = 14.79;
                dFurnitWeight[index++] = 22.19;
                dFurnitWeight[index++] = 29.59;
            }
            else if (he.Name == name.HH_21)
            {
                dFurnitureWeight = 297.31;
                dFurnitWeight = new double[4];
                dFurnitWeight[index++] = 27.41;
                dFurnitWeight[index++] = 41.81;
                dFurnitWeight[index++] = 62.81;
                dFurnitWeight[index++] = 77.81;
            }
            else if (he.Name == name.HH_47)
            {
                dFurnitureWeight = 436.0;
                dFurnitWeight = new double[4];
                dFurnitWeight[index++] = 25.14;
                dFurnitWeight[index++] = 40.34;
                dFurnitWeight[index++] = 59.34;
                dFurnitWeight[index++] = 72.94;
            }
            else if (he.Name == name.HH_41)
            {
                dFurnitureWeight = 601.30;
                dFurnitWeight = new double[6];
                dFurnitWeight[index++] = 53.53;
                dFurnitWeight[index++] = 86.12;
                dFurnitWeight[index++] = 120.62;
                dFurnitWeight[index++] = 166.02;
                dFurnitWeight[index++] = 209.12;
                dFurnitWeight[index++] = 253.32;
            }
            else if (he.Name == bigName.HH_43)
            {
                dFurnitureWeight = 755.30;
                dFurnitWeight = new double[7];
                dFurnitWeight[0] = 57.34; dFurnitWeight[1] = 94.45;
                dFurnitWeight[2] = 134.67; dFurnitWeight[3] = 181.34;
                dFurnitWeight[4] = 228.17; dFurnitWeight[5] = 274.67;
                dFurnitWeight[6] = 351.97;
            }
            else if (he.Name == bigName.HH_65)
            {
                dFurnitureWeight = 1026.28;
                dFurnitWeight = new double[7];
                dFurnitWeight[0] = 66.17; dFurnitWeight[1] = 106.47;
                dFurnitWeight[2] = 151.49; dFurnitWeight[3] = 206.19;
                dFurnitWeight[4] = 261.0; dFurnitWeight[5] = 315.49;
                dFurnitWeight[6] = 400.79;
            }
            else if (he.Name == bigName.HH_113)
            {
                dFurnitureWeight = 1636.35;
                dFurnitWeight = new double[8];
                dFurnitWeight[0] = 127.24; dFurnitWeight[1] = 147.67;
                dFurnitWeight[2] = 178.97; dFurnitWeight[3] = 210.27;
                dFurnitWeight[4] = 253.77; dFurnitWeight[5] = 316.57;
                dFurnitWeight[6] = 379.27; dFurnitWeight[7] = 546.41;
            }
            else if (he.Name == name.HH_19)
            {
                // HH_19, HH_07, HH_22, HH_42 and HH_81 switch both the base weight and the frame
                // table between power 0 and any other power.
                if (power == 0)
                {
                    dFurnitureWeight = 169.38;
                    dFurnitWeight = new double[5];
                    dFurnitWeight[index++] = 12.79;
                    dFurnitWeight[index++] = 15.59;
                    dFurnitWeight[index++] = 19.00;
                    dFurnitWeight[index++] = 22.40;
                    dFurnitWeight[index++] = 29.20;
                }
                else
                {
                    dFurnitureWeight = 199.55;
                    dFurnitWeight = new double[5];
                    dFurnitWeight[index++] = 15.60;
                    dFurnitWeight[index++] = 20.80;
                    dFurnitWeight[index++] = 25.00;
                    dFurnitWeight[index++] = 29.20;
                    dFurnitWeight[index++] = 37.60;
                }
            }
            else if (he.Name == name.HH_07)
            {
                if (power == 0)
                {
                    dFurnitureWeight = 66.32;
                    dFurnitWeight = new double[3];
                    dFurnitWeight[index++] = 7.00;
                    dFurnitWeight[index++] = 10.84;
                    dFurnitWeight[index++] = 13.87;
                }
                else
                {
                    dFurnitureWeight = 77.52;
                    dFurnitWeight = new double[3];
                    dFurnitWeight[index++] = 11.20;
                    dFurnitWeight[index++] = 16.75;
                    dFurnitWeight[index++] = 23.95;
                }
            }
            else if (he.Name == name.HH_22)
            {
                if (power == 0)
                {
                    dFurnitureWeight = 234.00;
                    dFurnitWeight = new double[4];
                    dFurnitWeight[index++] = 17.00;
                    dFurnitWeight[index++] = 28.00;
                    dFurnitWeight[index++] = 41.00;
                    dFurnitWeight[index++] = 50.00;
                }
                else
                {
                    dFurnitureWeight = 270.00;
                    dFurnitWeight = new double[4];
                    dFurnitWeight[index++] = 23.00;
                    dFurnitWeight[index++] = 36.00;
                    dFurnitWeight[index++] = 54.00;
                    dFurnitWeight[index++] = 66.00;
                }
            }
            else if (he.Name == name.HH_42)
            {
                if (power == 0)
                {
                    dFurnitureWeight = 512.00;
                    dFurnitWeight = new double[6];
                    dFurnitWeight[index++] = 50.00;
                    dFurnitWeight[index++] = 83.00;
                    dFurnitWeight[index++] = 117.00;
                    dFurnitWeight[index++] = 163.00;
                    dFurnitWeight[index++] = 206.00;
                    dFurnitWeight[index++] = 250.00;
                }
                else
                {
                    dFurnitureWeight = 552.00;
                    dFurnitWeight = new double[6];
                    dFurnitWeight[index++] = 53.00;
                    dFurnitWeight[index++] = 86.00;
                    dFurnitWeight[index++] = 120.00;
                    dFurnitWeight[index++] = 161.00;
                    dFurnitWeight[index++] = 209.00;
                    dFurnitWeight[index++] = 253.00;
                }
            }
            else if (he.Name == name.HH_62)
            {
                // Both HH_62 branches fill identical frame tables and differ only in the base
                // weight.
                if (power == 0)
                {
                    dFurnitureWeight = 704.00;
                    dFurnitWeight = new double[6];
                    dFurnitWeight[index++] = 53.00;
                    dFurnitWeight[index++] = 84.00;
                    dFurnitWeight[index++] = 119.00;
                    dFurnitWeight[index++] = 163.00;
                    dFurnitWeight[index++] = 207.00;
                    dFurnitWeight[index++] = 252.00;
                }
                else
                {
                    dFurnitureWeight = 747.00;
                    dFurnitWeight = new double[6];
                    dFurnitWeight[index++] = 53.00;
                    dFurnitWeight[index++] = 84.00;
                    dFurnitWeight[index++] = 119.00;
                    dFurnitWeight[index++] = 163.00;
                    dFurnitWeight[index++] = 207.00;
                    dFurnitWeight[index++] = 252.00;
                }
            }
            else if (he.Name == bigName.HH_81)
            {
                if (power == 0)
                {
                    dFurnitureWeight = 1486.73;
                    dFurnitWeight = new double[10];
                    dFurnitWeight[0] = 105.25; dFurnitWeight[1] = 132.25;
                    dFurnitWeight[2] = 166.85; dFurnitWeight[3] = 197.95;
                    dFurnitWeight[4] = 249.15; dFurnitWeight[5] = 315.63;
                    dFurnitWeight[6] = 346.83; dFurnitWeight[7] = 559.83;
                    dFurnitWeight[8] = 796.07; dFurnitWeight[9] = 963.97;
                }
                else
                {
                    dFurnitureWeight = 1944.39;
                    dFurnitWeight = new double[10];
                    dFurnitWeight[0] = 130.32; dFurnitWeight[1] = 160.52;
                    dFurnitWeight[2] = 203.12; dFurnitWeight[3] = 242.22;
                    dFurnitWeight[4] = 304.72; dFurnitWeight[5] = 387.10;
                    dFurnitWeight[6] = 396.06; dFurnitWeight[7] = 671.90;
                    dFurnitWeight[8] = 940.34; dFurnitWeight[9] = 1141.74;
                }
            }
            else if (he.Name == bigName.HH_100)
            {
                // For HH_100 the base weight is fixed and only the frame table depends on power.
                dFurnitureWeight = 1350.00;
                dFurnitWeight = new double[8];
                if (power == 0)
                {
                    dFurnitWeight[0] = 1504.00; dFurnitWeight[1] = 1552.00;
                    dFurnitWeight[2] = 1589.00; dFurnitWeight[3] = 1613.00;
                    dFurnitWeight[4] = 1674.00; dFurnitWeight[5] = 1735.00;
                    dFurnitWeight[6] = 1796.00; dFurnitWeight[7] = 1917.00;
                }
                else
                {
                    dFurnitWeight[0] = 1610.00; dFurnitWeight[1] = 1640.00;
                    dFurnitWeight[2] = 1685.00; dFurnitWeight[3] = 1720.00;
                    dFurnitWeight[4] = 1770.00; dFurnitWeight[5] = 1840.00;
                    dFurnitWeight[6] = 1905.00; dFurnitWeight[7] = 2025.00;
                }
            }
            else if (he.Name == xgmName.XGM_032)
            {
                // For XGM models the frame table has VarComplectSize entries read from the price
                // table. VarComplectGuid holds one block of keys per power, so entry i uses key i
                // + power * size. Example: a size of 4 and power 1 read keys 4 to 7.
                dFurnitWeight = new double[he.VarComplectSize];

                if (power == 0)
                    dFurnitureWeight = GetWeightFromXML("26879c3f-1f39-4c83-9711-3f49f2c1bc2c", dtPrice);
                else
                    dFurnitureWeight = GetWeightFromXML("86f66bde-cd0a-4ef4-9a29-a8d7f3da4a2b", dtPrice);

                for (int i = 0; i < he.VarComplectSize; i++)
                    dFurnitWeight[i] = GetWeightFromXML(he.VarComplectGuid[i + power * he.VarComplectSize], dtPrice);
            }
            else if (he.Name == xgmName.XGM_050)
            {
                // XGM_050 uses the same block layout of VarComplectGuid as XGM_032, with its own
                // base weight keys.
                dFurnitWeight = new double[he.VarComplectSize];

                if (power == 0)
                    dFurnitureWeight = GetWeightFromXML("eefc5e3e-5695-4900-8ee2-c5380e224aa3", dtPrice);
                else
                    dFurnitureWeight = GetWeightFromXML("3976f9ac-a0a6-4bef-9d9f-ffda68594884", dtPrice);

                for (int i = 0; i < he.VarComplectSize; i++)
                    dFurnitWeight[i] = GetWeightFromXML(he.VarComplectGuid[i + power * he.VarComplectSize], dtPrice);
            }

            // The frame number from GetFrameIndex is used one-based, so a result of 3 reads
            // dFurnitWeight[2]. It depends on the plate count, the power and the configuration of
            // re1.
            int nameIndex = he.GetFrameIndex(1, plates, power, re1.Configure);

            // The total is the base weight, plus the frame weight, plus the furniture mass for the
            // plate count with AISI_316 and EPDM_160, plus the optional flanges.
            double dWeigth = 0;
            dWeigth += dFurnitureWeight;
            dWeigth += dFurnitWeight[nameIndex - 1];
            dWeigth += he.GetMassFurniture(plates, power, KitConstant.AISI_316, KitConstant.EPDM_160);

            PHE_Flange except = new PHE_Flange();
            // Flange mass follows the same inclusion rule as the price. A positive computed mass
            // is used, otherwise the FlanceWeight table at power, and either value is multiplied
            // by 6.
            if (bFlangeInclude || (except as PTO_Name).IsIn(he.Name))
            {
                double flanceCalcMass = he.GetMassFlange(power, flangeHot, dtPrice);
                if (flanceCalcMass > 0)
                    dWeigth += 6.0 * flanceCalcMass;
                else
                {
                    double[] dFlanceWeight = he.FlanceWeight;
                    dWeigth += 6.0 * dFlanceWeight[power];
                }

                // Wrapper flange mass uses a positive computed value, otherwise the
                // FlanceWrapperWeight table at power, times 6.
                double wrapperCalcMass = he.GetMassWrapperFlange(power,  dtPrice);
                if (wrapperCalcMass > 0)
                    dWeigth += 6.0 * wrapperCalcMass;
                else
                {
                    double[] dFlanceWrapperWeight = he.FlanceWrapperWeight;
                    dWeigth += 6.0 * dFlanceWrapperWeight[power];
                }
            }

            // The raw sum passes through DigitalProcess.CorrectWeight together with the model's
            // PTOType before it is returned.
            double dResultMass = DigitalProcess.CorrectWeight(dWeigth, he.PTOType);
            return dResultMass;
        }

        #endregion

        #region publics
        #region Monoblock
        /// <summary>
        /// Each read builds a new MonoblockList and counts the names that its GetList returns.
        /// </summary>
        public int monoblockCount
        {
            get
            {
                MonoblockList mList = new MonoblockList();
                return (mList as PTO_Name).GetList().Count;
            }
        }

        /// <summary>
        /// Maps a position in the monoblock name list to a name, then to that exchanger's position
        /// in HotExchangerList through GetIndexByName. An index outside the name list makes the
        /// ArrayList indexer throw ArgumentOutOfRangeException, and every entry must be a string
        /// for the cast.
        /// </summary>
        public HotExchanger GetMonoblock(int index)
        {
            MonoblockList listM = new MonoblockList();
            ArrayList list = new ArrayList((listM as PTO_Name).GetList());

            int ind = GetIndexByName((string)list[index]);
            return HotExchangerList[ind] as HotExchanger;
        }

        public void SetupCalcMix(bool b, string name)
        {
            // Matches exchangers by their ToString text. SingleOrDefault throws
            // InvalidOperationException if more than one matches. With no match, or a match that
            // is not a HotExchanger, the call changes nothing.
            HotExchanger he = m_list.ToArray().SingleOrDefault(h => name == h.ToString()) as HotExchanger;
            if (he != null)
                he.CalcMix = b;
        }

        #endregion

        /// <summary>
        /// An auto-property with no backing m_ field; CreateWithoutHotList copies it to new
        /// solvers.
        /// </summary>
        public double maxT { set; get; }

        public bool isWeb
        {
            get { return m_bIsWeb; }
            set { m_bIsWeb = value; }
        }

        /// <summary>
        /// Appends to m_list, the same list that SetupCalcMix searches.
        /// </summary>
        public void AddSinglePhe(HotExchanger hex)
        {
            m_list.Add(hex);
        }
        #region custom properties
        public bool useMultyThread
        {
            set { m_multyThread = value; }
            get { return m_multyThread; }
        }

        public bool onePtoManyDn
        {
            get { return m_onePtoManyDn; }
            set { m_onePtoManyDn = value; }
        }

        public Assortment flangeHot
        {
            set { m_flangeHot = value; }
            get { return m_flangeHot; }
        }

        public Assortment flangeCold
        {
            set { m_flangeCold = value; }
            get { return m_flangeCold; }
        }


        public USER_ROL userRol
        {
            set { m_userROL = value; }
            get { return m_userROL; }
        }

        /// <summary>
        /// Creates the file at path, or overwrites it, and writes one input value per line. The
        /// optional groups are controlled by the three flags.
        /// </summary>
        public void WriteLog(string path, bool bAir, bool bHot, bool bCold)
        {
            StreamWriter w = new StreamWriter(path);
            w.WriteLine("Q = " + Q.ToString());
            w.WriteLine("T1 = " + T1.ToString());
            w.WriteLine("T2 = " + T2.ToString());
            w.WriteLine("T3 = " + T3.ToString());
            w.WriteLine("T4 = " + T4.ToString());
            w.WriteLine("G1 = " + G1.ToString());
            w.WriteLine("G2 = " + G2.ToString());
            // The log uses short labels: P is MaxPowerIndex, R1 and R2 are the hot and cold
            // pressure losses, and Z is m_dQ.
            w.WriteLine("P = " + MaxPowerIndex.ToString());
            w.WriteLine("R1 = " + DeltaPHot.ToString());
            w.WriteLine("R2 = " + DeltaPCold.ToString());
            w.WriteLine("Z = " + m_dQ.ToString());
            // The air group adds the ambient temperature and the m_deltaAirP field.
            if (bAir)
            {
                w.WriteLine("Ts = " + Ts.ToString());
                w.WriteLine("Ps = " + m_deltaAirP.ToString());
            }
            if (bHot)
            {
                // The fluid property lines are written as a name, a space and the value, with no
                // equals sign as in the lines above.
                w.WriteLine("CpHot " + CpHot.ToString());
                w.WriteLine("RoHot " + RoHot.ToString());
                w.WriteLine("LambdaHot " + LambdaHot.ToString());
                w.WriteLine("VfHot " + VfHot.ToString());
                w.WriteLine("VwHot " + VwHot.ToString());
            }
            if (bCold)
            {
                w.WriteLine("CpCold " + CpCold.ToString());
                w.WriteLine("RoCold " + RoCold.ToString());
                w.WriteLine("LambdaCold " + LambdaCold.ToString());
                w.WriteLine("VfCold " + VfCold.ToString());
                w.WriteLine("VwCold " + VwCold.ToString());
            }

            // Close flushes the buffered text into the file and releases it.
            w.Close();
        }

        public int plateThicknessIndex
        {
            get { return m_plateThicknessIndex; }
            set { m_plateThicknessIndex = value; }
        }

        public double Kmax
        {
            set { m_Kmax = value; }
            get { return m_Kmax; }
        }

        /// <summary>
        /// Reads Wmax from the m_manager entry at the selected hot shell index, so that index must
        /// be valid in m_manager.
        /// </summary>
        public double WmaxHot
        {
            get { return this.m_manager[this.m_ShellHotIndex].Wmax; }
        }

        /// <summary>
        /// Reads Wmax from the m_manager entry at the selected cold shell index.
        /// </summary>
        public double WmaxCold
        {
            get { return this.m_manager[this.m_ShellColdIndex].Wmax; }
        }
        #endregion

        public bool x2
        {
            get { return m_2x; }
            set { m_2x = value; }
        }

        public string Material
        {
            get { return m_plateMaterial; }
            set { m_plateMaterial = value; }
        }

        public bool TechPolitic
        {
            get { return m_TechPolitic; }
            set { m_TechPolitic = value; }
        }

        public string Wrapper
        {
            get { return m_Wrapper; }
            set { m_Wrapper = value; }
        }

        public double EURO
        {
            get { return m_EURO; }
            set { m_EURO = value; }
        }

        public DataTable Prices
        {
            get { return m_dtPrice; }
            set { m_dtPrice = value; }
        }

        public bool ForwardFlow
        {
            get { return m_bForwardFlow; }
            set { m_bForwardFlow = value; }
        }

        /// <summary>
        /// Stores the callback in m_MyDoEvents; it is not invoked in this part of the class.
        /// </summary>
        public void SetDoEvents(MyDoEvents myDoEvents)
        {
            m_MyDoEvents = myDoEvents;
        }

        /// <summary>
        /// AsyncMode and AsyncStop only store and return their m_ flags.
        /// </summary>
        public bool AsyncMode
        {
            get { return m_bAsync; }
            set { m_bAsync = value; }
        }

        public bool AsyncStop
        {
            get { return m_AsyncStop; }
            set { m_AsyncStop = value; }
        }
        #endregion

        #region static
        /// <summary>
        /// Returns null for null input. Otherwise it copies the settings into a new solver and adds
        /// the source's exchangers to its list, so the list is new but the HotExchanger objects in
        /// it are shared with the source.
        /// </summary>
        public static Solver_Base CreateFrom(Solver_Base solver)
        {
            if (solver == null)
                return null;
            Solver_Base sol = GalsaVan.Solver.CreateWithoutHotList(solver);
            sol.HotExchangerList.AddRange(solver.HotExchangerList);
            return sol;
        }

        /// <summary>
        /// New GalsaVan.Solver with settings copied one by one, and an empty exchanger list.
        /// Reference-type settings such as Prices, ExcludeList and the flange assortments are
        /// shared by reference, not cloned.
        /// </summary>
        public static Solver_Base CreateWithoutHotList(Solver_Base solver)
        {
            if (solver == null) return null;

            // A concrete GalsaVan.Solver is built and returned through the Solver_Base type,
            // whatever the runtime type of the source.
            Solver_Base sol = new GalsaVan.Solver();
            sol.Q = solver.Q;           // Действительная тепловая нагрузка (Вт)
            sol.T1 = solver.T1;         // Температура горячего входа
            sol.T2 = solver.T2;         // Температура горячего выхода
            sol.T3 = solver.T3;         // Температура холодного входа
            sol.T4 = solver.T4;         // Температура холодного выхода
            sol.Ts = solver.Ts;         // Температура окружающей среды

            sol.G1 = solver.G1;         // Расход горячего теплоносителя (кг/с)
            sol.G2 = solver.G2;         // Расход холодного теплоносителя (кг/с)

            sol.CpHot = solver.CpHot;       // Удельная теплоемкость гор. тепл.
            sol.CpCold = solver.CpCold;         // Удельная теплоемкость хол. тепл.
            sol.RoHot = solver.RoHot;           // Плотность горячего теплоносителя (кг/м^3)
            sol.RoCold = solver.RoCold;         // Плотность холодного теплоносителя (кг/м^3)
            sol.LambdaHot = solver.LambdaHot;   // Коэффициент теплопроводности горяч.
            sol.LambdaCold = solver.LambdaCold; // Коэффициент теплопроводности холодн.
            sol.VfHot = solver.VfHot;       // Объемный расход горячего теплоносителя (м^3/с)
            sol.VfCold = solver.VfCold;     // Объемный расход холодного теплоносителя (м^3/с)
            sol.VwHot = solver.VwHot;       // Число Прандтля горячего теплоносителя
            sol.VwCold = solver.VwCold;     // Число Прандтля холодного теплоносителя

            // MaxPowerIndex carries over, so the copy prices and weighs against the same pressure
            // tables.
            sol.MaxPowerIndex = solver.MaxPowerIndex;   // Требуем максимально х атм.
            sol.DeltaAirP = solver.DeltaAirP;
            sol.DeltaPHot = solver.DeltaPHot;       // Потери давления горячего тепл. (Па)
            sol.DeltaPCold = solver.DeltaPCold;     // Потери давления холодного тепл. (Па)
            sol.LambdaP = solver.LambdaP;           // Коэффициент Дарси пластины

            /* НАЗВАНИЕ ОБОЛОЧЕК*/
            sol.ShellHotName = solver.ShellHotName;
            sol.ShellColdName = solver.ShellColdName;

            sol.dQ = solver.dQ;                   // Реальная нагрузка (Вт)
            sol.OutDQ = solver.OutDQ;           // Выходная нагрузка
            sol.Rolt = solver.Rolt;

            sol.ShellHotIndex = solver.ShellHotIndex;   // Индекс выбранной горячей оболочки (при выборе ПТО) после поиска.
            sol.ShellColdIndex = solver.ShellColdIndex; // Индекс выбранной холодной оболочки (при выборе ПТО) после поиска.
            sol.ShellHotProc = solver.ShellHotProc;     // Процент заполнения горячей оболочки
            sol.ShellColdProc = solver.ShellColdProc;   // Процент заполнения холодной оболочки
            sol.ZFactor = solver.ZFactor;

            sol.SearchProperty = solver.SearchProperty;     // Флаг

            sol.Xin = solver.Xin;                       // Границы типоразмера по входным температурам

            /*Границы типоразмеров по выходным температурам*/
            sol.Xout = solver.Xout;

            sol.ExcludeList = solver.ExcludeList;               // Исключаемые типоразмеры

            sol.Solution = solver.Solution;                 // Проскок по температурам

            sol.Prices = solver.Prices;
            sol.EURO = solver.EURO;

            sol.ForwardFlow = solver.ForwardFlow;
            sol.Wrapper = solver.Wrapper;
            sol.TechPolitic = solver.TechPolitic;
            sol.Material = solver.Material;
            sol.x2 = solver.x2;

            sol.Kmax = solver.Kmax;
            sol.FlangeInclude = solver.FlangeInclude;

            sol.plateThicknessIndex = solver.plateThicknessIndex;
            sol.userRol = solver.userRol;

            sol.flangeHot = solver.flangeHot;
            sol.flangeCold = solver.flangeCold;
            sol.onePtoManyDn = solver.onePtoManyDn;
            sol.useMultyThread = solver.useMultyThread;
            sol.isWeb = solver.isWeb;

            sol.maxT = solver.maxT;
            return sol;
        }

        /// <summary>
        /// Packs three per-class values into indices 0, 1 and 2, which follow the order of
        /// GetMaxPowerIndex.
        /// </summary>
        private double[] FlancePrice(double Flance10, double Flance16, double Flance25)
        {
            return new double[3] { Flance10, Flance16, Flance25 };
        }

        /// <summary>
        /// Packs three per-class integers in the same 0, 1, 2 order.
        /// </summary>
        private int[] FlanceDelivery(int Flance10, int Flance16, int Flance25)
        {
            return new int[3] { Flance10, Flance16, Flance25 };
        }

        /// <summary>
        /// The thresholds are inclusive: 10.0 gives 0, 12.5 gives 1, 16.0 gives 1 and 25 gives 2.
        /// Zero or negative input gives 0.
        /// </summary>
        public int GetMaxPowerIndex(double power)
        {
            int index;
            if (power <= 10.0)
                index = 0;
            else if (power <= 16.0)
                index = 1;
            else
                index = 2;
            return index;
        }

        /// <summary>
        /// Tests whether the ambient temperature m_Ts lies within 0.01 of the hot inlet temperature
        /// m_T1.
        /// </summary>
        public bool IsXin()
        {
            return Math.Abs(m_Ts - m_T1) < 0.01;
        }

        /// <summary>
        /// Tests whether m_Ts lies within 0.01 of the hot outlet temperature m_T2.
        /// </summary>
        public bool IsXout()
        {
            return Math.Abs(m_Ts - m_T2) < 0.01;
        }

        /// <summary>
        /// Each read builds a new array with the six kit component constants.
        /// </summary>
        string[] allComponents
        {
            get { return new string[6] { KitConstant.TK, KitConstant.TM, KitConstant.TL, KitConstant.TKTM, KitConstant.TMTL, KitConstant.TKTL }; }
        }

        /// <summary>
        /// Divides each per-class value by 10000 and stores it at index 0, 1 or 2. Example: 25000
        /// gives 2.5.
        /// </summary>
        double[] GetDeltaArray(double d10, double d16, double d25)
        {
            double[] pP;

            pP = new double[3];
            pP[0] = d10 / 10000.0;
            pP[1] = d16 / 10000.0;
            pP[2] = d25 / 10000.0;

            return pP;
        }

        #endregion
    }
    #endregion

}
