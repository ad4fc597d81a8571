using System;
using System.IO;

namespace SystemShareUtils
{
    public class Functions
    {
        #region Constructors
        public Functions()
        {

        }

        #endregion
        #region Methods
        public static String GetAppPath()
        {
            // CodeBase gives the assembly location, so this returns the folder the program runs
            // from.
            string strExePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
            return strExePath;
        }
        #endregion
    }
}
