/*
 * Turns doubles into strings rounded to a given number of decimals, and rounds weights to coarse
 * steps. MathTrancate checks the decimal count and rounds. It can then pass the text to
 * ConvertToDigitFormat, which pads trailing zeros using the current thread culture's decimal
 * separator. CorrectWeight stands alone.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using LanguageSwitcher;
using System.Globalization;
namespace Utility
{
    public class DigitalProcess
    {

        /// <summary>
        /// Sign is the decimal count and must be 0 to 12, otherwise a plain Exception is thrown
        /// before any work. The result text follows the current culture through ToString.
        /// </summary>
        public static string MathTrancate(double Val, int Sign,bool Formated)
        {
            if (Sign < 0)
            {
                throw new Exception( "Number of sign is incorrect! Sign < 0." );
            }
            if (Sign > 12)
            {
                throw new Exception("Number of sign is incorrect! Sign > 12.");
            }

            string ret;

            if (Sign > 0)
            {

                double Value = Val;
                // The loop runs Sign+1 times, so for Sign 2 Value is Val times 1000 and the third
                // decimal is tested. A negative Val gives a negative remainder, so the nudge below
                // is skipped.
                for (int i = 0; i <= Sign; i++)
                {
                    Value = Value * 10.0;
                }
                // Math.Truncate drops the fraction of Value, so only that single next digit
                // decides whether crAdd is added.
                if (Math.Truncate(Value) % 10 >= 5)
                {
                    // crAdd ends as half a unit of the last kept decimal, e.g. 0.005 for Sign 2.
                    // It is added before Math.Round, which by default rounds midpoints to even.
                    double crAdd = 0.5;
                    for (int i = 0; i < Sign; i++)
                    {
                        crAdd = crAdd / 10.0;
                    }

                    Val = Val + crAdd;

                }
                ret = Math.Round(Val, Sign).ToString();
            }
            else
            {
                ret = Math.Round(Val, Sign).ToString();
            }

            if (Formated)
            {
                return ConvertToDigitFormat(ret,Sign);
            }
            else
            {
                return ret;
            }
        }

        /// <summary>
        /// Pads with zeros so that Sign digits follow the separator. With '.' and Sign 2, "2.5"
        /// gives index 1 and lastIndex 3, so one zero is added: "2.50". "3" first gets the
        /// separator, then two zeros: "3.00". Only the separator's first character is used.
        /// </summary>
        private static string ConvertToDigitFormat(string sVal, int Sign)
        {
            NumberFormatInfo ni = Thread.CurrentThread.CurrentCulture.NumberFormat;

            string res = sVal;
            if (Sign > 0)
            {
                int index = res.IndexOf(ni.NumberDecimalSeparator[0]);
                int lastIndex = res.Length;
                if (index < 0)
                {
                    res += ni.NumberDecimalSeparator[0];
                    index = res.IndexOf(ni.NumberDecimalSeparator[0]);
                    lastIndex++;
                }

                int crAdd = lastIndex - index;
                for (int i = crAdd; i <= Sign; i++)
                {
                    res += "0";
                }
            }
            return res;
        }


        public static double CorrectWeight(double weight,int ptoType)
        {
            double res;
            // Weights under 100, and every weight when ptoType is 1, become the nearest integer;
            // Convert.ToInt32 sends midpoints to the even neighbour.
            if (weight < 100||ptoType ==1)
            {
                res = Convert.ToInt32(weight);
            }
            else if (100 <= weight && weight < 1000)
            {
                // Math.Round rounds x to the nearest integer. When the fraction is below 0.5
                // it rounded down, so 5 is added. For example, 123 gives x 12.3, which becomes 120
                // and then 125, while 127 gives x 12.7, which becomes 130.
                double x = weight / 10;
                int ix = (int)Math.Round(x, MidpointRounding.AwayFromZero) * 10;
                if (x - (int)x < 0.5)
                {
                    ix += 5;
                }
                res = ix;
            }
            else
            {
                // For 1000 and above, 1234 gives x 123.4, which rounds to 1230; 10 is added
                // because the fraction is under 0.5, giving 1240. 1237 rounds to 1240 and stays
                // there.
                double x = weight / 10.0;
                int ix = (int)Math.Round(x, MidpointRounding.AwayFromZero) * 10;
                if (x - (int)x < 0.5)
                {
                    ix += 10;
                }
                res = ix;
            }
            return res;
        }

    }
}
