/*
 * Builds two plate heat-exchanger catalogue entries, HH_145 and HH_210, and appends each to
 * m_list. Each method gives m_dictionaryPlateMaterial a new dictionary and then calls the matching
 * Create_ method. It fills a HotExchanger with flags, hot-channel records, flange and wrapper data
 * and per-material delta arrays. It then adds three separate Furniture objects for weight, price
 * and delivery, followed by frame tables, complect sets and HotFeatures dimensions. m_bOldParam
 * picks between two hot-record sets, and m_bWeightXML picks XML-looked-up or fixed weights; price
 * and delivery always go through the XML lookup functions. SetMaxChannels is the last call before
 * the item is added.
 */
using System;
using Utility;
using System.Xml.Serialization;

namespace GalsaVan
{
    public partial class Solver : TalveNex.Solver_Base
    {
        #region HH_145

        /// <summary>
        /// Assembles the HH_145 entry with three frame tables (10, 16 and 25) of eight complects
        /// each. Its plate prices and deliveries use wide, medium and narrow slots, and SMO and
        /// Titan plate sheets differ between the hot and cold channels.
        /// </summary>
        private void Add_HH_145()
        {
            //Новый объект НН-145
            TalveNex.HotExchanger item = CreateHotExchanger();
            //############
            m_dictionaryPlateMaterial = new TalveNex.SerializableDictionary<TalveNex.PlateMaterialAndGasketKeys, string>();
            // Runs after the field holds the new dictionary, so anything it stores in
            // m_dictionaryPlateMaterial lands in the dictionary that item receives a few lines
            // below.
            Create_HH_145();
            //#########
            TalveNex.HotFeatures fh = CreateHotFeatures();
            // The item gets the dictionary object the field holds now. Add_HH_210 later assigns a
            // new dictionary to the field rather than clearing this one, so the reference stored
            // here still points to this dictionary.
            item.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            item.components = this.allComponents;
            //уравнения подсчета состамляющих гидр. сопр. определена
            item.UseInROL = true;
            //есть в офлайн-версии
            item.UseOfflineSolvotro = true;
            //есть в офлайн-версии
            item.UseOfflineDorrevia = true;
            //есть в КРМ
            item.UseInCRM = true;
            //нет на веб-сайте
            item.UseInWebAPI = false;
            item.WebAdress = "http://catalog.example/products/catalog-rpto/teploobmennik-nn-145";
            //Горчий и холодный параметры
            if (m_bOldParam)
            {
                //горячий
                item.AddHotRecord(TalveNex.Channel.TL, 0.6645, 0.33, 0.00345, 1.072, 1.81, 0.333, 19.56, -0.3308);
                //средний
                item.AddHotRecord(TalveNex.Channel.TM, 0.6616, 0.33, 0.00345, 1.072, 1.81, 0.333, 8.91, -0.3193);
                //узкий
                item.AddHotRecord(TalveNex.Channel.TK, 0.6781, 0.33, 0.00345, 1.072, 1.81, 0.189, 6.09, -0.3573);
            }
            else
            {
                //горячий
                item.AddHotRecord(TalveNex.Channel.TL, 0.6645, 0.33, 0.0038, 1.072, 1.81, 0.333, 19.56, -0.3308);
                //средний
                item.AddHotRecord(TalveNex.Channel.TM, 0.6616, 0.33, 0.0038, 1.072, 1.81, 0.333, 8.91, -0.3193);
                //узкий
                item.AddHotRecord(TalveNex.Channel.TK, 0.6781, 0.33, 0.0038, 1.072, 1.81, 0.189, 6.09, -0.3573);
            }
            //########
            item.SetInvariantValues(m_bigSize.HH_145, 0.4, 1.45);
            // A chained assignment gives DyHot1 and DyCold1 the same value, 0.425. HH_210 uses the
            // same value. In HH_145 the two m_bOldParam branches above differ only in the third
            // AddHotRecord argument, 0.00345 versus 0.0038.
            item.DyHot1 = item.DyCold1 = 0.425;
            item.KSI = 1.1;
            item.crmName = m_crmNames.HH_145;
            item.guid = new Guid("e3f19b0a-c128-47b8-b948-30619dea547d");
            // Three-element array with the same values as HH_210.
            item.Dns = new double[] { 0.4, 0.3, 0.35 };
            //АО и Фланцы
            //все АО, кроме титана - BA7 48"
            //титан                - BA7 60"
            SetFlanceAllPrice(item);
            //Обертки
            SetFlanceWrapperAllPrice(item);
            //комлектация при покупке - АО
            SetFlanceAllDelivery(item);
            //комлектация при покупке - обертки
            SetFlanceWrapperAllDelivery(item);
            // Only the weights depend on m_bWeightXML. The flange and wrapper price and delivery
            // setters above run in both cases. When the flag is false, the fixed arrays below hold
            // three values each.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(item);
                //Обертки
                SetFlanceWrapperWeightAll(item);
            }
            else
            {
                //Вес 1 фланца
                //все АО, кроме титана - BA7 48"
                //титан                - BA7 60"
                item.FlanceWeight = new double[] { 21.56, 31.0, 44.62 };
                //Вес 1 обертки
                item.FlanceWrapperWeight = new double[] { 0.166, 0.183, 0.282 };
            }
            //Соответствие дельта-коэф. и материала пластин
            item.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5.0, 6.0, -1.0));
            // AISI_316 and SMO_254 get identical delta arrays (5, 6, -1), Titan gets (6, 7, -1),
            // and AISI_304 gets -1 in every slot.
            item.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5.0, 6.0, -1.0));
            item.AddKeyValue(KitConstant.Titan, GetDeltaArray(6.0, 7.0, -1.0));
            item.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1.0, -1.0, -1.0));
            //##################
            //Вес
            TalveNex.Furniture f = new TalveNex.Furniture();
            // With XML weights, AISI comes from the shared helper, while SMO and Titan take slot 0
            // from the plain key and slot 1 from the _19_48 key, with slot 2 set to 0. Without
            // XML, every material uses one fixed array.
            if (m_bWeightXML)
            {
                // SetAisi316 takes the lookup function as a delegate. The same helper therefore
                // fills weight here, price at the price block and delivery at the delivery block,
                // each with a different lookup.
                SetAisi316(GetWeightFromXML, f);
                //полотна холодного и горячего каналов разные (полотно горячего в два раза толще)
                f.SMO = new double[] { GetWeightFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.SMO254)), GetWeightFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.SMO254_19_48)), 0 };
                //полотна холодного и горячего каналов разные (полотно горячего в два раза толще)
                f.Titan = new double[] { GetWeightFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.Titan)), GetWeightFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.Titan_19_48)), 0 };
                //Обертка
                //горячий        холодный        промежуток
                f.Wrappers = new double[3] { GetWeightFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.IsoWrappersHot)), GetWeightFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.IsoWrappersCold)), 0.539 };
            }
            else
            {
                //для AISI 316
                f.AISI = new double[3] { 9.28, 11.4, 11.4 };
                //для SMO 254
                f.SMO = f.AISI;
                //для титана
                f.Titan = f.AISI;
                //Обертка
                //горячий        холодный        промежуток
                f.Wrappers = new double[3] { 0.328, 0.326, 0.539 };
            }
            // f is reassigned to a fresh Furniture before price and delivery are filled. FWeight,
            // FPrice and FDelivery each keep their own object, and later writes through f cannot
            // reach the weight data.
            item.FWeight = f;

            //#################
            //Цена
            f = new TalveNex.Furniture();
            SetAisi316(GetPriceFromXML, f);
            //полотна холодного и горячего каналов разные (полотно горячего в два раза толще)
            f.SMO = new double[] { GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.SMO254)), GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.SMO254_19_48)), 0 };
            //полотна холодного и горячего каналов разные (полотно горячего в два раза толще)
            f.Titan = new double[] { GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.Titan)), GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.Titan_19_48)), 0 };
            // Price wrappers are filled by SetWrappersAll, while the delivery block uses
            // SetWrappers. A change to one of these helpers affects only one of the two Furniture
            // objects.
            SetWrappersAll(GetPriceFromXML, f);
            // Slot 0 of each four-element plate array is always 0.0. For AISI316, slots 1, 2 and 3
            // hold the wide, medium and narrow lookups.
            FillDictPlate(f.dicPlateAISI316, new double[4] { 0.0, GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.WidePlateAisi316)), GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlateAisi316)), GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.NarrowPlateAisi316)) });
            // For SMO254 the medium and narrow 2441 lookups sit in slots 1 and 2, not 2 and 3, and
            // slot 3 is 0.0.
            FillDictPlate(f.dicPlateSMO254, new double[4] { 0.0, GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlate2441)), GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.NarrowPlate2441)), 0.0 });
            FillDictPlate(f.dicPlateTitan, new double[4] { 0.0, GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.WidePlateTitan)), GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlateTitan)), GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.NarrowPlateTitan)) });
            // new double[4] is all zeros, so AISI304 plate entries get 0.0 in every slot.
            FillDictPlate(f.dicPlateAISI304, new double[4]);
            // Price is complete at this point. The delivery block below repeats the same key
            // layout with GetDeliveryFromXML.
            item.FPrice = f;

            //###################
            //Поставка
            f = new TalveNex.Furniture();
            SetAisi316(GetDeliveryFromXML, f);
            //полотна холодного и горячего каналов разные (полотно горячего в два раза толще)
            f.SMO = new double[] { GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.SMO254)), GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.SMO254_19_48)), 0 };
            //полотна холодного и горячего каналов разные (полотно горячего в два раза толще)
            f.Titan = new double[] { GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.Titan)), GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.Titan_19_48)), 0 };
            // Delivery fills wrappers with SetWrappers, not with the SetWrappersAll call the price
            // block uses.
            SetWrappers(GetDeliveryFromXML, f);
            // Same slot layout as the price dictionaries: slot 0 is zero, and the AISI316 and
            // Titan slots 1 to 3 come from the wide, medium and narrow keys.
            FillDictPlate(f.dicPlateAISI316, new double[4] { 0.0, GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.WidePlateAisi316)), GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlateAisi316)), GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.NarrowPlateAisi316)) });
            // SMO254 again uses slots 1 and 2 for the medium and narrow 2441 lookups and leaves
            // slot 3 at 0.0.
            FillDictPlate(f.dicPlateSMO254, new double[4] { 0.0, GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlate2441)), GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.NarrowPlate2441)), 0.0 });
            FillDictPlate(f.dicPlateTitan, new double[4] { 0.0, GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.WidePlateTitan)), GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlateTitan)), GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.NarrowPlateTitan)) });
            // AISI304 delivery entries are all zero, matching price.
            FillDictPlate(f.dicPlateAISI304, new double[4]);
            item.FDelivery = f;
            //#############################################################################################
            item.VarComplectSize = 8;
            // LowFrame10 and HighFrame10 pair up by index into eight contiguous intervals, each
            // high one below the next low: 0–95, 96–179, and so on up to 763–929. A count of 200
            // falls in index 2 (180–262). Eight entries match VarComplectSize.
            item.LowFrame10 = new int[] { 0, 96, 180, 263, 346, 430, 596, 763 };
            item.HighFrame10 = new int[] { 95, 179, 262, 345, 429, 595, 762, 929 };
            // The part identifier and the eight thickness identifiers are passed on unchanged to
            // SetComplect10, one thickness per complect index.
            string partAISI316gost = "4f9f9f51-a068-4440-8ee4-e4e23bd66c3b";
            string[] thicknessesAISI316gostList = { "26e16467-5372-4cff-bc77-b70ee1d61062", "e6bb8f09-2756-4a08-a6db-035c94528a30", "2c738b9b-add0-4005-92ff-dfe651e58a7b", "7518965d-59b2-423b-ae46-7b99e43df8c3", "06910574-08e7-4cc6-8f23-3626a1b55bd1", "a84972b4-901f-49da-bb42-5cd8bce18bce", "841a00a2-4a6b-4e97-a14b-a685b00360c9", "4c22137a-a502-4678-a9f4-9832d480acae" };
            // The last argument lists one value per complect, eight in total, in the same order as
            // the thickness identifiers.
            SetComplect10(item, partAISI316gost, thicknessesAISI316gostList, 0.0, new double[] { 3490.0, 3580.0, 3350.0, 3790.0, 3890.0, 4050.0, 4450.0, 4700.0 });
            // por is added to the first six lengths only: 1000+350 gives 1350, up to 4000+350 =
            // 4350. The last two, 5375 and 6375, are literals and do not follow por.
            int por = 350;
            fh.L10 = new int[] { 1000 + por, 1500 + por, 2000 + por, 2500 + por, 3000 + por, 4000 + por, 5375, 6375 };

            // Intervals for the 16 table: 0–93, 94–176, and so on, with the last one 747–926.
            item.LowFrame16 = new int[] { 0, 94, 177, 255, 337, 419, 583, 747 };
            item.HighFrame16 = new int[] { 93, 176, 254, 336, 418, 582, 746, 926 };
            // The same two local variables are reused for the 16 set. The values written here
            // replace the 10-set identifiers, which SetComplect10 has already received.
            partAISI316gost = "3fcc00ef-9338-497e-b54d-d7ee249721ff";
            thicknessesAISI316gostList = new string[8] { "bae0d284-9d59-4b6e-9b44-f789a427ba49", "b86b5a71-bb4a-4866-a405-a5437a4f27b9", "cc371fe9-5558-4915-ac34-d37e80155112", "cce543cf-d898-45ac-be28-e023a00d0028", "7f04fee3-628b-48d6-a9b6-aafb765526fc", "be214c7c-3721-46a2-8966-b44352bf4bc3", "968efe47-959a-443e-9415-613890b1c914", "cc163f21-bc9d-414d-909b-6c549d1eb908" };
            // The values passed for the 16 set are the same as those later passed for the 25 set.
            SetComplect16(item, partAISI316gost, thicknessesAISI316gostList, 0.0, new double[] { 4080.0, 4180.0, 4250.0, 4400.0, 4500.0, 4670.0, 5090.0, 5350.0 });
            // por changes to 370, so L16 runs 1370, 1870, … 4370, followed by the fixed 5395 and
            // 6395.
            por = 370;
            fh.L16 = new int[] { 1000 + por, 1500 + por, 2000 + por, 2500 + por, 3000 + por, 4000 + por, 5395, 6395 };

            // Intervals for the 25 table start at 0–73 and end at 727–903.
            item.LowFrame25 = new int[] { 0, 74, 162, 243, 323, 404, 566, 727 };
            item.HighFrame25 = new int[] { 73, 161, 242, 322, 403, 565, 726, 903 };
            // Third reuse of the locals, now holding the identifiers for the 25 set.
            partAISI316gost = "a6ab8baa-3b0f-4007-9062-f65c071908be";
            thicknessesAISI316gostList = new string[8] { "6e3166f3-c6d4-4905-98a2-aa546fe892d4", "7d050652-3b64-4853-8fec-ea92e01391b5", "aef5f833-ed3d-485e-9884-02fd2b6bb55f", "b115e96a-1dc9-4142-91eb-792c64658c0c", "24ff3c67-6038-44ad-9e99-de8b5387cac3", "09b1ba9f-7ab8-40a4-b155-f05d6aaeaae2", "ecefa339-d9f3-4503-bc68-3b035841ad45", "f457db20-1b58-4ce8-b422-ad9f7e5a004f" };
            SetComplect25(item, partAISI316gost, thicknessesAISI316gostList, 0.0, new double[] { 4080.0, 4180.0, 4250.0, 4400.0, 4500.0, 4670.0, 5090.0, 5350.0 });
            // With por = 400, L25 runs 1400 … 4400, followed by the fixed 5425 and 6425.
            por = 400;
            fh.L25 = new int[] { 1000 + por, 1500 + por, 2000 + por, 2500 + por, 3000 + por, 4000 + por, 5425, 6425 };
            // Only A to E are set by hand; fh is attached to the item after all its fields are
            // set.
            item.FrameType = FrameComposition.TC;
            fh.A = 1260;
            fh.B = 2710;
            fh.C = 660;
            fh.D = 1410;
            fh.E = 400;
            item.Features = fh;
            //#################################################
            item.ChannelVolumeHot = item.ChannelVolumeCold = 0.006690000000000001;
            // Runs after the channel volumes, frames and features are in place, and just before
            // the item joins m_list.
            item.SetMaxChannels();
            //#################################################
            m_list.Add(item);
        }

        #endregion

        #region HH_210

        /// <summary>
        /// Assembles the HH_210 entry. Unlike HH_145, it sets only the 10 frame table, and its
        /// plate weight, price and delivery arrays carry a value in slot 0 alone. It also fills
        /// these arrays inline rather than through SetAisi316 or the wrapper helpers.
        /// </summary>
        private void Add_HH_210()
        {
            //Новый объект НН-210
            TalveNex.HotExchanger item = CreateHotExchanger();
            //##########
            m_dictionaryPlateMaterial = new TalveNex.SerializableDictionary<TalveNex.PlateMaterialAndGasketKeys, string>();
            // As in HH_145, the dictionary is replaced first so this call fills a fresh one.
            Create_HH_210();
            //#################################################
            TalveNex.HotFeatures fh = CreateHotFeatures();
            item.PlateMaterialDictionary = m_dictionaryPlateMaterial;
            // The item receives whatever this.allComponents holds, the same as for HH_145.
            item.components = this.allComponents;
            //уравнения подсчета состамляющих гидр. сопр. определена
            item.UseInROL = true;
            //есть в офлайн-версии
            item.UseOfflineSolvotro = true;
            //есть в офлайн-версии
            item.UseOfflineDorrevia = true;
            //есть в КРМ
            item.UseInCRM = true;
            //нет на веб-сайте
            item.UseInWebAPI = false;
            item.WebAdress = "http://catalog.example/products/catalog-rpto/teploobmennik-nn-210";
            //Горчий и холодный параметры
            item.Comment = "Рис. 1 — рамы №1-№4, рис. 2 — рамы №5-№8.";
            // The two branches differ only in the third AddHotRecord argument, 0.00345 when
            // m_bOldParam is set and 0.0038 otherwise.
            if (m_bOldParam)
            {
                //горячий
                item.AddHotRecord(TalveNex.Channel.TL, 0.652, 0.33, 0.00345, 1.072, 2.301, 0.437, 23.4, -0.3308);
                //средний
                item.AddHotRecord(TalveNex.Channel.TM, 0.6638, 0.33, 0.00345, 1.072, 2.301, 0.288, 11.91, -0.3314);
                //узкий
                item.AddHotRecord(TalveNex.Channel.TK, 0.6762, 0.33, 0.00345, 1.072, 2.301, 0.171, 6.96, -0.3518);
            }
            else
            {
                //горячий
                item.AddHotRecord(TalveNex.Channel.TL, 0.652, 0.33, 0.0038, 1.072, 2.301, 0.437, 23.4, -0.3308);
                //средний
                item.AddHotRecord(TalveNex.Channel.TM, 0.6638, 0.33, 0.0038, 1.072, 2.301, 0.288, 11.91, -0.3314);
                //узкий
                item.AddHotRecord(TalveNex.Channel.TK, 0.6762, 0.33, 0.0038, 1.072, 2.301, 0.171, 6.96, -0.3518);
            }
            //########
            item.SetInvariantValues(m_bigSize.HH_210, 0.4, 2.1);
            // Same Dy value and KSI as HH_145.
            item.DyHot1 = item.DyCold1 = 0.425;
            item.KSI = 1.1;
            item.crmName = m_crmNames.HH_210;
            item.guid = new Guid("7a3d0e29-214f-43e3-b241-ffd2d34bf32f ");
            item.Dns = new double[] { 0.4, 0.3, 0.35 };
            //АО и Фланцы
            //все АО, кроме титана - BA7 48"
            //титан                - BA7 60"
            SetFlanceAllPrice(item);
            //Обертки
            SetFlanceWrapperAllPrice(item);
            //комлектация при покупке - АО
            SetFlanceAllDelivery(item);
            //комлектация при покупке - обертки
            SetFlanceWrapperAllDelivery(item);
            // Same switch as HH_145: only weights depend on m_bWeightXML, and the fixed flange and
            // wrapper arrays are identical to HH_145's.
            if (m_bWeightXML)
            {
                SetFlanceAllWeight(item);
                //Обертки
                SetFlanceWrapperWeightAll(item);
            }
            else
            {
                //Вес 1 фланца
                //все АО, кроме титана - BA7 48"
                //титан                - BA7 60"
                item.FlanceWeight = new double[] { 21.56, 31.0, 44.62 };
                //Вес 1 обертки
                item.FlanceWrapperWeight = new double[] { 0.166, 0.183, 0.282 };
            }
            //Соответствие дельта-коэф. и материала пластин
            item.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(5, -1.0, -1.0));
            // Only the first delta value is set per material, and the other two are -1. The
            // integer literals 5, 6 and -1 convert implicitly to double.
            item.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, -1.0, -1.0));
            item.AddKeyValue(KitConstant.Titan, GetDeltaArray(6, -1.0, -1.0));
            item.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1, -1.0, -1.0));

            //###########################################################
            //Вес
            TalveNex.Furniture f = new TalveNex.Furniture();
            //###################
            if (m_bWeightXML)
            {
                //горячий        холодный        промежуток
                f.AISI = new double[3] { GetWeightFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.AISI316)), 0, 0 };
                // Only slot 0 of each plate weight array comes from XML, and slots 1 and 2 stay 0.
                f.SMO = new double[3] { GetWeightFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.SMO254)), 0, 0 };
                f.Titan = new double[3] { GetWeightFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.Titan)), 0, 0 };
                // The third wrapper slot is the literal 0.79 in both branches, so m_bWeightXML
                // does not change it.
                f.Wrappers = new double[3] { GetWeightFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.IsoWrappersHot)), GetWeightFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.IsoWrappersCold)), 0.79 };
            }
            else
            {
                //горячий        холодный        промежуток
                f.AISI = new double[3] { 8.85, 10.62, 10.62 };
                // f.SMO and f.Titan reference the same array as f.AISI, not copies, so writing one
                // element changes all three materials.
                f.SMO = f.AISI;
                f.Titan = f.AISI;
                // Hot, cold and third wrapper weights as fixed values.
                f.Wrappers = new double[3] { 0.48, 0.492, 0.79 };
            }
            // f is replaced next, so FWeight keeps this object alone.
            item.FWeight = f;
            //############################################
            //Цена
            f = new TalveNex.Furniture();
            //для AISI 316
            //горячий        холодный        промежуток
            f.AISI = new double[3] { GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.AISI316)), 0, 0 };
            //для SMO 254
            //горячий        холодный        промежуток
            f.SMO = new double[3] { GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.SMO254)), 0, 0 };
            //для титана
            //горячий        холодный        промежуток
            f.Titan = new double[3] { GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.Titan)), 0, 0 };
            //Обертка
            //горячий        холодный        промежуток
            f.Wrappers = new double[3] { GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.IsoWrappersHot)), GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.IsoWrappersCold)), 0 };

            // AISI316 fills slots 1 and 2 from the wide and medium keys and leaves slot 3 at 0.0,
            // unlike HH_145, which also reads the narrow key.
            FillDictPlate(f.dicPlateAISI316, new double[4] { 0.0, GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.WidePlateAisi316)), GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlateAisi316)), 0.0 });
            FillDictPlate(f.dicPlateSMO254, new double[4] { 0.0, GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlate2441)), GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.NarrowPlate2441)), 0.0 });
            // Titan has only slot 2 filled from the medium key, and slots 0, 1 and 3 are 0.0.
            FillDictPlate(f.dicPlateTitan, new double[4] { 0.0, 0.0, GetPriceFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlateTitan)), 0.0 });
            // All-zero entries for AISI304.
            FillDictPlate(f.dicPlateAISI304, new double[4]);
            // Price wrappers here use 0 in the third slot, while weight uses 0.79.
            item.FPrice = f;

            //####################################################
            //Поставка
            f = new TalveNex.Furniture();
            //для AISI 316
            //горячий        холодный        промежуток
            f.AISI = new double[3] { GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.AISI316)), 0, 0 };
            //для SMO 254
            //горячий        холодный        промежуток
            f.SMO = new double[3] { GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.SMO254)), 0, 0 };
            //для титана
            //горячий        холодный        промежуток
            f.Titan = new double[3] { GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.Titan)), 0, 0 };
            //Обертка
            //горячий        холодный        промежуток
            f.Wrappers = new double[3] { GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.IsoWrappersHot)), GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.IsoWrappersCold)), 0 };
            // The delivery dictionaries use the same slot layout as the price dictionaries above.
            FillDictPlate(f.dicPlateAISI316, new double[4] { 0.0, GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.WidePlateAisi316)), GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlateAisi316)), 0.0 });
            FillDictPlate(f.dicPlateSMO254, new double[4] { 0.0, GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlate2441)), GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.NarrowPlate2441)), 0.0 });
            // As for price, only the medium Titan slot is filled.
            FillDictPlate(f.dicPlateTitan, new double[4] { 0.0, 0.0, GetDeliveryFromXML(GetValue(TalveNex.PlateMaterialAndGasketKeys.MediumPlateTitan)), 0.0 });
            FillDictPlate(f.dicPlateAISI304, new double[4]);
            // Delivery is the third separate Furniture object for this item.
            item.FDelivery = f;
            //#####################################################
            item.VarComplectSize = 8;
            // Same eight intervals as the HH_145 10 table.
            item.LowFrame10 = new int[] { 0, 96, 180, 263, 346, 430, 596, 763 };
            item.HighFrame10 = new int[] { 95, 179, 262, 345, 429, 595, 762, 929 };
            // Identifiers differ from HH_145 but follow the same eight-entry layout.
            string partAISI316gost = "f02669cc-b216-4fc4-810f-0cf05ee3f625";
            string[] thicknessesAISI316gostList = { "921a3c36-0acf-4e65-afd0-ab187d5afe55", "f6b22d6d-e978-4f0f-9459-d1f048fe017d", "5cbc5961-3f4c-4fed-a1b5-31231d72e75c", "189c4979-f146-412a-8edb-759b32a0e6d5", "459eb7e0-61bb-4b06-b19d-4b3338381e63", "9f21b26c-2814-456f-be95-0cb627bebb1d", "a614107e-4c30-425c-b205-60d2f851b8e2", "906d7988-bd4e-42fa-84e1-c1caff0f5fcc" };
            // One value per complect, eight in total.
            SetComplect10(item, partAISI316gost, thicknessesAISI316gostList, 0.0, new double[] { 4160.0, 4240.0, 4300.0, 4380.0, 4620.0, 4780.0, 5250.0, 5500.0 });
            // Lengths are written as literals, not through por: steps of 500 from 1285 to 2785,
            // then 3350, 4350, 5375 and 6375.
            fh.L10 = new int[] { 1285, 1785, 2285, 2785, 3350, 4350, 5375, 6375 };
            //##################################################
            item.FrameType = FrameComposition.TC;
            // A, C and E match HH_145, while B (3200) and D (1901) differ.
            fh.A = 1260;
            fh.B = 3200;
            fh.C = 660;
            fh.D = 1901;
            fh.E = 400;
            // fh is attached only after A to E are set.
            item.Features = fh;
            //#################################################
            item.ChannelVolumeHot = item.ChannelVolumeCold = 0.00851;
            //########
            item.SetMaxChannels();
            //#################################################
            m_list.Add(item);
        }

        #endregion
    }
}
