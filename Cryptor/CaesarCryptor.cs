using System.Linq;
using System;

namespace Cryptor
{
    /// <summary>
    /// Реализация шифра Цезаря (сдвиг каждого символа на 5 позиций в алфавите)
    /// </summary>
    public class CaesarCryptor : ICoder
    {
        /// <summary>
        /// Длина последовательности 
        /// </summary>
        public int KeyLength
        {
            // With the parameterless constructor m_key stays null, so KeyLength, GetKey and SetKey
            // throw NullReferenceException on such an instance.
            get { return m_key.Length; }
        }

        private int[] m_key; 

        /// <summary>
        /// Ключ, используемый для шифрования и дешифрования сообщений "всеми и для всех".
        /// </summary>
        public static string GeneralKey
        {
            get { return "X38365430EHAOL"; }
        }

        #region ctor

        /// <summary>
        /// Конструктор пустого шифратора
        /// </summary>
        public CaesarCryptor()
        {
            m_key = null;
        }

        /// <summary>
        /// Конструктор, создающий случайно сгенерированные ключи
        /// </summary>
        /// <param name="s">Входная строка, создает и присваивает ключи на базе его длины.</param>
        public CaesarCryptor(string s)
        {
            // The key gets one digit per character of s, so an empty s gives an empty key.
            m_key = GenerateRandomKey(s);
        }
        #endregion

        #region work with keys

        /// <summary>
        /// Получить ключ с номером "i"
        /// </summary>
        /// <param name="i">Индекс ключа, начиная с 0</param>
        /// <returns>Ключ под номером "i"</returns>
        public int GetKey(int i)
        {
            return m_key[i];
        }

        /// <summary>
        /// Изменить i-ый ключ на конкретное значение "value"
        /// </summary>
        /// <param name="i">Индекс ключа, начиная с 0</param>
        /// <param name="value">Новое значение ключа, диапазон [0..9]</param>
        public void SetKey(int i, int value)
        {
            m_key[i] = value; 
        }

        #endregion 

        /// <summary>
        /// Получить полный используемый алфавит
        /// </summary>
        /// <returns>Строка с огромным количеством символов</returns>
        public static string GetFullAlphabet()
        {
            // Encode and Decode work on character positions in this string. Reordering or
            // inserting characters changes every string already encoded with it.
            string looC = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
            string rusC = "абвгдеёжзийклмнопрстуфхцчшщъыьэюяАБВГДЕЁЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯ";
            string computer = "0123456789 ~`!@#№$%^:&?*()_-+=|/.,<>{}[]\r\n'\"\\";
            return looC + rusC + computer;
        }

        /// <summary>
        /// Заранее закодировать информацию о пользователе для вставки в код
        /// </summary>
        /// <param name="infoString">Входная строка, подлежащая занесению в код приложения.</param>
        /// <returns>Закодированная строка.</returns>
        public static string EncodeUserInfo(string infoString)
        {
            CaesarCryptor cipher1 = new CaesarCryptor();
            // Encode never reads m_key, so an instance without a key is enough here.
            return cipher1.Encode(infoString, GetFullAlphabet(), false);
        }

        /// <summary>
        /// Создать произвольный ключ, рассчитанный на сообщение длины N вида:
        /// {0..9N}
        /// </summary>
        /// <param name="s">Входная строка, длина которой задает параметры выходной строки</param>
        /// <returns>Выходной ключ</returns>
        private int[] GenerateRandomKey(string s)
        {
            int[] newKey = new int[s.Length];
            Random r = new Random(); 
            for (int i = 0; i < s.Length; i++)
            {
                // The upper bound is exclusive, so each digit is in [0..9].
                newKey[i] = r.Next(0, 10);
            }
            return newKey;
        }

        /// <summary>
        /// Расшифровка сообщения
        /// </summary>
        /// <param name="s">Входная строка (зашифрованная)</param>
        /// <param name="alphabet">Алфавит, определенный для расшифровки</param>
        /// <param name="showKeys">Отображение ключей, необходимо для отладки</param>
        /// <returns>Расшифрованная строка</returns>
        public string Decode(string s, string alphabet, bool showKeys)
        {
            string result = string.Empty;
            for (int i = 0; i < s.Length; i++)
            {
                // Adding alphabet.Length before subtracting 5 keeps the index non-negative. With
                // 22 characters, index 2 becomes (2 + 22 - 5) % 22 = 19.
                result +=
                    alphabet[
                         (alphabet.IndexOf(s[i]) + alphabet.Length - 5) % alphabet.Length]
                        .ToString();
            }
            return result;
        }

        /// <summary>
        /// Кодирование сообщения по определенной программой кодировке
        /// </summary>
        /// <param name="s">Входная строка (не зашифрованная)</param>
        /// <param name="alphabet">Алфавит, определенный для работы программы</param>
        /// <param name="showKeys">Отображение ключей, необходимо для отладки</param>
        /// <returns>Зашифрованная строка</returns>
        public string Encode(string s, string alphabet, bool showKeys)
        {
            string result = string.Empty;
            
            for (int i = 0; i < s.Length; i++)
            {
                // A character missing from the alphabet gives -1 here and is written as
                // alphabet[4].
                int position = alphabet.IndexOf(s[i]);
                result += alphabet[(position + 5) % alphabet.Length].ToString();
            }

            return result;
        }

        /// <summary>
        /// Создать ключ для разахирования ZIP кодированных файлов
        /// </summary>
        public string GenerateKeyForZip()
        {
            // The version digits are followed by their reverse, so "1.2.3" gives "123321". The
            // result changes whenever the version string changes.
            string veeeeeeeeeeerySecurePass = VersionControl.HeatExchangerVersion.Version.Replace(".", "") + FormatString(VersionControl.HeatExchangerVersion.Version.Replace(".", ""));
            int firstCharacter = veeeeeeeeeeerySecurePass.Length/2;
            int key = 0;
            // The middle of this even-length string is the first reversed character, that is the
            // last version digit: "123321" has index 3, so the key is 3. If parsing fails, key is
            // 0 and characters keep their places.
            Int32.TryParse(veeeeeeeeeeerySecurePass[firstCharacter].ToString(), out key);
            string encodedPass = ""; 
            string fullString = "abcdefghijklmnopqrstuvwxyz0123456789";
            for (int i = 0; i < veeeeeeeeeeerySecurePass.Length; i++)
            {
                int position = fullString.IndexOf(veeeeeeeeeeerySecurePass[i]);
                // Digits sit at positions 26..35, so '1' (27) plus 3 gives 30, which is '4'. In
                // this way "123321" becomes "456654".
                encodedPass += fullString[(position + key) % fullString.Length].ToString();
            }
            return encodedPass;
        }

        /// <summary>
        /// Представление строки в обратном порядке. 
        /// </summary>
        /// <param name="sIn">Входная последовательность</param>
        /// <returns>Возвращает входную последовательность, но напечатанная в обратном порядке</returns>
        private string FormatString(string sIn)
        {
            char[] arr = sIn.ToCharArray();
            Array.Reverse(arr);
            return new string(arr);
        }
    }
}
