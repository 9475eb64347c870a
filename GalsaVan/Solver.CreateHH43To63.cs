/*
 * Fills the solver's plate-material lookup, keyed by TalveNex.PlateMaterialAndGasketKeys, with
 * GUID-formatted strings for one of three variants. Each Create method writes straight into the
 * shared m_dictionaryPlateMaterial field and returns nothing. They differ in which keys they add
 * and which strings those keys get. All three add Custom_Mat_Snpz, so running two of them on the
 * same dictionary would repeat a key; with a standard Dictionary, Add throws ArgumentException on
 * the second one. Strings are stored exactly as written, so upper-case and lower-case spellings of
 * the same GUID stay distinct text.
 */
namespace GalsaVan
{
    public partial class Solver : TalveNex.Solver_Base
    {
        /// <summary>
        /// Adds 32 distinct keys. The same string is often stored under several keys: the
        /// gasket-pair entries further down reuse the strings of the plate-pair entries above them,
        /// mostly in lower case.
        /// </summary>
        private void Create_HH_62()
        {
            // Custom_Mat_Snpz, Custom_Mat_NbZr and Custom_Mat_A1 get three different strings here.
            // Mat_F1_Zr, Mat_F1_NBR and Mat_F1_F1 below reuse them in reverse order.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Custom_Mat_Snpz, "03a7de60-54f8-4f5b-b351-8f86543ed746");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Custom_Mat_NbZr, "5a6abf1e-824a-4410-9497-85cf140467f3");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Custom_Mat_A1, "d348443e-a121-46a9-b147-fff88034c67d");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_Snpz, "AE9916A1-BC6D-47E5-9283-EFC846D206E5");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NbZr_Snpz, "A9F95406-0FAE-401F-ABDB-1BCAA8859B1B");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_Snpz, "1529D855-E866-421C-B2D0-1F55CBA1F07E");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_F1, "3DF28365-B88B-4750-8226-8E962C50BE2D");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_NBR, "77A61543-9C15-442A-9F96-91C1D2ADA652");
            // Mat_A1_ASB shares Mat_A1_NBR's string, so both keys resolve to the same text.
            // Mat_NbZr_Snpz and Mat_NBZr_F1 differ in letter case, so they are separate enum
            // members and do not collide.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_ASB, "77A61543-9C15-442A-9F96-91C1D2ADA652");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBZr_F1, "51586EA7-26C3-41F6-BE73-7C71B0EAA92D");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBZr_NBR, "2E6A7BA0-67DA-4BA6-B2B8-0F9285975DEB");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_SnpzNr, "e7c847c9-f3ef-4311-bf12-7154abfe438c");

            // The three Convert_F1 keys get strings that no other key in this method uses.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_F1_Zr, "f4c28e86-0146-4695-902f-af8ba0e827bd");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_F1_A1, "5ebf39f1-2efd-4168-acc0-dcef16b10278");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_F1_Snpz, "ed4aac38-127c-4302-87bc-518bed60d040");

            // Mat_F1_F1 equals Custom_Mat_A1's string, and Mat_F1_A1 gets a string used nowhere
            // else in this method.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_F1, "d348443e-a121-46a9-b147-fff88034c67d");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_NBR, "5a6abf1e-824a-4410-9497-85cf140467f3");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_Zr, "03a7de60-54f8-4f5b-b351-8f86543ed746");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_A1, "2d6c2f7c-46e4-4cc3-a666-3b627766529d");



            // Each entry from here through Mat_NBR_Snpz takes an upper-case string from above,
            // written in lower case. Mat_NBR_F1 matches Mat_A1_NBR, Mat_NBR_NBR matches Mat_A1_F1,
            // Mat_NBR_ASB matches Mat_NBZr_NBR, and Mat_NBR_Snpz matches Mat_NBZr_F1.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_F1, "77a61543-9c15-442a-9f96-91c1d2ada652");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_NBR, "3df28365-b88b-4750-8226-8e962c50be2d");
            

            // Mat_F1_Snpz takes Mat_Snpz_SnpzNr's string, which is already lower case there.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_Snpz, "e7c847c9-f3ef-4311-bf12-7154abfe438c");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_ASB, "2e6a7ba0-67da-4ba6-b2b8-0f9285975deb");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_Snpz, "51586ea7-26c3-41f6-be73-7c71b0eaa92d");

            // The Convert_NBR keys reuse, in lower case, the strings of Mat_Snpz_Snpz,
            // Mat_NbZr_Snpz and Mat_A1_Snpz, in that order.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_NBR_Zr, "1529d855-e866-421c-b2d0-1f55cba1f07e");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_NBR_A1, "a9f95406-0fae-401f-abdb-1bcaa8859b1b");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_NBR_Snpz, "ae9916a1-bc6d-47e5-9283-efc846d206e5");

            // Create_HH_63 adds these three Revert strings and the two Mat_Snpz strings below with
            // identical text, while Create_HH_43 uses different ones.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Revert_F1_Zr, "75da717b-22db-48c6-a26e-75882a631fbd");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Revert_F1_A1, "74cd1bcb-3d3d-4ec0-8081-2333da3dfada");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Revert_F1_Snpz, "48ff73e4-3e4e-4526-84e2-3adc5d417e94");

            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_F1, "6a2d9df9-649d-42b0-9238-6c1a78851b9a");

            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_NBR, "99d5792b-f7e8-4721-9d01-b45919beba36");
        }

        /// <summary>
        /// Adds 29 keys and includes no entry for Mat_F1_F1, Mat_F1_A1 or Convert_NBR_Snpz. A
        /// lookup of those keys after this method depends only on whatever else the dictionary
        /// holds. It follows the same reuse pattern as Create_HH_62, with lower-case copies of the
        /// earlier upper-case strings.
        /// </summary>
        private void Create_HH_63()
        {
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Custom_Mat_Snpz, "30D5BF90-8AF9-4586-8E51-EA07394263D1");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Custom_Mat_NbZr, "0695C84A-87E8-45B4-AF8C-9C3EFE0E5AB9");
            // Custom_Mat_A1 repeats Custom_Mat_NbZr's string here, so the two keys cannot be told
            // apart by their value.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Custom_Mat_A1, "0695C84A-87E8-45B4-AF8C-9C3EFE0E5AB9");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_Snpz, "68E59D25-AB64-4B3E-8DCF-87DDC641F0DF");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NbZr_Snpz, "3523A627-1A6D-4C76-842E-B5A81135418F");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_Snpz, "57126B6C-0AEB-431D-BB5F-3C63065E0EFA");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_F1, "52D9FFB1-F409-4920-AEE5-A1A38EAFA976");
            // Mat_A1_NBR and Mat_A1_ASB share one string, as in Create_HH_62.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_NBR, "EE66E857-D51E-45FF-90E8-CB56A03EC37D");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_ASB, "EE66E857-D51E-45FF-90E8-CB56A03EC37D");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBZr_F1, "71630444-9130-489F-956F-52691258E208");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBZr_NBR, "30414ABF-C782-4F85-9B42-19FBF6CC4070");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_SnpzNr, "72ECE3C1-019D-4AC8-904E-9A4D89931F74");
            // The three Convert_F1 strings are unique within this method.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_F1_Zr, "B5821EA1-D61B-4F3B-8013-D6D08C7D0451");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_F1_A1, "00390B63-5D4F-4D24-8D6B-213F6BBD703C");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_F1_Snpz, "6189CD7D-68BA-4EB7-A456-B7CE97F5DE2D");
            // Mat_F1_NBR and Mat_F1_Zr reuse Custom_Mat_NbZr's and Custom_Mat_Snpz's strings in
            // lower case. Mat_NBR_F1 through Convert_NBR_Zr likewise mirror Mat_A1_NBR, Mat_A1_F1,
            // Mat_Snpz_SnpzNr, Mat_NBZr_NBR, Mat_NBZr_F1 and Mat_Snpz_Snpz.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_NBR, "0695c84a-87e8-45b4-af8c-9c3efe0e5ab9");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_Zr, "30d5bf90-8af9-4586-8e51-ea07394263d1");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_F1, "ee66e857-d51e-45ff-90e8-cb56a03ec37d");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_NBR, "52d9ffb1-f409-4920-aee5-a1a38eafa976");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_Snpz, "72ece3c1-019d-4ac8-904e-9a4d89931f74");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_ASB, "30414abf-c782-4f85-9b42-19fbf6cc4070");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_Snpz, "71630444-9130-489f-956f-52691258e208");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_NBR_Zr, "57126b6c-0aeb-431d-bb5f-3c63065e0efa");
            // Convert_NBR_A1 gets a string not used by any other key here, whereas Create_HH_62
            // gives it Mat_NbZr_Snpz's string.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_NBR_A1, "cc11ee25-01a6-4135-bfe2-df9b97b1ccc5");
            // These five strings are character-for-character the same as Create_HH_62's values for
            // the same keys.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Revert_F1_Zr, "75da717b-22db-48c6-a26e-75882a631fbd");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Revert_F1_A1, "74cd1bcb-3d3d-4ec0-8081-2333da3dfada");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Revert_F1_Snpz, "48ff73e4-3e4e-4526-84e2-3adc5d417e94");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_F1, "6a2d9df9-649d-42b0-9238-6c1a78851b9a");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_NBR, "99d5792b-f7e8-4721-9d01-b45919beba36");
        }

        /// <summary>
        /// Adds 33 keys, the largest set. It is the only method to add Mat_NBR_Zr and
        /// Convert_NBR_F1, and the only one without Convert_NBR_Zr.
        /// </summary>
        private void Create_HH_43()
        {


            // As in Create_HH_62, the three Custom strings reappear in reverse order under
            // Mat_F1_A1, Mat_F1_Zr and Mat_F1_NBR.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Custom_Mat_Snpz, "784fad3f-ef5a-4d2a-901f-e86541ae0904");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Custom_Mat_NbZr, "1e356d4c-df02-47e4-a6b0-647020708b2e");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Custom_Mat_A1, "ac00ec2b-aa63-41ba-a3ba-a5e729547871");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_Snpz, "731C8D08-C905-473C-946F-E3896734D2D7");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NbZr_Snpz, "DC128AA1-C79E-487E-8CC7-12B1A550EB98");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_Snpz, "A9E5964C-7240-4A97-8766-93E032EB8A54");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_F1, "7D9DB83E-6725-4E10-BBDB-786E482E7569");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_NBR, "54D70954-7523-4631-9B9C-BFC6453907F3");
            // Unlike the other two methods, Mat_A1_ASB gets its own string instead of sharing
            // Mat_A1_NBR's.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_A1_ASB, "D171EC2C-1425-469F-BE66-32F93CE3ABE1");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBZr_F1, "BF038D9C-E8CA-4515-BE06-A5858EF5360A");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBZr_NBR, "0AF809D3-61FA-4F82-878B-110E242C8278");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_SnpzNr, "89AD3633-798F-471E-83E0-025D7C7441F9");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_F1_Zr, "4c28f9bf-c67e-46be-9a83-07cab493965e");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_F1_A1, "5d244173-75eb-4095-b31c-dc64d9722a03");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_F1_Snpz, "22ad98ea-4382-40c3-a167-3408b5a081eb");
            // Mat_F1_F1 gets a string no other key here uses. In Create_HH_62 it instead
            // duplicates Custom_Mat_A1.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_F1, "3dcbcffb-1691-4737-bd02-a5e97951a0ec");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_NBR, "ac00ec2b-aa63-41ba-a3ba-a5e729547871");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_Zr, "1e356d4c-df02-47e4-a6b0-647020708b2e");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_A1, "784fad3f-ef5a-4d2a-901f-e86541ae0904");
            // Mat_NBR_F1 takes Mat_A1_ASB's string and Mat_NBR_NBR takes Mat_A1_NBR's, so the
            // split at Mat_A1_ASB carries through to these keys.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_F1, "d171ec2c-1425-469f-be66-32f93ce3abe1");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_NBR, "54d70954-7523-4631-9b9c-bfc6453907f3");
            // Mat_NBR_Zr mirrors Mat_A1_F1's string in lower case.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_Zr, "7d9db83e-6725-4e10-bbdb-786e482e7569");
            // Mat_F1_Snpz gets its own string here instead of copying Mat_Snpz_SnpzNr, which
            // Mat_NBR_ASB takes instead.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_F1_Snpz, "93999e44-47d0-449f-beb2-b9b5da57b8ef");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_ASB, "89ad3633-798f-471e-83e0-025d7c7441f9");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_NBR_Snpz, "0af809d3-61fa-4f82-878b-110e242c8278");
            // The three Convert_NBR entries reuse Mat_Snpz_Snpz's, Mat_NbZr_Snpz's and
            // Mat_A1_Snpz's strings in lower case.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_NBR_A1, "a9e5964c-7240-4a97-8766-93e032eb8a54");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_NBR_Snpz, "dc128aa1-c79e-487e-8cc7-12b1a550eb98");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Convert_NBR_F1, "731c8d08-c905-473c-946f-e3896734d2d7"); 
            // The Revert and Mat_Snpz strings here differ from those shared by Create_HH_62 and
            // Create_HH_63, so results for these keys depend on which method filled the
            // dictionary.
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Revert_F1_Zr, "285fcb37-3634-4e44-b58e-7da7f8ec2e85");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Revert_F1_A1, "0c6e1731-101f-4d3e-9156-d48b8efb2b3e");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Revert_F1_Snpz, "f5707d77-eb39-4ec3-b8ef-cfe2bac199e5");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_F1, "240f0b70-3f23-4a2f-b173-d4ed414c06c2");
            m_dictionaryPlateMaterial.Add(TalveNex.PlateMaterialAndGasketKeys.Mat_Snpz_NBR, "06e35be8-107d-4270-bbfd-d66845a8b13e");
        }
    }
}
