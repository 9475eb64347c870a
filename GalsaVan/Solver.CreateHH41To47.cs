/*
 * Fills the shared table m_dictionaryPlateMaterial, one method per model (HH_41, HH_42, HH_47), by
 * pairing each PlateMaterialAndGasketKeys option with a GUID-formatted ID string. Each method only
 * calls Add: it never clears or reads the table, so the caller decides which model's method runs
 * and what the table holds beforehand. Within a method, many keys share one ID, so different
 * options can resolve to the same record. Most Solvotro- and Ridan-prefixed keys repeat the ID of
 * a plain key from the same method, but the three models use different IDs for the same key.
 */
using TalveNex;

namespace GalsaVan
{
    /// <summary>
    /// حل مسئله بر عهده این کلاس می باشد
    /// </summary>
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Fills the table for model HH_41 with 31 entries, the most of the three methods. It is
        /// the only one that sets SolvotroTi, and, like HH_47, it also sets Polimir50 and
        /// SolvotroCAA50DCB1FAC4FA79A7A5BBC8B81C98B. To support a new option key for this model,
        /// add a line here; a key left out of a method simply has no entry for that model.
        /// </summary>
        private void Create_HH_41()
        {
            // The plain keys from SS316 through Sidra carry this model's base IDs, and the
            // prefixed block below reuses most of them. For example,
            // Ridanda4764c239554861902064822eee6cfc stores the same da4764c2 ID as SS316, so
            // changing one line without the other makes the two options load different records.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS316, "da4764c2-3955-486d-9020-64822eee6cfc");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS304, "5b8e4cb6-ded2-414a-8336-47d0e664dc6c");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS301, "51406c40-043f-486c-a00a-b89d3814903b");
            // This ID is in upper case, but the SolvotroHastelloy key below stores it in lower
            // case. An ordinal string comparison would treat the two as different, while parsing
            // both as Guid values would give equal results. The same holds for Ti and the
            // SolvotroCAE2327E key.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Hastelloy, "396A1D41-0EFF-4D6F-9FBB-7DAB01C99852");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ti, "CAE2327E-7FB6-43FB-9847-D777153870F7");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.P316, "821bec67-a6d0-43b7-a61c-39f6b5137ae3");
            // P317, Polimir50 and the SolvotroP317 key further down all map to e298ce32, so these
            // three options resolve to one record for HH_41.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.P317, "e298ce32-5fcf-4f62-95a4-83cafe60c523");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Polimir50, "e298ce32-5fcf-4f62-95a4-83cafe60c523");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Polimir304, "8e714d2d-1dc2-429b-88af-2b099e477755");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Polimir301, "4deebf67-b439-4554-afd7-a8059e4b059f");
            // This ID also appears under the SolvotroPolimir501 key below, so those two options
            // load the same record.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PolimirFluorocarbon, "497276ad-8cce-4235-98f9-e8ccb8c2188e");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Palr, "8a62fafb-15f8-486f-b5c5-814ddd2d5ec7");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Monel, "da264cc6-d7fb-4a20-acb5-279dede13320");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sidra, "563000ce-6739-4f83-a233-6126e93bbe84");
            // Each key in this prefixed block reuses the ID of a plain key above. This line reuses
            // the SS301 ID, the next line reuses the SS304 ID, and the Ridan line reuses the SS316
            // ID.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Solvotro51406c40043f486ca00ab89d3814903b, "51406c40-043f-486c-a00a-b89d3814903b");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Solvotro5b8e4cb6ded2414a833647d0e664dc6c, "5b8e4cb6-ded2-414a-8336-47d0e664dc6c");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ridanda4764c239554861902064822eee6cfc, "da4764c2-3955-486d-9020-64822eee6cfc");
            // Unlike most prefixed keys, this one gets an ID that no other key in this method
            // uses.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroCAA50DCB1FAC4FA79A7A5BBC8B81C98B, "caa50dcb-1fac-4fa7-9a7a-5bbc8b81c98b");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroP317E298CE325FCF4F6295A483CAFE60C523, "e298ce32-5fcf-4f62-95a4-83cafe60c523");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroP316821BEC67A6D043B7A61C39F6B5137AE3, "821bec67-a6d0-43b7-a61c-39f6b5137ae3");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroPolimir501497276AD8CCE42359898E8CCB8C2188E, "497276ad-8cce-4235-98f9-e8ccb8c2188e");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroPolimir3014DEEBF67B4394554AFD7A8059E4B059F, "4deebf67-b439-4554-afd7-a8059e4b059f");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroPolimir3048E714D2D1DC2429B88AF2B099E477755, "8e714d2d-1dc2-429b-88af-2b099e477755");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroCAE2327E7FB643FB9847D777153870F7, "cae2327e-7fb6-43fb-9847-d777153870f7");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroHastelloy396A1D410EFF4D6F9FBB7DAB01C99852, "396a1d41-0eff-4d6f-9fbb-7dab01c99852");
            // SolvotroTi gets a record of its own rather than the one used for Ti. Only HH_41 sets
            // this key.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroTi70FB49AD6F914186934FDEC5FFB97CF0, "70fb49ad-6f91-4186-934f-dec5ffb97cf0");
            // HH_42 repeats these five IDs unchanged, while HH_47 gives the same five keys IDs of
            // its own. Because each method holds its own literals, editing these lines changes
            // only HH_41.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS316LTi75DA717B22DB48C6A26E75882A631FBD, "75da717b-22db-48c6-a26e-75882a631fbd");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS304LTi74CD1BCB3D3D4EC08081002333DA3DFADA, "74cd1bcb-3d3d-4ec0-8081-2333da3dfada");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS301LTi48FF73E43E4E452684E23ADC5D417E94, "48ff73e4-3e4e-4526-84e2-3adc5d417e94");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS316LH2S6A2D9DF9649D42B0923816C78851B9A, "6a2d9df9-649d-42b0-9238-6c1a78851b9a");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS304LH2S99D5792BF7E8472101B45919BEBA36, "99d5792b-f7e8-4721-9d01-b45919beba36");
        }

