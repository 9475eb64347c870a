namespace Cryptor
{
    /// <summary>
    /// Простой кодер\декодер
    /// </summary>
    public interface ICoder
    {
        /// <summary>
        /// Метод, обеспечивающий шифрование 
        /// </summary>
        /// <param name="s">Входная строка (не зашифрованная)</param>
        /// <param name="alphabet">Алфавит, определенный для работы программы</param>
        /// <param name="showKeys">Отображение ключей, необходимо для отладки</param>
        /// <returns>Выходная строка (Зашифрованная)</returns>
        string Encode(string s, string alphabet, bool showKeys);

        /// <summary>
        /// Метод, ответственный за дешифрование
        /// </summary>
        /// <param name="s">Входная строка (зашифрованная)</param>
        /// <param name="alphabet">Алфавит, определенный для расшифровки</param>
        /// <param name="showKeys">Отображение ключей, необходимо для отладки</param>
        /// <returns>Выходная строка (Расшифрованная))</returns>
        string Decode(string s, string alphabet, bool showKeys);

        /// <summary>
        /// Установить ключ по номеру позиции, номер ключа [0..KeyLength)
        /// </summary>
        /// <param name="i">Индекс ключа</param>
        /// <param name="value">Значение ключа, диапазон [0..9]</param>
        void SetKey(int i, int value);

        /// <summary>
        /// Свойство, возвращающее длину ключевой последовательности
        /// </summary>
        int KeyLength { get; }

        /// <summary>
        /// Получить ключ
        /// </summary>
        /// <param name="i">Индекс ключа</param>
        /// <returns>Ключ под номером "i"</returns>
        int GetKey(int i);
    }
}
