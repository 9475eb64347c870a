/*
 * Fills the shared m_dictionaryPlateMaterial field of the partial Solver class with a mapping from
 * PlateMaterialAndGasketKeys values to GUID strings, and each method named by an HH number holds
 * its own table. Every method is a flat run of Add calls with no branching or checks. Many keys
 * reuse the value of another key in the same method, sometimes in the same case and sometimes in
 * lower case. The key sets of the four methods overlap heavily, so filling one dictionary from two
 * of them depends on how that field's type handles a repeated key.
 */
using TalveNex;

namespace GalsaVan
{
	public partial class Solver : Solver_Base
	{
		/// <summary>
		/// Adds the HH_08 table, which is the smallest here: it has no Se_BT_AISI_316W,
		/// BTA_AISI_316_1 or bt_007 keys, so a lookup of those keys finds nothing after this method
		/// alone has run.
		/// </summary>
		private void Create_HH_08()
		{
			// The four BTG keys each get a distinct value, and the BTA and Vx keys further down
			// reuse these values.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_AISI_316___, "D0D6F55D-2B17-4BB7-B103-B227227EEF90");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_316______, "d4dcca5f-22e1-46cc-981e-0dfcd3f159be");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_904_L____, "37889c0a-a89c-4392-8d18-39e96217a682");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_254SMO___, "b2cd5755-9fff-4c9d-b704-80e58f06b1bc");
			// BTC_SS_254SMO___, Se_BT_SS254SMOW and Vx_BT_SS254SMO1 all map to the value given
			// here, so a change to one of them leaves the others pointing at the old value unless
			// all three are edited together.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTC_AISI_316___, "71FBB8F8-F361-4DB8-AD69-6970AA542FB0");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTC_SS_254SMO___, "8d557c42-f9a4-4f32-848b-fab33d5e932b");
			// Same text and same case as BTC_SS_254SMO___ two lines up, so a case-sensitive string
			// comparison matches these two values.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Se_BT_SS254SMOW, "8d557c42-f9a4-4f32-848b-fab33d5e932b");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTS_AISI_316___, "47962BBE-93AE-47B1-9F48-35B9C253E1F4");
			// The three Sl_ keys each get a value that no other key in this method uses.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316W_Gr5, "0ed9894f-21c0-453c-88f7-149ece31ddf4");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316_Gr5__, "f9149c43-88ac-4964-892a-9accae7eb7f4");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316_Gr2__, "8172d397-be07-4c15-b1e9-dadd810796cc");
			// The three BTA values repeat the BTG values in lower case: BTA_SS_904_L____ equals
			// BTG_SS_904_L____, BTA_SS_316______ equals BTG_SS_316______, and BTA_AISI_316___
			// equals BTG_AISI_316___ apart from letter case, so they match those entries only
			// under a case-insensitive comparison or after parsing as a Guid.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_SS_904_L____, "37889c0a-a89c-4392-8d18-39e96217a682");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_SS_316______, "d4dcca5f-22e1-46cc-981e-0dfcd3f159be");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_AISI_316___, "d0d6f55d-2b17-4bb7-b103-b227227eef90");
			// Each Vx value is the lower-case text of another key's value: Vx_BT_AISI_316_ matches
			// BTC_AISI_316___, Vx_BT_SS254SMO_ matches BTG_SS_254SMO___, Vx_BT_SS316____ matches
			// BTS_AISI_316___, and Vx_BT_SS254SMO1 matches BTC_SS_254SMO___; the other three
			// methods follow the same pattern.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_AISI_316_, "71fbb8f8-f361-4db8-ad69-6970aa542fb0");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS254SMO_, "b2cd5755-9fff-4c9d-b704-80e58f06b1bc");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS316____, "47962bbe-93ae-47b1-9f48-35b9c253e1f4");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS254SMO1, "8d557c42-f9a4-4f32-848b-fab33d5e932b");
		}

