/*
 * Fills m_dictionaryPlateMaterial with one of three tables that map PlateMaterialAndGasketKeys
 * values to identifier strings in GUID text form. Create_HH_19, Create_HH_21 and Create_HH_22 take
 * no input and return nothing, and their only effect is the Add calls on that shared field. Most
 * keys appear in more than one method, often with a different string, so which method runs decides
 * what a key resolves to. The three key sets also differ. Within each method many keys reuse
 * another key's string, sometimes in a different letter case.
 */
using TalveNex;
using System.Drawing.Imaging;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Adds 25 entries, one per distinct key. Five of them (m50_x, m50_D, m40LN_UL_B1200,
        /// mM10_UL_D, m40LN_B600) repeat another key's string exactly. The m40LN_S800,
        /// m50_UL_B0800, m50_L_AU and m50_L_ entries repeat one only up to letter case. This table
        /// has m40LN_S1200 and m40LN_B600, which the other two methods never add. It lacks
        /// m50_S0800, m40LN_B0800, mM10_UL_W, mTM030_S and mM10B_AP0800, which the other two add.
        /// </summary>
        private void Create_HH_19()
        {
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_B0800, "b62f247b-bd86-43b4-b4fb-b605cc5ac5c6");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1500, "9e016bce-7c43-495d-9239-713bf6538da6");
            // Upper-case string. m40LN_S800 below holds the same characters in lower case, so the
            // two are equal only under a case-insensitive comparison.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_S1200, "77FB4B84-E333-44E5-A40D-A40ADAD69C5A");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_L, "754B68DC-D36F-45CA-B062-90F2BEC89479");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_UL_L, "4DDDD581-0392-45E4-9C6F-6CA78AB0E4A1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_UL_S0800, "0a069e90-cb0c-4e78-9fa2-24524ffb3b46");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_UL_S1200, "14992BF7-5E2A-43A6-83F1-E790386721B7");
            // Same string, same case, as m40LN_UL_S1200 just above, so both keys resolve to one
            // identifier.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_UL_B1200, "14992BF7-5E2A-43A6-83F1-E790386721B7");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10B_S1500, "40DFFDAF-3BEE-4240-A276-865FF07B04DC");

            // Create_HH_19 gives mM10_UL_D exactly this string, so mM10B_B0800 and mM10_UL_D
            // resolve to the same identifier here.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10B_B0800, "7A4D454C-CE32-4D07-ABB8-331E8F1814C4");

            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1200, "17568f1a-4927-4591-a87a-3f210acbed7b");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1400, "d54161f1-f820-4702-bdd6-ad31683ec561");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1600, "8651ff26-5a2a-44ec-b5a9-492b4bd7593b");
            // m50_x and m50_D reuse the strings of m50_S1500 and m50_B0800 exactly. Create_HH_21
            // and Create_HH_22 keep the same pairing with their own strings.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_x, "9e016bce-7c43-495d-9239-713bf6538da6");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_D, "b62f247b-bd86-43b4-b4fb-b605cc5ac5c6");
            // In this table m40LN_S800 pairs with m40LN_S1200 (case aside). In Create_HH_21 and
            // Create_HH_22 it pairs with m50_S0800, which this method does not add.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_S800, "77fb4b84-e333-44e5-a40d-a40adad69c5a");
            // Lower-case form of the m40LN_UL_S1200 string, so it matches that key's value only
            // when case is ignored.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_UL_B0800, "14992bf7-5e2a-43a6-83f1-e790386721b7");

            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10_UL_x, "51c1de61-a358-417d-9776-10e6e25a1c68");


            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10_UL_D, "7A4D454C-CE32-4D07-ABB8-331E8F1814C4");
            // m50_L_AU and m50_L_ repeat the m50_UL_L and m50_L strings in lower case. That
            // pairing holds in all three methods.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_L_AU, "4dddd581-0392-45e4-9c6f-6ca78ab0e4a1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_L_, "754b68dc-d36f-45ca-b062-90f2bec89479");

             m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mTG008_S, "f9fb259e-c975-4e82-a23e-30aae25a349f");
             m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mRP_50, "dc8c5661-387d-4b2c-a4f2-27fb1d69be7b");
             m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM6M_X, "4d08a212-d35b-44c1-b37a-57972261ef15");
             // Same string as mM6M_X on the previous line, so the two keys resolve to one
             // identifier.
             m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_B600, "4d08a212-d35b-44c1-b37a-57972261ef15");
        }

        /// <summary>
        /// Adds 30 entries. It is the only method with m60_HE_x and the only one where mM10_UL_W
        /// shares a string with another key, m60_S1000. Unlike Create_HH_19, it omits m40LN_S1200
        /// and m40LN_B600. It adds both m40LN_UL_S1200 and m40LN_UL_B1200 with one string.
        /// </summary>
        private void Create_HH_21()
        {
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S0800, "0de574fb-7c17-4180-9285-b228d3988921");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_B0800, "9da61683-0eb6-4d3a-b453-14e3a13f06d0");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1500, "5c3b2ba2-406b-4489-acfe-98b215f408ae");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_L, "597550D1-0063-4077-B10B-96EC7C0AF233");

            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_UL_L, "B5B5B5FF-5326-4C36-B608-9CE9F7B260B9");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_UL_S0800, "c2d65cfb-e250-4b0a-866a-9ebe9300b9f8");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_UL_S1200, "8e86def0-d5ec-42eb-8352-39ab401a54d5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_UL_B1200, "8e86def0-d5ec-42eb-8352-39ab401a54d5");

            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m60_S1000, "ab543935-c0b9-4da3-a49d-043ab43b72a0");
            // mM10_UL_D and mM10_UL_x further down reuse the mM10B_B0800 and mM10B_S1500 strings
            // exactly.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10B_B0800, "664f05c2-11d6-4980-83cd-478cc94c29dd");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10B_S1500, "32b1c8ed-bc78-4568-927d-bff5cab4a5c3");


            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1200, "13151df9-7c49-4de8-9b99-96316879d969");  
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1400, "ff778086-5db1-41e0-81da-ed0b9b1b5647");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1600, "246a23ae-878a-4d67-b086-8119ed8d90e4");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_x, "5c3b2ba2-406b-4489-acfe-98b215f408ae");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_D, "9da61683-0eb6-4d3a-b453-14e3a13f06d0");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_S800, "0de574fb-7c17-4180-9285-b228d3988921");
            // Does not repeat any other key's string in this method. Create_HH_22 gives this key a
            // string of its own as well.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_B0800, "53bb6ea4-06f1-4996-a159-fabf3ea3b37a");
              // Same string and case as m40LN_UL_S1200 and m40LN_UL_B1200, so three keys resolve
              // to one identifier here.
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_UL_B0800, "8e86def0-d5ec-42eb-8352-39ab401a54d5");
              // Reuses the m50_UL_S0800 string exactly. Create_HH_22 keeps this pairing, in lower
              // case against an upper-case original.
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_UL_BP0800, "c2d65cfb-e250-4b0a-866a-9ebe9300b9f8");
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m60_HE_x, "3e02790e-e073-4a8d-97cd-9e200574a58e");
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10_UL_x, "32b1c8ed-bc78-4568-927d-bff5cab4a5c3");
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10_UL_D, "664f05c2-11d6-4980-83cd-478cc94c29dd");
              // Points at the m60_S1000 string. Create_HH_22 adds mM10_UL_W with a string shared
              // by no other key and does not add m60_S1000.
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10_UL_W, "ab543935-c0b9-4da3-a49d-043ab43b72a0");
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_L_AU, "b5b5b5ff-5326-4c36-b608-9ce9f7b260b9");
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_L_, "597550d1-0063-4077-b10b-96ec7c0af233");
              // These last five entries (mTG008_S, mRP_50, mTM030_S, mM6M_X, mM10B_AP0800) carry
              // the same strings in Create_HH_22, so those keys resolve alike in both tables. In
              // Create_HH_19, mTG008_S, mRP_50 and mM6M_X have other strings.
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mTG008_S, "a405376a-0295-435d-922f-a179ff11b662");
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mRP_50, "f0e0eb09-9635-4133-9f69-fea4e352f683");
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mTM030_S, "c40acf80-39a9-46a5-8c48-42b3758fdbe2");
              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM6M_X, "b2e7c283-94e7-42be-b0d7-edbd93755e9b");

              m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10B_AP0800, "381c35b1-931b-40dd-93be-76b7604d66b8");
        }

        /// <summary>
        /// Adds 27 entries. Compared with Create_HH_21, it omits m40LN_UL_B1200, m60_S1000 and
        /// m60_HE_x. Its first block uses upper-case strings, and the later alias keys repeat them
        /// in lower case. An aliased pair therefore matches only when the comparison ignores case.
        /// </summary>
        private void Create_HH_22()
        {
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S0800, "4EDE5990-4FE0-4DA2-A3CC-A39C25AE4E64");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_B0800, "5FC4B0C9-C0ED-4F47-931E-BC96D9F1E037");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1500, "D5905A5D-685D-462F-AC97-7F4B91F563D9");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_L, "63F5F43F-8E21-495C-8A59-CB5CD841D5C6");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_UL_L, "89EC17D9-847B-400B-BA6A-A658EF2CCE4E");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_UL_S0800, "57E91CCB-1B21-47B6-B4E5-A33ADFF4BBD0");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_UL_S1200, "56320734-B8E1-41DE-9595-D3995A2D6702");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10B_B0800, "8ABB711B-4497-41F4-92EE-8F128F887558");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10B_S1500, "C1B7E8C4-9947-4044-B515-B0D4530EEFCC");


            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1200, "e9bc2826-43f2-410c-bbab-cfc3dc66a274");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1400, "01e2bf29-c78f-4525-8b18-ff6a3ee7b82f");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_S1600, "2e043959-14a0-476d-be47-7c2bb11813b2");
            // Lower-case copies of the m50_S1500 and m50_B0800 strings, following the same m50_x
            // and m50_D pairing as the other two methods.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_x, "d5905a5d-685d-462f-ac97-7f4b91f563d9");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_D, "5fc4b0c9-c0ed-4f47-931e-bc96d9f1e037");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_S800, "4ede5990-4fe0-4da2-a3cc-a39c25ae4e64");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m40LN_B0800, "fe115358-1050-4a8f-b444-f43913d6fd02");
            // Lower-case copy of the m40LN_UL_S1200 string. It is the only alias left for that
            // key, since this method adds no m40LN_UL_B1200.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_UL_B0800, "56320734-b8e1-41de-9595-d3995a2d6702");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_UL_BP0800, "57e91ccb-1b21-47b6-b4e5-a33adff4bbd0");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10_UL_x, "c1b7e8c4-9947-4044-b515-b0d4530eefcc");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10_UL_D, "8abb711b-4497-41f4-92ee-8f128f887558");
            // In this table this string belongs to mM10_UL_W alone, unlike Create_HH_21 where it
            // shares one with m60_S1000.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10_UL_W, "fa3f28d7-fd46-4d92-8dbb-6334c9753a43");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_L_AU, "89ec17d9-847b-400b-ba6a-a658ef2cce4e");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.m50_L_, "63f5f43f-8e21-495c-8a59-cb5cd841d5c6");
            // From here to the end the strings equal the last five entries of Create_HH_21
            // character for character.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mTG008_S, "a405376a-0295-435d-922f-a179ff11b662");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mRP_50, "f0e0eb09-9635-4133-9f69-fea4e352f683");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mTM030_S, "c40acf80-39a9-46a5-8c48-42b3758fdbe2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM6M_X, "b2e7c283-94e7-42be-b0d7-edbd93755e9b");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.mM10B_AP0800, "381c35b1-931b-40dd-93be-76b7604d66b8");
        }
    }
}
