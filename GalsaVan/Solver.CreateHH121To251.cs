/*
 * Fills the shared m_dictionaryPlateMaterial table, keyed by TalveNex.PlateMaterialAndGasketKeys,
 * with one GUID-format string for each plate, gasket and ring key. Each Create_HH_ method writes
 * one complete set of entries, using nothing but Dictionary.Add. Every method adds
 * Cfg_304StainlessSteel first, so the table must be empty of its keys beforehand; running a second
 * method on a table that has not been emptied throws ArgumentException at that first Add. If an
 * Add throws partway through, the entries added before it stay in the table. Values are stored
 * exactly as written, including letter case.
 */
using System.Collections.Generic;

namespace GalsaVan
{
	public partial class Solver : TalveNex.Solver_Base
	{
		/// <summary>
		/// Adds 22 entries: the base plate, ring and gasket keys, six Cfg_OldPlate_ keys, two
		/// Cfg_OldRing_ keys, two Cfg_OldGasket_ keys and six Cfg_G3_ keys. It adds no Cfg_IIR,
		/// Cfg_SilicaGel2, Cfg_903Gasket, Cfg_OldRing_IIR or Cfg_OldGasket_901Gasket, so after this
		/// method the table has no entry for those keys. Each Add first casts the field; if it
		/// holds another type, an InvalidCastException is thrown, and if it holds null, the first
		/// Add throws NullReferenceException. Cfg_OldPlate_NBR, Cfg_OldRing_EPDM and
		/// Cfg_OldGasket_902Gasket repeat the strings of Cfg_NBR, Cfg_EPDM and Cfg_902Gasket in
		/// lower case, which an ordinal string comparison sees as different values.
		/// </summary>
		private void Create_HH_121()
		{
			//!!>>>换热板材料 板A
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_304StainlessSteel, "70BF2628-C871-44B2-8FA6-271AF1D08145");//板A合金
			//!!>>>换热板材料 板B
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_TA1, "2BDCBA89-B3D9-4F7F-AD1C-3137660BD373");   //板B钛
			//!!>>>垫片 垫片
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_NBR, "441FCB72-F533-4C37-937B-ABAE6FE68B6A"); //垫片／密封圈
			//!!>>>垫片 垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_EPDM, "4987402A-1534-447B-81C6-0646E019A26D");//垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_901Gasket, "9F8C5923-9244-4ECB-8A41-5A6F0D39EB81");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_902Gasket, "8C61C54E-A80B-4B24-A85C-7EAC0C5D0CDA");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_304StainlessSteel, "b5152c03-f019-4426-9001-68abad296d03");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_TA1, "cce3a1b4-97ce-4f96-95ef-406765792c33");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_GasketII, "31C5DE15-7304-47CA-8E5C-D12CC0BEC81A");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_NBR, "441fcb72-f533-4c37-937b-abae6fe68b6a");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_901Gasket, "2bdcba89-b3d9-4f7f-ad1c-3137660bd373");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_902Gasket, "70bf2628-c871-44b2-8fa6-271af1d08145");

			//垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldRing_EPDM, "4987402a-1534-447b-81c6-0646e019a26d");//垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldRing_SilicaGel2, "6850df17-f8b0-45eb-aa35-2d379fdb6308");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldGasket_903Gasket, "3f8b2f4b-5bba-4743-b78d-bdb31767d2b9");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldGasket_902Gasket, "8c61c54e-a80b-4b24-a85c-7eac0c5d0cda");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_304StainlessSteel, "6c236a3f-28f3-4f3b-bdcc-bcab0404d389");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_NBR, "593ccd50-e4cd-4cdf-9c49-781f75d9ddeb");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_901Gasket, "b6129d50-c698-4922-a82b-89d084ef6cad");//G3垫片的替换信息

			//11-16G3新垫片表
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_902Gasket, "008d538b-d74a-4977-9c4d-bc524ff304c5"); //11G3垫片的替换信息
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_903Gasket, "b849a7ec-5074-4cc2-8be6-b66b3e0b2306");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_905Gasket, "2ab5822b-f37a-4269-8b9b-d92d1fd2673b");
		}

		/// <summary>
		/// Adds 26 entries: every key that Create_HH_121 adds, plus Cfg_IIR, Cfg_SilicaGel2,
		/// Cfg_OldRing_IIR and Cfg_OldGasket_901Gasket. Most of the strings differ from
		/// Create_HH_121, but the six Cfg_G3_ entries carry the same strings as in Create_HH_121
		/// and Create_HH_251, so editing one of them means checking the other two methods as well.
		/// Cfg_OldRing_EPDM and Cfg_OldRing_SilicaGel2 hold exactly the strings of Cfg_EPDM and
		/// Cfg_SilicaGel2. Cfg_OldPlate_NBR, Cfg_OldGasket_901Gasket and Cfg_OldGasket_902Gasket
		/// repeat Cfg_NBR, Cfg_901Gasket and Cfg_902Gasket in lower case.
		/// </summary>
		private void Create_HH_188()
		{
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_304StainlessSteel, "0760FB0A-4884-4AE5-940B-400DE3223F6D");//板A合金
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_TA1, "AB53D1B7-284A-414A-A065-74A038E2D0F8");   //板B钛
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_NBR, "539FED40-3E91-4345-8D93-CF57095CBEDB"); //垫片／密封圈

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_IIR, "87BF346E-AD40-463A-8696-E3AAE1E3CBF7");//垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_SilicaGel2, "b5970278-e17d-4e9c-b80a-8e41ec1c663b");//垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_EPDM, "e897ee94-3c23-455e-953a-62e4fe2cd86f");//垫圈

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_901Gasket, "614D58B0-7980-4803-B051-A502F3360F06");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_902Gasket, "67508A88-4FC8-4480-B509-45D976CACE38");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_304StainlessSteel, "bd6b6290-09b6-4313-9071-b7b550cab318");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_TA1, "6aa20bab-1b68-4795-b793-6fc89b28dcd4");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_GasketII, "C305951D-8FB9-438C-9A5C-5AC220191EE2");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_NBR, "539fed40-3e91-4345-8d93-cf57095cbedb");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_901Gasket, "ab53d1b7-284a-414a-a065-74a038e2d0f8");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_902Gasket, "0760fb0a-4884-4ae5-940b-400de3223f6d");

			//垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldRing_EPDM, "e897ee94-3c23-455e-953a-62e4fe2cd86f");//垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldRing_SilicaGel2, "b5970278-e17d-4e9c-b80a-8e41ec1c663b");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldRing_IIR, "0f2a2e14-32dc-4ebe-a8e2-ce8425d99742");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldGasket_903Gasket, "e2b66771-7d3d-4fff-a72e-0eae11459ece");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldGasket_902Gasket, "67508a88-4fc8-4480-b509-45d976cace38");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldGasket_901Gasket, "614d58b0-7980-4803-b051-a502f3360f06");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_304StainlessSteel, "6c236a3f-28f3-4f3b-bdcc-bcab0404d389");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_NBR, "593ccd50-e4cd-4cdf-9c49-781f75d9ddeb");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_901Gasket, "b6129d50-c698-4922-a82b-89d084ef6cad");

			//11-16G3新垫片表
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_902Gasket, "008d538b-d74a-4977-9c4d-bc524ff304c5"); //11G3垫片的替换信息
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_903Gasket, "b849a7ec-5074-4cc2-8be6-b66b3e0b2306");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_905Gasket, "2ab5822b-f37a-4269-8b9b-d92d1fd2673b");
		}

		/// <summary>
		/// Adds 30 entries, the largest set here. It is the only method that adds Cfg_903Gasket,
		/// the three Cfg_SK3_ keys and Cfg_OldRing_SilicaGel. It adds no Cfg_OldPlate_GasketII, so
		/// after this method the table has no entry for that key. Cfg_SK3_304StainlessSteel,
		/// Cfg_SK3_TA1 and Cfg_SK3_NBR hold the very same strings as Cfg_304StainlessSteel, Cfg_TA1
		/// and Cfg_NBR, so changing one member of a pair without the other makes the two keys
		/// resolve differently. Its six Cfg_G3_ strings are the ones shared with Create_HH_121 and
		/// Create_HH_188. Several Cfg_OldPlate_ and Cfg_OldGasket_ values repeat newer entries in
		/// lower case.
		/// </summary>
		private void Create_HH_251()
		{
			//!!>>>换热板材料
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_304StainlessSteel, "D4ABBF07-9406-4287-A3AB-6C9D26C9F399");//换热板合金
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_TA1, "EB0F2D6F-6BD7-42EC-AED5-46524F527EFB");   //换热板钛
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_NBR, "DC4AF9A1-E0EE-4A5F-84EA-57C7BF55D9BF"); //垫片／密封圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_SK3_304StainlessSteel, "D4ABBF07-9406-4287-A3AB-6C9D26C9F399");//co2版垫片所使用的换热板合金
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_SK3_TA1, "EB0F2D6F-6BD7-42EC-AED5-46524F527EFB");   //co2版垫片所使用的换热板钛

			//!!>>>垫片
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_SK3_NBR, "DC4AF9A1-E0EE-4A5F-84EA-57C7BF55D9BF"); //垫片／密封圈

			//!!>>>垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_IIR, "976daf2b-3ae9-4bdc-9808-4765814703d6");//垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_SilicaGel2, "cf15dc16-da18-45b6-9ea5-4ce595022e33");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_EPDM, "908e1dd9-c428-4dcc-bf78-2771f65315c7");

			//!!>>>密封圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_903Gasket, "9496664C-1761-49E7-BC9B-DB9489CEC310");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_901Gasket, "6104950A-C758-4629-9B8F-D358C6485D49");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_902Gasket, "29F9DEC5-E02C-45DF-8AA4-8299ACE965A1");

			//增加老的垫片和垫圈的信息
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_304StainlessSteel, "DE5805D1-443D-4E4B-A056-C6062072AAAF");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_TA1, "AB3F2BBB-CC20-4A89-A8EB-571E517AE1F7");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_NBR, "dc4af9a1-e0ee-4a5f-84ea-57c7bf55d9bf");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_901Gasket, "eb0f2d6f-6bd7-42ec-aed5-46524f527efb");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_902Gasket, "d4abbf07-9406-4287-a3ab-6c9d26c9f399");

			//垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldRing_EPDM, "42c58820-4aab-472e-bc00-fc5bf39132a4");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldRing_SilicaGel2, "4381776a-e48b-4ee4-b64f-df12ace9770b");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldRing_IIR, "995f59d4-3a2e-49a6-adf1-f0117b0452df");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldGasket_903Gasket, "f2db54b6-dd24-4309-ba4b-3686bdd2c0c7");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldGasket_902Gasket, "29f9dec5-e02c-45df-8aa4-8299ace965a1");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldGasket_901Gasket, "6104950a-c758-4629-9b8f-d358c6485d49");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldRing_SilicaGel, "5d0a8aa2-b1c0-43db-bd4c-8dc8168882f9");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_304StainlessSteel, "6c236a3f-28f3-4f3b-bdcc-bcab0404d389");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_NBR, "593ccd50-e4cd-4cdf-9c49-781f75d9ddeb");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_901Gasket, "b6129d50-c698-4922-a82b-89d084ef6cad");

			//11-16G3新垫片表
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_902Gasket, "008d538b-d74a-4977-9c4d-bc524ff304c5"); //11G3垫片的替换信息
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_903Gasket, "b849a7ec-5074-4cc2-8be6-b66b3e0b2306");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_905Gasket, "2ab5822b-f37a-4269-8b9b-d92d1fd2673b");
		}

		/// <summary>
		/// Adds 24 entries: the same keys as Create_HH_188 without Cfg_IIR and Cfg_OldRing_IIR, so
		/// after this method the table has no entry for either of those. Unlike the other three
		/// methods, its six Cfg_G3_ entries use strings of their own, not the set shared by
		/// Create_HH_121, Create_HH_188 and Create_HH_251. Cfg_OldPlate_NBR holds exactly the
		/// string of Cfg_NBR, letter case included. Cfg_OldRing_EPDM, Cfg_OldRing_SilicaGel2,
		/// Cfg_OldGasket_901Gasket and Cfg_OldGasket_902Gasket repeat Cfg_EPDM, Cfg_SilicaGel2,
		/// Cfg_901Gasket and Cfg_902Gasket in lower case.
		/// </summary>
		private void Create_HH_145()
		{
			//!!>>>换热板材料 板A
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_304StainlessSteel, "AFED3256-519E-4D10-9F06-A307ED68C002");//板A合金
			//!!>>>换热板材料 板B
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_TA1, "80B02256-D8A8-4798-AAEC-DF69C7CED610");   //板B钛
			//!!>>>垫片 垫片
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_NBR, "3ecb9cd7-1686-478f-9666-747800aa623c"); //垫片／密封圈
			//!!>>>垫片 垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_SilicaGel2, "D08AF6E9-2C6A-474D-BDA2-98B043C22057");//垫圈
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_EPDM, "D48F7D1E-A0D8-4DA7-A824-8B64C80DA997"); //垫圈
			//!!>>>垫片
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_901Gasket, "4B8F9BBA-523C-4452-B241-D44AD59542C3");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_902Gasket, "A87FD6A7-D4FE-4E12-8C84-D2516D21EE8B");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_304StainlessSteel, "4dc59429-5131-431f-9423-84a85f5dfd93");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_TA1, "7a1bd9fe-b8b4-4912-ba04-7734feefd49b");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_GasketII, "869f64b6-9113-4bf6-8eda-a203f9678fb2");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_NBR, "3ecb9cd7-1686-478f-9666-747800aa623c");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_901Gasket, "80b02256-d8a8-4798-aaec-df69c7ced610");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldPlate_902Gasket, "afed3256-519e-4d10-9f06-a307ed68c002");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldRing_EPDM, "d48f7d1e-a0d8-4da7-a824-8b64c80da997");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldRing_SilicaGel2, "d08af6e9-2c6a-474d-bda2-98b043c22057");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldGasket_903Gasket, "feed00fb-6ace-445c-b6eb-401c0ae29428");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldGasket_902Gasket, "a87fd6a7-d4fe-4e12-8c84-d2516d21ee8b");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_OldGasket_901Gasket, "4b8f9bba-523c-4452-b241-d44ad59542c3");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_304StainlessSteel, "d4efadf6-8831-46c1-8ac8-881754036a76");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_NBR, "9e0202db-6c76-4a5e-abe4-abc1ccd801be");
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_901Gasket, "bcebbca0-be5f-4cf2-80f4-426dc6070d6d");//G3垫片的替换信息
			//11-16G3新垫片表
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_902Gasket, "d56e827d-c154-486d-9d75-4523da5ac473"); //11G3垫片的替换信息
			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_903Gasket, "c9f08648-b3d9-4358-ac31-99f48607529c");

			((Dictionary<TalveNex.PlateMaterialAndGasketKeys, string>)m_dictionaryPlateMaterial).Add(TalveNex.PlateMaterialAndGasketKeys.Cfg_G3_905Gasket, "327c2569-3dd8-4fe3-8dae-fb414ba2504d");
		}
	}
}
