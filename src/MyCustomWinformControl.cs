/*
 * Makes a user control that fills its parent and launches a console program found in the registry.
 * The constructor builds the designer controls, then GetNCPrograms reads the path into
 * ConsolePath, adds the program's first large icon to the label's image list and sets the label
 * text. Clicking the label passes ConsolePath to ShellExecute. Focus and mouse events switch the
 * label font between underlined and regular, each time replacing and disposing the previous font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices; 
using System.IO;
using Microsoft.Win32;
using BraviVel.Properties;


namespace BraviVel
{
    public partial class MyCustomWinformControl : UserControl
    {
        Random rand = new Random();

        /// <summary>
        /// Set by GetNCPrograms and read by the click handlers; it is an empty string when the
        /// registry key or value is absent.
        /// </summary>
        private string ConsolePath;

        #region Icon Extraction Methods
            // Define external method
            [DllImport("shell32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public unsafe static extern int ExtractIconEx(string stExeFileName, int nIconIndex, ref IntPtr phiconLarge, ref IntPtr phiconSmall, int nIcons);

            // Define external method
            [DllImport("shell32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public unsafe static extern int ShellExecute(IntPtr hwnd, string stOperation, string stFile, string stParameters, string stDirectory, int nShowCmd);

            // Frees an icon handle that ExtractIconEx handed out
            [DllImport("user32.dll")]
            private static extern bool DestroyIcon(IntPtr hIcon);
        #endregion
        
        public MyCustomWinformControl()
        {
            Dock = DockStyle.Fill;
            // Must run before GetNCPrograms, which uses imageList and NCConsoleLabel created here.
            InitializeComponent();

            GetNCPrograms();
        }

        /// <summary>
        /// Returns the file name without its extension, but only for a file that exists; otherwise
        /// it returns an empty string. A bare name is checked against the current directory. For
        /// example, an existing "C:\Tools\app.exe" gives "app.exe" after the last backslash, then
        /// "app" after cutting at the dot at index 3.
        /// </summary>
        public static string ExtractFilename(string filepath)
        {
            if (filepath.Trim().EndsWith("\\"))
            {
                return string.Empty;
            }

            string name;
            int pos = filepath.LastIndexOf('\\');

            if (pos == -1)
            {
                if (File.Exists(Environment.CurrentDirectory + Path.DirectorySeparatorChar + filepath))
                    name = filepath;
                else
                    return string.Empty;
            }

            else
            {
                if (!File.Exists(filepath))
                    return string.Empty;
                else
                    name = filepath.Substring(pos + 1);
            }

            pos = name.LastIndexOf('.');

            // Requiring pos > 0 keeps a name that starts with its only dot, such as ".cfg", whole
            // instead of emptying it.
            if (pos > 0)
                name = name.Substring(0, pos);

            return name;
        }

        public void GetNCPrograms()
        {
            //Get path of the console
            ConsolePath = (string)Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Control\\Multiuser", "Console path", "") ?? "";

            // Starting at zero lets the check below detect that no icon was extracted, because the
            // return value of ExtractIconEx is ignored.
            IntPtr LIconptr = IntPtr.Zero;
            IntPtr SIconptr = IntPtr.Zero;

            // Requests one icon at index 0 in both sizes; an empty or missing path leaves both
            // handles at zero.
            ExtractIconEx(ConsolePath, 0, ref LIconptr, ref SIconptr, 1);

            if (LIconptr != IntPtr.Zero)
            {
                System.Drawing.Icon ConsoleIcon = System.Drawing.Icon.FromHandle(LIconptr);

                if (ConsoleIcon != null && ConsoleIcon.Handle != IntPtr.Zero)
                {
                    imageList.Images.Add(ConsoleIcon);
                    // The new icon is the last image, so Count - 1 selects it rather than the
                    // designer's stored icon at index 0.
                    NCConsoleLabel.ImageIndex = imageList.Images.Count - 1;
                }
            }

            // Icon.FromHandle does not own the handles, and the image list keeps its own copy.
            DestroyIcon(LIconptr);
            DestroyIcon(SIconptr);

            string fname = ExtractFilename(ConsolePath);

            // The label text is fixed whether or not an icon was found.
            this.NCConsoleLabel.Text = "Launch GarroVia vSpace Management Console";
        }

        private void NcToolsListView_DoubleClick(object sender, EventArgs e)
        {
            // Show command 5 is the Win32 SW_SHOW value; no arguments or working directory are
            // passed.
            ShellExecute(IntPtr.Zero, "open", ConsolePath, "", "", 5);
        }
        private void NCConsoleLabel_Click(object sender, EventArgs e)
        {
            ShellExecute(IntPtr.Zero, "open", ConsolePath, "", "", 5);
        }
        private void NCConsoleLabel_Enter(object sender, EventArgs e)
        {
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Underline ;
            System.Drawing.Font currentFont = NCConsoleLabel.Font;

            // The new Font is a separate object, so the reference check disposes the font it
            // replaces. This keeps repeated style changes from leaving the old fonts undisposed.
            NCConsoleLabel.Font = new System.Drawing.Font(currentFont, fontStyle);
            if (NCConsoleLabel.Font != currentFont)
                currentFont.Dispose();
        }
        private void NCConsoleLabel_Leave(object sender, EventArgs e)
        {
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
            System.Drawing.Font currentFont = NCConsoleLabel.Font;
            
            NCConsoleLabel.Font = new System.Drawing.Font(currentFont, fontStyle);
            if (NCConsoleLabel.Font != currentFont)
                currentFont.Dispose();
        }
        private void NCConsoleLabel_MouseHover(object sender, EventArgs e)
        {
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Underline;
            System.Drawing.Font currentFont = NCConsoleLabel.Font;

            NCConsoleLabel.Font = new System.Drawing.Font(currentFont, fontStyle);
            if (NCConsoleLabel.Font != currentFont)
                currentFont.Dispose();
        }
        private void NCConsoleLabel_MouseLeave(object sender, EventArgs e)
        {
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
            System.Drawing.Font currentFont = NCConsoleLabel.Font;

            NCConsoleLabel.Font = new System.Drawing.Font(currentFont, fontStyle);
            if (NCConsoleLabel.Font != currentFont)
                currentFont.Dispose();
        }

    }
}
