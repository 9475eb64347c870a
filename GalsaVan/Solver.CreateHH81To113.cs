/*
 * Fills m_dictionaryPlateMaterial with one identifier string per PlateMaterialAndGasketKeys value.
 * Each of the three methods writes its own table. None of them clears or reads the collection;
 * they only call Add. All three add AISI304, so if Add rejects a repeated key, as Dictionary.Add
 * does, running two of them into the same collection fails unless it is emptied in between. Within
 * a method each key is added once, but many values repeat across keys, often in a different letter
 * case.
 */
using M = TalveNex.Solver_Base;
using TalveNex;

namespace GalsaVan
{
	public partial class Solver : Solver_Base
	{
        //---------------------------------------------------------------------
        private void Create_HH_110()
        {
            // Builds a 26-entry table. It has no entry for CuNi_90_10, CuNi_90_10_Y_A,
            // AISI316_Y_A, AISI316_Y_H, CN7M, CN7B or NICKEL_HASTELLOY_ALLOY, so a lookup of those
            // keys finds nothing this method added. This upper-case AISI304 value comes back in
            // lower case under AISI316_H.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304, "FBAF69D4-EA37-4B0E-945C-C9B0E6BC3939");
            // AISI316 and TITANIUM get the same exact string, and TITANIUM_H below gets its
            // lower-case form. Under an ignore-case comparison these three keys therefore resolve
            // to one identifier.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316, "A44A1114-C5AE-42F3-A399-D176DAEB0096");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM, "A44A1114-C5AE-42F3-A399-D176DAEB0096");
            // CuNi_90_10_H and CuNi_90_10_Y hold an identical string, so a reverse lookup from
            // that value cannot tell which key it came from.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_H, "628CC1EE-0022-4B46-B482-6685FFE305A9");

            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_Y, "628CC1EE-0022-4B46-B482-6685FFE305A9");
            // The same value is used for CuNi_90_10_Y_A_H and, in lower case, for AISI316_Y.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_Y_H, "42EFF2B8-70E1-41F7-982A-DF137B6C2CCF");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_Y_A_H, "42EFF2B8-70E1-41F7-982A-DF137B6C2CCF");
            // AISI304_Y_A_H and TITANIUM_Y_A_H cross over with TITANIUM_Y_A and AISI304_Y_A
            // further down. Each of those later keys carries the lower-case value of the other
            // material here.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_Y_A_H, "48029C85-B9DA-4F9A-A672-AC9B2A55014D");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_Y_A_H, "E089B81B-18B4-4B97-8BD8-A1AEA67663D2");

            // From here on values are written in lower case. .NET string equality is
            // case-sensitive by default, so these match their upper-case twins only through an
            // ignore-case comparer.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_Y_A_H, "8a525c50-76e2-490d-a228-feda76643757");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_H, "ef4a5133-cfa8-41d0-bc31-e992e0dba74c");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_Y_H, "b163d214-62b7-4968-8534-9f708497ed4f");


