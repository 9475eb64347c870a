/*
 * Builds three HotExchanger entries, HH_07, HH_14 and HH_20, one method each, and appends each
 * finished exchanger to m_list. Each method fills its exchanger with channel records, flange and
 * kit data, weight, price and delivery tables, connection bands and hotFeatures dimensions. Each
 * method first replaces m_dictionaryPlateMaterial with a new dictionary and then calls the
 * matching Create_HH_xx. Only after that does the exchanger take the field's value, so it gets
 * whatever the field holds once that call has run. Three solver flags steer the values:
 * m_bOldParam picks 0.00245 or 0.00255 in the channel records, m_bWeightXML chooses XML-read or
 * fixed weights, and m_bLongFrame sets the top of the last 10 and 16 connection bands.
 * SetMaxChannels is the last call on each exchanger before it is added.
 */
using System;
using Utility;
using TalveNex;

namespace GalsaVan
{
  /// <summary>
  /// Решатели вариант 2:HH_07, HH_14, HH_20 - с другими присоединениями
  /// </summary>
  public partial class Solver : Solver_Base
  {
    #region HH_07_HH_14_HH_20_16

    /// <summary>
    /// Builds the HH_07 entry: two records (TL, TM) and one record (TK), all sharing 0.43, 0.201
    /// and 0.364, then the material, flange and frame data.
    /// </summary>
    void Add_HH_07()
    {
      HotExchanger hotexchanger = CreateHotExchanger();
      // A new dictionary object replaces the old one rather than being cleared, and Create_HH_07
      // runs against it before the exchanger is given the field's value.
      m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
      Create_HH_07();
      Furniture furniture = null;
      HotFeatures hotFeatures = CreateHotFeatures();

      hotexchanger.PlateMaterialDictionary = m_dictionaryPlateMaterial;

      // All five use flags are set to true, and set the same way in each model of this file.
      hotexchanger.UseInROL = true;
      hotexchanger.UseOfflineSolvotro = true;
      hotexchanger.UseOfflineDorrevia = true;
	  hotexchanger.UseInCRM = true;
      hotexchanger.UseInWebAPI = true;
      hotexchanger.WebAdress = "http://www.vendor.example/products/catalog-rpto/teploobmennik-nn-07";
      hotexchanger.components = allComponents;
      

      // горячая сторона
      if (m_bOldParam)
      {
        // Only the third numeric argument depends on m_bOldParam (0.00245 with the old parameters,
        // 0.00255 otherwise); the TK record below follows the same switch.
        hotexchanger.AddHotRecord(Channel.TL, 0.63, 0.43, 0.00245, 0.201, 0.364, 0.35, 9.25, -0.172);
        hotexchanger.AddHotRecord(Channel.TM, 0.682, 0.43, 0.00245, 0.201, 0.364, 0.158, 8.894, -0.232);
      }
      else
      {
        hotexchanger.AddHotRecord(Channel.TL, 0.63, 0.43, 0.00255, 0.201, 0.364, 0.35, 9.25, -0.172);
        hotexchanger.AddHotRecord(Channel.TM, 0.682, 0.43, 0.00255, 0.201, 0.364, 0.158, 8.894, -0.232);
      }
      ////// холодная сторона
      if (m_bOldParam)
        hotexchanger.AddHotRecord(Channel.TK, 0.655, 0.43, 0.00245, 0.201, 0.364, 0.155, 3.75, -0.206);
      else
        hotexchanger.AddHotRecord(Channel.TK, 0.655, 0.43, 0.00255, 0.201, 0.364, 0.155, 3.75, -0.206);
      // The last two numbers are per model: 0.050 with 0.073 here, 0.050 with 0.15 for HH_14, and
      // 0.05 with 0.21 for HH_20.
      hotexchanger.SetInvariantValues(m_standartNames.HH_07, 0.050, 0.073);
      // The chained assignment gives DyCold1 and DyHot1 the same value, 0.061.
      hotexchanger.DyHot1 = hotexchanger.DyCold1 = 0.061;
      hotexchanger.crmName = m_crmNames.HH_07;
      hotexchanger.MinChannels = 4;
      // Each model gets its own fixed Guid parsed from a literal string.
      hotexchanger.guid = new Guid("4eb9eb11-7258-4c30-bffd-4f54a89ed905");
      // Dns holds the same three values, in the same order, in all three models.
      hotexchanger.Dns = new[] { 0.050, 0.025, 0.032 };
      // KM is set for HH_07 (1.06375) and HH_20 (1.00000); Add_HH_14 leaves it at whatever
      // CreateHotExchanger gave it.
      hotexchanger.KM = 1.06375;

      // The four flange price and delivery setters take only the exchanger and are called in the
      // same order in every model.
      SetFlanceAllPrice(hotexchanger);
      SetFlanceWrapperAllPrice(hotexchanger);
      SetFlanceAllDelivery(hotexchanger);
      SetFlanceWrapperAllDelivery(hotexchanger);

      // With m_bWeightXML, one weight is read per key and repeated into all three FlancePrice
      // slots: FlanceWeight from the _10_ kit key, FlanceWrapperWeight from the _25_ key. Without
      // the flag, both get zeros.
      if (m_bWeightXML)
      {
        double weight = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.KIT_FLANGE_AISI304_10_PMA));
        hotexchanger.FlanceWeight = FlancePrice(weight, weight, weight);
        weight = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.KIT_FLANGE_AISI304_25_PMA));
        hotexchanger.FlanceWrapperWeight = FlancePrice(weight, weight, weight);
      }
      else
      {
        hotexchanger.FlanceWeight = FlancePrice(0, 0, 0);
        hotexchanger.FlanceWrapperWeight = FlancePrice(0, 0, 0);
      }
      // Each material key gets a three-value delta array, with AISI_304 given -1 in every slot.
      // The same four calls appear in every model.
      hotexchanger.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 5, 6));
      hotexchanger.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, 6));
      hotexchanger.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, 6));
      hotexchanger.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1, -1, -1));
      // Three separate Furniture objects follow, one each for FWeight, FPrice and FDelivery; a new
      // one is created before each table is filled.
      furniture = new Furniture();
      if (m_bWeightXML)
      {
        SetAisi316(GetWeightFromXML, furniture);
        // AISI304 takes whatever AISI holds after SetAisi316, so the 304 row mirrors the 316 row
        // in the weight table.
        furniture.AISI304 = furniture.AISI;
        SetSmoAll(GetWeightFromXML, furniture);
        SetTitanAll(GetWeightFromXML, furniture);
        SetWrappersAll(GetWeightFromXML, furniture);
      }
      else
      {
        // These are the fixed fallback weights when XML weights are off: 0.39 in each of the three
        // slots for AISI, SMO and Titan, and Wrappers rising 0.065, 0.075, 0.115.
        furniture.AISI = new[] { 0.39, 0.39, 0.39 };
        furniture.AISI304 = furniture.AISI;
        furniture.SMO = new[] { 0.39, 0.39, 0.39 };
        furniture.Titan = new[] { 0.39, 0.39, 0.39 };
        furniture.Wrappers = new[] { 0.065, 0.075, 0.115 };
      }
      hotexchanger.FWeight = furniture;
      furniture = new Furniture();
      // Prices are read from XML whatever m_bWeightXML says; only the weight table has a fixed
      // fallback.
      SetAisi316(GetPriceFromXML, furniture);
      furniture.AISI304 = furniture.AISI;
      SetSmoAll(GetPriceFromXML, furniture);
      SetTitanAll(GetPriceFromXML, furniture);
      SetWrappersAll(GetPriceFromXML, furniture);
      // Each FillDictPlate array has four slots in the key order plain PMA, NBR, EPDM, FPM. A slot
      // with no key gets 0, so SMO254 and Titan here carry only NBR and EPDM prices, and AISI304
      // gets four zeros.
      FillDictPlate(furniture.dicPlateAISI316, new double[]{GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PMA)),
                                 GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FPM_PMA))});
      FillDictPlate(furniture.dicPlateAISI304, new double[]{0,0,0,0});
      FillDictPlate(furniture.dicPlateSMO254, new double[]{0,
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_SMO254)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_SMO254)), 0});
      FillDictPlate(furniture.dicPlateTitan, new double[]{0,GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_Titan)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_Titan)), 0});
      // Wrappers is assigned after SetWrappersAll, so FPrice ends up with these three
      // AISI304-plate gasket prices in NBR, EPDM, FPM order, whatever that call left in Wrappers.
      furniture.Wrappers = new[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.GASKET_AISI304_PLATE_NBR)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.GASKET_AISI304_PLATE_EPDM)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.GASKET_AISI304_PLATE_FPM)) };
      hotexchanger.FPrice = furniture;
      furniture = new Furniture();
      SetAisi316(GetDeliveryFromXML, furniture);
      furniture.AISI304 = furniture.AISI;
      // The delivery table calls SetSmo, SetTitan and SetWrappers rather than the All forms used
      // for weight and price, and no Wrappers assignment follows.
      SetSmo(GetDeliveryFromXML, furniture);
      SetTitan(GetDeliveryFromXML, furniture);
      SetWrappers(GetDeliveryFromXML, furniture);
      // The delivery dictionaries use the same four-slot order and the same zero slots as the
      // price dictionaries above.
      FillDictPlate(furniture.dicPlateAISI316, new double [] {
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PMA)),
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA)),
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA)),
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FPM_PMA)) });
      FillDictPlate(furniture.dicPlateSMO254, new double[] {
          0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_SMO254)),
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_SMO254)), 0 });
      FillDictPlate(furniture.dicPlateTitan, new double[] {
          0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_Titan)),
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_Titan)), 0 });
      FillDictPlate(furniture.dicPlateAISI304, new double[] { 0, 0, 0, 0 });
      hotexchanger.FDelivery = furniture;
      //диапазоны подключений
      hotexchanger.VarComplectSize = 3;
      // The three bands match VarComplectSize 3 and are contiguous, each low bound one past the
      // previous high: 0 to 39, 40 to 75, then 76 up. For example, 50 falls in the second band.
      hotexchanger.LowFrame10 = new[] { 0, 40, 76 };
      // m_bLongFrame only raises the top of the last band, from 111 to 170. The 25 bands below
      // have no such switch and stop at 104.
      hotexchanger.HighFrame10 = new[] { 39, 75, m_bLongFrame ? 170 : 111 };
      string guidKit10 = "EC4AA71B-9901-4BF8-94C0-D37FBA195D71";
      string[] guidFlange10 = { "651CC810-6103-40AB-B216-515671B3CD52", "21009B0A-4CD6-4537-A713-E67BE4D02DC9", "80FD017C-66E5-4173-AE10-C712E109A83F" };
      // SetComplect10 takes the kit GUID string, the three flange GUID strings, one number and a
      // three-element array, as many entries as there are bands.
      SetComplect10(hotexchanger, guidKit10, guidFlange10, 66.32, new[] { 7, 10.84, 13.87 });
      // L10, L16 and L25 each hold three values stepping by 200. Here the 16 and 25 sets are the
      // 10 set plus 5 and plus 10 (515, 520, 525 for the first slot).
      hotFeatures.L10 = new[] { 515, 715, 915 };
      hotexchanger.LowFrame16 = new[] { 0, 40, 76 };
      hotexchanger.HighFrame16 = new[] { 39, 75, m_bLongFrame ? 170 : 111 };
      string guidKit16 = "a0b5023f-1376-429d-8f11-952da1b8bb58";
      string[] guidFlange16 = { "d76b3731-fafd-49ef-9254-654979c55399", "809b8a65-c01f-4db5-a62b-06a5cbeb9f14", "269a2344-a71a-4209-9cf5-0755134a6a2f" };
      SetComplect16(hotexchanger, guidKit16, guidFlange16, 77.52, new[] { 11.2, 16.75, 23.95 });
      hotFeatures.L16 = new[] { 520, 720, 920 };
      // The 25 bands are 0 to 37, 38 to 72 and 73 to 104, narrower than the 10 and 16 bands.
      hotexchanger.LowFrame25 = new[] { 0, 38, 73 };
      hotexchanger.HighFrame25 = new[] { 37, 72, 104 };
      string guidKit25 = "5b73452a-25f0-4972-b1e9-384a09c90834";
      // guidFlange25 repeats the same three strings as guidFlange16, while guidKit25 and the
      // number passed differ.
      string[] guidFlange25 = { "d76b3731-fafd-49ef-9254-654979c55399", "809b8a65-c01f-4db5-a62b-06a5cbeb9f14", "269a2344-a71a-4209-9cf5-0755134a6a2f" };
      SetComplect25(hotexchanger, guidKit25, guidFlange25, 91.73, new[] { 11.2, 16.75, 23.95 });
      hotFeatures.L25 = new[] { 525, 725, 925 };
      hotexchanger.FrameType = FrameComposition.TO;

      // A through E are fixed numbers. Across the three models only B and D change, and B minus D
      // is 256 in each (650 − 394 here).
      hotFeatures.A = 300;
      hotFeatures.B = 650;
      hotFeatures.C = 126;
      hotFeatures.D = 394;
      hotFeatures.E = 162;

      hotexchanger.Features = hotFeatures;

      // Both channel volumes get the same 0.0002.
      hotexchanger.ChannelVolumeHot = hotexchanger.ChannelVolumeCold = 0.0002;
      // SetMaxChannels runs after every field is set, so anything it reads from the exchanger
      // already has its final value.
      hotexchanger.SetMaxChannels();
      // Each Add_ method appends exactly one exchanger to m_list.
      m_list.Add(hotexchanger);
    }

    /// <summary>
    /// Builds the HH_14 entry in the same sequence as Add_HH_07, with its own coefficients, GUIDs,
    /// fallback weights and dimensions, and without setting KM.
    /// </summary>
    void Add_HH_14()
    {
      HotExchanger hotexchanger = CreateHotExchanger();
      m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
      Create_HH_14();
      Furniture furniture = null;
      HotFeatures hotFeatures = CreateHotFeatures();

      hotexchanger.PlateMaterialDictionary = m_dictionaryPlateMaterial;

      hotexchanger.UseInROL = true;
      hotexchanger.UseOfflineSolvotro = true;
      hotexchanger.UseOfflineDorrevia = true;
	    hotexchanger.UseInCRM = true;
      hotexchanger.UseInWebAPI = true;
      hotexchanger.WebAdress = "http://www.vendor.example/products/catalog-rpto/teploobmennik-nn-14";
      hotexchanger.components = allComponents;
      
      // горячая сторона
      if (m_bOldParam)
      {
        // This uses the same m_bOldParam switch on the third numeric argument. The fifth number,
        // 0.653, is shared by all three records of this model.
        hotexchanger.AddHotRecord(Channel.TL, 0.66, 0.43, 0.00245, 0.201, 0.653, 0.32, 5.778, -0.038);
        hotexchanger.AddHotRecord(Channel.TM, 0.725, 0.43, 0.00245, 0.201, 0.653, 0.125, 7.5, -0.208);
      }
      else
      {
        hotexchanger.AddHotRecord(Channel.TL, 0.66, 0.43, 0.00255, 0.201, 0.653, 0.32, 5.778, -0.038);
        hotexchanger.AddHotRecord(Channel.TM, 0.725, 0.43, 0.00255, 0.201, 0.653, 0.125, 7.5, -0.208);
      }
      ////// холодная сторона
      if (m_bOldParam)
        hotexchanger.AddHotRecord(Channel.TK, 0.666, 0.43, 0.00245, 0.201, 0.653, 0.156, 4.735, -0.255);
      else
        hotexchanger.AddHotRecord(Channel.TK, 0.666, 0.43, 0.00255, 0.201, 0.653, 0.156, 4.735, -0.255);
      hotexchanger.SetInvariantValues(m_standartNames.HH_14, 0.050, 0.15);
      hotexchanger.DyHot1 = hotexchanger.DyCold1 = 0.061;
      // MinChannels is 4 here as in HH_07; Add_HH_20 never sets it.
      hotexchanger.MinChannels = 4;
      hotexchanger.crmName = m_crmNames.HH_14;
      hotexchanger.guid = new Guid("0be2cc44-9215-44bc-898f-c0a11d5c15b4");
      hotexchanger.Dns = new[] { 0.050, 0.025, 0.032 };
      SetFlanceAllPrice(hotexchanger);
      SetFlanceWrapperAllPrice(hotexchanger);
      SetFlanceAllDelivery(hotexchanger);
      SetFlanceWrapperAllDelivery(hotexchanger);

      if (m_bWeightXML)
      {
        double weight = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.KIT_FLANGE_AISI304_10_PMA));
        hotexchanger.FlanceWeight = FlancePrice(weight, weight, weight);
        weight = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.KIT_FLANGE_AISI304_25_PMA));
        hotexchanger.FlanceWrapperWeight = FlancePrice(weight, weight, weight);
      }
      else
      {
        hotexchanger.FlanceWeight = FlancePrice(0, 0, 0);
        hotexchanger.FlanceWrapperWeight = FlancePrice(0, 0, 0);
      }
      hotexchanger.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 5, 6));
      hotexchanger.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, 6));
      hotexchanger.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, 6));
      hotexchanger.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1, -1, -1));

      furniture = new Furniture();

      if (m_bWeightXML)
      {
        SetAisi316(GetWeightFromXML, furniture);
        furniture.AISI304 = furniture.AISI;
        SetSmoAll(GetWeightFromXML, furniture);
        SetTitanAll(GetWeightFromXML, furniture);
        SetWrappersAll(GetWeightFromXML, furniture);
      }
      else
      {
        // These are the fixed fallback weights for HH_14: 0.68 in each plate slot and Wrappers
        // 0.078, 0.085, 0.135.
        furniture.AISI = new[] { 0.68, 0.68, 0.68 };
        furniture.AISI304 = furniture.AISI;
        furniture.SMO = new[] { 0.68, 0.68, 0.68 };
        furniture.Titan = new[] { 0.68, 0.68, 0.68 };
        furniture.Wrappers = new[] { 0.078, 0.085, 0.135 };
      }
      hotexchanger.FWeight = furniture;
      furniture = new Furniture();
      SetAisi316(GetPriceFromXML, furniture);
      furniture.AISI304 = furniture.AISI;
      SetSmoAll(GetPriceFromXML, furniture);
      SetTitanAll(GetPriceFromXML, furniture);
      SetWrappersAll(GetPriceFromXML, furniture);
      FillDictPlate(furniture.dicPlateAISI316, new double [] {
          GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PMA)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA)),
          GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FPM_PMA)) } );
      FillDictPlate(furniture.dicPlateSMO254, new double [] {
          0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_SMO254)),
          GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_SMO254)), 0});
      // Unlike HH_07, the Titan price row fills the fourth slot from FPM_PMA_Titan, so Titan has
      // NBR, EPDM and FPM prices and a zero first slot.
      FillDictPlate(furniture.dicPlateTitan, new double [] {
          0, GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_Titan)),
          GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_Titan)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.FPM_PMA_Titan))});
      FillDictPlate(furniture.dicPlateAISI304, new double[]{0,0,0,0});
      furniture.Wrappers = new[] { GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.GASKET_AISI304_PLATE_NBR)),
                                   GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.GASKET_AISI304_PLATE_EPDM)),
                                   GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.GASKET_AISI304_PLATE_FPM)) };
      hotexchanger.FPrice = furniture;
      furniture = new Furniture();
      SetAisi316(GetDeliveryFromXML, furniture);
      furniture.AISI304 = furniture.AISI;
      SetSmo(GetDeliveryFromXML, furniture);
      SetTitan(GetDeliveryFromXML, furniture);
      SetWrappers(GetDeliveryFromXML, furniture);
      FillDictPlate(furniture.dicPlateAISI316, new double [] {
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PMA)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA)),
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FPM_PMA)) } );
      FillDictPlate(furniture.dicPlateSMO254, new double [] {
          0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_SMO254)),
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_SMO254)), 0});
      // Titan delivery likewise fills the FPM slot, matching the price row.
      FillDictPlate(furniture.dicPlateTitan, new double [] {
          0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_Titan)),
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_Titan)), 
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.FPM_PMA_Titan))});
      FillDictPlate(furniture.dicPlateAISI304, new double[] { 0, 0, 0, 0 });
      hotexchanger.FDelivery = furniture;
      //диапазоны подключений
      hotexchanger.VarComplectSize = 3;
      hotexchanger.LowFrame10 = new[] { 0, 40, 76 };
      hotexchanger.HighFrame10 = new[] { 39, 75, m_bLongFrame ? 170 : 111 };
      string guidKit10 = "D287C60F-56FD-4C84-8A55-F34F4D90E704";
      string[] guidFlange10 = { "F95DC23D-7AFA-4E5A-A2A8-7D7D81021999", "DF4F7F0E-0FFD-41B6-A50D-6C550EA1E722", "C4A98A5C-7DE2-4C19-8187-2A1619E03505" };
      // The 10 set uses 102.79 and the array 12.0, 17.79, 23.59; the 16 and 25 sets both use the
      // array 14.79, 22.19, 29.59 with their own numbers.
      SetComplect10(hotexchanger, guidKit10, guidFlange10, 102.79, new[] { 12.0, 17.79, 23.59 });
      hotFeatures.L10 = new[] { 515, 715, 915 };
      hotexchanger.LowFrame16 = new[] { 0, 40, 76 };
      hotexchanger.HighFrame16 = new[] { 39, 75, m_bLongFrame ? 170 : 111 };
      string guidKit16 = "39FEB046-C4B8-4C16-B468-5EC3A5EC0060";
      string[] guidFlange16 = { "4DCE8BA0-5699-42DA-A941-2DF5657E53AE", "FEBB9EC1-8E20-41EF-975D-1326BAE9E1D8", "EF0646E2-9EC0-49DD-9DC2-367C3A6F9972" };
      SetComplect16(hotexchanger, guidKit16, guidFlange16, 102.29, new[] { 14.79, 22.19, 29.59 });
      hotFeatures.L16 = new[] { 520, 720, 920 };
      hotexchanger.LowFrame25 = new[] { 0, 38, 73 };
      hotexchanger.HighFrame25 = new[] { 37, 72, 104 };
      string guidKit25 = "d0567689-db90-455f-bac1-de3213f3c11b";
      // The first flange string matches the 16 set's first except in letter case; the other two
      // are identical to the 16 set.
      string[] guidFlange25 = { "4dce8ba0-5699-42da-a941-2df5657e53ae", "FEBB9EC1-8E20-41EF-975D-1326BAE9E1D8", "EF0646E2-9EC0-49DD-9DC2-367C3A6F9972" };
      SetComplect25(hotexchanger, guidKit25, guidFlange25, 132.61, new[] { 14.79, 22.19, 29.59 });
      hotFeatures.L25 = new[] { 525, 725, 925 };

      hotFeatures.A = 300;
      // B 950 and D 694 keep the same 256 gap as the other models.
      hotFeatures.B = 950;
      hotFeatures.C = 126;
      hotFeatures.D = 694;
      hotFeatures.E = 162;
      hotexchanger.FrameType = FrameComposition.TO;
      hotexchanger.Features = hotFeatures;

      // Both channel volumes are 0.00035 for this model.
      hotexchanger.ChannelVolumeHot = hotexchanger.ChannelVolumeCold = 0.00035;
      hotexchanger.SetMaxChannels();
      m_list.Add(hotexchanger);
    }

    /// <summary>
    /// Builds the HH_20 entry. Unlike the other two methods, it declares its locals first, creates
    /// the exchanger only after Create_HH_20 and CreateHotFeatures, and sets KP as well as KM.
    /// </summary>
    void Add_HH_20()
    {
      m_dictionaryPlateMaterial = new SerializableDictionary<PlateMaterialAndGasketKeys, string>();
      Create_HH_20();
      HotExchanger hotexchanger;
      string guidKit10;
      string[] guidFlange10;
      HotFeatures hotFeatures = CreateHotFeatures();
      Furniture furniture = null;

      hotexchanger = CreateHotExchanger();
      hotexchanger.PlateMaterialDictionary = m_dictionaryPlateMaterial;

      hotexchanger.UseInROL = true;
      hotexchanger.UseOfflineSolvotro = true;
      hotexchanger.UseOfflineDorrevia = true;
	    hotexchanger.UseInCRM = true;
      hotexchanger.UseInWebAPI = true;
      hotexchanger.WebAdress = "http://www.vendor.example/products/catalog-rpto/teploobmennik-nn-20";
      // components is a new three-element array of TK, TL and TKTL instead of allComponents.
      hotexchanger.components = new[] { KitConstant.TK, KitConstant.TL, KitConstant.TKTL };
      // HH_20 has only TL and TK records, with no TM channel.
      if (m_bOldParam)
      {
        // Only the TL record switches on m_bOldParam in this model.
        hotexchanger.AddHotRecord(Channel.TL, 0.725, 0.43, 0.00245, 0.201, 0.8655, 0.21849999999999997, 10.1664, -0.134);
      }
      else
      {
        hotexchanger.AddHotRecord(Channel.TL, 0.725, 0.43, 0.00255, 0.201, 0.8655, 0.21849999999999997, 10.1664, -0.134);
      }
      // kmCold divides the sixth numeric argument of the TK record and multiplies the seventh:
      // 0.06157 / 1.05 ≈ 0.05864 and 1.7458 × 1.05 = 1.83309.
      double kmCold = 1.05;
      // The TK record uses 0.00255 whatever m_bOldParam says.
      hotexchanger.AddHotRecord(Channel.TK, 0.796, 0.43, 0.00255, 0.201, 0.8655, 0.06157 / kmCold, 1.7458 * kmCold, -0.081);
      hotexchanger.SetInvariantValues(m_standartNames.HH_20, 0.05, 0.21);
      // KM and KP are both set explicitly to 1 for this model.
      hotexchanger.KM = 1.00000;
      hotexchanger.KP = 1.00000;
      hotexchanger.DyHot1 = hotexchanger.DyCold1 = 0.061;
      hotexchanger.crmName = m_crmNames.HH_20;
      hotexchanger.guid = new Guid("de873b4e-b2fb-4db1-ae0f-972ff77ac796");
      hotexchanger.Dns = new[] { 0.050, 0.025, 0.032 };

      SetFlanceAllPrice(hotexchanger);
      SetFlanceWrapperAllPrice(hotexchanger);
      SetFlanceAllDelivery(hotexchanger);
      SetFlanceWrapperAllDelivery(hotexchanger);

      if (m_bWeightXML)
      {
        double weight = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.KIT_FLANGE_AISI304_10_PMA));
        hotexchanger.FlanceWeight = FlancePrice(weight, weight, weight);
        weight = GetWeightFromXML(GetValue(PlateMaterialAndGasketKeys.KIT_FLANGE_AISI304_25_PMA));
        hotexchanger.FlanceWrapperWeight = FlancePrice(weight, weight, weight);
      }
      else
      {
        hotexchanger.FlanceWeight = FlancePrice(0, 0, 0);
        hotexchanger.FlanceWrapperWeight = FlancePrice(0, 0, 0); ;
      }
      hotexchanger.AddKeyValue(KitConstant.AISI_316, GetDeltaArray(4, 5, 6));
      hotexchanger.AddKeyValue(KitConstant.SMO_254, GetDeltaArray(5, 5, 6));
      hotexchanger.AddKeyValue(KitConstant.Titan, GetDeltaArray(5, 6, 6));
      hotexchanger.AddKeyValue(KitConstant.AISI_304, GetDeltaArray(-1, -1, -1));

      furniture = new Furniture();
      if (m_bWeightXML)
      {
        SetAisi316(GetWeightFromXML, furniture);
        furniture.AISI304 = furniture.AISI;
        SetSmoAll(GetWeightFromXML, furniture);
        SetTitanAll(GetWeightFromXML, furniture);
        SetWrappersAll(GetWeightFromXML, furniture);
      }
      else
      {
        furniture.AISI = new[] { 0.86, 0.86, 0.86 };
        furniture.AISI304 = furniture.AISI;
        // In the fallback branch, SMO and Titan are assigned from AISI, so all plate materials
        // take 0.86 in each slot; Wrappers is 0.098, 0.113, 0.165.
        furniture.SMO = furniture.AISI;
        furniture.Titan = furniture.AISI;
        furniture.Wrappers = new[] { 0.098, 0.113, 0.165 };
      }
      hotexchanger.FWeight = furniture;
      furniture = new Furniture();
      SetAisi316(GetPriceFromXML, furniture);
      furniture.AISI304 = furniture.AISI;
      SetSmoAll(GetPriceFromXML, furniture);
      SetTitanAll(GetPriceFromXML, furniture);
      SetWrappersAll(GetPriceFromXML, furniture);
      // The AISI316 FPM slot is a literal 0.0 here. Titan's first slot reads PMA_Titan and its FPM
      // slot is 0, the reverse of HH_14.
      FillDictPlate(furniture.dicPlateAISI316, new double[]{GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PMA)),
                                 GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA)),0.0});
      FillDictPlate(furniture.dicPlateSMO254, new double[]{0,
            GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_SMO254)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_SMO254)), 0});
      FillDictPlate(furniture.dicPlateTitan, new double[]{GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.PMA_Titan)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_Titan)), GetPriceFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_Titan)),0});
      FillDictPlate(furniture.dicPlateAISI304, new double[]{0,0,0,0});
      hotexchanger.FPrice = furniture;
      furniture = new Furniture();
      SetAisi316(GetDeliveryFromXML, furniture);
      furniture.AISI304 = furniture.AISI;
      SetSmo(GetDeliveryFromXML, furniture);
      SetTitan(GetDeliveryFromXML, furniture);
      SetWrappers(GetDeliveryFromXML, furniture);
      // The delivery rows keep the same slot pattern as the price rows: no FPM for AISI316, and
      // plain PMA but no FPM for Titan.
      FillDictPlate(furniture.dicPlateAISI316, new double [] {
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PMA)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA)),
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA)),0 } );
      FillDictPlate(furniture.dicPlateSMO254, new double [] {
          0, GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_SMO254)),
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_SMO254)), 0});
      FillDictPlate(furniture.dicPlateTitan, new double [] {
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.PMA_Titan)), GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.NBR_PMA_Titan)),
          GetDeliveryFromXML(GetValue(PlateMaterialAndGasketKeys.EPDM_PMA_Titan)), 0});
      FillDictPlate(furniture.dicPlateAISI304, new double[] { 0, 0, 0, 0 });
      hotexchanger.FDelivery = furniture;
      //диапазоны подключений
      hotexchanger.VarComplectSize = 3;
      hotexchanger.LowFrame10 = new[] { 0, 40, 76 };
      hotexchanger.HighFrame10 = new[] { 39, 75, m_bLongFrame ? 170 : 111 };
      // guidKit10 and guidFlange10 are assigned into the locals declared at the top of the method,
      // not declared here.
      guidKit10 = "60BDFEA6-D9B9-4002-904B-25FE78A8DBE4";
      guidFlange10 = new[] { "D06F0038-0BB4-4199-9EFD-58457B65F267", "DA218B9B-D0C9-41F1-B322-8BB7DE510513", "D380CC71-356F-46B3-98E7-CFFCBB9A4A66" };
      SetComplect10(hotexchanger, guidKit10, guidFlange10, 126.59, new[] { 13.8, 20.6, 27.4 });

      // Here L10 starts at 520, equal to L16, while L25 is 530, 730, 930.
      hotFeatures.L10 = new[] { 520, 720, 920 };
      hotexchanger.LowFrame16 = new[] { 0, 40, 76 };
      hotexchanger.HighFrame16 = new[] { 39, 75, m_bLongFrame ? 170 : 111 };
      string guidKit16 = "160A1852-591F-4DE7-9A14-633B600EC001";
      string[] guidFlange16 = { "19F06FD3-6D2B-472C-ACB7-04D897868EB3", "6464E767-A0BD-4091-8198-EE8119B65BEF", "F018159D-3EB8-4EA5-81BF-E6E6891F10FB" };
      SetComplect16(hotexchanger, guidKit16, guidFlange16, 127.38, new[] { 14.79, 22.19, 29.59 });
      hotFeatures.L16 = new[] { 520, 720, 920 };
      hotexchanger.LowFrame25 = new[] { 0, 38, 73 };
      hotexchanger.HighFrame25 = new[] { 37, 72, 104 };
      string guidKit25 = "29c72f02-3bbd-4e80-aafe-d2e124375ebd";
      string[] guidFlange25 = { "2714f262-b3b0-4a35-b805-90db54effdcf", "db1c4cfc-e649-4494-9e1d-1553c15eaa94", "eaf77f4a-7673-44b8-a165-2281c6d5c4cd" };
      // The 25 set has its own number, 176, and its own array, 17.64, 26.44, 35.24, rather than
      // the 16 set's values.
      SetComplect25(hotexchanger, guidKit25, guidFlange25, 176, new[] { 17.64, 26.44, 35.24 });
      hotFeatures.L25 = new[] { 530, 730, 930 };

      hotFeatures.A = 300;
      hotFeatures.B = 1150;
      hotFeatures.C = 126;
      hotFeatures.D = 894;
      hotFeatures.E = 162;
      hotexchanger.FrameType = FrameComposition.TO;
      hotexchanger.Features = hotFeatures;
      // Both volumes are 0.00044, and then SetMaxChannels and the append close the method as in
      // the other two.
      hotexchanger.ChannelVolumeHot = hotexchanger.ChannelVolumeCold = 0.00044;



      hotexchanger.SetMaxChannels();
      m_list.Add(hotexchanger);
    }
    #endregion
  }
}
