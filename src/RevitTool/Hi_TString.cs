
/*
 * Turns rebar grade numbers into grade names and rewrites drawing strength codes in a text into
 * private-use characters or letters; the two rewriting methods share one code table and change the
 * caller's string through ref.
 */
namespace RevitTool
{
    /// <summary>
    /// Rebar grade texts.
    /// </summary>
    public static class Hi_TString
    {
        //钢筋类别代号转文字：1 HPB300，2 HRB335，3 HRB400，4 HRB500，5 CRB550，6 HRB600，其他为空
        public static string GetRebarGradeText(int nGrade)
        {
            switch (nGrade)
            {
                case 1:
                    return "HPB300";
                case 2:
                    return "HRB335";
                case 3:
                    return "HRB400";
                case 4:
                    return "HRB500";
                case 5:
                    return "CRB550";
                case 6:
                    return "HRB600";
            }
            // Any other number, such as 0 or 7, gives an empty string, never null.
            return "";
        }

        //图纸中的钢筋强度代号%%130~%%134（HPB300、HRB335、HRB400、RRB400、HRB500）及其在钢筋字体中的符号
        private static readonly string[] m_strGradeCodes = { "%%130", "%%131", "%%132", "%%133", "%%134" };
        private static readonly string[] m_strGradeSymbols = { "\uE000", "\uE001", "\uE002", "\uE003", "\uE004" };

        //替换钢筋强度符号
        public static void SwitchRebarGradeText(ref string strText)
        {
            for (int i = 0; i < m_strGradeCodes.Length; i++)
            {
                // Codes and symbols pair by index, so both arrays must keep the same length and
                // order.
                strText = strText.Replace(m_strGradeCodes[i], m_strGradeSymbols[i]);
            }
        }

        //钢筋强度符号换为字母：%%130 A（HPB300），%%131 B（HRB335），%%132 C（HRB400），%%133 D（RRB400）
        public static void SwitchRebarGradeTextLtABCD(ref string strText)
        {
            string[] astrLetter = { "A", "B", "C", "D" };
            // Only the first four codes are rewritten, leaving %%134 as is; for example "%%13220"
            // becomes "C20".
            for (int i = 0; i < astrLetter.Length; i++)
            {
                strText = strText.Replace(m_strGradeCodes[i], astrLetter[i]);
            }
        }
    }
}