		/// <summary>
		/// Adds the HH_07 table, with the same BTG, BTC, Sl, BTA and Vx pattern as HH_08 plus
		/// Se_BT_AISI_316W, BTA_AISI_316_1 and the six bt_007 keys.
		/// </summary>
		private void Create_HH_07()
		{
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_AISI_316___, "3DAEEBF7-D4A9-46D1-A2DC-98ABA66AAF1E");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_316______, "487CB2F8-C82E-4F3A-8DE3-F2984700AC3E");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_904_L____, "2063144F-A344-4A79-8C8D-A7D4DFA39C1C");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_254SMO___, "4120B7F6-EEC7-451D-AC1B-A1E36B5E2FCE");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTC_AISI_316___, "133BE97A-4802-4858-BFB5-9022B9D8055B");
			// Shares the BTC_AISI_316___ value in the same upper case, as Se_BT_SS254SMOW does
			// with BTC_SS_254SMO___ two lines below.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Se_BT_AISI_316W, "133BE97A-4802-4858-BFB5-9022B9D8055B");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTC_SS_254SMO___, "4AB8EFF5-1D67-4B35-9DB9-4DA85507AE18");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Se_BT_SS254SMOW, "4AB8EFF5-1D67-4B35-9DB9-4DA85507AE18");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTS_AISI_316___, "5EEE0569-F6D7-4212-88A3-7D4B7188334F");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316W_Gr5, "80c60131-feb9-488a-9a4f-7ffc27ed78da");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316_Gr5__, "888A7431-E31F-4719-A944-1B8223FC8F04");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316_Gr2__, "b5003f07-1b9e-47a2-b4f1-8f0359dc951c");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_SS_904_L____, "2063144f-a344-4a79-8c8d-a7d4dfa39c1c");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_SS_316______, "487cb2f8-c82e-4f3a-8de3-f2984700ac3e");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_AISI_316___, "3daeebf7-d4a9-46d1-a2dc-98aba66aaf1e");
			// Unlike the other BTA keys, this one has a value of its own rather than a lower-case
			// copy of a BTG value; HH_14 adds this key too, while HH_08 and HH_20 do not.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_AISI_316_1, "975c7411-3eb3-457d-91f8-a42d57106f23");
			// Vx_BT_AISI_316_ here holds the same value as BTC_AISI_316___ and Se_BT_AISI_316W, so
			// three keys in this method resolve to one entry.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_AISI_316_, "133be97a-4802-4858-bfb5-9022b9d8055b");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS254SMO_, "4120b7f6-eec7-451d-ac1b-a1e36b5e2fce");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS316____, "5eee0569-f6d7-4212-88a3-7d4b7188334f");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS254SMO1, "4ab8eff5-1d67-4b35-9db9-4da85507ae18");
			// The six bt_007 keys use only two values: the three without a trailing 1 share one
			// value and the three ending in 1 share the other. HH_14 and HH_20 repeat these exact
			// two strings, so these keys resolve the same way in every method that defines them.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LcC316L__, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_C276___, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_Al_6XN_, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LcC316_1__, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_C276_1_, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_Al_6XN1, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
		}

		/// <summary>
		/// Adds the HH_14 table, which has the same keys as HH_07 plus Se_BT_SS316_2_.
		/// </summary>
		private void Create_HH_14()
		{
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_AISI_316___, "EF65C793-5EF9-496E-8F46-F8153FAA0E35");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_316______, "B49E7920-C195-4257-8D9D-7FF32F71AD26");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_904_L____, "0086666D-8CC1-4EBC-A66C-BAA19F3CDE7B");
			// This value is the first in lower case among the BTG lines here, and Vx_BT_SS254SMO_
			// below repeats it in the same lower case.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_254SMO___, "ce074972-445b-41a7-994b-e730dfd5420e");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTC_AISI_316___, "121B64AB-93BC-467C-A6B6-BEF9D47915DC");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Se_BT_AISI_316W, "121B64AB-93BC-467C-A6B6-BEF9D47915DC");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTC_SS_254SMO___, "6B378447-3F7F-4AAC-AD54-64C825467A8D");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Se_BT_SS254SMOW, "6B378447-3F7F-4AAC-AD54-64C825467A8D");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTS_AISI_316___, "A21BA825-DF60-4EE7-ADAE-76B07060BA17");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316W_Gr5, "450603bd-07e5-46f4-8924-4295ac612929");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316_Gr5__, "35bb18e2-377a-4322-8612-44b149d891d9");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316_Gr2__, "90b7ff47-e1d7-4961-9bf7-1a3827726111");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_SS_904_L____, "0086666d-8cc1-4ebc-a66c-baa19f3cde7b");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_SS_316______, "b49e7920-c195-4257-8d9d-7ff32f71ad26");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_AISI_316___, "ef65c793-5ef9-496e-8f46-f8153faa0e35");
			// As in HH_07, BTA_AISI_316_1 gets its own value that no other key here shares.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_AISI_316_1, "a7110283-174c-41f8-9049-ffefb978758a");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_AISI_316_, "121b64ab-93bc-467c-a6b6-bef9d47915dc");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS254SMO_, "ce074972-445b-41a7-994b-e730dfd5420e");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS316____, "a21ba825-df60-4ee7-adae-76b07060ba17");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS254SMO1, "6b378447-3f7f-4aac-ad54-64c825467a8d");
			// Se_BT_SS316_2_ appears only in this method and has a value used by no other key, so
			// a lookup of this key is found only after HH_14 has filled the dictionary.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Se_BT_SS316_2_, "d7a25d0d-4c05-474e-9b6a-2a70b0113060");
			// Same two bt_007 values as in HH_07 and HH_20, with the split between the keys ending
			// in 1 and the rest.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LcC316L__, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_C276___, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_Al_6XN_, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LcC316_1__, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_C276_1_, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_Al_6XN1, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
		}

		/// <summary>
		/// Adds the HH_20 table: it matches HH_07 except that it drops BTA_AISI_316_1 and adds
		/// Xe_BT_SS254SMO.
		/// </summary>
		private void Create_HH_20()
		{
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_AISI_316___, "328FB7FC-9AF4-4CF7-BAFD-4181DC8B96A6");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_316______, "B732E8D4-C016-432D-AD15-6A56DE7364DF");
			// From here the BTG values for 904 L and 254SMO are already lower case, so the
			// matching BTA_SS_904_L____ and Vx_BT_SS254SMO_ entries are identical strings, not
			// case variants.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_904_L____, "34db751b-5851-4bb5-92a2-b4c1128d3ee2");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTG_SS_254SMO___, "7de35c4d-4da2-4fb3-a70f-54317035a34a");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTC_AISI_316___, "D79B049E-7513-4122-A1AC-6211E9D4B398");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Se_BT_AISI_316W, "D79B049E-7513-4122-A1AC-6211E9D4B398");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTC_SS_254SMO___, "971ec0cc-fd1a-45fe-a413-d79c1c8ee300");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Se_BT_SS254SMOW, "971ec0cc-fd1a-45fe-a413-d79c1c8ee300");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTS_AISI_316___, "317337CE-8EB0-42E0-AA58-3DEC0F0624CD");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316W_Gr5, "c4cae213-787c-433a-800c-5d12913be05e");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316_Gr5__, "0035f976-95cd-418e-9c2c-d074f72e5a55");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Sl_BT_SS316_Gr2__, "9307b60d-b1d9-44d6-bee0-cb7583247aa1");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_SS_904_L____, "34db751b-5851-4bb5-92a2-b4c1128d3ee2");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_SS_316______, "b732e8d4-c016-432d-ad15-6a56de7364df");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.BTA_AISI_316___, "328fb7fc-9af4-4cf7-bafd-4181dc8b96a6");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_AISI_316_, "d79b049e-7513-4122-a1ac-6211e9d4b398");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS254SMO_, "7de35c4d-4da2-4fb3-a70f-54317035a34a");
			// Xe_BT_SS254SMO occurs only in this method and, unlike the surrounding Vx keys,
			// reuses no other key's value; its place between the Vx lines does not affect lookups.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Xe_BT_SS254SMO, "74be6db8-fc02-47c6-8c68-af5bec848560");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS316____, "317337ce-8eb0-42e0-aa58-3dec0f0624cd");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.Vx_BT_SS254SMO1, "971ec0cc-fd1a-45fe-a413-d79c1c8ee300");
			// The bt_007 block repeats the HH_07 and HH_14 values unchanged, so editing one of
			// these strings in a single method makes the methods disagree for that key.
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LcC316L__, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_C276___, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_Al_6XN_, "9e7ceb0e-8c46-431f-b445-a9567a144dbb");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LcC316_1__, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_C276_1_, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
			m_dictionaryPlateMaterial.Add(PlateMaterialAndGasketKeys.bt_007LC_Al_6XN1, "3468265b-8bc9-4c27-8b13-2c0436f6ca6f");
		}
	}
}
