using System;

namespace RevitData
{
    /// <summary>
    /// The reinforcement of one wall body.
    /// </summary>
    public class Hi_RcWallBody
    {
        public string Name()
        {
            throw new NotImplementedException("#7");
        }

        public string HoriBar()
        {
            throw new NotImplementedException("#7");
        }

        public string HoriBarOS()
        {
            throw new NotImplementedException("#7");
        }

        public string HoriBarIS()
        {
            throw new NotImplementedException("#7");
        }

        public string HoriBarIn()
        {
            throw new NotImplementedException("#7");
        }

        public string VertBar()
        {
            throw new NotImplementedException("#7");
        }

        public string VertBarOS()
        {
            throw new NotImplementedException("#7");
        }

        public string VertBarIS()
        {
            throw new NotImplementedException("#7");
        }

        public string VertBarIn()
        {
            throw new NotImplementedException("#7");
        }

        public string TieBarSpec()
        {
            throw new NotImplementedException("#7");
        }

        public string TieBarType()
        {
            throw new NotImplementedException("#7");
        }

        public int NumRow()
        {
            throw new NotImplementedException("#7");
        }
    }
}
