using System.Text;

namespace HotExchager_Solver
{
    /// <summary>
    /// Transliterates Cyrillic letters to Latin ones, so that a filter typed in Russian also finds
    /// names written in Latin letters (FilterTable). Other characters are kept as they are.
    /// Example: "Щит Ёж" gives "Shchit Yozh".
    /// </summary>
    public class ConvertLetters
    {
        private static readonly string cyrillic = "абвгдеёжзийклмнопрстуфхцчшщъыьэюя";

        private static readonly string[] latin = { "a", "b", "v", "g", "d", "e", "yo", "zh", "z", "i", "y", "k", "l", "m", "n", "o", "p",
                                                   "r", "s", "t", "u", "f", "kh", "ts", "ch", "sh", "shch", "", "y", "", "e", "yu", "ya" };

        public string Translite(string text)
        {
            StringBuilder result = new StringBuilder(text.Length);

            foreach (char letter in text)
            {
                int index = cyrillic.IndexOf(char.ToLower(letter));

                if (index < 0)
                    result.Append(letter);
                else if (char.IsUpper(letter) && latin[index].Length > 0)
                    result.Append(char.ToUpper(latin[index][0]) + latin[index].Substring(1));
                else
                    result.Append(latin[index]);
            }

            return result.ToString();
        }
    }
}
