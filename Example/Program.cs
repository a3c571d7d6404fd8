using System;
using System.Windows.Forms;
using HDDLED;

namespace Example
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // The update check runs before the changelog window's message loop starts.
            new Update().UpdateCheck();
            Application.Run(new Log());
        }
    }
}
