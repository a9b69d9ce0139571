using System;
using System.Drawing;
using System.Windows.Forms;

namespace BraviVel.Example
{
    static class Program
    {
        /// <summary>
        /// Hosts the control in a Form sized to it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.ClientSize = new Size(636, 551);
            form.Controls.Add(new MyCustomWinformControl());
            Application.Run(form);
        }
    }
}
