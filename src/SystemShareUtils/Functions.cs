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
            // CodeBase is a URI; its local path gives the assembly location, so this returns the
            // folder the program runs from.
            string strExePath = Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            return strExePath;
        }
        #endregion
    }
}
