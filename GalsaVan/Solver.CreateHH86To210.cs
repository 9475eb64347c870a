using TalveNex;

namespace GalsaVan
{
    public partial class Solver : Solver_Base
    {
        /// <summary>
        /// Fills the shared lookup table for the HH_210 plate model, mapping each plate-material
        /// and gasket key to its catalogue item identifier. The method only adds entries and never
        /// clears the table. Every key here also appears in the other Create_ methods, so the table
        /// should be empty, or at least lack these keys, before this runs. Filling two models into
        /// one table would put the same keys in twice.
        /// </summary>
        private void Create_HH_210()
        {
            //Пластина AISI316                  Прокладка NBR               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketNBR, "FFBD6DB2-0231-42D1-8B2E-842068A7CD2F");
            //Пластина AISI316                  Прокладка EPDM               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketEPDM, "F641207C-CCAF-49D2-A443-2D318F51CDE1");
            //Пластина AISI316                  Прокладка VITON               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketVITON, "B73083E2-BE06-43BF-A11E-2CC38959AF3D");
            //Пластина AISI316                  Приварная прокладка NBR               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleNBR, "B849B840-FAD7-4D1E-94BC-CF0AA6760B97");
            //Пластина AISI316                  Приварная прокладка EPDM               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleEPDM, "6c391c57-1d68-4850-865a-06a4d4c85060");
            //Пластина AISI304                  Прокладка NBR              
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketNBR, "ffbd6db2-0231-42d1-8b2e-842068a7cd2f");
            //Пластина AISI304                  Прокладка EPDM              
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketEPDM, "3768110c-84f7-4d3e-86cc-1e8d14b7b906");
            //Пластина AISI304                  Прокладка VITON            
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketVITON, "f641207c-ccaf-49d2-a443-2d318f51cde1");
            //Пластина AISI304                  Приварная прокладка NBR             
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketFusibleNBR, "46fbe288-b73a-4877-9ade-3f8b20db26ba");
            //Пластина AISI304                  Приварная прокладка VITON            
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketFusibleVITON, "b73083e2-be06-43bf-a11e-2cc38959af3d");
            //Пластина AISI316+Ni60%Cu          Прокладка NBR               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316Ni60_GasketNBR, "d4efadf6-8831-46c1-8ac8-881754036a76");
            //Пластина AISI316+Ni60%Cu          Прокладка EPDM               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316Ni60_GasketEPDM, "9e0202db-6c76-4a5e-abe4-abc1ccd801be");
            //Пластина AISI316+Ni60%Cu          Прокладка VITON              
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316Ni60_GasketVITON, "bcebbca0-be5f-4cf2-80f4-426dc6070d6d");
            //Пластина AISI316+TiN              Прокладка NBR
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316RN_GasketNBR, "d56e827d-c154-486d-9d75-4523da5ac473");
            //Пластина AISI316+TiN              Прокладка EPDM              
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316RN_GasketEPDM, "c9f08648-b3d9-4358-ac31-99f48607529c");
            //Пластина AISI316+TiN              Прокладка VITON              
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316RN_GasketVITON, "327c2569-3dd8-4fe3-8dae-fb414ba2504d");
        }
        
        /// <summary>
        /// Fills the table for the HH_201 model. Unlike HH_210, this model has a GasketGNIT entry
        /// and a fused EPDM entry for AISI304 plates. It has no VITON and no fused VITON entry for
        /// AISI316+Ni60%Cu or AISI316+TiN plates. A lookup of a key that is not added here finds
        /// nothing for this model. Identifiers are written in both upper and lower case, and some
        /// are reused under different keys. For example, the AISI316 NBR identifier equals the
        /// AISI304 EPDM one apart from letter case. Any code that compares identifiers as plain
        /// strings will treat the two spellings as different items.
        /// </summary>
        private void Create_HH_201()
        {
            //Пластина AISI316                  Прокладка NBR               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketNBR, "C5A752A4-F010-4EC8-9A46-3DBF832E6AF7");
            //Пластина AISI316                  Прокладка EPDM               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketEPDM, "EFD1E96E-3597-4FE3-B901-F38EEA49D3BF");
            //Пластина AISI316                  Прокладка VITON               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketVITON, "2C66ED5B-7110-4EB8-B393-4168C9CD64C7");
            //Пластина AISI316                  Приварная прокладка NBR               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleNBR, "d443ebae-e5e2-4782-b1d8-12b745cb099e");
            //Пластина AISI316                  Приварная прокладка EPDM               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleEPDM, "b860110b-2074-4598-9dd6-5fb0a44dbebe");
			//Пластина AISI304                  Прокладка NBR              
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketNBR, "752952ad-3d43-41da-b98b-98a861f0bd5e");
            //Пластина AISI304                  Прокладка EPDM              
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketEPDM, "c5a752a4-f010-4ec8-9a46-3dbf832e6af7");
            //Пластина AISI304                  Прокладка NitrileRubber              
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketGNIT, "847734e7-8825-4e6e-b993-96ec83982aca");
            //Пластина AISI304                  Прокладка VITON            
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketVITON, "346b1514-8942-4a8a-b1bc-69633b1c7ce2");
            //Пластина AISI304                  Приварная прокладка NBR             
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketFusibleNBR, "efd1e96e-3597-4fe3-b901-f38eea49d3bf");
            //Пластина AISI304                  Приварная прокладка EPDM            
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketFusibleEPDM, "2c66ed5b-7110-4eb8-b393-4168c9cd64c7");
            //Пластина AISI316+Ni60%Cu          Прокладка NBR               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316Ni60_GasketNBR, "bc665dad-e6a8-4f6e-9745-1aedf5f61e17");
            //Пластина AISI316+TiN              Прокладка NBR               
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316RN_GasketNBR, "cc9fadbc-395d-4997-bf4c-113dc9e3bb5a");
        }
    
        /// <summary>
        /// Fills the table for the HH_86 model. This is the only method here that also adds
        /// plate-only keys (_NoGasket, PlateNi50Cu) and clad-plate keys alongside the gasket
        /// combinations. Several identifiers are shared between keys. For example,
        /// PlateAisi316_PlateTiPC and PlateAisi316_GasketEPDM both map to the same item. Keep each
        /// key added only once per method, because the table is keyed by the combination and not by
        /// the identifier.
        /// </summary>
        private void Create_HH_86()
        {
            //Пластина StainlessSteelAISI 304	
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_NoGasket, "030B2F4F-0635-4CE1-8C6E-6D3F7842CCBE");
            //Пластина StainlessSteelAISI 304 +  Nikel Cu - Ni 400 (Monel) //clad forNi50CuHardFaceNO
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketFusibleChex, "DA772AE2-864E-4D61-B5EB-53517DAE901C");
			//Пластина AISI316                  Прокладка NBR
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketNBR, "da772ae2-864e-4d61-b5eb-53517dae901c");
			//Пластина 316L
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_NoGasket, "113AD22E-066D-440F-B945-03F3D83E18EF");
			//Пластина 316L+ Nikel Cu - Ni 400 (Monel)
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleChex, "6D86D515-C9F0-49A7-B06E-94E0D7657462");
            //Пластина 316L + Nikel Cu - Ni 400 (Monel)  //clad forNi50CuHardFaceNO
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_PlateNi50CuHardFaceNO, "736C57D5-30D9-4D34-ADCC-40BE8DC988D7");
			//Пластина 316L + Ti
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_PlateTiPC, "2D8675C1-055C-42FB-951D-A6F2E23BAAA0");
			//Пластина AISI316                  Прокладка EPDM
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketEPDM, "2D8675C1-055C-42FB-951D-A6F2E23BAAA0");
            //Пластина Cu - Ni 400 (Monel)
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateNi50Cu, "A4142B5E-33B8-415B-9CF2-7381AFB4A841");
			//Пластина AISI316                  Прокладка VITON
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketVITON, "A3AC8075-A350-4477-A1FD-A988E058EECA");
			//Пластина AISI316                  Приварная прокладка NBR
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleNBR, "5b7f0fef-b282-41e9-b638-505872db72d4");
			//Пластина AISI316                  Приварная прокладка EPDM
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleEPDM, "5d24d5c0-63ee-415c-a3c6-0fef613e20b3");
			//StainlessSteelAISI 316 SHTAMP
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316Anod5ChemResistant_NoGasket, "83ABCF07-A0A3-4CC0-B9BE-F5978C774511");
			//Пластина AISI304                  Прокладка NBR
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketNBR, "da772ae2-864e-4d61-b5eb-53517dae901c");
            //Пластина AISI304                  Прокладка EPDM
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketEPDM, "030b2f4f-0635-4ce1-8c6e-6d3f7842ccbe");
			//Пластина AISI304                  Прокладка VITON
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketVITON, "2d8675c1-055c-42fb-951d-a6f2e23baaa0");
			//Пластина AISI304                  Приварная прокладка NBR
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketFusibleNBR, "736c57d5-30d9-4d34-adcc-40be8dc988d7");
			// Adds the AISI304 Anod5 plate with the fused TiP gasket. Its identifier matches
			// PlateAisi316_GasketVITON above, apart from letter case.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304Anod5_GasketFusibleTiP, "a3ac8075-a350-4477-a1fd-a988e058eeca");
			//Пластина AISI304                  Приварная прокладка VITON
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketFusibleVITON, "a4142b5e-33b8-415b-9cf2-7381afb4a841");
			// Adds the AISI316RN plate with no gasket entry.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316RN_NoGasket, "d5499fe9-4ec0-464d-b5e6-678a25d6451e");
			// Adds the AISI316 plate with the fused TIPC gasket. Its identifier matches
			// PlateAisi316_GasketFusibleChex above, apart from letter case.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleTIPC, "6d86d515-c9f0-49a7-b06e-94e0d7657462");
			//Пластина AISI316                  Приварная прокладка VITON
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleVITON, "113ad22e-066d-440f-b945-03f3d83e18ef");
			//Пластина AISI316+Ni60%Cu          Прокладка NBR
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316Ni60_GasketNBR, "75da717b-22db-48c6-a26e-75882a631fbd");
			//Пластина AISI316+Ni60%Cu          Прокладка EPDM
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316Ni60_GasketEPDM, "74cd1bcb-3d3d-4ec0-8081-2333da3dfada");
			//Пластина AISI316+Ni60%Cu          Прокладка VITON
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316Ni60_GasketVITON, "48ff73e4-3e4e-4526-84e2-3adc5d417e94");
			//Пластина AISI316+TiN              Прокладка NBR
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316RN_GasketNBR, "6a2d9df9-649d-42b0-9238-6c1a78851b9a");
			//Пластина AISI316+TiN              Прокладка VITON
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316RN_GasketVITON, "99d5792b-f7e8-4721-9d01-b45919beba36");
        }

        /// <summary>
        /// Fills the table for the HH_87 model. Many plate-only and Ni60 and TiN entries carry the
        /// same identifiers as HH_86. Other entries, such as the fused AISI316 NBR and EPDM ones,
        /// differ. When an identifier changes for one model, check the matching line in the other
        /// method separately. This model adds PlateAiSi304_PlateTiCPCChemips and
        /// PlateAiSi304_GasketFusibleTIPC, which HH_86 lacks. It has no PlateAisi316_GasketNBR or
        /// GasketEPDM entries.
        /// </summary>
        private void Create_HH_87()
        {
            //Пластина StainlessSteelAISI 304	
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_NoGasket, "030B2F4F-0635-4CE1-8C6E-6D3F7842CCBE");
            //Пластина StainlessSteelAISI 304 +  Nikel Cu - Ni 400 (Monel) //clad forNi50CuHardFaceNO
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketFusibleChex, "9BDAA446-58E3-4C2A-BF8E-DBC3459791AC");
            //Пластина 316L
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_NoGasket, "113AD22E-066D-440F-B945-03F3D83E18EF");
            //Пластина 316L+ Nikel Cu - Ni 400 (Monel)
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleChex, "6D86D515-C9F0-49A7-B06E-94E0D7657462");
            //Пластина 316L + Nikel Cu - Ni 400 (Monel)  //clad forNi50CuHardFaceNO
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_PlateNi50CuHardFaceNO, "736C57D5-30D9-4D34-ADCC-40BE8DC988D7");
            //Пластина 316L + Ti
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_PlateTiPC, "2D8675C1-055C-42FB-951D-A6F2E23BAAA0");
            //Пластина Cu - Ni 400 (Monel)
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateNi50Cu, "A4142B5E-33B8-415B-9CF2-7381AFB4A841");
            //Пластина AISI316                  Прокладка VITON
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketVITON, "A3AC8075-A350-4477-A1FD-A988E058EECA");
            //Пластина AISI316                  Приварная прокладка NBR
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleNBR, "54D86325-AF88-4A0B-92D1-1A41EA4E49C0");
            //Пластина AISI316                  Приварная прокладка EPDM
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleEPDM, "68908004-005F-46FC-8527-D5C4DDECCA36");
            // пластины  StainlessSteelAISI 304
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_PlateTiCPCChemips, "e349e353-5693-4524-a74d-a52752cb5b0e");
            //Пластина AISI304                  Прокладка NBR
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketNBR, "9bdaa446-58e3-4c2a-bf8e-dbc3459791ac");
            //Пластина AISI304                  Прокладка EPDM
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketEPDM, "cf630207-ad2a-4690-9278-a3d97a0c460b");
            // пластины  StainlessSteelAISI 304
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketFusibleTIPC, "b2f99a84-5e5a-4ecc-a595-b8c9801ed582");
            // Adds the AISI304 Anod5 plate with the fused TiP gasket for this model. The
            // identifier differs from the HH_86 entry for the same key.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304Anod5_GasketFusibleTiP, "5f615fa1-ee87-4981-a740-100c9a3299f1");
            //Пластина AISI304                  Приварная прокладка VITON
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAiSi304_GasketFusibleVITON, "970b756e-e3e1-4e27-b65d-f1cdca7f133b");
            // Adds the AISI316RN plate with no gasket for this model. The identifier differs from
            // the HH_86 entry for the same key.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316RN_NoGasket, "7d1861af-e74d-4a42-88bb-a579d0ed1eca");
            // Adds the AISI316 plate with the fused TIPC gasket for this model. The identifier
            // differs from the HH_86 entry for the same key.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleTIPC, "d46536d8-3ed7-43ef-baac-9766f86d2c34");
            //Пластина AISI316                  Приварная прокладка VITON
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316_GasketFusibleVITON, "9098779d-9fa8-481a-9c6e-4592c60b315d");
            //Пластина AISI316+Ni60%Cu          Прокладка NBR
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316Ni60_GasketNBR, "75da717b-22db-48c6-a26e-75882a631fbd");
            //Пластина AISI316+Ni60%Cu          Прокладка EPDM
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316Ni60_GasketEPDM, "74cd1bcb-3d3d-4ec0-8081-2333da3dfada");
            //Пластина AISI316+Ni60%Cu          Прокладка VITON
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316Ni60_GasketVITON, "48ff73e4-3e4e-4526-84e2-3adc5d417e94");
            //Пластина AISI316+TiN              Прокладка NBR
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316RN_GasketNBR, "6a2d9df9-649d-42b0-9238-6c1a78851b9a");
            //Пластина AISI316+TiN              Прокладка VITON
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.PlateAisi316RN_GasketVITON, "99d5792b-f7e8-4721-9d01-b45919beba36");
        }
    }
}
