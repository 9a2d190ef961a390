/*
 * Exposes the reinforcement texts of one wall body, each getter reading the dictionary entry named
 * after itself; the indexer throws KeyNotFoundException when that key is absent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RevitData
{
    /// <summary>
    /// The reinforcement of one wall body (a row of table RcWallBody, one column per getter).
    /// </summary>
    public class Hi_RcWallBody
    {
        /// <summary>
        /// Keyed by column name; every getter below needs its key to be present.
        /// </summary>
        internal Dictionary<string, string> m_dicText = new Dictionary<string, string>();

        public string Name()
        {
            return m_dicText["Name"];
        }

        public string HoriBar()
        {
            return m_dicText["HoriBar"];
        }

        public string HoriBarOS()
        {
            return m_dicText["HoriBarOS"];
        }

        public string HoriBarIS()
        {
            return m_dicText["HoriBarIS"];
        }

        public string HoriBarIn()
        {
            return m_dicText["HoriBarIn"];
        }

        public string VertBar()
        {
            return m_dicText["VertBar"];
        }

        public string VertBarOS()
        {
            return m_dicText["VertBarOS"];
        }

        public string VertBarIS()
        {
            return m_dicText["VertBarIS"];
        }

        public string VertBarIn()
        {
            return m_dicText["VertBarIn"];
        }

        public string TieBarSpec()
        {
            return m_dicText["TieBarSpec"];
        }

        public string TieBarType()
        {
            return m_dicText["TieBarType"];
        }

        //分布筋排数
        public int NumRow()
        {
            // Parses with the invariant culture, so "2" gives 2 regardless of locale; non-integer
            // text such as "2.0" throws FormatException.
            return Convert.ToInt32(m_dicText["NumRow"], CultureInfo.InvariantCulture);
        }
    }
}