        /// <summary>
        /// Fills the table for model HH_42. This list has no Polimir50,
        /// SolvotroCAA50DCB1FAC4FA79A7A5BBC8B81C98B or SolvotroTi entries, so for this model the
        /// table holds no ID for those options.
        /// </summary>
        private void Create_HH_42()
        {
            // This model's SS316 ID is written in upper case here and in lower case under the
            // Ridan key, so the two strings match only when case is ignored.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS316, "68F08EDF-D36E-48AC-A85E-C1549A580207");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS304, "8ca3e3ac-dc5d-4e4e-bfb7-89a1af69c941");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS301, "329C92CE-B088-4545-AC8C-E79371D71B25");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Hastelloy, "AFF588B9-47E2-445E-B0CF-0D41D1641FBF");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ti, "A67EC046-C25F-4141-8E63-F99D13A474F3");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.P316, "7B8C86E3-6CB9-4038-9731-50DB0AE39A72");
            // After P317 the list goes straight to Polimir304. Unlike HH_41 and HH_47, P317 is the
            // only key in this method that maps to its ID, apart from the SolvotroP317 key.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.P317, "14FF7356-9A12-42C2-A9BC-B8F971504BE1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Polimir304, "56A12ECE-0D3C-4E9A-9FD8-04C13BE9F7F1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Polimir301, "60a0a3ff-06b6-453d-a943-9ca1704e51a7");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PolimirFluorocarbon, "2EA9ACD5-70B2-4606-8C20-3581A493061C");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Palr, "37e04e41-91f6-4f7b-9726-bfbba2629caf");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Monel, "0a180b9e-3484-4b69-824d-c73c70760a54");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sidra, "53D554D8-6EF4-4BED-A5BD-46E29AF8B5D6");
            // The prefixed keys in this method point to HH_42's own base IDs, not to HH_41's. This
            // line stores 329c92ce, the same ID as SS301 in this method, so a lookup by the same
            // key gives a different record for each model.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Solvotro51406c40043f486ca00ab89d3814903b, "329c92ce-b088-4545-ac8c-e79371d71b25");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Solvotro5b8e4cb6ded2414a833647d0e664dc6c, "8ca3e3ac-dc5d-4e4e-bfb7-89a1af69c941");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ridanda4764c239554861902064822eee6cfc, "68f08edf-d36e-48ac-a85e-c1549a580207");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroP317E298CE325FCF4F6295A483CAFE60C523, "14ff7356-9a12-42c2-a9bc-b8f971504be1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroP316821BEC67A6D043B7A61C39F6B5137AE3, "7b8c86e3-6cb9-4038-9731-50db0ae39a72");
            // Shares PolimirFluorocarbon's ID, in lower case here and upper case above. This
            // matches the pairing noted for HH_41.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroPolimir501497276AD8CCE42359898E8CCB8C2188E, "2ea9acd5-70b2-4606-8c20-3581a493061c");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroPolimir3014DEEBF67B4394554AFD7A8059E4B059F, "60a0a3ff-06b6-453d-a943-9ca1704e51a7");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroPolimir3048E714D2D1DC2429B88AF2B099E477755, "56a12ece-0d3c-4e9a-9fd8-04c13be9f7f1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroCAE2327E7FB643FB9847D777153870F7, "a67ec046-c25f-4141-8e63-f99d13a474f3");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroHastelloy396A1D410EFF4D6F9FBB7DAB01C99852, "aff588b9-47e2-445e-b0cf-0d41d1641fbf");
            // These five entries repeat, character for character, the IDs that HH_41 stores for
            // the same keys, so both models resolve these options to the same records.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS316LTi75DA717B22DB48C6A26E75882A631FBD, "75da717b-22db-48c6-a26e-75882a631fbd");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS304LTi74CD1BCB3D3D4EC08081002333DA3DFADA, "74cd1bcb-3d3d-4ec0-8081-2333da3dfada");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS301LTi48FF73E43E4E452684E23ADC5D417E94, "48ff73e4-3e4e-4526-84e2-3adc5d417e94");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS316LH2S6A2D9DF9649D42B0923816C78851B9A, "6a2d9df9-649d-42b0-9238-6c1a78851b9a");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS304LH2S99D5792BF7E8472101B45919BEBA36, "99d5792b-f7e8-4721-9d01-b45919beba36");
        }

