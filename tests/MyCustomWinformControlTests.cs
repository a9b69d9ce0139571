/*
 * NUnit tests for MyCustomWinformControl. Each test runs in its own temporary folder, which is
 * also made the current directory. Host first writes or removes the registry value the control
 * reads, and only then builds the control, because the tests expect the constructor to read that
 * value. Private fields are read through reflection, and the protected On* handlers of Control are
 * invoked directly to simulate clicks and mouse moves.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace BraviVel.Tests
{
    [TestFixture]
    public class MyCustomWinformControlTests
    {
        /// <summary>
        /// Subkey under HKEY_LOCAL_MACHINE that holds the "Console path" value; Host and the icon
        /// test change it.
        /// </summary>
        private const string MultiuserKey = "SYSTEM\\CurrentControlSet\\Control\\Multiuser";

        private string folder;
        private Form form;

        [SetUp]
        public void SetUp()
        {
            // The "N" format gives 32 hex digits without hyphens, so every test gets a distinct
            // folder.
            folder = Path.Combine(Path.GetTempPath(), "BraviVel.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Relative names passed to ExtractFilename resolve inside this folder.
            Environment.CurrentDirectory = folder;
        }

        [TearDown]
        public void TearDown()
        {
            if (form != null)
                form.Dispose();
            form = null;
            // Moves the current directory out before the delete, since the folder would otherwise
            // still be the current directory.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(folder, true);
        }

        private string WriteFile(string name, string text)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Sets "Console path" (removes it when null), then hosts a new control in a shown Form.
        /// </summary>
        private MyCustomWinformControl Host(string consolePath)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(MultiuserKey))
            {
                if (consolePath == null)
                    key.DeleteValue("Console path", false);
                else
                    key.SetValue("Console path", consolePath);
            }
            // A second Host call in one test replaces the earlier form; TearDown disposes the last
            // one.
            if (form != null)
                form.Dispose();
            form = new Form();
            MyCustomWinformControl control = new MyCustomWinformControl();
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        private static T Field<T>(MyCustomWinformControl control, string name)
        {
            // Looks up a private instance field by exact name, so renaming a control field breaks
            // these tests.
            return (T)typeof(MyCustomWinformControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        private static void Raise(Control control, string onEvent)
        {
            // Calls a protected handler such as OnClick with EventArgs.Empty, which raises the
            // event as if the user had acted.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Test]
        public void ExtractFilenameDropsTheExtensionOfAnExistingFile()
        {
            WriteFile("app.exe", "");
            WriteFile(".cfg", "");
            WriteFile("sub\\app.exe", "");

            // The extension is dropped ("app.exe" gives "app"), a name that is only a leading-dot
            // part stays whole (".cfg"), and any folder prefix is removed.
            Assert.AreEqual("app", MyCustomWinformControl.ExtractFilename("app.exe"));
            Assert.AreEqual(".cfg", MyCustomWinformControl.ExtractFilename(".cfg"));
            Assert.AreEqual("app", MyCustomWinformControl.ExtractFilename("sub\\app.exe"));
        }

        [Test]
        public void ExtractFilenameGivesEmptyForAFolderOrAMissingFile()
        {
            // A path ending in a separator, or a file that does not exist, gives the empty string.
            Assert.AreEqual("", MyCustomWinformControl.ExtractFilename("sub\\"));
            Assert.AreEqual("", MyCustomWinformControl.ExtractFilename("missing.exe"));
            Assert.AreEqual("", MyCustomWinformControl.ExtractFilename("sub\\missing.exe"));
        }

        [Test]
        public void ShowsTheLogoTheFooterTheDesignerImageAndTheLink()
        {
            MyCustomWinformControl control = Host(null);

            Assert.IsNotNull(Field<PictureBox>(control, "NCTopPictureBox").Image);
            Assert.IsNotNull(Field<PictureBox>(control, "NCBottomPictureBox").Image);
            // The designer image is stored under the key "GarroVia1.ico" as the first entry.
            Assert.AreEqual("GarroVia1.ico", Field<ImageList>(control, "imageList").Images.Keys[0]);
            Assert.AreEqual("Launch GarroVia vSpace Management Console", Field<Label>(control, "NCConsoleLabel").Text);
        }

        [Test]
        public void TakesTheConsoleIconIntoTheImageListWhenThereIsOne()
        {
            string icon = Path.Combine(folder, "console.ico");
            using (FileStream stream = File.Create(icon))
                SystemIcons.Application.Save(stream);

            // A readable icon at the console path adds a second image; with no value, only the
            // designer image remains.
            Assert.AreEqual(2, Field<ImageList>(Host(icon), "imageList").Images.Count);
            Assert.AreEqual(1, Field<ImageList>(Host(null), "imageList").Images.Count);

            // With the whole key gone, the constructor must still succeed and keep one image.
            Registry.LocalMachine.DeleteSubKeyTree(MultiuserKey);
            Assert.AreEqual(1, Field<ImageList>(new MyCustomWinformControl(), "imageList").Images.Count);
        }

        [Test]
        public void ClickingTheLinkLaunchesTheConsole()
        {
            string ran = Path.Combine(folder, "ran");
            string script = WriteFile("console.sh", "#!/bin/sh\ntouch '" + ran + "'\n");
            // The script only creates the marker file, and chmod makes it executable so it can be
            // launched.
            Process.Start("chmod", "+x " + script).WaitForExit();

            Raise(Field<Label>(Host(script), "NCConsoleLabel"), "OnClick");

            // The launch runs in another process, so this polls up to 50 times at 100 ms, about 5
            // seconds in total.
            for (int wait = 0; wait < 50 && !File.Exists(ran); wait++)
                Thread.Sleep(100);
            Assert.IsTrue(File.Exists(ran));
        }

        [Test]
        public void HoverUnderlinesTheLinkAndLeavingMakesItRegular()
        {
            Label link = Field<Label>(Host(null), "NCConsoleLabel");

            // Hover switches the font to underline, and leaving switches it back to regular.
            Raise(link, "OnMouseHover");
            Assert.AreEqual(FontStyle.Underline, link.Font.Style);

            Raise(link, "OnMouseLeave");
            Assert.AreEqual(FontStyle.Regular, link.Font.Style);
        }
    }
}
