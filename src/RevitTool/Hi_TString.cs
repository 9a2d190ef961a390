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

        //替换钢筋强度符号
        public static void SwitchRebarGradeText(ref string strText)
        {
            throw new NotImplementedException("#3");
        }

        //钢筋强度符号换为字母A/B/C/D
        public static void SwitchRebarGradeTextLtABCD(ref string strText)
        {
            throw new NotImplementedException("#7");
        }
    }
}
