/*
 * Holds the floor-table settings as static fields with defaults, so every reader in the process
 * sees the last value written; the instance constructor sets nothing.
 */
using System;
using System.Collections.Generic;

namespace RevitTemplete
{
    public class Hi_FloorTablePara: Hi_TempEntity
    {
        public Hi_FloorTablePara() { }

        /// <summary>
        /// Default drawing scale denominator of 100, meaning 1:100.
        /// </summary>
        public static double DrawRatio= 100; //出图比例

        public static Boolean TableEdgeLine = false; //边框线
        public static Boolean StdFlrMerge = true;    //标准层合并重复

        public static Boolean ReinForce = true;      //加强层
        public static string  RfLevel1="";           //加强层1
        public static string  RfLevel2 = "";         //加强层2
        public static Boolean RfDirect = true;       //加强层方向

        public static Boolean EdgeMember = true;     //构造边缘构件与非构造
        public static string  EmLevel1 = "";         //构造边缘构件与非构造1
        public static string  EmLevel2 = "";         //构造边缘构件与非构造2
        public static Boolean EmDirect = true;       //构造边缘构件与非构造方向

        public static Boolean FixEnd = true;         //底部加强区
        public static string  FeLevel  = "";         //底部加强区层数

        public static Boolean FixThickLine = true;   //加粗构件布置图粗体显示
        public static Boolean FixText = true;        //构件平面布置图文字楼栋号显示

        /// <summary>
        /// Default item names in display order, starting with floor number, level and storey
        /// height, followed by the concrete grades.
        /// </summary>
        public static List<string> SelectionValue = new List<string> { "层号", "楼层标高(m)", "层高(m)", "梁混凝土强度等级", "柱混凝土强度等级", "墙混凝土强度等级", "板混凝土强度等级" };
    }

}