            //-----------------------------------------------------
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_H, "a44a1114-c5ae-42f3-a399-d176daeb0096");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_H, "fbaf69d4-ea37-4b0e-945c-c9b0e6bc3939");
            // AISI304_Y has a value of its own in this table rather than reusing AISI304's, unlike
            // the other two methods.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_Y, "ea467db9-6ac1-4e95-bf13-fbd7decf3fb6");

            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_Y,     "42eff2b8-70e1-41f7-982a-df137b6c2ccf");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_Y,    "6af31729-977b-47bb-906b-450d4cf4e9c9");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_Y_A,   "e089b81b-18b4-4b97-8bd8-a1aea67663d2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_Y_A,  "48029c85-b9da-4f9a-a672-ac9b2a55014d");

            // TITANIUM_Y_H is added only by this method; neither of the other two tables has it.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_Y_H, "d1029ccd-1a25-4839-ae9b-7d55a450fb1f");
            // The five CERTIUM_ALLOY_904L keys get values that no other key in this table shares.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L, "a0389082-9ee5-4084-a7d6-81d219a5c214");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y, "75da717b-22db-48c6-a26e-75882a631fbd");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y_A, "74cd1bcb-3d3d-4ec0-8081-2333da3dfada");


            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y_H, "48ff73e4-3e4e-4526-84e2-3adc5d417e94");
            // NICHEL_ALLOY is the only nickel key here, since NICKEL_HASTELLOY_ALLOY is not added.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NICHEL_ALLOY, "6a2d9df9-649d-42b0-9238-6c1a78851b9a");

            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y_A_H, "99d5792b-f7e8-4721-9d01-b45919beba36");
        }

        /// <summary>
        /// Builds a 31-entry table. Unlike Create_HH_110, it covers CuNi_90_10, CuNi_90_10_Y_A,
        /// AISI316_Y_A, AISI316_Y_H, CN7M, CN7B and NICKEL_HASTELLOY_ALLOY, but has no AISI304_Y_H
        /// or TITANIUM_Y_H.
        /// </summary>
        private void Create_HH_113()
        {
            // This value reappears in lower case under AISI304_Y.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304,"BEAE0D36-31AC-473B-831A-81C0A92C8CDD");
            // AISI316 and TITANIUM are both already lower case, so AISI316_H and TITANIUM_H below
            // hold exactly equal strings.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316, "8a8bf139-fc7a-47f5-9a9a-25468ce811b4");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM,"7e0fc140-4943-44cc-9806-716bcab68d40");
            // The CuNi_90_10, CuNi_90_10_H and CuNi_90_10_Y values return in lower case under
            // CN7B, CN7M and CERTIUM_ALLOY_904L.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10, "681DAFE6-B4DB-404A-85D5-D7FCF7FD7732");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_H, "DB086B14-B11C-4A82-9012-7EB7E26D28BD");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_Y, "BB1AB2F9-70B3-499E-8118-E98EB9503094");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_Y_A, "16192BF8-1C14-4B8C-B5EA-3E7BE91876C3");
            // The CuNi_90_10_Y_H and CuNi_90_10_Y_A_H values come back in lower case as TITANIUM_Y
            // and AISI316_Y.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_Y_H, "0D941E7F-E52D-4247-AED3-4CCD85B9A1AE");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_Y_A_H, "D4A55DAA-2B71-40D0-A0B0-33548499655C");
            // This AISI304_Y_A_H value is reused in lower case by AISI316_Y_H, and the
            // TITANIUM_Y_A_H value below is reused by TITANIUM_Y_A.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_Y_A_H, "D17AD8BA-86E6-4777-9EE8-AD0582E71619");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_Y_A_H, "61CCB39C-00C6-4778-A959-1A7A283F0DB4");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_Y_A_H, "4b3fe3d6-e97b-4514-bd52-c9e4e2af07e1");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_H, "4f484ad9-df43-4902-82ee-b54a393d4c71");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_H, "7e0fc140-4943-44cc-9806-716bcab68d40");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_H, "8a8bf139-fc7a-47f5-9a9a-25468ce811b4");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_Y, "beae0d36-31ac-473b-831a-81c0a92c8cdd");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_Y, "d4a55daa-2b71-40d0-a0b0-33548499655c");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_Y, "0d941e7f-e52d-4247-aed3-4ccd85b9a1ae");
            // AISI316_Y_A and AISI304_Y_A get values found nowhere else in this table.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_Y_A, "73cd059e-17cc-4a69-b6da-52f11250d187");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_Y_A, "dd5e86bc-9db4-4769-ae7e-07555f7e9e1a");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_Y_A, "61ccb39c-00c6-4778-a959-1a7a283f0db4");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_Y_H, "d17ad8ba-86e6-4777-9ee8-ad0582e71619");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L, "bb1ab2f9-70b3-499e-8118-e98eb9503094");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CN7M, "db086b14-b11c-4a82-9012-7eb7e26d28bd");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CN7B, "681dafe6-b4db-404a-85d5-d7fcf7fd7732");
            
            // The 904L suffix variants, NICHEL_ALLOY and NICKEL_HASTELLOY_ALLOY close the table
            // with values used only once here.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y,  "e69fe7fe-9d78-49c3-ac66-23327fbc6d8e");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y_A, "79c84726-0217-4e60-9b0a-d169f575a9ee");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y_H, "aa63a4fb-4216-4d2e-9f24-635b3d1dcce9");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NICHEL_ALLOY, "524a0428-b534-4906-9173-a187424ecacd");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NICKEL_HASTELLOY_ALLOY, "910c5443-44ad-4fa8-9625-9fb50baf5e2a");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y_A_H, "9e6908b8-2919-459d-b7de-ed88328b33ef");
        }
        /// <summary>
        /// Builds the largest table, 32 entries. Of the keys used across these three methods, only
        /// TITANIUM_Y_H is absent.
        /// </summary>
        private void Create_HH_81()
        {
            // AISI304, AISI316 and TITANIUM come back in lower case under AISI304_Y, AISI316_H and
            // TITANIUM_H.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304, "4403447F-60BE-46EA-9291-BCD27B635505");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316, "430C70AD-1CC2-4A97-B0A1-94660627FAB2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM, "F34031A2-8C1A-44A4-AD65-BB0D0C762192");
            // CuNi_90_10 and CN7B hold exactly equal lower-case strings, as do CuNi_90_10_H and
            // CN7M.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10, "ffea98b2-62fa-4309-a0b9-4efbb06c00fc");

            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_H, "c15f39bb-7160-4712-8afd-cfac8496068a");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_Y, "EE34E608-773C-4489-8B11-0DAB8EC3D247");

            // The CuNi_90_10_Y_A value is reused in lower case by AISI316_Y_A. That differs from
            // Create_HH_113, where AISI316_Y_A has its own value.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_Y_A, "7A565029-3E0B-4DB0-A24C-0AC145E6D413");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_Y_H, "1352EA35-E57D-446B-9210-89831D228FE5");

            // The CuNi_90_10_Y_A_H, CuNi_90_10_Y_H and AISI304_Y_A_H values reappear in lower case
            // under AISI316_Y, TITANIUM_Y and AISI316_Y_H.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CuNi_90_10_Y_A_H, "3F2A3D45-4EC0-4BD6-80AE-6999F960E6FF");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_Y_A_H, "E7865CD4-D412-400E-AD65-B9EA875282E3");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_Y_A_H, "04CB820C-6C9D-4D13-A670-5C353CD26315");


            
            // AISI316_Y_A_H, AISI304_H and AISI304_Y_H get values no other key in this table
            // shares.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_Y_A_H, "a234545d-876e-4262-af27-37d01ff832f7");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_H, "4BF3CC6F-2918-41F2-B4F0-3F79BB04A459");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_Y_H,  "4A4F73D0-CFBD-4D88-8084-67999A13A014");

            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_H, "f34031a2-8c1a-44a4-ad65-bb0d0c762192");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_H, "430c70ad-1cc2-4a97-b0a1-94660627fab2");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_Y, "4403447f-60be-46ea-9291-bcd27b635505");

            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_Y, "3f2a3d45-4ec0-4bd6-80ae-6999f960e6ff");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_Y, "1352ea35-e57d-446b-9210-89831d228fe5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_Y_A, "7a565029-3e0b-4db0-a24c-0ac145e6d413");
            // AISI304_Y_A and TITANIUM_Y_A have values of their own here, whereas Create_HH_110
            // fills both by crossing over the two Y_A_H values.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI304_Y_A, "91f3d5f0-a6f2-475c-b9b1-496f257f90a3");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.TITANIUM_Y_A, "e520a480-6d7f-4b87-8e95-832cc268b08c");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.AISI316_Y_H, "e7865cd4-d412-400e-ad65-b9ea875282e3");

            // CERTIUM_ALLOY_904L has its own value here, while Create_HH_113 copies CuNi_90_10_Y
            // for it.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L, "3f3d57ab-c167-4efc-b6ec-d481417ead17");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CN7M, "c15f39bb-7160-4712-8afd-cfac8496068a");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CN7B, "ffea98b2-62fa-4309-a0b9-4efbb06c00fc");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y, "6c236a3f-28f3-4f3b-bdcc-bcab0404d389");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y_A, "593ccd50-e4cd-4cdf-9c49-781f75d9ddeb");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y_H, "b6129d50-c698-4922-a82b-89d084ef6cad");

            // Like Create_HH_113, this adds both nickel keys, each with a value used once.
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NICHEL_ALLOY, "008d538b-d74a-4977-9c4d-bc524ff304c5");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.NICKEL_HASTELLOY_ALLOY, "b849a7ec-5074-4cc2-8be6-b66b3e0b2306");
            m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.CERTIUM_ALLOY_904L_Y_A_H, "2ab5822b-f37a-4269-8b9b-d92d1fd2673b");
        }
    }
}
