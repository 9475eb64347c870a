/*
 * Builds two heat-exchanger entries, HH_81 and HH_121, and appends each to the shared m_list. Each
 * method creates a HotExchanger and a HotFeatures, swaps in a new m_dictionaryPlateMaterial and
 * calls the matching Create_ method on it. It then sets channel records, flange and furniture
 * weights, prices and delivery terms, and three frame families with their ranges, part identifiers
 * and lengths. Flags m_bOldParam and m_bWeightXML choose between alternative constant sets or
 * lookup-based values. SetMaxChannels runs after everything else is set, and the finished object
 * is then added to the list.
 */
using System;
using Utility;
using TalveNex;

namespace GalsaVan
{
    ///<summary>Класс формирует список разновидностей (типоразмеров) аппаратов. Поиск ведется именно в данном списке
    public partial class Solver : Solver_Base
    {
        #region Процедуры для сборки аппарата

        /// <summary>
        /// Fills the HH_81 entry from literals and keyed lookups; m_list.Add is the final
        /// statement, so within this method the list only receives the object once every property
        /// below has been assigned.
        /// </summary>
        void Add_HH_81()
        {
            #region структура HotExchanger

            HotExchanger hotEx = CreateHotExchanger();

            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_81();

            // One variable is reused for the weight, price and delivery Furniture objects; each
            // use gets its own new instance.
            Furniture furniture;
            HotFeatures hotFeatures = CreateHotFeatures();

            hotEx.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            // The shared allComponents value is assigned as is, unlike the material dictionary,
            // which is re-created for each entry.
            hotEx.components = allComponents;
            // HH_81 enables all five usage flags; HH_121 sets the same flags except UseInWebAPI,
            // which is false there.
            hotEx.UseInROL = true;
            hotEx.UseOfflineSolvotro = true;
            hotEx.UseOfflineDorrevia = true;
            hotEx.UseInCRM = true;
            hotEx.UseInWebAPI = true;
            hotEx.WebAdress = "http://www.vendor.example/products/catalog-rpto/teploobmennik-nn-81";


            // Caption text that splits the ten frame sizes into frames 1–7 and 8–10, matching the
            // ten-element frame arrays set below.
            hotEx.Comment = "Рис. 1 — рамы №1-№7, рис. 2 — рамы №8-№10.";

            // The two branches add one record per channel type (TL, TM, TK) and differ only in the
            // third argument, 0.00345 versus 0.0034; the other seven values per channel are the
            // same in both.
            if (m_bOldParam)
            {
                hotEx.AddHotRecord(Channel.TL, 0.6632, 0.33, 0.00345, 0.78, 1.38, 0.39, 15.216, -0.3064);
                hotEx.AddHotRecord(Channel.TM, 0.6784, 0.33, 0.00345, 0.78, 1.38, 0.262, 8.6, -0.3064);
                hotEx.AddHotRecord(Channel.TK, 0.6842, 0.33, 0.00345, 0.78, 1.38, 0.158, 3.21, -0.2831);
            }
            else
            {
                hotEx.AddHotRecord(Channel.TL, 0.6632, 0.33, 0.0034, 0.78, 1.38, 0.39, 15.216, -0.3064);
                hotEx.AddHotRecord(Channel.TM, 0.6784, 0.33, 0.0034, 0.78, 1.38, 0.262, 8.6, -0.3064);
                hotEx.AddHotRecord(Channel.TK, 0.6842, 0.33, 0.0034, 0.78, 1.38, 0.158, 3.21, -0.2831);
            }
            // The same call in Add_HH_121 passes m_bigSize.HH_121 and 1.26 in place of 0.84, with
            // 0.3 unchanged.
            hotEx.SetInvariantValues(m_bigSize.HH_81, 0.3, 0.84);
            
            // Chained assignment: both DyHot1 and DyCold1 get 0.305.
            hotEx.DyHot1 = hotEx.DyCold1 = 0.305;

            hotEx.KSI = 1.1;
            hotEx.crmName = m_crmNames.HH_81;
            // new Guid throws FormatException on a malformed string, which would stop the whole
            // entry from being built.
            hotEx.guid = new Guid("2f756b2e-2117-4556-8560-e2af8ecbfe94");
            // Three values, the same count as the flange and flange-wrapper arrays set below.
            hotEx.Dns = new double[] { 0.3, 0.2, 0.25 };
            #region Цены
            // Flange prices come from the helper, but wrapper prices are built inline: the first
            // two slots both read plate_holder_1_NN81 and the third reads plate_holder_2_NN81.
            SetFlanceAllPrice(hotEx);
            hotEx.FlanceWrapperPrice = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_1_NN81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_1_NN81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_2_NN81)) };
            #endregion
            #region Сроки поставки
            // Delivery mirrors the price pattern, but GetDeliveryFromXML values go into an int
            // array.
            SetFlanceAllDelivery(hotEx);
            hotEx.FlanceWrapperDelivery = new int[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_1_NN81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_1_NN81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_2_NN81)) };
            #endregion
            #region Массы

            // With m_bWeightXML set, weights come from keyed lookups; otherwise the fixed
            // constants below are used, and Add_HH_121 uses the same fallback numbers.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(hotEx);
                hotEx.FlanceWrapperWeight = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_1_NN81)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_1_NN81)), GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_2_NN81)) };
            }
            else
            {
                // Fallback flange weights rise with the slot index: 12.9, 17.78, 23.8.
                hotEx.FlanceWeight = new double[] { 12.9, 17.78, 23.8 };
                hotEx.FlanceWrapperWeight = new double[] { 0.129, 0.144, 0.183 };
            }

            #endregion
            //Просчитывает массив возможных комбинаций пластин для данной спирали
            hotEx.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 6, 7));
            // AISI_316, SMO_254 and AISI_304 all use the 5, 6, 7 pattern, while Titan gets 6, 7
            // and -1 in the last slot; Add_HH_121 uses more -1 arguments for these calls.
            hotEx.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 6, 7));
            hotEx.AddKeyValue(KitConstant.Titan, GetDeltaArray(6, 7, -1));
            hotEx.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(5, 6, 7));

            #region массы фурнитуры

            // A new instance for each of FWeight, FPrice and FDelivery keeps the three as separate
            // objects, so filling prices later cannot overwrite the weights.
            furniture = new Furniture();

            if (m_bWeightXML)
            {
                // The Set helpers take the lookup method as a delegate, so the same helper fills
                // weights, prices or delivery terms depending on the function passed in.
                SetAisi316(GetWeightFromXML, furniture);

                SetAisi304(GetWeightFromXML, furniture);

                SetSmoAll(GetWeightFromXML, furniture);

                // Titan holder weights come from two keyed lookups; the third slot is a literal 0.
                furniture.Titan = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_1)),
                GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_2)), 0 };
                
                SetWrappersAll(GetWeightFromXML, furniture);
            }
            else
            {

                // In the fallback, AISI304, SMO and Titan refer to the same array as AISI, so
                // writing an element through any one of them changes all four.
                furniture.AISI = new double[] {4, 4.8, 4.8 };
                furniture.AISI304 = furniture.AISI;
                furniture.SMO = furniture.AISI;
                furniture.Titan = furniture.AISI;
                furniture.Wrappers = new double[]{ 0.195, 0.2, 0.68 };
            }

            hotEx.FWeight = furniture;

            #endregion
            #region цены фурнитуры

            furniture = new Furniture();

            // Prices always come from lookups; no flag picks a literal fallback here.
            SetAisi316(GetPriceFromXML, furniture);

            SetAisi304(GetPriceFromXML, furniture);

            SetSmoAll(GetPriceFromXML, furniture);

            furniture.Titan = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_1)),
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_2)), 0 };

            SetWrappersAll(GetPriceFromXML, furniture);

            // Each FillDictPlate call gets 0 and then the first, second and step slide values for
            // one material, read from that material's keys.
            FillDictPlate(furniture.dicPlateAISI316, 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_1_NN81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_2_NN81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_step_NN81)));

            FillDictPlate(furniture.dicPlateSMO254, 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_smo_1_NN81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_smo_2_NN81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_smo_step_NN81)));

            FillDictPlate(furniture.dicPlateTitan, 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_titan_1)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_titan_2)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_titan_step)));

            FillDictPlate(furniture.dicPlateAISI304, 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_304_1_NN81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_304_2_NN81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_304_step_NN81)));

            hotEx.FPrice = furniture;

            #endregion
            #region сроки поставки фурнитуры

            furniture = new Furniture();

            SetAisi316(GetDeliveryFromXML, furniture);

            SetAisi304(GetDeliveryFromXML, furniture);

            // Delivery uses SetSmo and SetWrappers, whereas the weight and price sections use
            // SetSmoAll and SetWrappersAll.
            SetSmo(GetDeliveryFromXML, furniture);

            furniture.Titan = new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_1)),
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_2)), 0 };

            SetWrappers(GetDeliveryFromXML, furniture);

            FillDictPlate(furniture.dicPlateAISI316, 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_1_NN81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_2_NN81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_step_NN81)));

            FillDictPlate(furniture.dicPlateSMO254, 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_smo_1_NN81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_smo_2_NN81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_smo_step_NN81)));

            FillDictPlate(furniture.dicPlateTitan, 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_titan_1)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_titan_2)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_titan_step)));

            FillDictPlate(furniture.dicPlateAISI304, 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_304_1_NN81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_304_2_NN81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_304_step_NN81)));

            hotEx.FDelivery = furniture;

            #endregion

            #region Рамы

            //Комплектующие по рамам 

            hotEx.VarComplectSize = 10;

            // The two arrays pair up by index into ten contiguous inclusive ranges, each High one
            // below the next Low: 0–33, 34–100, 101–150 and so on up to 767–933; a value of 120
            // falls in the third pair.
            hotEx.LowFrame10 = new int[] { 0, 34, 101, 151, 184, 267, 351, 434, 601, 767 };
            hotEx.HighFrame10 = new int[] { 33, 100, 150, 183, 266, 350, 433, 600, 766, 933 };
            // A group identifier plus ten element identifiers, one per range above.
            string guid = "89a39754-2206-4766-a5bf-374ff6c031a1";
            string[] guidString = new string[] { "96aab5dd-f132-4bb6-b53b-bebb77913ab3", "fd818bfc-5348-4c0c-8374-c24ba6538569",
            "5e51b9b7-7b56-4071-91b6-bcea8baa7045", "fda9a682-5137-46ef-8368-7ec394c30210",
            "47bbdc81-06ec-4e54-b9b1-cf811e16ba28", "c0088253-9cb0-4e44-9078-9c349c4e4373",
            "158f2403-fc2a-437a-92f1-e83cdaeb603f", "63ea67de-2a95-452c-aa5a-30c8f15f63fd",
            "f99928d2-1da5-4655-b07b-a4aecba71f60", "a9fba13f-79bf-4140-a01b-871908e05984"};


            // Passes the group identifier, the ten identifiers, a single value of 1486.73 and a
            // ten-element array that lines up with the ten ranges.
            SetComplect10(hotEx, 
                guid, 
                guidString, 
                1486.73, 
                new double[] { 105.25, 132.25, 166.85, 197.95, 249.15, 315.63, 346.83, 559.83, 796.07, 963.97 });

            // dLong offsets only the first seven lengths (600+235 = 835 up to 3000+235 = 3235);
            // the last three are given as literals.
            int dLong = 235;
            hotFeatures.L10 = new int[] { 600 + dLong, 1000 + dLong, 1300 + dLong, 1500 + dLong, 2000 + dLong, 2500 + dLong, 3000 + dLong, 4300, 5300, 6300 };


            // The second family's ranges follow the same contiguous rule and end at 931 instead of
            // 933.
            hotEx.LowFrame16 = new int[] { 0, 34, 99, 146, 182, 266, 349, 432, 599, 766 };
            hotEx.HighFrame16 = new int[] { 33, 98, 145, 181, 265, 348, 431, 598, 765, 931 };
           
            guid = "1695e447-608f-473f-840c-33247c66d4a5";
            guidString = new string[] { "b750a9fd-b4a8-44c9-ae73-2714335c322e", "b0e22c34-f9d8-48f7-91ab-07d583a08b70",
            "7069afc9-c5b9-45ac-8789-2baf77e6ee3e", "e40ba2dd-4515-4a69-9e85-18660936056a",
            "e7b8c53b-b99d-478f-8a87-d327111f2728", "9d9edbbb-ed1f-41d9-88f3-cbbda8cc6a36",
            "75c2a595-e18d-46ed-97c4-557724e60fdb","5e8bc056-36fa-4d13-807f-fba6b4cf80da",
            "742bee54-0ebe-4b46-9719-9fb1a1260c0a", "bbfcf90d-c786-4356-be0d-91e72ee45e80"};

            SetComplect16(hotEx, 
                guid, 
                guidString, 
                1944.39, 
                new double[] { 130.32, 160.52, 203.12, 242.22, 304.72, 387.1, 396.06, 671.9, 940.34, 1141.74 });


            // With dLong = 265 the first seven lengths run from 865 to 3265; the last three are
            // literals 4330, 5330 and 6330.
            dLong = 265;
            hotFeatures.L16 = new int[] { 600 + dLong, 1000 + dLong, 1300 + dLong, 1500 + dLong, 2000 + dLong, 2500 + dLong, 3000 + dLong, 4330, 5330, 6330 };

            // The third family's ranges end at 914.
            hotEx.LowFrame25 = new int[] { 0, 34, 93, 141, 173, 254, 334, 415, 576, 738 };
            hotEx.HighFrame25 = new int[] { 33, 92, 140, 172, 253, 333, 414, 575, 737, 914 };

            guid = "37aeb873-13b8-41b5-970d-88bcf212a336";
            guidString = new string[] { "b455963d-3def-4ee4-abbb-859f9ca81504", "f49eeb8d-6eb7-4985-bb36-7f4fab171700",
            "a9f536b3-bede-46d4-8c61-f9f262aa226e", "3d61cf3d-1472-4cd5-a158-18c55ba979ac",
            "a247535f-4579-4e69-8a2e-85517680f621", "1c415607-dab9-4c37-bc5c-0eb22e5b78ac",
            "34b63631-08c5-4608-9042-6c148ff13a08", "71f2a824-cd98-4736-a91c-1c252ce6470e",
            "1ef1f24f-2737-42f5-88c7-f13137505db4", "3b99fa3c-7f7a-4025-af9d-5644c093865d"};
            SetComplect25(hotEx, 
                guid, 
                guidString, 
                2332.5, 
                new double[] { 130.72, 160.82, 203.41, 242.52, 305.02, 387.5, 396.76, 672.4, 941.04, 1142.44 });

            dLong = 340;
            // The first seven lengths are literals (875 = 600+275), while dLong = 340 applies only
            // to the last three, giving 4340, 5340 and 6340.
            hotFeatures.L25 = new int[] { 875, 1275, 1575, 1775, 2275, 2775, 3275, 4000 + dLong, 5000 + dLong, 6000 + dLong };

            #endregion
            //Тип распорок
            hotEx.FrameType = FrameComposition.TC;

            #region Параметры конструкции особ. внимание Нn81 и Нn121

            // Add_HH_121 uses the same A, C and E values and differs only in B (2617) and D
            // (1490).
            hotFeatures.A = 970;
            hotFeatures.B = 2205;
            hotFeatures.C = 480;
            hotFeatures.D = 1080;
            hotFeatures.E = 363;

            hotEx.Features = hotFeatures;

            #endregion

            // Both channel volumes get 0.0031; SetMaxChannels is called after this and after
            // Features, as the last setting before the entry is added.
            hotEx.ChannelVolumeHot = hotEx.ChannelVolumeCold = 0.0031;
            hotEx.SetMaxChannels();

            // The entry joins the shared list only after all of its properties have been set.
            m_list.Add(hotEx);

            #endregion
        }


        /// <summary>
        /// Builds HH_121 in the same order as Add_HH_81 and uses the same helper calls. It differs
        /// in its constants, in the flange-wrapper helpers and in a reduced set of material
        /// options.
        /// </summary>
        void Add_HH_121()
        {
            #region структура HotExchanger
            HotExchanger hotEx = CreateHotExchanger();

            m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
            Create_HH_121();

            Furniture furniture;
            HotFeatures hotFeatures = CreateHotFeatures();
            hotEx.PlateMaterialDictionary = m_dictionaryPlateMaterial;

            hotEx.components = allComponents;
            hotEx.UseInROL = true;
            hotEx.UseOfflineSolvotro = true;
            hotEx.UseOfflineDorrevia = true;
            hotEx.UseInCRM = true;
            // This entry is not exposed through the web API, while its other four usage flags stay
            // on.
            hotEx.UseInWebAPI = false;
            hotEx.WebAdress = "http://www.vendor.example/products/catalog-rpto/teploobmennik-nn-121";
            // As in HH_81, the branches differ only in the third argument; this entry's values per
            // channel are its own.
            if (m_bOldParam)
            {
                hotEx.AddHotRecord(Channel.TL, 0.6529, 0.33, 0.00345, 0.78, 1.79, 0.457, 24.89, -0.3243);
                hotEx.AddHotRecord(Channel.TM, 0.6598, 0.33, 0.00345, 0.78, 1.79, 0.322, 12.1, -0.3195);
                hotEx.AddHotRecord(Channel.TK, 0.6724, 0.33, 0.00345, 0.78, 1.79, 0.184, 6.222, -0.3279);
            }
            else
            {
                hotEx.AddHotRecord(Channel.TL, 0.6529, 0.33, 0.0034, 0.78, 1.79, 0.457, 24.89, -0.3243);
                hotEx.AddHotRecord(Channel.TM, 0.6598, 0.33, 0.0034, 0.78, 1.79, 0.322, 12.1, -0.3195);
                hotEx.AddHotRecord(Channel.TK, 0.6724, 0.33, 0.0034, 0.78, 1.79, 0.184, 6.222, -0.3279);
            }
            
            // Uses the HH_121 size key and 1.26 where HH_81 passes 0.84.
            hotEx.SetInvariantValues(m_bigSize.HH_121, 0.3, 1.26);
            hotEx.DyHot1 = hotEx.DyCold1 = 0.305;

            hotEx.KSI = 1.1;
            hotEx.crmName = m_crmNames.HH_121;
            hotEx.guid = new Guid("5d504232-5b62-4beb-bf0e-b3d0050b78dd");
            hotEx.Dns = new double[] { 0.3, 0.2, 0.25 };
            #region Цены
            // Wrapper prices here come from SetFlanceWrapperAllPrice instead of being built inline
            // as in HH_81.
            SetFlanceAllPrice(hotEx);
            SetFlanceWrapperAllPrice(hotEx);
            #endregion
            #region Сроки поставки
            SetFlanceAllDelivery(hotEx);
            SetFlanceWrapperAllDelivery(hotEx);
            #endregion
            #region Массы

            if (m_bWeightXML)
            {
                SetFlanceAllWeight(hotEx);
                SetFlanceWrapperWeightAll(hotEx);
            }
            else
            {
                hotEx.FlanceWeight = new double[] { 12.9, 17.78, 23.8 };
                hotEx.FlanceWrapperWeight = new double[] { 0.129, 0.144, 0.183 };
            }
            #endregion
            //Просчитывает массив возможных комбинаций пластин для данной спирали
            hotEx.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, 6, 7));
            // SMO_254 keeps only the first argument (5) and passes -1 for the others, and AISI_304
            // passes -1 in all three slots.
            hotEx.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, -1, -1));
            hotEx.AddKeyValue(KitConstant.Titan, GetDeltaArray(6, 7, -1));
            hotEx.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1, -1, -1));

            #region массы фурнитуры

            furniture = new Furniture();

            if (m_bWeightXML)
            {
                SetAisi316(GetWeightFromXML, furniture);
                // In lookup mode, SMO reads only end_plate_NN121, with zeros in the other slots;
                // AISI304 is not assigned anywhere in this method.
                furniture.SMO = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.end_plate_NN121)), 0, 0 };

                furniture.Titan = new double[] { GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_1)),
                GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_2)), 0 };
                // The third wrapper slot is the literal 0.62 in both branches; only the first two
                // slots come from lookups.
                furniture.Wrappers = new double[]{ GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.plate_wrapper_NN121)),
                GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.plate_wrapper_titan_NN121)), 0.62 };
            }
            else
            {

                // In the fallback, SMO and Titan share the AISI array object, so an element change
                // through one is seen through all three.
                furniture.AISI = new double[] {5.22, 6.26, 6.26 };
                furniture.SMO = furniture.AISI;
                furniture.Titan = furniture.AISI;
                furniture.Wrappers = new double[]{ 0.293, 0.3, 0.62 };
            }



            hotEx.FWeight = furniture;

            #endregion
            #region цены фурнитуры

            furniture = new Furniture();
            
            SetAisi316(GetPriceFromXML, furniture);

            // SMO price mirrors the weight layout: one lookup followed by two zeros.
            furniture.SMO = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.end_plate_NN121)), 0,0 };
            furniture.Titan = new double[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_1)),
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_2)),0 };

            SetWrappersAll(GetPriceFromXML, furniture);

            // The AISI316 slide lookups read the _NN81 keys, the same keys Add_HH_81 uses.
            FillDictPlate(furniture.dicPlateAISI316, 0,GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_1_NN81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_2_NN81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_step_NN81)));

            // SMO and Titan pass 0 as the step value, and the AISI304 dictionary is filled with
            // zeros only, in line with its all -1 options above.
            FillDictPlate(furniture.dicPlateSMO254,0,GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_smo_1_NN81)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_smo_2_NN81)),0);
           
            FillDictPlate(furniture.dicPlateTitan, 0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_titan_1)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.slide_titan_2)), 0);

            FillDictPlate(furniture.dicPlateAISI304, 0, 0, 0, 0);

            hotEx.FPrice = furniture;

            #endregion
            #region сроки поставки фурнитуры

            // Delivery follows the price layout, using SetSmo-free assignments for SMO and
            // SetWrappers for the wrappers.
            furniture = new Furniture();

            SetAisi316(GetDeliveryFromXML, furniture);

            furniture.SMO = new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.end_plate_NN121)), 0,0 };

            furniture.Titan = new double[] { GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_1)),
            GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.plate_holder_titan_2)), 0 };

            SetWrappers(GetDeliveryFromXML, furniture);

            FillDictPlate(furniture.dicPlateAISI316, 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_1_NN81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_2_NN81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_step_NN81)));

            FillDictPlate(furniture.dicPlateSMO254, 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_smo_1_NN81)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_smo_2_NN81)), 0);

            FillDictPlate(furniture.dicPlateTitan, 0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_titan_1)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.slide_titan_2)), 0);

            FillDictPlate(furniture.dicPlateAISI304, 0, 0, 0, 0);

            hotEx.FDelivery = furniture;

            #endregion

            #region Рамы

            //Комплектующие по рамам 

            hotEx.VarComplectSize = 10;

            // Ten contiguous ranges from 0–31 up to 766–931, with each High one below the next
            // Low.
            hotEx.LowFrame10 = new int[] { 0, 32, 99, 149, 182, 266, 349, 432, 599, 766 };
            hotEx.HighFrame10 = new int[] { 31, 98, 148, 181, 265, 348, 431, 598, 765, 931 };
            string guid = "d470edb6-29e7-4e1a-9824-06c9b19c9759";
            string[] guidString = new string[] { "05cc3543-4216-404c-a89e-f994090edf5b", "837b24ee-0aea-4763-9fb4-deffa5ce44b3",
            "0a709f52-68b7-45ec-8025-94afd735b414", "63a173ba-5efa-4566-9b04-5e375100694d",
            "9fdac74f-347c-4f6d-bd0c-4eea8e56c542", "21cdb948-0eb7-4c61-8378-a1d35bcf8f4b",
            "817ee146-c677-49d3-9344-748d5c243809", "43e66091-726e-43bf-82ee-f9fc439e9502",
            "4cab4f4d-8226-43fc-b3ee-d239ed307123", "f1ece1b1-964b-4ae1-896b-6bf89711daed"};

            // Same call shape as in HH_81, with its own identifiers, 2006.11 and ten values.
            SetComplect10(hotEx, 
                guid, 
                guidString, 
                2006.11, 
                new double[] { 105.59, 132.57, 167.19, 198.27, 249.59, 362.27, 436.37, 560.57, 799.11, 964.81 });

            // Here dLong = 310 is added to all ten lengths, giving 910 up to 6310.
            int dLong = 310;
            hotFeatures.L10 = new int[] { 600 + dLong, 1000 + dLong, 1300 + dLong, 1500 + dLong, 2000 + dLong, 2500 + dLong, 3000 + dLong, 4000 + dLong, 5000 + dLong, 6000 + dLong };

            // From this point the 16 and 25 families use the same range numbers, 0–29 up to
            // 753–930.
            hotEx.LowFrame16 = new int[] { 0, 30, 96, 144, 179, 261, 343, 425, 589, 753 };
            hotEx.HighFrame16 = new int[] { 29, 95, 143, 178, 260, 342, 424, 588, 752, 930 };
            guid = "12e29cad-5e0e-46d8-836f-c11f35293763";
            guidString = new string[] { "79d562bb-4bb8-4dc9-bf37-d99dab0c1e99","ab5d852b-66cc-439f-b8a9-881a9d809c98",
            "a8a79a8e-b54f-4934-95c9-1138d58af386","bd970c1c-1e2a-4d51-87f1-5a4cc14e2dc4",
            "ee6d9815-b917-4826-85dc-a108ed467114", "08569701-7a07-4c52-85cc-1c75c763be8b",
            "b8101262-dabb-4f18-874f-f425f2361e54", "0dc29a6f-46ac-4b33-9276-3aff398f90ed",
            "fce154fe-1182-4587-a6de-aaae6973d287", "4bb32da4-019b-492b-80be-f8388983006d"};

            SetComplect16(hotEx, 
                guid, 
                guidString, 
                2595.93, 
                new double[] { 154.46, 187.86, 238.39, 285.49, 359.19, 504.17, 610.27, 782.37, 1085, 1317.41 });

            dLong = 330;
            // With dLong = 330 the lengths run from 930 to 6330.
            hotFeatures.L16 = new int[] { 600 + dLong, 1000 + dLong, 1300 + dLong, 1500 + dLong, 2000 + dLong, 2500 + dLong, 3000 + dLong, 4000 + dLong, 5000 + dLong, 6000 + dLong };

            hotEx.LowFrame25 = new int[] { 0, 30, 96, 144, 179, 261, 343, 425, 589, 753 };
            hotEx.HighFrame25 = new int[] { 29, 95, 143, 178, 260, 342, 424, 588, 752, 930 };

            // The guid and guidString values are the same strings as those passed to SetComplect16
            // above.
            guid = "12e29cad-5e0e-46d8-836f-c11f35293763";
            guidString = new string[] { "79d562bb-4bb8-4dc9-bf37-d99dab0c1e99","ab5d852b-66cc-439f-b8a9-881a9d809c98",
            "a8a79a8e-b54f-4934-95c9-1138d58af386","bd970c1c-1e2a-4d51-87f1-5a4cc14e2dc4",
            "ee6d9815-b917-4826-85dc-a108ed467114", "08569701-7a07-4c52-85cc-1c75c763be8b",
            "b8101262-dabb-4f18-874f-f425f2361e54", "0dc29a6f-46ac-4b33-9276-3aff398f90ed",
            "fce154fe-1182-4587-a6de-aaae6973d287", "4bb32da4-019b-492b-80be-f8388983006d"};
            // Same call shape, with 3048.07 and ten values of its own.
            SetComplect25(hotEx, 
                guid, 
                guidString, 
                3048.07, 
                new double[] { 191.28, 227.88, 289.68, 349.58, 437.58, 607.06, 737.16, 941.26, 1292, 1573.5 });

            // dLong = 350 gives lengths from 950 to 6350.
            dLong = 350;
            hotFeatures.L25 = new int[] { 600 + dLong, 1000 + dLong, 1300 + dLong, 1500 + dLong, 2000 + dLong, 2500 + dLong, 3000 + dLong, 4000 + dLong, 5000 + dLong, 6000 + dLong };


            #endregion

            //Тип распорок
            hotEx.FrameType = FrameComposition.TC;

            #region Параметры конструкции особ. внимание Нn81 и Нn121

            hotFeatures.A = 970;
            hotFeatures.B = 2617;
            hotFeatures.C = 480;
            hotFeatures.D = 1490;
            hotFeatures.E = 363;

            hotEx.Features = hotFeatures;

            #endregion

            // Both channel volumes get 0.0047, compared with 0.0031 for HH_81, before
            // SetMaxChannels runs.
            hotEx.ChannelVolumeHot = hotEx.ChannelVolumeCold = 0.0047;
            hotEx.SetMaxChannels();

            // The HH_121 entry is added after HH_81's only if Add_HH_81 was called first; this
            // method does not depend on that order.
            m_list.Add(hotEx);

            #endregion
        }

        #endregion
    }
}
