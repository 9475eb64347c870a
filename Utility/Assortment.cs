/*
 * Holds a name and Guid pair that the managers store and search; the parameterless constructor
 * gives an empty name and Guid.Empty, and ToString returns the name, which name lookups compare
 * against.
 */
using System;

namespace Utility
{
	public class Assortment
	{
		protected string m_Name;
		protected Guid m_guid;
		public Assortment()
		{
			m_Name = String.Empty;
			m_guid = Guid.Empty;
		}
		public Assortment(string _name, Guid _guid)
		{
			this.name = _name;
			this.guid = _guid;
		}
		/// <summary>
		/// Идентификатор объекта
		/// </summary>
		public Guid guid
		{
			get
			{
				return m_guid;
			}
			set
			{
				m_guid = value;
			}
		}
		/// <summary>
		/// Описание предустановленного ассортимента
		/// </summary>
		public string name
		{
			get
			{
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}
		public override string ToString()
		{
			return m_Name;
		}
	}
}
