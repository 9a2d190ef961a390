namespace RevitData
{
    /// <summary>
    /// Wall-beam reinforcement labels, in the order of Hi_OperaInsertRebarInfo.ReturnWallBeamParaName().
    /// </summary>
    public enum EnumRcWallBeamLabel
    {
        下筋 = 0,
        上筋 = 1,
        箍筋 = 2,
        腰筋 = 3,
        对角斜筋 = 4,
        对角暗撑的箍筋 = 5,
        截面尺寸 = 6,
        高差 = 7,
        墙梁名称 = 8
    }
}
