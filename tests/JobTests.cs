using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace SEMIG71.Tests
{
    public class StartTests : FormTestBase
    {
        [Fact]
        public void FirstStartWritesTheDefaultsAndRunsAsDemo()
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            using (SEMIG71Form form = Show(new SEMIG71Form()))
            {
                Assert.Equal("SEMI-G71 software data initialized.", Log(form));
                Assert.Equal("Demo", Find<TextBox>(form, "LicenseTextBox").Text);
                Assert.Equal("600", Find<ComboBox>(form, "ResolutionComboBox").Text);
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
                {
                    Assert.Equal(1, key.GetValue("Resolution"));
                    Assert.Equal(0, key.GetValue("ExportFormat"));
                }
            }
        }
    }

    public class LicenseTests : FormTestBase
    {
        [Theory]
        [InlineData("0123456789ABCDEFGHIJKLMNOP--Wrong Licensee Ltd")]
        [InlineData("TOO-SHORT-TO-BE-A-CODE")]
        public void AStoredWrongCodeStillStartsAsDemo(string code)
        {
            Start().Close();
            using (LicenseForm dialog = Show(new LicenseForm()))
            {
                Find<TextBox>(dialog, "LicenseCodeTextBox").Text = code;
                Click(dialog, "LicenseCancelButton");
                Assert.Equal(string.Empty, Registry.GetValue(@"HKEY_CURRENT_USER\" + KeyPath, "LicenseCode", null));
            }
            using (LicenseForm dialog = Show(new LicenseForm()))
            {
                Find<TextBox>(dialog, "LicenseCodeTextBox").Text = code;
                Click(dialog, "LicenseOKButton");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal(code, Registry.GetValue(@"HKEY_CURRENT_USER\" + KeyPath, "LicenseCode", null));

            using (SEMIG71Form form = Show(new SEMIG71Form()))
            {
                Assert.Equal("Demo", Find<TextBox>(form, "LicenseTextBox").Text);
                Assert.True(Find<Button>(form, "LicenseButton").Visible);
            }
        }
    }

    public class PreviewTests : FormTestBase
    {
        [Fact]
        public void RefreshDrawsTheLabelOnlyFromValidData()
        {
            using (SEMIG71Form form = Start())
            {
                TextBox partNo = Find<TextBox>(form, "PartsNoTextBox");
                PictureBox preview = Find<PictureBox>(form, "SEMIG71PictureBox");
                string part = partNo.Text;

                partNo.Text = string.Empty;
                Click(form, "RefreshButton");
                Assert.Equal("Part No. is incorrect.", Log(form));
                Assert.Null(preview.Image);

                partNo.Text = part;
                Click(form, "RefreshButton");
                Assert.Equal("SEMI-G71 barcode label generated successfully.", Log(form));
                Assert.NotNull(preview.Image);
            }
        }

        [Theory]
        [InlineData("PartsNoTextBox", "", "Part No. is incorrect.")]
        [InlineData("PartsNoTextBox", "P1234567890123456", "Part No. is incorrect.")]
        [InlineData("LotNoTextBox", "1", "Lot No. is incorrect")]
        [InlineData("QuantityTextBox", "", "Quantity data is incorrect.")]
        [InlineData("ProductionDateTextBox", "D20103", "Production Date is incorrect.")]
        [InlineData("ProductionDateTextBox", "X201031", "Production Date is incorrect.")]
        [InlineData("ProductionDateTextBox", "D20A031", "Production Date is incorrect.")]
        public void RefreshRefusesDataOutsideTheRules(string field, string value, string message)
        {
            using (SEMIG71Form form = Start())
            {
                Find<TextBox>(form, field).Text = value;
                Click(form, "RefreshButton");
                Assert.Equal(message, Log(form));
                Assert.Null(Find<PictureBox>(form, "SEMIG71PictureBox").Image);
            }
        }
    }

    public class ExportTests : FormTestBase
    {
        [Theory]
        [InlineData(1, 0, "P1234567890.png", 6960, 2436)]
        [InlineData(0, 1, "P1234567890.jpg", 3480, 1218)]
        public void ExportWritesTheLabelAtTheDpiShownAtStart(int resolution, int format, string file, int width, int height)
        {
            using (SEMIG71Form form = Start(resolution, format))
            {
                Click(form, "ExportButton");
                string path = Path.Combine(Folder, file);
                Assert.Equal(path + " exported successfully.", Log(form).Replace('\\', '/'));
                using (Image image = Image.FromFile(path))
                {
                    Assert.Equal(new Size(width, height), image.Size);
                }
            }
        }

        [Fact]
        public void SvgInDemoHoldsOnlyTheSvgTags()
        {
            using (SEMIG71Form form = Start(0, 2))
            {
                Click(form, "ExportButton");
                Assert.Matches(@"^<svg [^>]*>\s*</svg>$", File.ReadAllText(Path.Combine(Folder, "P1234567890.svg")));
            }
        }

        [Fact]
        public void InvalidDataWritesNothing()
        {
            using (SEMIG71Form form = Start(0))
            {
                Find<TextBox>(form, "LotNoTextBox").Text = string.Empty;
                Click(form, "ExportButton");
                Assert.Equal("Please check your data.", Log(form));
                Assert.Empty(Directory.GetFiles(Folder));
            }
        }

        [Fact]
        public void APartNoWithoutTheLeadingPIsWrittenWithIt()
        {
            using (SEMIG71Form form = Start(0))
            {
                Find<TextBox>(form, "PartsNoTextBox").Text = "1234";
                Click(form, "ExportButton");
                Assert.Equal(new[] { Path.Combine(Folder, "P1234.png") }, Directory.GetFiles(Folder));
            }
        }
    }

    public class SettingsTests : FormTestBase
    {
        [Fact]
        public void PickedDpiAndFormatAreShownAtTheNextStart()
        {
            using (SEMIG71Form form = Start())
            {
                Find<ComboBox>(form, "ResolutionComboBox").SelectedIndex = 2;
                Find<ComboBox>(form, "FormatComboBox").SelectedIndex = 1;
                form.Close();
            }
            using (SEMIG71Form form = Show(new SEMIG71Form()))
            {
                Assert.Equal("1200", Find<ComboBox>(form, "ResolutionComboBox").Text);
                Assert.Equal("JPG", Find<ComboBox>(form, "FormatComboBox").Text);
                Assert.Equal(Folder, Find<TextBox>(form, "ExportFolderTextBox").Text);
            }
        }
    }

    public class SupplierFieldTests : FormTestBase
    {
        [Fact]
        public void TypedLinesShowBesideTheLogoAndAreExported()
        {
            using (SEMIG71Form form = Start(0))
            {
                string path = Path.Combine(Folder, "P1234567890.png");
                byte[] withoutLine3 = null;
                for (int line = 1; line <= 3; line++)
                {
                    if (line == 3)
                    {
                        Click(form, "ExportButton");
                        withoutLine3 = File.ReadAllBytes(path);
                    }
                    Find<TextBox>(form, "Line" + line + "TextBox").Text = "Text of line " + line;
                    Assert.Equal("Text of line " + line, Find<Label>(form, "Line" + line + "Label").Text);
                }
                Click(form, "ExportButton");
                Assert.NotEqual(withoutLine3, File.ReadAllBytes(path));
            }
        }
    }
}