        /// <summary>
        /// Fills the table for model HH_47. It has the same keys as HH_41 except SolvotroTi, which
        /// this model leaves unset.
        /// </summary>
        private void Create_HH_47()
        {
            // Fills the table with 30 entries. As in the other methods, only Add is called, so the
            // table must not already hold these keys from another model's method if its Add
            // rejects duplicates.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS316, "0fe60fd4-5a35-46d6-bfe6-dfbbcab41ccb");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS304, "d59e8c09-c300-40af-b888-29d564d5a2e2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS301, "9b3a3ac5-1516-4967-8e4f-a3154d777898");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Hastelloy, "9156E732-3630-4097-ABA7-E635D304B148");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ti, "4900F2ED-739E-458F-8BE0-1D378B5A6E43");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.P316, "CD1DE524-904F-4C18-AB0D-E72208FC86B3");
            // P317, Polimir50 and the SolvotroP317 key at the end of the block share FE84714C. It
            // is written in upper case in these two lines and in lower case in the prefixed line.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.P317, "FE84714C-E0D0-4C2B-8D41-A45E1B1FF64B");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Polimir50, "FE84714C-E0D0-4C2B-8D41-A45E1B1FF64B");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Polimir304, "8CA3D527-0D12-4093-8EC7-1AF5A2C732DB");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Polimir301, "8BBA3CC5-A6A4-43DB-BCC9-207C420814F2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PolimirFluorocarbon, "82C1DB8B-A349-422C-90B3-749389370129");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Palr, "b55bcf3d-bf50-4434-9744-0da0da973515");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Monel, "29ec5f2a-8dd6-4eb9-95c9-1540f657618f");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sidra, "21f0b751-800d-4016-8d2f-742ced72d56b");
            // As in the other models, this prefixed key stores the SS301 ID of the same method
            // (9b3a3ac5), and the next two lines reuse the SS304 and SS316 IDs.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Solvotro51406c40043f486ca00ab89d3814903b, "9b3a3ac5-1516-4967-8e4f-a3154d777898");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Solvotro5b8e4cb6ded2414a833647d0e664dc6c, "d59e8c09-c300-40af-b888-29d564d5a2e2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ridanda4764c239554861902064822eee6cfc, "0fe60fd4-5a35-46d6-bfe6-dfbbcab41ccb");
            // This ID (dcf49f6c) is used by no other key here, just as the same key has its own ID
            // in HH_41.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroCAA50DCB1FAC4FA79A7A5BBC8B81C98B, "dcf49f6c-3ab0-44c2-8b6c-e53c97df4e0e");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroP317E298CE325FCF4F6295A483CAFE60C523, "fe84714c-e0d0-4c2b-8d41-a45e1b1ff64b");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroP316821BEC67A6D043B7A61C39F6B5137AE3, "cd1de524-904f-4c18-ab0d-e72208fc86b3");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroPolimir501497276AD8CCE42359898E8CCB8C2188E, "82c1db8b-a349-422c-90b3-749389370129");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroPolimir3014DEEBF67B4394554AFD7A8059E4B059F, "8bba3cc5-a6a4-43db-bcc9-207c420814f2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroPolimir3048E714D2D1DC2429B88AF2B099E477755, "8ca3d527-0d12-4093-8ec7-1af5a2c732db");
            // Reuses the ID stored for Ti above, only in lower case, so the SolvotroCAE2327E
            // option and Ti load the same record for HH_47.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroCAE2327E7FB643FB9847D777153870F7, "4900f2ed-739e-458f-8be0-1d378b5a6e43");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SolvotroHastelloy396A1D410EFF4D6F9FBB7DAB01C99852, "9156e732-3630-4097-aba7-e635d304b148");
            // Unlike HH_42, which copies HH_41's IDs for these five keys, HH_47 gives each of them
            // an ID used nowhere else in this method.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS316LTi75DA717B22DB48C6A26E75882A631FBD, "a405376a-0295-435d-922f-a179ff11b662");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS304LTi74CD1BCB3D3D4EC08081002333DA3DFADA, "f0e0eb09-9635-4133-9f69-fea4e352f683");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS301LTi48FF73E43E4E452684E23ADC5D417E94, "c40acf80-39a9-46a5-8c48-42b3758fdbe2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS316LH2S6A2D9DF9649D42B0923816C78851B9A, "b2e7c283-94e7-42be-b0d7-edbd93755e9b");
            // This is the last entry for HH_47. Because no SolvotroTi line follows, only HH_41 has
            // an entry for that key.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.SS304LH2S99D5792BF7E8472101B45919BEBA36, "381c35b1-931b-40dd-93be-76b7604d66b8");
        }
    }
}
