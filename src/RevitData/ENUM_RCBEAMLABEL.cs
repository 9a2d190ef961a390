namespace RevitData
{
    /// <summary>
    /// Beam reinforcement labels, in the order of Hi_OperaInsertRebarInfo.ReturnBeamParaName().
    /// </summary>
    public enum ENUM_RCBEAMLABEL
    {
        下筋 = 0,
        左支座筋 = 1,
        右支座筋 = 2,
        通长筋与架立筋 = 3,
        箍筋 = 4,
        腰筋 = 5,
        腰筋拉结筋 = 6,
        截面尺寸 = 7,
        高差 = 8,
        梁名称 = 9,
        // The beam name is the label followed by the span count, e.g. "KL1(3)".
        逐跨段数 = 梁名称
    }
}
