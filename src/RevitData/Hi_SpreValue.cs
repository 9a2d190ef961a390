/*
 * Converts stored attribute text to typed values in layers: Text finds the entry, Dbl parses it
 * with the invariant culture, Int rounds Dbl, and Flag tests Int against zero, so each layer
 * inherits the default for a missing name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RevitData
{
    /// <summary>
    /// Reads the values of one member's pre-processing attributes, stored by the getter's name.
    /// A missing name reads as "", 0 or false.
    /// </summary>
    internal static class Hi_SpreValue
    {
        public static string Text(Dictionary<string, string> dicValue, string strName)
        {
            string strValue;
            return dicValue.TryGetValue(strName, out strValue) ? strValue : "";
        }

        public static double Dbl(Dictionary<string, string> dicValue, string strName)
        {
            string strValue = Text(dicValue, strName);
            // Only "" maps to 0; whitespace or other non-numeric text makes double.Parse throw.
            return strValue == "" ? 0 : double.Parse(strValue, CultureInfo.InvariantCulture);
        }

        public static int Int(Dictionary<string, string> dicValue, string strName)
        {
            // Math.Round rounds half to even: 2.5 gives 2 and 3.5 gives 4.
            return (int)Math.Round(Dbl(dicValue, strName));
        }

        //非0为真
        public static bool Flag(Dictionary<string, string> dicValue, string strName)
        {
            return Int(dicValue, strName) != 0;
        }

        //空格分隔的多个数，依参数次序，不足的为0
        public static double[] Nums(Dictionary<string, string> dicValue, string strName, int nNum)
        {
            double[] adValue = new double[nNum];
            // Empty pieces are dropped, so doubled spaces do not shift positions; "1  2" gives [1,
            // 2] for nNum 2.
            string[] astr = Text(dicValue, strName).Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < nNum && i < astr.Length; i++)
            {
                adValue[i] = double.Parse(astr[i], CultureInfo.InvariantCulture);
            }
            return adValue;
        }
    }
}
