/*
 * Fills a shared key-to-identifier table with one heat-exchanger model's keys, then turns groups
 * of its entries into three-slot arrays on a Furniture object. Each Create method adds its own
 * fixed set of keys to m_dictionaryPlateMaterial. The Set methods then read keys through GetValue
 * and pass each identifier, or null for a key the model did not add, to a delegate supplied by the
 * caller. A Create method must therefore run before the Set methods read anything. Add is called
 * with no ContainsKey check, so loading a second model into the same table without clearing it
 * repeats keys such as WRAPPER_KB_650, which every model adds.
 */
using TalveNex;
using MathCore;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {

        /// <summary>
        /// Builds the three-entry SMO array in the fixed order 650, 430, 350, the same order every
        /// Set method here uses, so index 0 is always the 650 size. A key missing from the table
        /// gets the value of a part missing from the price table.
        /// </summary>
        void SetSmoAll(StringToDouble function, Furniture f)
        {
            // Replaces the whole array rather than merging into it.
            f.SMO = new double[] {
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_650)),
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_430)),
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_350))};
        }

        /// <summary>
        /// Writes the same Wrappers field as SetWrappers, but through the string-to-double
        /// delegate. Whichever of the two runs later decides the stored values.
        /// </summary>
        void SetWrappersAll(StringToDouble function, Furniture f)
        {
            // Slots follow the 650, 430, 350 order. After Create_XG_31 the 650 and 430 wrapper
            // keys hold one identifier and the 350 key holds another, so the result is
            // [function(a), function(a), function(b)].
            f.Wrappers = new double[] {
                function(GetValue(PlateMaterialAndGasketKeys.WRAPPER_KB_650)),
                function(GetValue(PlateMaterialAndGasketKeys.WRAPPER_KB_430)),
                function(GetValue(PlateMaterialAndGasketKeys.WRAPPER_KB_350))};
        }

        /// <summary>
        /// The 316 gaskets land in the field named AISI, while SetAisi304 writes the separate
        /// AISI304 field. After Create_XGM_050 all three keys hold one identifier, so the delegate
        /// gets the same string three times.
        /// </summary>
        void SetAisi316(StringToInt function, Furniture f)
        {
            // Create_XG_31 and Create_XG_10 add no FLAT_GASKETS_AISI_316_350 entry, so after
            // either of them that slot gets the missing-part value.
            f.AISI = new double[] {
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_650)),
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_430)),
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_350))};
        }

        /// <summary>
        /// None of the Create methods shown adds an AISI 304 key, so unless something else adds
        /// them, all three slots get the missing-part value.
        /// </summary>
        void SetAisi304(StringToInt function, Furniture f)
        {
            // The array always has length three, even when no key is present. In that case the
            // delegate is called with null for each slot and must accept it.
            f.AISI304 = new double[] {
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_304_650)),
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_304_430)),
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_304_350))};
        }

        /// <summary>
        /// Create_XG_31 and Create_XG_10 add no titanium keys; for them all three slots get the
        /// missing-part value.
        /// </summary>
        void SetTitan(StringToInt function, Furniture f)
        {
            // After Create_XGM_032, Create_XGM_050 or Create_HH_04 the 350 and 430 titanium keys
            // share one identifier and the 650 key has another. Slots 1 and 2 then come from the
            // same string and slot 0 from a different one.
            f.Titan = new double[] {
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_650)),
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_430)),
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_350))};
        }

        /// <summary>
        /// Same keys and order as SetSmoAll, but each identifier goes through StringToInt.
        /// Create_HH_04 adds no FLAT_GASKETS_RKB_650 entry, so after that model the first slot gets
        /// the missing-part value.
        /// </summary>
        void SetSmo(StringToInt function, Furniture f)
        {
            // Writes the same SMO field as SetSmoAll, so only the later of the two calls survives.
            // After Create_HH_04 the result is [function(null), function(RKB 430 id), function(RKB
            // 350 id)].
            f.SMO = new double[] {
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_650)),
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_430)),
                function(GetValue(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_350))};
        }

        /// <summary>
        /// Reads the same wrapper keys as SetWrappersAll, with the StringToInt delegate instead.
        /// </summary>
        void SetWrappers(StringToInt function, Furniture f)
        {
            // After Create_XG_10 slot 0 gets that model's own 650 identifier. Slots 1 and 2 share
            // one string, the same string Create_XG_31 uses for its 650 and 430 wrappers.
            f.Wrappers = new double[] {
                function(GetValue(PlateMaterialAndGasketKeys.WRAPPER_KB_650)),
                function(GetValue(PlateMaterialAndGasketKeys.WRAPPER_KB_430)),
                function(GetValue(PlateMaterialAndGasketKeys.WRAPPER_KB_350))};
        }

        /// <summary>
        /// A key the current model did not add gives null, which the price, weight and delivery
        /// look-ups treat as a part missing from the price table.
        /// </summary>
        string GetValue(PlateMaterialAndGasketKeys key)
        {

            // The indexer is read only after ContainsKey succeeds, so an absent key never reaches
            // it. A present key returns its stored string as written, letter case included.
            return m_dictionaryPlateMaterial.ContainsKey(key) ? m_dictionaryPlateMaterial[key] : null;
        }


        /// <summary>
        /// Adds six keys. One identifier serves the 430 and 650 AISI 316 gaskets and FORMAX_650, a
        /// second serves the 650 and 430 wrappers, and a third serves the 350 wrapper.
        /// </summary>
        void Create_XG_31()
        {
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_430, "b567a5f5-78d1-4295-bcdc-959a457058aa");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_650, "b567a5f5-78d1-4295-bcdc-959a457058aa");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_650, "2f94d997-ceb1-4180-a3e5-5ec99d7d27d0");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_430, "2f94d997-ceb1-4180-a3e5-5ec99d7d27d0");
            // This 350 wrapper identifier is the same one Create_XGM_032 and Create_XGM_050 add
            // for WRAPPER_KB_350. SetWrappers therefore fills slot 2 identically for all three
            // models.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_350, "b5003f07-1b9e-47a2-b4f1-8f0359dc951c");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FIXING_DETAILS_PF_FORMAX_650, "b567a5f5-78d1-4295-bcdc-959a457058aa");
        }

        /// <summary>
        /// Same key set as Create_XG_31, with no 350 gasket, titanium, RKB, rod, pipe or flange
        /// keys. The setters that read those keys get the missing-part value for this model.
        /// </summary>
        void Create_XG_10()
        {
            // The 430 and 650 gaskets share this identifier, and FORMAX_650 below uses it as well.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_430, "7d3c592b-e863-4a03-9fd7-c90ca6312f14");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_650, "7d3c592b-e863-4a03-9fd7-c90ca6312f14");
            // Unlike Create_XG_31, this model gives the 650 wrapper an identifier different from
            // the 430 one. The 430 and 350 wrappers both take the string Create_XG_31 uses for its
            // 650 and 430 wrappers.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_650, "4b0469fa-9544-4827-965d-16dbe81f89d7");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_430, "2f94d997-ceb1-4180-a3e5-5ec99d7d27d0");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_350, "2f94d997-ceb1-4180-a3e5-5ec99d7d27d0");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FIXING_DETAILS_PF_FORMAX_650, "7d3c592b-e863-4a03-9fd7-c90ca6312f14");
        }

        /// <summary>
        /// Adds 26 keys, the same set as Create_XGM_050: gaskets at all three sizes in AISI 316,
        /// RKB and titanium, three wrappers, the rod, three fixing details, four cover-plate
        /// gaskets, and pipes and flanges at 350, 650 and 860.
        /// </summary>
        void Create_XGM_032()
        {

            #region  Теплообмен

            // The 350 and 430 gaskets share one identifier and the 650 gasket has another.
            // COLLECTING_ROD_KB below reuses the 350/430 string.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_350, "3e03dfda-a354-4e6a-a1a6-765d9e5b8871");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_430, "3e03dfda-a354-4e6a-a1a6-765d9e5b8871");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_650, "a707891f-cbda-4cf3-be93-7a5600711e2b");

            // Уплотнения
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_350, "4120B7F6-EEC7-451D-AC1B-A1E36B5E2FCE");
            // RKB 430 and 650 share an identifier. SetSmo and SetSmoAll therefore fill slots 0 and
            // 1 from the same string and slot 2 from the RKB 350 string.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_430, "133BE97A-4802-4858-BFB5-9022B9D8055B");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_650, "133BE97A-4802-4858-BFB5-9022B9D8055B");
            // Titanium 350 and 430 share one identifier, and 650 has another. Create_XGM_050 adds
            // the same three titanium strings.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_350, "4AB8EFF5-1D67-4B35-9DB9-4DA85507AE18");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_430, "4AB8EFF5-1D67-4B35-9DB9-4DA85507AE18");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_650, "5EEE0569-F6D7-4212-88A3-7D4B7188334F");

            // Обвязка
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_650, "d73a3b80-b866-45b6-8772-66619df611e6");
            // The 430 and 350 wrapper identifiers match Create_XGM_050, so among the wrappers only
            // the 650 one differs between the two models.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_430, "888A7431-E31F-4719-A944-1B8223FC8F04");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_350, "b5003f07-1b9e-47a2-b4f1-8f0359dc951c");

            // Стержень
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COLLECTING_ROD_KB, "3e03dfda-a354-4e6a-a1a6-765d9e5b8871");
            #endregion


            // Фурнитура
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FIXING_DETAILS_PF_FORMAX_650, "487cb2f8-c82e-4f3a-8de3-f2984700ac3e");
            // Each of the three fixing details has its own identifier here. Create_XGM_050 instead
            // gives all three its AISI 316 gasket identifier.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FIXING_DETAILS_PD_FLAT_BOLT_650, "3daeebf7-d4a9-46d1-a2dc-98aba66aaf1e");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FIXING_DETAILS_PD_BALL_BOLT_850, "975c7411-3eb3-457d-91f8-a42d57106f23");

            // The cover-plate keys reuse flat-gasket identifiers in lower case. Cover RKB 650
            // takes the RKB 430/650 string, and cover RKB 430 takes the RKB 350 string.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_RKB_650, "133be97a-4802-4858-bfb5-9022b9d8055b");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_RKB_430, "4120b7f6-eec7-451d-ac1b-a1e36b5e2fce");
            // The AISI 316 cover plates take the titanium flat-gasket strings: 650 gets the
            // TITAN_650 one and 430 gets the TITAN_350/430 one.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_AISI_316_650, "5eee0569-f6d7-4212-88a3-7d4b7188334f");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_AISI_316_430, "4ab8eff5-1d67-4b35-9db9-4da85507ae18");

            // Подводящий и отводящий патрубки
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AND_DISCHARGE_PIPE_PF_FREYSE_350, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
            // All three pipe sizes share one identifier. These sizes are 350, 650 and 860, unlike
            // the 650, 430 and 350 used by the gasket and wrapper keys.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AND_DISCHARGE_PIPE_PF_FREYSE_650, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AND_DISCHARGE_PIPE_PF_FREYSE_860, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");

            // All three flange sizes share a second identifier. None of the six Set methods here
            // reads pipe or flange keys, so these entries are reachable only through GetValue.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.REBOUND_PIPE_FLANGE_350, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.REBOUND_PIPE_FLANGE_650, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.REBOUND_PIPE_FLANGE_860, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
        }

        /// <summary>
        /// Adds the same 26 keys as Create_XGM_032, with identical RKB, titanium, cover-plate, pipe
        /// and flange identifiers and identical 430 and 350 wrappers. It differs in the AISI 316
        /// gaskets, the 650 wrapper, the rod and the fixing details.
        /// </summary>
        void Create_XGM_050()
        {
            #region  Теплообмен

            // One identifier covers all three AISI 316 sizes, and the rod and all three fixing
            // details below take it too. That makes it the value of seven keys.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_350, "cd4e8453-2a1c-4668-b999-d9f0147c0263");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_430, "cd4e8453-2a1c-4668-b999-d9f0147c0263");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_650, "cd4e8453-2a1c-4668-b999-d9f0147c0263");

            // Уплотнения
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_350, "4120B7F6-EEC7-451D-AC1B-A1E36B5E2FCE");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_430, "133BE97A-4802-4858-BFB5-9022B9D8055B");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_650, "133BE97A-4802-4858-BFB5-9022B9D8055B");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_350, "4AB8EFF5-1D67-4B35-9DB9-4DA85507AE18");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_430, "4AB8EFF5-1D67-4B35-9DB9-4DA85507AE18");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_650, "5EEE0569-F6D7-4212-88A3-7D4B7188334F");

            // Обвязка
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_650, "29647bfd-9b0b-4349-93c2-ae6d127efa28");
            // Identical to the 430 and 350 wrapper entries of Create_XGM_032.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_430, "888A7431-E31F-4719-A944-1B8223FC8F04");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_350, "b5003f07-1b9e-47a2-b4f1-8f0359dc951c");

            // Стержень
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COLLECTING_ROD_KB, "cd4e8453-2a1c-4668-b999-d9f0147c0263");
            #endregion


            // Фурнитура
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FIXING_DETAILS_PF_FORMAX_650, "cd4e8453-2a1c-4668-b999-d9f0147c0263");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FIXING_DETAILS_PD_FLAT_BOLT_650, "cd4e8453-2a1c-4668-b999-d9f0147c0263");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FIXING_DETAILS_PD_BALL_BOLT_850, "cd4e8453-2a1c-4668-b999-d9f0147c0263");

            // These four cover-plate entries match Create_XGM_032's exactly, including the
            // lower-case spelling.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_RKB_650, "133be97a-4802-4858-bfb5-9022b9d8055b");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_RKB_430, "4120b7f6-eec7-451d-ac1b-a1e36b5e2fce");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_AISI_316_650, "5eee0569-f6d7-4212-88a3-7d4b7188334f");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_AISI_316_430, "4ab8eff5-1d67-4b35-9db9-4da85507ae18");

            // Подводящий и отводящий патрубки
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AND_DISCHARGE_PIPE_PF_FREYSE_350, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AND_DISCHARGE_PIPE_PF_FREYSE_650, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AND_DISCHARGE_PIPE_PF_FREYSE_860, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");

            // The same flange identifier as Create_XGM_032, again repeated for all three sizes.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.REBOUND_PIPE_FLANGE_350, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.REBOUND_PIPE_FLANGE_650, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.REBOUND_PIPE_FLANGE_860, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
        }

        /// <summary>
        /// This model adds no RKB 650 flat gasket, no pipe or flange keys, and no 850 ball bolt.
        /// Lookups of those keys give null after this model is loaded.
        /// </summary>
        void Create_HH_04()
        {
            #region  Теплообмен

            // Each AISI 316 size has its own identifier here. In the XGM models, by contrast, at
            // least two sizes share one.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_350, "1398F802-CCE7-4A5D-8F96-8CDD6E1ABA58");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_430, "908F4C5F-865C-4C9E-9B52-56D42BF731C5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_AISI_316_650, "9ff2d18d-e84f-4af9-bfa5-bea276643534");

            // Уплотнения
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_350, "7D3D8E50-A665-4391-A902-6EC39C942BBF");
            // RKB 350 and 430 have distinct identifiers, so SMO slots 2 and 1 come from different
            // strings.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_RKB_430, "F110E65E-24A4-43DE-84BB-4298078D69A2");
            // Titanium 350 and 430 share one identifier, following the pattern of the XGM models,
            // but with strings of their own.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_350, "cb5fd0ee-0a63-49ab-8df8-e571d6fd4cb3");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_430, "cb5fd0ee-0a63-49ab-8df8-e571d6fd4cb3");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FLAT_GASKETS_TITAN_650, "BC9DDD52-A2B3-4D95-93AC-7267F4435618");

            // Обвязка
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_650, "2b791dd0-7bb6-41c9-9a1e-599b0c102c86");
            // All three wrapper identifiers are distinct from each other, and none of them matches
            // a wrapper string of another model.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_430, "949acff5-daa1-4c4b-b811-709547d845cc");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.WRAPPER_KB_350, "9f6c6ce3-10d9-4c51-940f-36986aaaa36a");

            // Стержень
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COLLECTING_ROD_KB, "9ff2d18d-e84f-4af9-bfa5-bea276643534");
            #endregion


            // Both fixing details reuse AISI 316 gasket strings in lower case: FORMAX_650 takes
            // the 430 one and FLAT_BOLT_650 takes the 350 one. The rod above took the 650 one.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FIXING_DETAILS_PF_FORMAX_650, "908f4c5f-865c-4c9e-9b52-56d42bf731c5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FIXING_DETAILS_PD_FLAT_BOLT_650, "1398f802-cce7-4a5d-8f96-8cdd6e1aba58");

            // Following the XGM models, cover RKB 650 takes the flat RKB 430 string and cover RKB
            // 430 takes the flat RKB 350 string, both in lower case.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_RKB_650, "f110e65e-24a4-43de-84bb-4298078d69a2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_RKB_430, "7d3d8e50-a665-4391-a902-6ec39c942bbf");

            // The AISI 316 cover plates take the titanium 650 and 350/430 strings, completing the
            // 18 keys this model adds.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_AISI_316_650, "bc9ddd52-a2b3-4d95-93ac-7267f4435618");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.COVER_PLATE_GASKETS_AISI_316_430, "cb5fd0ee-0a63-49ab-8df8-e571d6fd4cb3");
        }
    }
}
