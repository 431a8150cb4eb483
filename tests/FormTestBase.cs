using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The forms share the registry key and the static export DPI, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SEMIG71.Tests
{
    /// <summary>
    /// Starts SEMIG71Form as Program does, with its settings stored beforehand as Browse and
    /// closing store them, and an export folder of its own.
    /// </summary>
    public abstract class FormTestBase : IDisposable
    {
        protected const string KeyPath = @"SOFTWARE\Pelsania\SEMIG71";
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "semig71-" + Guid.NewGuid().ToString("N"));

        protected FormTestBase()
        {
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }

        protected SEMIG71Form Start(int resolution = 1, int format = 0, string licenseCode = "")
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue("Resolution", resolution, RegistryValueKind.DWord);
                key.SetValue("ExportFormat", format, RegistryValueKind.DWord);
                key.SetValue("ExportFolder", Folder, RegistryValueKind.String);
                key.SetValue("LicenseCode", licenseCode, RegistryValueKind.String);
            }
            return Show(new SEMIG71Form());
        }

        protected static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        protected static string Log(Form form)
        {
            return Find<TextBox>(form, "LogTextBox").Text;
        }

        protected static void Click(Form form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }
    }
}
