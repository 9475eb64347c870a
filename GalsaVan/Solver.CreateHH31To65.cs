/*
 * Fills the class's shared m_dictionaryPlateMaterial map with fixed tables that pair
 * PlateMaterialAndGasketKeys members with identifier strings. Each of the six private methods
 * holds its own table. None of them reads, clears or checks the map first; they only call Add, so
 * the entries present afterwards are those of whichever methods the rest of Solver runs. Many
 * keys, such as Material_HTL_SN_SS304, appear in several or all methods, each time with its own
 * value, so running two methods against one map calls Add twice for those keys.
 */
using TalveNex;

namespace GalsaVan
{
    public partial class Solver : TalveNex.Solver_Base
    {
        /// <summary>
        /// Ïè ×ý´ÕÛ¨ ýùÏá Û¨
        /// </summary>
        private void Create_HH_43AD()
        {
            // Adds 22 entries, and no key repeats within the method. Keys come in groups that
            // share one identifier: the three Material_907P_2 keys take one value, the three
            // Material_907P_HH keys a second, and the three HH keys further down (SN_NiMo275,
            // SN_SS304, PHE_ChalNiMo275) a third. A lookup by any key of a group therefore returns
            // the same string, and changing one member's value splits it from its group.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907P_2SN_SS304, "3CA8AFA8-8893-4EBC-9BC0-0461D1BE446C");   //3CA8AFA8-8893-4EBC-9BC0-0461D1BE446C
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907P_2PHE_NiMo275, "3CA8AFA8-8893-4EBC-9BC0-0461D1BE446C");   //3CA8AFA8-8893-4EBC-9BC0-0461D1BE446C
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907P_2PTFE_NiMo275, "3CA8AFA8-8893-4EBC-9BC0-0461D1BE446C");   //3CA8AFA8-8893-4EBC-9BC0-0461D1BE446C

