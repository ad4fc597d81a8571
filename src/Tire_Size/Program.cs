using System;

namespace Tire_Size
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            System.Windows.Forms.Application.Run(new FormMain());
        }
    }

}
