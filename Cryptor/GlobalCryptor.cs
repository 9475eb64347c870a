using System;
using System.Collections.Generic;
using System.Linq;

namespace Cryptor
{
    /// <summary>
    /// Статический класс, занимающийся созданием и генерированием глобальных ключей. 
    /// </summary>
    public static class GlobalCryptor
    {
        /// <summary>
        /// Константа контрольной суммы
        /// </summary>
        private const int checkSum = 352;

        /// <summary>
        /// Алфавит, использующийся для генерации GUID ключа
        /// </summary>
        private const string guidAlphabet = "ABCDEFabcdef0123456789";

        /// <summary>
        /// Алфавит, использующийся для кодирования ключа и отображения его пользователю
        /// </summary>
        private const string codeAlphabet = "A0a6B1b7C2c8D3d9E4eF5f";
        
        /// <summary>
        /// Сообщение об ошибке, которое может вернуть функция в случае неправильной генерации ключа
        /// </summary>
        private const string errorMessage = "Error";
               
        /// <summary>
        /// Функция-валидатор ключа.
        /// </summary>
        /// <param name="key">Входной ключ для проверки.</param>
        /// <returns>Выходной результат булевого типа, равный "true", когда масса проверок успешно пройдена, и виден корректный ключ пользователя</returns>
        public static bool CheckKey(string key)
        {
            CaesarCryptor cCrypt = new CaesarCryptor();
            string[] codedArr = key.Split(new char[] { '-' });
            // A generated key is the encoded version digits plus softID, then '-', then a
            // 32-character last part. A total of 37 or 38 characters means a first part of 4 or 5.
            if (key.Length < 37 || key.Length > 38)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < codedArr.Length; i++)
                {
                    // Decode with codeAlphabet undoes the shift of 5 applied by GenerateFullKey.
                    codedArr[i] = cCrypt.Decode(codedArr[i], codeAlphabet, false);
                }

                // Only the segment after the last '-' enters the sum.
                string uniquePart = codedArr[codedArr.Length - 1];
                
                char[] charArr = uniquePart.ToArray();

                int checkingsum = 0;
                for (int i = 0; i < uniquePart.Length; i++)
                {
                    // Each digit of the last part and its mirror have indices summing to 22, so a
                    // generated part of 16 pairs totals 16 × 22 = 352.
                    checkingsum += guidAlphabet.IndexOf(charArr[i]);
                }
                return (checkingsum == GlobalCryptor.checkSum);
            }
        }

        /// <summary>
        /// Функция генерации ключа, переданного пользователю. 
        /// </summary>
        /// <param name="version">Версия предположительного пользователя (в ином случае оставить 0.0.0.0, но это лишит смысла идею о персональных ключах) </param>
        /// <param name="softID">Идентификатор программы</param>
        /// <returns>Результирующий ключ</returns>
        public static string GenerateFullKey(string version, char softID)
        {
            CaesarCryptor cr = new CaesarCryptor();
            // codeAlphabet holds the same 22 characters as guidAlphabet, so the last part comes
            // back unchanged through Encode and Decode.
            return  cr.Encode(
                        version.Replace(".", "") + 
                        softID.ToString(),
                        GlobalCryptor.codeAlphabet, false) 
                        + "-" + 
                    cr.Encode(GenerateKeyLastPart(), GlobalCryptor.codeAlphabet, false);
        }

        /// <summary>
        /// Генерация последней части ключа, наиболее уникальной
        /// </summary>
        /// <returns>Уникальная часть ключа</returns>
        private static string GenerateKeyLastPart()
        {
            string idGuidLike = Guid.NewGuid().ToString();
            // This keeps the first 17 characters and the final one. Without the two dashes, that
            // leaves 8 + 4 + 3 + 1 = 16 hex digits.
            idGuidLike = idGuidLike.Remove(17, 18); // removes '-' and last part.            
            idGuidLike = idGuidLike.Replace("-", "");

            char[] arr1 = idGuidLike.ToCharArray();
            char[] arr2 = new char[idGuidLike.Length];
            int calcValue = 0; 
            for (int i = 0; i < idGuidLike.Length; i++)
            {
                // Guid.ToString() gives lowercase hex, which sits at indices 6..21. So calcValue
                // stays in 2..17, and the mirror index 22 - index stays in 1..16.
                calcValue = GlobalCryptor.guidAlphabet.Length - GlobalCryptor.guidAlphabet.IndexOf(arr1[i]) + 1;
                if(calcValue > 0 && calcValue < GlobalCryptor.guidAlphabet.Length)
                {
                    // The mirror of index k is 22 - k, so '0' at 12 maps to 'e' at 10.
                    arr2[i] = GlobalCryptor.guidAlphabet[GlobalCryptor.guidAlphabet.Length - GlobalCryptor.guidAlphabet.IndexOf(arr1[i])];
                }
                else
                {
                    return GlobalCryptor.errorMessage; 
                }
            }
            // The 16 digits and their 16 mirrors give the 32 characters that CheckKey sums.
            return idGuidLike + new string(arr2) ;
        }
    }
}
