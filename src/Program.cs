using System;
using System.Windows.Forms;

namespace Cents2Sense
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
			// Home is the main form, and the application ends when it closes.
			Application.Run(new Home());
        }
    }
}
