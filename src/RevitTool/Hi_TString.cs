using System;

namespace RevitTool
{
    /// <summary>
    /// Rebar grade texts.
    /// </summary>
    public static class Hi_TString
    {
        //钢筋类别代号转文字
        public static string GetRebarGradeText(int nGrade)
        {
            throw new NotImplementedException("#5");
        }

        //图纸中的钢筋强度代号%%130~%%134（HPB300、HRB335、HRB400、RRB400、HRB500）及其在钢筋字体中的符号
        private static readonly string[] m_strGradeCodes = { "%%130", "%%131", "%%132", "%%133", "%%134" };
        private static readonly string[] m_strGradeSymbols = { "\uE000", "\uE001", "\uE002", "\uE003", "\uE004" };

        //替换钢筋强度符号
        public static void SwitchRebarGradeText(ref string strText)
        {
            for (int i = 0; i < m_strGradeCodes.Length; i++)
            {
                strText = strText.Replace(m_strGradeCodes[i], m_strGradeSymbols[i]);
            }
        }

        //钢筋强度符号换为字母A/B/C/D
        public static void SwitchRebarGradeTextLtABCD(ref string strText)
        {
            throw new NotImplementedException("#7");
        }
    }
}