            // This group's value is given again further down to Material_907PF_HH_SN_SS304, with
            // the same letter case.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907P_HH_SN_SS304, "6535a3d0-6329-4ef0-b52b-280d58b7fa13");   //6535a3d0-6329-4ef0-b52b-280d58b7fa13
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907P_HH_PHE_NiMo275, "6535a3d0-6329-4ef0-b52b-280d58b7fa13");   //6535a3d0-6329-4ef0-b52b-280d58b7fa13
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907P_HH_PTFE_NiMo275, "6535a3d0-6329-4ef0-b52b-280d58b7fa13");   //6535a3d0-6329-4ef0-b52b-280d58b7fa13

            // Unlike the groups around them, the three Material_10 keys each get their own
            // identifier.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_10SN_SS304, "7D9DB83E-6725-4E10-BBDB-786E482E7569");   //7D9DB83E-6725-4E10-BBDB-786E482E7569
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_10SN_NiMo275, "54D70954-7523-4631-9B9C-BFC6453907F3");   //54D70954-7523-4631-9B9C-BFC6453907F3
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_10PTFE_NiMo275, "D171EC2C-1425-469F-BE66-32F93CE3ABE1");   //D171EC2C-1425-469F-BE66-32F93CE3ABE1

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_SN_NiMo275, "ae2e318f-f9c1-4d0c-9d04-f97cb81f98e7");   //ae2e318f-f9c1-4d0c-9d04-f97cb81f98e7
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_SN_SS304, "ae2e318f-f9c1-4d0c-9d04-f97cb81f98e7");   //ae2e318f-f9c1-4d0c-9d04-f97cb81f98e7
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PHE_ChalNiMo275, "ae2e318f-f9c1-4d0c-9d04-f97cb81f98e7");   //ae2e318f-f9c1-4d0c-9d04-f97cb81f98e7

            // Material_HTL_SN_SS304 is added by all six methods in this class, each with a
            // different value, so the string a lookup returns depends on which method filled the
            // map. Here the three HTL keys have distinct values, while the three HH keys just
            // above share one.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_SN_SS304, "5DBB0324-F134-41BB-9EE0-31780AE85F64");   //5DBB0324-F134-41BB-9EE0-31780AE85F64
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PHE_ChalNiMo275, "81DB7F3D-AE07-4493-BCFA-91824F7157C0");   //81DB7F3D-AE07-4493-BCFA-91824F7157C0
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PTFE_ChalNiMo275, "1814a5b6-8453-4b99-98fc-5c029ef1c295");   //1814a5b6-8453-4b99-98fc-5c029ef1c295

            // Same identifier as the Material_907P_2 group at the top, but written with lower-case
            // hex digits. The two forms are equal as strings only under a case-insensitive
            // comparison, although Guid parsing treats them as the same value.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_SN_ASME_SS304, "3ca8afa8-8893-4ebc-9bc0-0461d1be446c");   //3ca8afa8-8893-4ebc-9bc0-0461d1be446c

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_SS304, "6535a3d0-6329-4ef0-b52b-280d58b7fa13");   //6535a3d0-6329-4ef0-b52b-280d58b7fa13

            // These five 907PF values, down to Material_907PF_HH_SN_SS904L, are the exact strings
            // Create_HH_65 gives the same keys, so the two methods agree on these entries and
            // differ on the others.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_SS904L, "285fcb37-3634-4e44-b58e-7da7f8ec2e85");   //285fcb37-3634-4e44-b58e-7da7f8ec2e85
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_Ti, "0c6e1731-101f-4d3e-9156-d48b8efb2b3e");   //0c6e1731-101f-4d3e-9156-d48b8efb2b3e
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_HastalyC, "f5707d77-eb39-4ec3-b8ef-cfe2bac199e5");   //f5707d77-eb39-4ec3-b8ef-cfe2bac199e5

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_HastalyC, "240f0b70-3f23-4a2f-b173-d4ed414c06c2");   //240f0b70-3f23-4a2f-b173-d4ed414c06c2

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_SS904L, "06e35be8-107d-4270-bbfd-d66845a8b13e");   //06e35be8-107d-4270-bbfd-d66845a8b13e
        }

        /// <summary>
        /// Ïè ×ý´Õ ´õÏ Û¨
        /// 65´õÏ ÈÏ›† »ˆÙ¼ ñùØ¡
        /// </summary>
        private void Create_HH_65()
        {
            // Adds 30 entries, the largest table here, and no key repeats within the method.
            // Compared with Create_HH_43AD, it adds no Material_907P_HH_SN_SS304 or
            // Material_10SN_SS304 entry but ten keys that method lacks, among them the NiMo276,
            // Ti, SS904L and HastalyC variants. The first entries here each get their own value
            // rather than sharing one per group.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907P_2SN_SS304, "d5a41762-3b03-4a13-9d1a-a949c19dca25");   //d5a41762-3b03-4a13-9d1a-a949c19dca25
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907P_2PHE_NiMo275, "61b31666-06b0-4389-992c-4dde9ddd35de");   //61b31666-06b0-4389-992c-4dde9ddd35de
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907P_2PTFE_NiMo275, "27e8eee5-44b6-40be-86c5-dfaed52eb8dc");   //27e8eee5-44b6-40be-86c5-dfaed52eb8dc

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907P_HH_PHE_NiMo275, "CBB84E1A-B107-4EBB-9A17-CCEC9516A924");   //CBB84E1A-B107-4EBB-9A17-CCEC9516A924
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907P_HH_PTFE_NiMo275, "EFE801C4-E5C7-49DB-958F-12A45F341C7F");   //EFE801C4-E5C7-49DB-958F-12A45F341C7F

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_10SN_NiMo275, "49E87DB3-C944-4FEB-B48D-7DD3F17029CD");   //49E87DB3-C944-4FEB-B48D-7DD3F17029CD
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_10PTFE_NiMo275, "0EC8939C-06AB-44F6-95BC-E08ECA36C42C");   //0EC8939C-06AB-44F6-95BC-E08ECA36C42C
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_SN_NiMo275, "A7A2D049-7A16-4B7C-904F-4C3A1A2A4296");   //A7A2D049-7A16-4B7C-904F-4C3A1A2A4296

            // Material_HH_SN_SS304 and Material_HH_PHE_ChalNiMo275 have separate values here,
            // whereas Create_HH_43AD gives them one shared value.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_SN_SS304, "D216E1A1-2DD6-416D-83BF-6452EE6AA1FE");   //D216E1A1-2DD6-416D-83BF-6452EE6AA1FE
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PHE_ChalNiMo275, "30B0FF4B-D032-46C8-9675-10E448556813");   //30B0FF4B-D032-46C8-9675-10E448556813

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_SN_SS304, "4594f8d8-0c5b-4087-8518-42b7a1ead49e");   //4594f8d8-0c5b-4087-8518-42b7a1ead49e
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PHE_ChalNiMo275, "7e93e2ec-6960-4558-9d6d-d4b660517f83");   //7e93e2ec-6960-4558-9d6d-d4b660517f83
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PTFE_ChalNiMo275, "712dcc76-ec6b-431c-b0dd-7beb5991dc3d");   //712dcc76-ec6b-431c-b0dd-7beb5991dc3d

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PTFE_ChalNiMo275, "7ecc3633-f2ae-4af9-943c-53aaca6f9b71");   //7ecc3633-f2ae-4af9-943c-53aaca6f9b71
            // From here several keys reuse a value already given earlier in this method, written
            // in lower case. Material_HH_SN_ASME_SS304 matches Material_907P_2PTFE_NiMo275,
            // Material_HH_PHE_NiMo276 matches Material_907P_2PHE_NiMo275, and the _Research key
            // matches Material_907P_2SN_SS304.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_SN_ASME_SS304, "27e8eee5-44b6-40be-86c5-dfaed52eb8dc");   //27e8eee5-44b6-40be-86c5-dfaed52eb8dc
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PHE_NiMo276, "61b31666-06b0-4389-992c-4dde9ddd35de");   //61b31666-06b0-4389-992c-4dde9ddd35de
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PHE_NiMo276_Research, "d5a41762-3b03-4a13-9d1a-a949c19dca25");   //d5a41762-3b03-4a13-9d1a-a949c19dca25
            // Material_HTL_SN_Ti and Material_HTL_SN_SS904L repeat the values of
            // Material_10PTFE_NiMo275 and Material_10SN_NiMo275. Material_HTL_SN_HastalyC and
            // Material_HH_PHE_NiMo276_ASME, just after, have values found nowhere else in this
            // file.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_SN_Ti, "0ec8939c-06ab-44f6-95bc-e08eca36c42c");   //0ec8939c-06ab-44f6-95bc-e08eca36c42c
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_SN_SS904L, "49e87db3-c944-4feb-b48d-7dd3f17029cd");   //49e87db3-c944-4feb-b48d-7dd3f17029cd
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_SN_HastalyC, "cf8b5885-5f78-486b-aadb-ebdf6a41f631");   //cf8b5885-5f78-486b-aadb-ebdf6a41f631
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PHE_NiMo276_ASME, "bec2cd6f-56ce-45cc-967c-5318252efc12");   //bec2cd6f-56ce-45cc-967c-5318252efc12
            // Both ASME keys on these two lines reuse earlier values in lower case: the PTFE one
            // matches Material_HH_PHE_ChalNiMo275 and the HTL one matches Material_HH_SN_SS304.
            // Material_907PF_HH_SN_SS304 and Material_HH_SN_Ti then take the values of the two
            // Material_907P_HH keys.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PTFE_NiMo276_ASME, "30b0ff4b-d032-46c8-9675-10e448556813");   //30b0ff4b-d032-46c8-9675-10e448556813
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PHE_NiMo276_ASME, "d216e1a1-2dd6-416d-83bf-6452ee6aa1fe");   //d216e1a1-2dd6-416d-83bf-6452ee6aa1fe
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_SS304, "efe801c4-e5c7-49db-958f-12a45f341c7f");   //efe801c4-e5c7-49db-958f-12a45f341c7f
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_SN_Ti, "cbb84e1a-b107-4ebb-9a17-ccec9516a924");   //cbb84e1a-b107-4ebb-9a17-ccec9516a924
            // These five 907PF entries carry the same strings as in Create_HH_43AD.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_SS904L, "285fcb37-3634-4e44-b58e-7da7f8ec2e85");   //285fcb37-3634-4e44-b58e-7da7f8ec2e85
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_Ti, "0c6e1731-101f-4d3e-9156-d48b8efb2b3e");   //0c6e1731-101f-4d3e-9156-d48b8efb2b3e
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_HastalyC, "f5707d77-eb39-4ec3-b8ef-cfe2bac199e5");   //f5707d77-eb39-4ec3-b8ef-cfe2bac199e5

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_HastalyC, "240f0b70-3f23-4a2f-b173-d4ed414c06c2");   //240f0b70-3f23-4a2f-b173-d4ed414c06c2

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_SS904L, "06e35be8-107d-4270-bbfd-d66845a8b13e");   //06e35be8-107d-4270-bbfd-d66845a8b13e
        }

        /// <summary>
        /// Ïè ×ý´Õ ÞÅÏ Û¨
        /// </summary>
        private void Create_HH_31()
        {
            // Adds 13 entries, and no key repeats within the method. It covers only the HTL keys,
            // the HH ChalNiMo275, ASME and NiMo276_ASME keys, and the 907PF keys. It adds none of
            // the Material_907P, Material_10 or plain Material_HH_SN keys, so after this method
            // alone the map has no entries for them. Create_HH_44 adds exactly this key set in the
            // same order.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_SN_SS304, "5c4e7282-a3fc-48ce-846d-5f02d501a648");    //5c4e7282-a3fc-48ce-846d-5f02d501a648
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PHE_ChalNiMo275, "0d01789f-cda6-4dc7-adae-52f01d2a0b9a");    //0d01789f-cda6-4dc7-adae-52f01d2a0b9a
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PTFE_ChalNiMo275, "0fc60d8b-77cf-4383-a979-38bcf7589fb5");    //0fc60d8b-77cf-4383-a979-38bcf7589fb5

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PTFE_ChalNiMo275, "a9bbebe5-09de-42cf-82ce-71f614a6c226");    //a9bbebe5-09de-42cf-82ce-71f614a6c226
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_SN_ASME_SS304, "956f48b7-a477-4346-a549-70e44d832f47");    //956f48b7-a477-4346-a549-70e44d832f47
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PHE_NiMo276_ASME, "e07f805f-6978-4be5-b101-50564107c23d");    //e07f805f-6978-4be5-b101-50564107c23d
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PTFE_NiMo276_ASME, "3e178d45-824a-4f9f-bfe5-61c8017154cc");    //3e178d45-824a-4f9f-bfe5-61c8017154cc

            // Material_907PF_SN_SS304 is added by this method and the three after it, but not by
            // Create_HH_43AD or Create_HH_65.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_SS304, "0e5e4f5c-7076-4e05-a37f-d4242b7a6462");    //0e5e4f5c-7076-4e05-a37f-d4242b7a6462
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_SS304, "5940bf40-de8a-4824-95a3-11db594c3622");   //5940bf40-de8a-4824-95a3-11db594c3622

            // These values match Create_HH_44 exactly for the same keys, while the entries above
            // them differ between the two methods.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_SS904L, "f9fb259e-c975-4e82-a23e-30aae25a349f");   //f9fb259e-c975-4e82-a23e-30aae25a349f
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_Ti, "dc8c5661-387d-4b2c-a4f2-27fb1d69be7b");   //dc8c5661-387d-4b2c-a4f2-27fb1d69be7b
            // This table has no Material_907PF_SN_HastalyC entry, only the HH form.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_HastalyC, "4d08a212-d35b-44c1-b37a-57972261ef15");  //4d08a212-d35b-44c1-b37a-57972261ef15

            // Material_907PF_HH_SN_Ti is added only here and in Create_HH_44. It gets the same
            // string as Material_907PF_HH_SN_HastalyC just above, so the two keys cannot be told
            // apart by their value.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_Ti, "4d08a212-d35b-44c1-b37a-57972261ef15");   //4d08a212-d35b-44c1-b37a-57972261ef15
        }

        /// <summary>
        /// Ïè ×ýÞÅ Ü¨
        /// 405 ÈÏ›† ýÐØ¥¼­ÙÕ »ˆÙ¼ ñùØ¡
        /// </summary>
        private void Create_HH_44()
        {
            // Adds the same 13 keys as Create_HH_31, in the same order. The first nine values
            // differ from that method's and appear nowhere else in this file, and the last four
            // match it.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_SN_SS304, "94ebe957-2912-41e2-b99e-7febf85d7da1");    //94ebe957-2912-41e2-b99e-7febf85d7da1
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PHE_ChalNiMo275, "045a3cdf-b6f1-4d22-a719-2679a7b928f4");    //045a3cdf-b6f1-4d22-a719-2679a7b928f4
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PTFE_ChalNiMo275, "15d01a3b-c076-4b16-819d-36b1a202ef3c");    //15d01a3b-c076-4b16-819d-36b1a202ef3c

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PTFE_ChalNiMo275, "c78d2d06-b4a3-4609-b90c-87710d67471a");    //c78d2d06-b4a3-4609-b90c-87710d67471a
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_SN_ASME_SS304, "cfd684c6-92ea-46da-8667-89cc92942417");    //cfd684c6-92ea-46da-8667-89cc92942417
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PHE_NiMo276_ASME, "a41b183e-ca06-4e36-bd0c-e4a1ca29c198");    //a41b183e-ca06-4e36-bd0c-e4a1ca29c198
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PTFE_NiMo276_ASME, "82c14161-0f6d-4ed7-87a3-73d339e35db1");   //82c14161-0f6d-4ed7-87a3-73d339e35db1

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_SS304, "fb11ef3d-8118-4c6b-a3e8-926f1246e1ed");   //fb11ef3d-8118-4c6b-a3e8-926f1246e1ed
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_SS304, "5a5663ee-eef3-4b78-bfac-4b0c1de89238");  //5a5663ee-eef3-4b78-bfac-4b0c1de89238

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_SS904L, "f9fb259e-c975-4e82-a23e-30aae25a349f");   //f9fb259e-c975-4e82-a23e-30aae25a349f
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_Ti, "dc8c5661-387d-4b2c-a4f2-27fb1d69be7b");   //dc8c5661-387d-4b2c-a4f2-27fb1d69be7b
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_HastalyC, "4d08a212-d35b-44c1-b37a-57972261ef15");  //4d08a212-d35b-44c1-b37a-57972261ef15

            // As in Create_HH_31, the Ti key takes the value of Material_907PF_HH_SN_HastalyC.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_Ti, "4d08a212-d35b-44c1-b37a-57972261ef15");  //4d08a212-d35b-44c1-b37a-57972261ef15
        }

        /// <summary>
        /// Ïè ×ýÞÆ Ü¨
        /// 365 ÈÏ›† ýÐØ¥¼­ÙÕ »ˆÙ¼ ñùØ¡
        /// </summary>
        private void Create_HH_36()
        {
            // Adds 14 entries, and no key repeats within the method. The key set is that of
            // Create_HH_31 without Material_907PF_HH_SN_Ti, plus Material_907PF_SN_HastalyC and
            // Material_907PF_HH_SN_SS904L. Create_HH_64 adds exactly these keys in the same order.
            // The first nine values here appear in no other method of this file.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_SN_SS304, "139499c8-45ef-4085-9314-c5c4c7b04840");    //139499c8-45ef-4085-9314-c5c4c7b04840
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PHE_ChalNiMo275, "30d9524c-28cb-4ebe-8ea0-b6601e377c27");    //30d9524c-28cb-4ebe-8ea0-b6601e377c27
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PTFE_ChalNiMo275, "0d53a073-912b-471a-87f9-3cc7a78c2f06");    //0d53a073-912b-471a-87f9-3cc7a78c2f06

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PTFE_ChalNiMo275, "a847a098-c678-42b8-83c4-f5b7b9b29a3f");    //a847a098-c678-42b8-83c4-f5b7b9b29a3f
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_SN_ASME_SS304, "44b80b1a-6b78-46e5-b7f0-ae4ab6bb3e4c");    //44b80b1a-6b78-46e5-b7f0-ae4ab6bb3e4c
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PHE_NiMo276_ASME, "c0772e4a-500a-4844-8915-f58628465203");    //c0772e4a-500a-4844-8915-f58628465203
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PTFE_NiMo276_ASME, "9e1ed87b-8bff-4de3-9cd7-0e44fe006e6f");   //9e1ed87b-8bff-4de3-9cd7-0e44fe006e6f

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_SS304, "3c700033-808e-423c-8690-087e0d2b5123");   //3c700033-808e-423c-8690-087e0d2b5123
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_SS304, "30811238-2f93-4a33-b2a2-642fcc06f064");  //30811238-2f93-4a33-b2a2-642fcc06f064

            // These five values are the same strings Create_HH_64 gives the same keys. They differ
            // from what Create_HH_31, Create_HH_44, Create_HH_43AD and Create_HH_65 give these
            // keys.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_SS904L, "a405376a-0295-435d-922f-a179ff11b662");   //a405376a-0295-435d-922f-a179ff11b662
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_Ti, "f0e0eb09-9635-4133-9f69-fea4e352f683");   //f0e0eb09-9635-4133-9f69-fea4e352f683
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_HastalyC, "c40acf80-39a9-46a5-8c48-42b3758fdbe2");  //c40acf80-39a9-46a5-8c48-42b3758fdbe2

            // Unlike in Create_HH_31 and Create_HH_44, the HH HastalyC key here has a value of its
            // own, and an SS904L key follows it instead of a Ti key.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_HastalyC, "b2e7c283-94e7-42be-b0d7-edbd93755e9b");   //b2e7c283-94e7-42be-b0d7-edbd93755e9b
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_SS904L, "381c35b1-931b-40dd-93be-76b7604d66b8");  //381c35b1-931b-40dd-93be-76b7604d66b8
        }

        /// <summary>
        /// Ïè ×ý´Õ ÞÄÏ Û¨
        /// </summary>
        private void Create_HH_64()
        {
            // Same 14 keys, in the same order, as Create_HH_36. The first nine values belong to
            // this method alone, and the last five repeat Create_HH_36's.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_SN_SS304, "c0e433a3-ff54-4fae-afb8-4b07c89c671f");    //c0e433a3-ff54-4fae-afb8-4b07c89c671f
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PHE_ChalNiMo275, "8321f524-131c-45de-899d-0d2dd2d7431b");    //8321f524-131c-45de-899d-0d2dd2d7431b
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HTL_PTFE_ChalNiMo275, "6fa4d13f-520d-450a-b2f5-2d79c6627095");    //6fa4d13f-520d-450a-b2f5-2d79c6627095

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PTFE_ChalNiMo275, "2ebf2ffb-081d-4796-b661-309465dd8227");    //2ebf2ffb-081d-4796-b661-309465dd8227
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_SN_ASME_SS304, "33f94cb5-de43-4a93-bd59-f545e7d6e89d");    //33f94cb5-de43-4a93-bd59-f545e7d6e89d
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PHE_NiMo276_ASME, "6d7380a1-ad2a-42b7-8e53-006287e4e245");    //6d7380a1-ad2a-42b7-8e53-006287e4e245
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_HH_PTFE_NiMo276_ASME, "56272181-123d-4009-a38e-29f8218a96e8");   //56272181-123d-4009-a38e-29f8218a96e8

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_SS304, "77090391-9dfc-4cdd-a2af-517d225ce649");   //77090391-9dfc-4cdd-a2af-517d225ce649
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_SS304, "ba67407c-01cb-4e45-ab1f-674fab2c4e21");  //ba67407c-01cb-4e45-ab1f-674fab2c4e21

            // Each of these strings also appears in Create_HH_36 for the same key, so changing one
            // here without changing it there makes the two tables disagree on that key.
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_SS904L, "a405376a-0295-435d-922f-a179ff11b662");   //a405376a-0295-435d-922f-a179ff11b662
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_Ti, "f0e0eb09-9635-4133-9f69-fea4e352f683");   //f0e0eb09-9635-4133-9f69-fea4e352f683
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_SN_HastalyC, "c40acf80-39a9-46a5-8c48-42b3758fdbe2");  //c40acf80-39a9-46a5-8c48-42b3758fdbe2

            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_HastalyC, "b2e7c283-94e7-42be-b0d7-edbd93755e9b");   //b2e7c283-94e7-42be-b0d7-edbd93755e9b
            this.m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Material_907PF_HH_SN_SS904L, "381c35b1-931b-40dd-93be-76b7604d66b8");  //381c35b1-931b-40dd-93be-76b7604d66b8
        }
    }
}
