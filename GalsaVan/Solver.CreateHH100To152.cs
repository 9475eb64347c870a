/*
 * Fills the shared m_dictionaryPlateMaterial table with one identifier string per
 * PlateMaterialAndGasketKeys entry, with a separate fill method for each of four HH variants. Each
 * method only calls Add and never clears the table, so what the table holds before the call is up
 * to the caller. Many solder keys repeat the value of a plain material or gasket key, written in
 * lowercase. The plug and Rab entries carry the same strings in every variant. The variants differ
 * in which keys they hold: 30 for HH_130, 32 for HH_100, 28 for HH_100AD and 15 for HH_152.
 */
using TalveNex;



namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Fills the table for HH_130 with 30 keys: plate metals, gasket compounds and their Gliss
        /// forms, then the solder, plug and Rab keys. It has no Ni270_Incoloy800 or Y3_solder
        /// entry, unlike Create_HH_100.
        /// </summary>
        private void Create_HH_130()
        {
             m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi316L, "19E755AA-9C49-4C55-BA18-D5064140BD73");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi321, "E67686E5-F552-4A21-B2C1-7B77C7129579");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ti, "971374D1-B8C7-421E-A509-6D63CFC8CF5C");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni270Y, "F1084AA5-606E-4551-961D-C334442F1E35");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi10, "FD41F430-FE81-414E-B491-DD38EEAD8EC1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni201, "FCF15872-0D93-4273-93AF-F0EC8D363043");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y1, "7422B69E-936B-47BD-8675-7A7EA69C5B3D");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NBR, "2470A977-9205-4554-8EB2-EEF9618108DE");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FPM, "1FB56E84-5F67-457A-BC92-E6FB1B46CD16");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.EPDM, "0C952BB1-AEDF-4391-847F-4784B0A55A28");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NBR_Gliss, "80319EE4-7364-4FB7-BC58-9C2A32C9C155");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FPM_Gliss, "BF4B7971-9EB4-4CE2-8F13-F5F74AA81DE2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.EPDM_Gliss, "EDD9FD40-59F5-4927-8C72-6ABB0EA636F7");
            // Ti_solder, AISi321_solder and AISi316L_solder carry the same identifiers as Ti,
            // AISi321 and AISi316L above, written in lowercase. A case-sensitive string comparison
            // treats each such pair as different, while a case-insensitive one treats it as equal.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ti_solder, "971374d1-b8c7-421e-a509-6d63cfc8cf5c");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi321_solder, "e67686e5-f552-4a21-b2c1-7b77c7129579");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi316L_solder, "19e755aa-9c49-4c55-ba18-d5064140bd73");
            // Y1_solder takes the NBR value and Y2_solder the Y1 value, so the solder numbering
            // does not line up with the same-named plain keys.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y1_solder, "2470a977-9205-4554-8eb2-eef9618108de");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y2_solder, "7422b69e-936b-47bd-8675-7a7ea69c5b3d");
            // Y4_solder and Cu_solder get identifiers that no plain key in this method shares, and
            // that differ from the Y4_solder and Cu_solder values in Create_HH_100.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y4_solder, "8f310c59-46b6-4e57-b28c-ff0fc2d27273");
            // R1_solder repeats EPDM and R2_solder repeats FPM, both in lowercase.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.R1_solder, "0c952bb1-aedf-4391-847f-4784b0a55a28");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.R2_solder, "1fb56e84-5f67-457a-bc92-e6fb1b46cd16");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Cu_solder, "09d6de00-a604-43f1-aa75-abc7d1d42103");
            // The three _sodlder keys repeat Ni201, CuNi10 and Ni270Y in lowercase.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni201_sodlder, "fcf15872-0d93-4273-93af-f0ec8d363043");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi10_sodlder, "fd41f430-fe81-414e-b491-dd38eead8ec1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni270_sodlder, "f1084aa5-606e-4551-961d-c334442f1e35");
            // The Plug_FPM, Plug_NBR, Plug_EPDM, Rab2_solder and Rab1_solder strings are identical
            // in all four fill methods, so changing one of them means editing it in each method.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_FPM, "285fcb37-3634-4e44-b58e-7da7f8ec2e85");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_NBR, "0c6e1731-101f-4d3e-9156-d48b8efb2b3e");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_EPDM, "f5707d77-eb39-4ec3-b8ef-cfe2bac199e5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Rab2_solder, "240f0b70-3f23-4a2f-b173-d4ed414c06c2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Rab1_solder, "06e35be8-107d-4270-bbfd-d66845a8b13e");
        }

        /// <summary>
        /// Fills the table for HH_100 with 32 keys, the largest set here, and the only variant with
        /// Ni270_Incoloy800 and Y3_solder entries.
        /// </summary>
        private void Create_HH_100()
        {
             m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi316L, "C13619D1-9D1F-4EC3-A493-531E4B4C4B02");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi321, "DE063639-C546-4D61-87A6-B3257E71D26F");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ti, "493BB023-8848-418C-B5C8-591478471777");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni270Y, "EE7790E3-E755-4224-97A4-6CFD6E866215");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi10, "646C0C8F-0A94-422F-97A6-4E2AFA16137B");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni201, "B05CC211-D7F1-420B-836D-16EC01603DE1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y1, "2C792903-2EB0-4470-98F7-FD0EE546F72F");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NBR, "6C37E4B8-0432-45DF-A907-767E1163BB79");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FPM, "BC297607-0BE3-4F7F-BFAF-C475D27563CD");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.EPDM, "39D68036-165B-4824-B9E5-64AD10F29336");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NBR_Gliss, "e2edd690-c70f-40fa-9720-fdaf5234e3d5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FPM_Gliss, "6240894C-8F91-46EC-8168-5404DD93004D");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.EPDM_Gliss, "957e2649-3533-4b98-b187-44983e37f57a");
            // Ni270_Incoloy800 has an identifier that no other key in this method reuses.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni270_Incoloy800, "823e819b-dcf6-41e8-807b-731ad80b36b5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ti_solder, "493bb023-8848-418c-b5c8-591478471777");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi321_solder, "de063639-c546-4d61-87a6-b3257e71d26f");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi316L_solder, "c13619d1-9d1f-4ec3-a493-531e4b4c4b02");
            // As in Create_HH_130, Y1_solder repeats NBR and Y2_solder repeats Y1.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y1_solder, "6c37e4b8-0432-45df-a907-767e1163bb79");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y2_solder, "2c792903-2eb0-4470-98f7-fd0ee546f72f");
            // Y3_solder appears only in this method, with a value of its own.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y3_solder, "82894497-0f40-4e2a-b814-44cccca9a6d3");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y4_solder, "716bcb6d-340b-47ee-8f4e-81d4bb35cad1");
            // R1_solder and R2_solder again repeat EPDM and FPM, and the _sodlder keys below
            // repeat Ni201, CuNi10 and Ni270Y.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.R1_solder, "39d68036-165b-4824-b9e5-64ad10f29336");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.R2_solder, "bc297607-0be3-4f7f-bfaf-c475d27563cd");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Cu_solder, "c561a376-9057-4497-9957-71088bf475d3");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni201_sodlder, "b05cc211-d7f1-420b-836d-16ec01603de1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi10_sodlder, "646c0c8f-0a94-422f-97a6-4e2afa16137b");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni270_sodlder, "ee7790e3-e755-4224-97a4-6cfd6e866215");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_FPM, "285fcb37-3634-4e44-b58e-7da7f8ec2e85");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_NBR, "0c6e1731-101f-4d3e-9156-d48b8efb2b3e");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_EPDM, "f5707d77-eb39-4ec3-b8ef-cfe2bac199e5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Rab2_solder, "240f0b70-3f23-4a2f-b173-d4ed414c06c2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Rab1_solder, "06e35be8-107d-4270-bbfd-d66845a8b13e");
        }

        /// <summary>
        /// Fills the table for HH_100AD with 28 keys. It has no AISi316L_solder, Cu_solder,
        /// Ni270_Incoloy800 or Y3_solder entry.
        /// </summary>
        private void Create_HH_100AD()
        {
           m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi316L, "1434104A-448C-4B1A-B443-90E729F8B06A");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi321, "B351940E-3132-4581-892C-5DA5E8C4AC04");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ti, "26743D45-CC00-4AC7-AB5C-44C8CC4D9DA5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni270Y, "FD54D006-CDCF-468A-AFA9-43FDAB6F6505");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi10, "3420C1D8-0933-4D9D-BA66-2FE82DA73351");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni201, "96A257BC-9E24-4252-AB5C-BE629E78611E");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y1, "7702C4EE-BC69-4168-AE3F-462FCC7887D7");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NBR, "7985221F-39E8-4D2F-B470-304D75CFAEBD");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FPM, "0FF72D7D-D8D3-4EB0-8B56-F2EAB3AC6B06");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.EPDM, "66D0D501-6708-417B-B393-6B9215D4D272");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NBR_Gliss, "12079466-8389-42B4-B8D9-48BD9095FF7D");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FPM_Gliss, "15A20D8A-17FF-439B-ABC9-39B96AAA6E00");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.EPDM_Gliss, "7128D619-6C64-49C8-BF57-98538B2BE989");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ti_solder, "26743d45-cc00-4ac7-ab5c-44c8cc4d9da5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi321_solder, "b351940e-3132-4581-892c-5da5e8c4ac04");
            // Unlike the other variants, Y1_solder here has its own value instead of NBR's, while
            // Y2_solder still repeats Y1.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y1_solder, "21676cab-c537-4781-9149-7043fdd6e5a1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y2_solder, "7702c4ee-bc69-4168-ae3f-462fcc7887d7");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y4_solder, "1d290327-a3f6-4b57-ab19-5525bc353c52");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.R1_solder, "66d0d501-6708-417b-b393-6b9215d4d272");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.R2_solder, "0ff72d7d-d8d3-4eb0-8b56-f2eab3ac6b06");
            // Ni201_sodlder likewise has its own value here rather than the Ni201 identifier.
            // CuNi10_sodlder and Ni270_sodlder still repeat CuNi10 and Ni270Y.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni201_sodlder, "54a6bb2b-25c6-4a53-93eb-cc10baf33f61");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi10_sodlder, "3420c1d8-0933-4d9d-ba66-2fe82da73351");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ni270_sodlder, "fd54d006-cdcf-468a-afa9-43fdab6f6505");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_FPM, "285fcb37-3634-4e44-b58e-7da7f8ec2e85");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_NBR, "0c6e1731-101f-4d3e-9156-d48b8efb2b3e");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_EPDM, "f5707d77-eb39-4ec3-b8ef-cfe2bac199e5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Rab2_solder, "240f0b70-3f23-4a2f-b173-d4ed414c06c2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Rab1_solder, "06e35be8-107d-4270-bbfd-d66845a8b13e");
        }
        
        /// <summary>
        /// Fills the table for HH_152, which holds only fifteen keys. AISi316L, Ni270Y, CuNi10,
        /// Ni201, FPM, EPDM, EPDM_Gliss and most of the solder keys have no entry; GetValue gives
        /// null for them.
        /// </summary>
        private void Create_HH_152()
        {
            
            // AISi321, Ti, Y1, NBR, NBR_Gliss and FPM_Gliss are the only plain keys, and each
            // solder entry that follows repeats one of them in lowercase.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi321, "24ACA24C-2306-454C-871D-9F5092EAD987");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ti, "6F6E8A40-C0B6-48D8-81B2-E34AD7D128DD");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y1, "B4DFA6B0-9F46-4110-B9A6-9A4409B1E264");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NBR, "79E8DE44-1D3A-413F-955B-88B5D2A9AD9F");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NBR_Gliss, "43B6FAFB-15B4-4D97-B788-2C3F4DA508F6");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.FPM_Gliss, "c7bd057f-f5e2-4303-a4d1-c52becba3f65");
            // Ti_solder and AISi321_solder repeat Ti and AISi321, and Y1_solder and Y2_solder
            // repeat NBR and Y1, the same pairing as in Create_HH_130 and Create_HH_100.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Ti_solder, "6f6e8a40-c0b6-48d8-81b2-e34ad7d128dd");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISi321_solder, "24aca24c-2306-454c-871d-9f5092ead987");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y1_solder, "79e8de44-1d3a-413f-955b-88b5d2a9ad9f");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Y2_solder, "b4dfa6b0-9f46-4110-b9a6-9a4409b1e264");
            // There is no Y4_solder, R1_solder, R2_solder or Cu_solder here, so the table ends
            // with the plug and Rab keys that every variant shares.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_FPM, "285fcb37-3634-4e44-b58e-7da7f8ec2e85");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_NBR, "0c6e1731-101f-4d3e-9156-d48b8efb2b3e");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Plug_EPDM, "f5707d77-eb39-4ec3-b8ef-cfe2bac199e5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Rab2_solder, "240f0b70-3f23-4a2f-b173-d4ed414c06c2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Rab1_solder, "06e35be8-107d-4270-bbfd-d66845a8b13e");
        }
    }
}
