using System;

namespace Utility
{
    /// <summary>
    /// Объект списка аналогов
    /// </summary>
    public class PresetItem
    {
        /// <summary>
        /// Fields are set only in the constructor, so an item is read-only after creation.
        /// </summary>
        private string m_caption;
        /// <summary>
        /// Отображаемое значение
        /// </summary>
        public string caption
        {
            get { return m_caption; }
        }

        private Guid m_key;
        /// <summary>
        /// Ключ аналога
        /// </summary>
        public Guid Key
        {
            get { return m_key; }
        }

        /// <summary>
        /// Search mode is stored as given; this class never checks its range.
        /// </summary>
        private int m_search;

        /// <summary>
        /// Способ поиска
        /// </summary>
        public int search
        {
            get { return m_search; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="caption">Отображаемое значение</param>
        /// <param name="key">Ключ аналога</param>
        /// <param name="search">Способ поиска</param>
        public PresetItem(string caption, Guid key, int search)
        {
            // No argument is validated; a null caption makes ToString return null.
            m_caption = caption;
            m_key = key;
            m_search = search;
        }
        /// <summary>
        /// Перегрузка преобразования в строку
        /// </summary>
        /// <returns>Отображаемое значение</returns>
        public override string ToString()
        {
            // List controls show this text, so items with the same caption look alike even with
            // different keys.
            return caption;
        }
    }
}
