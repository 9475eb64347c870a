using System;
using System.Collections;
using System.Linq;

namespace Utility
{
    /// <summary>
    /// Управляет набором объектов Assortment
    /// </summary>
    public abstract class AssortmentManager
    {
        /// <summary>
        /// When the guid is absent FirstOrDefault yields null, IndexOf returns -1, and Math.Max
        /// turns that into 0, so an unknown guid maps to the first item.
        /// </summary>
        public int GetIndexByGuid(Guid _guid)
        {
            object[] param = m_list.ToArray();
            var obj = param.FirstOrDefault(a => (a as Assortment).guid == _guid);
            // An empty list also gives 0 here, which is not a valid index for GetAssortment(int).
            return Math.Max(0, Array.IndexOf(param, obj));
        }

        public abstract string defaultGuid { get; }
        /// <summary>
        /// Наименование списка допустимых значений
        /// Имя списка, мультиязычный
        /// </summary>
        public string fieldName { get { return m_fieldName; } }
        /// <summary>
        /// Добавляет объект в список
        /// </summary>
        /// <param name="A"></param>
        public void Add(Assortment A)
        {
            m_list.Add(A);
        }
        public IEnumerator GetEnumerator()
        {
            return m_list.GetEnumerator();
        }
        /// <summary>
        /// Количество элементов списка
        /// </summary>
        public int count
        {
            get
            {
                return m_list.Count;
            }
        }
        public string GetName(int index)
        {
            return ((Assortment)m_list[index]).name;
        }
        /// <summary>
        /// Возвращает объект по умолчанию
        /// </summary>
        ///<returns></returns>
        public Assortment GetDefault()
        {
            // Throws FormatException if a derived class returns a string that is not a valid guid;
            // returns null if that guid is not in the list.
            Guid guid = new Guid(defaultGuid);
            return GetAssortment(guid);
        }
        /// <summary>
        /// Найти объект по уникальному идентификатору
        /// </summary>
        /// <param name="guid">Уникальный идентификатор объекта</param>
        /// <returns>Объект, если найден. Если не найден, null</returns>
        public Assortment GetAssortment(Guid guid)
        {
            object[] param = m_list.ToArray();
            // Each element is cast with "as", so a non-Assortment element in m_list would make the
            // lambda throw a NullReferenceException.
            var obj = param.FirstOrDefault(a => (a as Assortment).guid == guid);
            return obj as Assortment;
        }
        /// <summary>
        /// Возвращает объект по идентификатору
        /// </summary>
        /// <param name="index"></param>
        public Assortment GetAssortment(int index)
        {
            return m_list[index] as Assortment;
        }
        /// <summary>
        /// Найти Guid по наименованию
        /// </summary>
        /// <param name="caption">Наименование</param>
        /// <returns>Guid, если найден, иначе Guid по умолчанию</returns>
        public Guid GetGuidByName(string caption)
        {
            object[] param = m_list.ToArray();
            // Matches by ToString, which is the possibly translated caption, so callers must pass
            // the caption as displayed.
            var obj = param.FirstOrDefault(a => a.ToString() == caption);
            if (obj == null)
            {
                // An unknown caption falls back to the default guid, even when the default is not
                // in this list.
                return Guid.Parse(defaultGuid);
            }
            return (obj as Assortment).guid;
        }
        /// <summary>
        /// Найти номер по наименованию
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        public int GetIndexByName(string caption)
        {
            object[] param = m_list.ToArray();
            object obj = param.FirstOrDefault(a => a.ToString() == caption);
            // An unknown caption yields index 0, the same result as a match on the first item.
            return Math.Max(Array.IndexOf(param, obj), 0);
        }
        public string[] items
        {
            get
            {
                var a = m_list.ToArray().Select(i => i.ToString());
                return a.ToArray();
            }
        }
        protected AssortmentManager()
        {
        }
		protected ArrayList m_list = new ArrayList();
        protected string m_fieldName = String.Empty;
        /// <summary>
        /// All managers build their captions through this switcher, so item names depend on its
        /// language and can differ from the Russian literals.
        /// </summary>
        protected LanguageSwitcher.LangSwitcher m_languageSwitcher = new LanguageSwitcher.LangSwitcher(2);
	}
}
