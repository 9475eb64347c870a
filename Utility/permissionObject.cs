namespace Utility
{
	// --- перечисление объектов для проверки доступа 
	public enum permissionObject
	{
		/// <summary>
		/// Member order sets the numeric values, so insert new members only at the end.
		/// </summary>
		HexEditor,
		TwoSectionCooler,
        HexEditorLoad
	}
}
