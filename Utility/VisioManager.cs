/*
 * Groups WinForms controls so they can be shown or hidden together. Add stores controls in an
 * ArrayList, and Show and Hide set Visible on each stored control in insertion order.
 */
#region Using directives

using System.Windows.Forms;
using System.Collections;

#endregion

namespace Utility
{
	/// <summary>
	/// VisioManager.
	/// </summary>
	public class VisioManager
	{
		#region Constructor
		public VisioManager()
		{
		}
		#endregion
		#region Method technological
		/// <summary>
		/// Добавить
		/// </summary>
		/// <param name="obj"></param>
		public void Add(Control obj)
		{
			m_list.Add(obj);
		}

		private ArrayList m_list=new ArrayList();
		private void Visio(bool bVisial)
		{
			// The foreach casts every element to Control; Add accepts only Control, so the cast
			// holds.
			foreach(Control obj in m_list)
				obj.Visible=bVisial;
		}
		/// <summary>
		/// Скрыть
		/// </summary>
		public void Hide()
		{
			this.Visio(false);
		}
		/// <summary>
		/// Показать
		/// </summary>
		public void Show()
		{
			this.Visio(true);
		}

		#endregion
	}
}
