/*
 * Builds a product label from part, lot, quantity and date values: three barcode rows plus a
 * movable logo and three text lines, exported as PNG, JPEG or SVG at a chosen resolution. The
 * constructor loads settings from the current user's registry key, fills in default values and
 * checks the stored license code; until that check passes, the readable text under each barcode
 * starts with DEMO. Refresh and Export both run CheckData first, which normalizes the text boxes
 * into fields. DrawBarcode then draws a scaled preview of the barcode rows only, while
 * DrawBarcodeDPI draws the whole label at export scale and writes the file. The logo and text
 * lines are placed by dragging on the left part of the form, and their screen positions and sizes
 * are converted to label units at export time; the settings are saved again when the form closes.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Drawing;
using PelsaNiaLicense;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections;
using CRUFLBCSNet.Common;
using CRUFLBCSNet.Encoder.OneD;
using CsPotrace;
using SkiaSharp;

namespace SEMIG71
{
	public partial class SEMIG71Form : Form
	{
        #region Data Declaration
        /// <summary>
        /// Label lengths in millimetres, going by the pixels-per-millimetre note on fPPI:
        /// multiplying by fPPI gives preview pixels and multiplying by fDPI gives export pixels.
        /// fSup is the width of the logo and text area at the left of the exported label, so every
        /// barcode row starts at fSup + fQ1 = 45.
        /// </summary>
        private static float fSup = 40f;
        /// <summary>
        /// Width of the preview surface, fCus * fPPI = 744 pixels. The exported width fL is fSup +
        /// fCus, so the barcode area sits right after the 40-unit logo area.
        /// </summary>
        private static float fCus = 80f;
        /// <summary>
        /// Exported image width in label units, for example 120 * 58 = 6960 pixels at resolution
        /// index 1.
        /// </summary>
        private static float fL = 120f;
        /// <summary>
        /// Horizontal offset of every barcode row within its area, in both preview and export.
        /// </summary>
        private static float fQ1 = 5.0f;
        private static float fQ2 = 6.375f;
        private static float fBL = 68.625f; // Factor 1 per Box/Barcode Length
        /// <summary>
        /// Exported image height is fW * fDPI. DrawSupplierField maps 240 screen pixels of vertical
        /// layout onto fW, and the preview surface uses fW - 2 for its height.
        /// </summary>
        private static float fW = 42.0f;
        /// <summary>
        /// Top offset of the first row: fM in the export, but twice fM in the preview.
        /// </summary>
        private static float fM = 2.0f;
        /// <summary>
        /// Height set aside for the readable text above each bar row. DrawFixedLinear grows the
        /// font until its cap height goes past this height in pixels.
        /// </summary>
        private static float fH = 3.0f;
        /// <summary>
        /// Gap between the readable text and the bars. The row pitch is fH + fBH + 2 * fS = 13
        /// units.
        /// </summary>
        private static float fS = 1.0f;
        /// <summary>
        /// Height of every bar, 8 * 9.3 = 74.4 pixels in the preview.
        /// </summary>
        private static float fBH = 8.0f;
        private static float fPPI = 9.3f; // 2362.0 pixels over 254 mm(10 inches) = 9.3 pixles/mm
        /// <summary>
        /// Export scale, replaced by the resolution handler with 29, 58, 116 or 232. Each step
        /// doubles the previous one, so a higher index quadruples the pixel count.
        /// </summary>
        private static float fDPI = 29f;
        private static float _hrTextHeight = SEMIG71Form.fH;

        /// <summary>
        /// Grab point of the last left-button press on the logo or on any of the three labels, in
        /// that control's own coordinates. Every MouseDown handler writes it before its own drag,
        /// so the four drags share this one field.
        /// </summary>
        private System.Drawing.Point MouseDownLocation;
        /// <summary>
        /// Edge flags for resizing the logo. SEMIG71Form_MouseMove sets one when the pointer
        /// reaches a logo edge and clears all four together once a move arrives with no button
        /// pressed.
        /// </summary>
        private bool bBeginResizeRight = false;
        private bool bBeginResizeDown = false;
        private bool bBeginResizeTop = false;
        private bool bBeginResizeLeft = false;

        /// <summary>
        /// Tolerance in pixels on each side of a logo edge, giving a detection band 2 * nDif + 1 =
        /// 7 pixels wide.
        /// </summary>
        private const int nDif = 3;

        /// <summary>
        /// strCusFont is the family for the readable text under the barcodes. strFont comes from
        /// the Font dialog and is used for the three draggable lines, both on screen and in the
        /// export.
        /// </summary>
        string strCusFont = "Arial";
        string strFont = "Arial";
        string strFontStyle = "Normal";
        bool bFontStrikeOut = false;
        bool bFontUnderlined = false;
        bool bFontBold = false;
        bool bFontItalic = false;
        /// <summary>
        /// Size from the Font dialog. It applies only to the on-screen labels, because exported
        /// text size comes from label height. fCusPointSize is the starting size that
        /// DrawFixedLinear grows for the barcode text.
        /// </summary>
        float fPointSize = 10.0f;
        float fCusPointSize = 3.0f;

        /// <summary>
        /// A wide element is drawn 2.5 times as wide as a narrow one. The same ratio is passed to
        /// GetNWSize.
        /// </summary>
        const float _nwRatio = 2.5f;
        /// <summary>
        /// Default values that the constructor puts into the text boxes. They already pass
        /// CheckData: the part starts with P, the lot with 1T, the quantity has 7Q and exactly nine
        /// characters, and the date is D plus six digits.
        /// </summary>
        string strPartNo = "P1234567890";
        string strLotNo = "1T1234567890";
        string strQuantity = "7Q1234567";
        string strProductionDate = "D201031";

        float _pixel = 0.25f; // 1 pixel = 1/4 mm = 0.25mm

        /// <summary>
        /// Preview-only factor in the canvas scale of DrawBarcode, 0.4 of the full fPPI size.
        /// </summary>
        const float fCoefficient = 0.4f;
        FontFamily _fontfamily;
        FontStyle _fontstyle;

        string strLicenseCode = string.Empty;
        /// <summary>
        /// Stays true unless ValidateLicense returns 1 in the constructor. Both draw paths read it
        /// to put DEMO in the readable text, and the SVG export reads it to decide which text to
        /// write.
        /// </summary>
        bool bDemo = true;
        string strLogoFileName = "dummy-logo.png";

        /// <summary>
        /// Number of screen pixels that match fSup units across and fW units down when logo and
        /// label positions are converted for export. The value 240 matches the preview box, whose
        /// left edge is at x 240 and whose height is 240.
        /// </summary>
        float fSupWidth = 240.0f;
        float fSupHeight = 240.0f;
        /// <summary>
        /// Export folder, replaced by the registry value in GetRegistryValue or by the Browse
        /// dialog.
        /// </summary>
        string strFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// nResolution indexes the DPI list, where the default 1 gives fDPI 58. nFormat indexes the
        /// format list: 0 PNG, 1 JPG, 2 SVG. Both are saved on close.
        /// </summary>
        int nResolution = 1;
        int nFormat = 0;

        //Declare the bool array as a Global variable
        bool[,] Matrix;
        //Declare A ListOfCurves of ArrayLists of points where each ArrayList is a seperate curve as a Global variable
        ArrayList ListOfCurveArray;
        #endregion Data Declaration

        #region Constructor/Destructor
        /// <summary>
        /// The order of steps matters here. Settings load first, then the controls are filled from
        /// them, and only then is the license checked. This also brings the label fonts and sizes
        /// up to date before the first drag or export.
        /// </summary>
        public SEMIG71Form()
		{
			InitializeComponent();
            // This has to run before the combo boxes, the folder box and ValidateLicense, because
            // it loads nResolution, nFormat, strFolder and strLicenseCode, which they all read.
            GetRegistryValue();

            // Button Setup
            RefreshButton.BackColor = System.Drawing.Color.Green;
            ExportButton.BackColor = System.Drawing.Color.Green;

            // Initial Barcode Data Set-up
            Line1TextBox.Text = "Company Name";
            Line2TextBox.Text = "Vendor ID";
            // Setting the Line text boxes has already copied their text into the labels through
            // TextChanged. These lines copy it again, and Line3Label takes the empty text of the
            // third box.
            Line1Label.Text = Line1TextBox.Text;
            Line2Label.Text = Line2TextBox.Text;
            Line3Label.Text = Line3TextBox.Text;
            PartsNoTextBox.Text = strPartNo;
            LotNoTextBox.Text = strLotNo;
            QuantityTextBox.Text = strQuantity;
            ProductionDateTextBox.Text = strProductionDate;

            // Registry values must be valid indices: 0 to 3 here and 0 to 2 for the format list.
            // ComboBox throws ArgumentOutOfRangeException for any other value, and the form would
            // then fail to construct.
            ResolutionComboBox.SelectedIndex = nResolution;
            FormatComboBox.SelectedIndex = nFormat;
            ExportFolderTextBox.Text = strFolder;
            // Applies the default Arial 10 style. Because the labels AutoSize, this also sets the
            // Width and Height that the export later reads.
            UpdateLabels();

            // ValidateLicense returns 1 or 0. Only 1 unlocks full output; 0 keeps demo mode and
            // marks the box red.
            int nvalidation = ValidateLicense();
            if ( nvalidation == 1)
            {
                // Shows the code from index 28 on, the same part that ValidateLicense hashed. A
                // result of 1 means the length is above 30, so this Substring stays in range.
                LicenseTextBox.Text = "Licensed To: " + strLicenseCode.Substring(28);
                LicenseTextBox.BackColor = System.Drawing.Color.Green;
                LicenseButton.Enabled = false;
                LicenseButton.Visible = false;
                bDemo = false;
            }
            else if (nvalidation == 0)
            {
                LicenseTextBox.Text = "Demo";
                LicenseTextBox.BackColor = System.Drawing.Color.Red;
            }

        }
        #endregion Constructor/Destructor

        #region Popups
        /// <summary>
        /// Reads the four settings, or writes them on a first run. The result is always true, and
        /// the constructor does not look at it.
        /// </summary>
        private bool GetRegistryValue()
        {
            // A missing key or value gives null on .NET and the null default on Mono, so null marks
            // a first run. On a first run all four values are written with the current defaults,
            // including an empty license code.
            object o = Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "LicenseCode", null);
            if (o == null)
            {
                Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "Resolution", nResolution, RegistryValueKind.DWord);
                Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "ExportFormat", nFormat, RegistryValueKind.DWord);
                Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "ExportFolder", strFolder, RegistryValueKind.String);
                Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "LicenseCode", strLicenseCode, RegistryValueKind.String);
                LogTextBox.Text = "SEMI-G71 software data initialized.";
            }
            else
            {
                // A missing value falls back to the given default, 0 or empty, before it is
                // parsed. A DWord comes back as an int, so ToString followed by int.Parse returns
                // the same number; a value that does not parse throws inside the constructor.
                nResolution = int.Parse(Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "Resolution", 0).ToString());
                nFormat = int.Parse(Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "ExportFormat", 0).ToString());
                strFolder = Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "ExportFolder", string.Empty).ToString();
                strLicenseCode = Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "LicenseCode", string.Empty).ToString();
                LogTextBox.Text = "SEMI-G71 software data retrieved.";
            }

            return true;
        }

        /// <summary>
        /// Saves resolution, format and folder. In this file the license code is written only by
        /// SetLicenseCode, so closing the form leaves a stored code as it is.
        /// </summary>
        private void SetRegistryValue()
        {
            Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "Resolution", nResolution, RegistryValueKind.DWord);
            Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "ExportFormat", nFormat, RegistryValueKind.DWord);
            Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "ExportFolder", strFolder, RegistryValueKind.String);
        }
        /// <summary>
        /// Builds one FontStyle from the four flags saved by FontButton_Click and applies it, with
        /// strFont and fPointSize, to the three draggable labels. Each label gets its own Font
        /// object.
        /// </summary>
        private void UpdateLabels()
        {
            FontFamily fontfamily = new FontFamily(strFont);
            FontStyle fontstyle = FontStyle.Regular;
            if (bFontUnderlined)
                fontstyle |= FontStyle.Underline;
            if (bFontStrikeOut)
                fontstyle |= FontStyle.Strikeout;
            if (bFontBold)
                fontstyle |= FontStyle.Bold;
            if (bFontItalic)
                fontstyle |= FontStyle.Italic;
            if (!bFontUnderlined && !bFontStrikeOut && !bFontBold && !bFontItalic)
                fontstyle |= FontStyle.Regular;

            Line1Label.Font = new System.Drawing.Font(fontfamily, fPointSize, fontstyle);
            Line2Label.Font = new System.Drawing.Font(fontfamily, fPointSize, fontstyle);
            Line3Label.Font = new System.Drawing.Font(fontfamily, fPointSize, fontstyle);
        }

        /// <summary>
        /// Returns 1 when the first 26 characters of the stored code equal the first 26 characters
        /// of a hash of its text from index 28 on, and 0 otherwise. Characters 26 and 27 are not
        /// compared. For example, in a 40-character code, characters 0 to 25 are checked against
        /// the hash of characters 28 to 39. A null, empty or 30-character-or-shorter code returns 0
        /// before any Substring call.
        /// </summary>
        private int ValidateLicense()
        {
            if (strLicenseCode == null || strLicenseCode == string.Empty || strLicenseCode.Length <= 30)
                return 0;
            string strCheck = strLicenseCode.Substring(0, 26);
            string strLicensee = strLicenseCode.Substring(28);
            string HashCode = LicenseManager.Regcode.HashEncode(strLicensee, "LICENSE_SALT", "1", 36);
            string strHashCode = HashCode.Substring(0, 26);

            int i = strCheck.CompareTo(strHashCode);
            if (i == 0)
            {
                return 1; // Valid License
            }
            else
            {
                return 0; // Invalid License
            }
        }

        /// <summary>
        /// Static, so it needs no form instance. It only stores the code, and ValidateLicense reads
        /// the stored code in the constructor, so a new code takes effect at the next start.
        /// </summary>
        public static void SetLicenseCode(string strLicenseCode)
        {
            Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Pelsania\\SEMIG71\\", "LicenseCode", strLicenseCode, RegistryValueKind.String);
        }
        #endregion

        #region LogoPictureBox Event Handler
        /// <summary>
        /// Records where the logo was grabbed, for LogoPictureBox_MouseMove. Only the left button
        /// starts a drag.
        /// </summary>
        private void LogoPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
            }
        }

        /// <summary>
        /// While the left button is held, this moves the logo so the grab point stays under the
        /// pointer. The event position is relative to the logo, so the new Left is e.X + Left -
        /// MouseDownLocation.X; for example Left 12, a grab at x 5 and the pointer at x 20 give
        /// Left 27. In bounds, each axis moves only if its new value stays in range. Out of bounds,
        /// the logo snaps to the edge that CheckCoordinates reports.
        /// </summary>
        private void LogoPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The classification uses the current position, before this move, so a move that
                // would cross an edge is refused here and snapping only happens once the logo is
                // already outside the area.
                int nResult = CheckCoordinates(LogoPictureBox.Location.X, LogoPictureBox.Location.Y, LogoPictureBox.Width, LogoPictureBox.Height);
             
                if (nResult == 0) // Normal
                {
                    // Left must stay above 0 and below the preview box's x minus the logo width.
                    // With the designer size that is 240 - 101 = 139.
                    if (e.X + LogoPictureBox.Left - MouseDownLocation.X > 0)
                    {
                        if ((e.X + LogoPictureBox.Left - MouseDownLocation.X) < (SEMIG71PictureBox.Location.X - LogoPictureBox.Width))
                        {
                            LogoPictureBox.Left = e.X + LogoPictureBox.Left - MouseDownLocation.X;
                        }
                    }
                    // Both vertical limits are strict: Top must be above 220 and below 220 + 240 -
                    // height. For a height of 70 that allows 221 to 389.
                    if (e.Y + LogoPictureBox.Top - MouseDownLocation.Y > SEMIG71PictureBox.Location.Y)
                    {
                        if ((e.Y + LogoPictureBox.Top - MouseDownLocation.Y) < (SEMIG71PictureBox.Location.Y + SEMIG71PictureBox.Height - LogoPictureBox.Height))
                        {
                            LogoPictureBox.Top = e.Y + LogoPictureBox.Top - MouseDownLocation.Y;
                        }
                    }
                    LogTextBox.Text = "x=" + LogoPictureBox.Location.X.ToString() + " : y=" + LogoPictureBox.Location.Y.ToString();
                }
                else if (nResult == 1) // Left
                {
                    // Snaps to x 1 rather than 0, so the next CheckCoordinates call sees x >= 0
                    // and the normal branch takes over again.
                    LogoPictureBox.Left = 1;
                    LogoPictureBox.Top = e.Y + LogoPictureBox.Top - MouseDownLocation.Y;
                }
                else if (nResult == 2) // Right
                {
                    // Snaps the logo's right edge to the preview box's left edge. Top still
                    // follows the pointer without limits in this branch.
                    LogoPictureBox.Left = SEMIG71PictureBox.Location.X - LogoPictureBox.Width;
                    LogoPictureBox.Top = e.Y + LogoPictureBox.Top - MouseDownLocation.Y;
                }
                else if (nResult == 3) // Top
                {
                    LogoPictureBox.Left = e.X + LogoPictureBox.Left - MouseDownLocation.X;
                    LogoPictureBox.Top = SEMIG71PictureBox.Location.Y;
                }
                else // Bottom
                {
                    LogoPictureBox.Left = e.X + LogoPictureBox.Left - MouseDownLocation.X;
                    // Snaps the logo's bottom to the top of the log box, at y 475 in the designer
                    // layout.
                    LogoPictureBox.Top = LogTextBox.Location.Y - LogoPictureBox.Height;
                }
            }
        }

        /// <summary>
        /// Replaces the logo with a PNG or JPEG that the user picks. Cancelling the dialog keeps
        /// the current image, and the dialog is disposed when the using block ends.
        /// </summary>
        private void LogoPictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            using (OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                // Set the dialog properties.
                fileDialog.InitialDirectory = "c:\\";
                fileDialog.Filter = "PNG files (*.png)|*.png|JPeg Files (*.jpg)|*.jpg";
                fileDialog.FilterIndex = 2;
                fileDialog.RestoreDirectory = true;

                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    strLogoFileName = fileDialog.FileName;
                    // Image.FromFile keeps the file open while the image is in use, so the previous
                    // logo is disposed to release its file. The file filter index 2 preselects JPEG.
                    LogoPictureBox.Image?.Dispose();
                    LogoPictureBox.Image = Image.FromFile(strLogoFileName);
                }
            }
        }

        /***
         * SEMI-G71 form mouse event handler
         ***/
        private void SEMIG71Form_MouseMove(object sender, MouseEventArgs e)
        {
            // Resizes the logo by dragging its edges. The form gets these moves only while the
            // pointer is over the form itself, so each edge is found in a band nDif pixels to
            // either side of it; a logo at x 12 with width 101 has a right-edge band from x 110 to
            // 116. The first move into a band sets that edge's flag and returns without resizing.
            // Later moves with the left button then resize. The checks run in the order right,
            // bottom, left, top, and each returns after setting its flag, so a corner sets only
            // one edge per move.
            if (!bBeginResizeRight)
            {
                if (e.X >= LogoPictureBox.Location.X + LogoPictureBox.Size.Width - nDif
                    && e.X <= LogoPictureBox.Location.X + LogoPictureBox.Size.Width + nDif
                    && e.Y >= LogoPictureBox.Top - nDif && e.Y <= LogoPictureBox.Bottom + nDif)
                {
                    Cursor.Current = Cursors.SizeWE;
                    bBeginResizeRight = true;
                    return;
                }
            }

            if (!bBeginResizeDown)
            {
                if (e.Y >= LogoPictureBox.Location.Y + LogoPictureBox.Size.Height - nDif
                    && e.Y <= LogoPictureBox.Location.Y + LogoPictureBox.Size.Height + nDif
                    && e.X >= LogoPictureBox.Left - nDif && e.X <= LogoPictureBox.Right + nDif)
                {
                    Cursor.Current = Cursors.SizeNS;
                    bBeginResizeDown = true;
                    return;
                }
            }

            if (!bBeginResizeLeft)
            {
                if (e.X >= LogoPictureBox.Location.X - nDif
                    && e.X <= LogoPictureBox.Location.X + nDif
                    && e.Y >= LogoPictureBox.Top - nDif && e.Y <= LogoPictureBox.Bottom + nDif)
                {
                    Cursor.Current = Cursors.SizeWE;
                    bBeginResizeLeft = true;
                    return;
                }
            }

            if (!bBeginResizeTop)
            {
                if (e.Y >= LogoPictureBox.Location.Y - nDif
                    && e.Y <= LogoPictureBox.Location.Y + nDif
                    && e.X >= LogoPictureBox.Left - nDif && e.X <= LogoPictureBox.Right + nDif)
                {
                    Cursor.Current = Cursors.SizeNS;
                    bBeginResizeTop = true;
                    return;
                }
            }

            // Only one flagged edge is applied per move, in the same order as the checks. The
            // right and bottom edges change size only; the left and top edges also move the logo
            // so that the opposite edge stays where it was.
            if (bBeginResizeRight
                && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                LogoPictureBox.Width = e.Location.X - LogoPictureBox.Location.X;
            }
            else if (bBeginResizeDown
                && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                LogoPictureBox.Height = e.Location.Y - LogoPictureBox.Location.Y;
            }
            else if (bBeginResizeLeft
                && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The new width keeps the right edge fixed. Example: x 12, width 101 and the
                // pointer at x 5 give width 108 at x 5, and the right edge stays at 113.
                LogoPictureBox.Width = LogoPictureBox.Location.X + LogoPictureBox.Width - e.Location.X;
                LogoPictureBox.Location = new Point(e.Location.X, LogoPictureBox.Location.Y);
            }
            else if (bBeginResizeTop
                && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Same rule as the left edge, applied vertically, so the bottom edge stays where
                // it was.
                LogoPictureBox.Height = LogoPictureBox.Location.Y + LogoPictureBox.Height - e.Location.Y;
                LogoPictureBox.Location = new Point(LogoPictureBox.Location.X, e.Location.Y);
            }
        
            // Clears every flag on the first move with no button pressed, so the next resize needs
            // another pass over an edge band.
            if (e.Button == System.Windows.Forms.MouseButtons.None)
            {
                bBeginResizeRight = false;
                bBeginResizeDown = false;
                bBeginResizeLeft = false;
                bBeginResizeTop = false;
            }
        }

        #endregion LogoPictureBox Event Handler
        /// <summary>
        /// Copies the four text boxes into the fields and normalizes them, returning false at the
        /// first value it cannot use. Reading the boxes again matters, because DrawBarcode and
        /// DrawBarcodeDPI overwrite strPartNo and strLotNo with the output of Code39. Without this
        /// step a second Refresh would feed that output back in. Missing prefixes are added rather
        /// than rejected, and the caller may overwrite the log message written here.
        /// </summary>
        private bool CheckData()
        {
            strPartNo = PartsNoTextBox.Text;
            strLotNo = LotNoTextBox.Text;
            strQuantity = QuantityTextBox.Text;
            strProductionDate = ProductionDateTextBox.Text;

            // Check Part Number
            if (strPartNo == string.Empty || strPartNo.Length > 16)
            {
                // Part No. must have 1 to 16 characters. A missing P is added afterwards, so a
                // 16-character entry without it becomes 17 characters long.
                LogTextBox.Text = "Part No. is incorrect.";
                return false;
            }
            else if (strPartNo.Substring(0,1) != "P")
            {
                LogTextBox.Text = "The first character of Part No. should be 'P'.";
                strPartNo = "P" + strPartNo;
            }

            // Check Lot Number.
            if (strLotNo == string.Empty || strLotNo.Length < 2 || strLotNo.Length > 14)
            {
                // Lot No. must have 2 to 14 characters. The length test comes before Substring(0,
                // 2), so that call stays in range. A missing 1T is added, so 12345 becomes
                // 1T12345.
                LogTextBox.Text = "Lot No. is incorrect";
                return false;
            }
            else if (strLotNo.Substring(0, 2) != "1T")
            {
                LogTextBox.Text = "The first two characters of Lot No. should be '1T'.";
                strLotNo = "1T" + strLotNo;
            }

            // Check Quantity
            if (strQuantity == string.Empty)
            {
                LogTextBox.Text = "Quantity data is incorrect.";
                return false;
            }
            else  if (!strQuantity.StartsWith("7Q", StringComparison.Ordinal))
            {
                // Unlike part and lot, a missing 7Q is added here without any log message.
                strQuantity = "7Q" + strQuantity;
            }

            // Quantity is fixed at nine characters: short values are padded with '-' and long
            // values are cut. Examples: 25 becomes 7Q25 and then 7Q25-----, while 7Q1234567890
            // becomes 7Q1234567.
            while (strQuantity.Length < 9)
            {
                strQuantity = strQuantity + "-";
            }
            strQuantity = strQuantity.Substring(0, 9);

            // Check Production Date
            long ltemp = 0;
            if (strProductionDate == string.Empty || strProductionDate.Length != 7
                || strProductionDate.Substring(0,1) != "D"
                || !long.TryParse(strProductionDate.Substring(1, 6), out ltemp))
            {
                // The date must be exactly seven characters: D followed by six characters that
                // long.TryParse accepts, as in D201031. Length is tested first, so both Substring
                // calls stay in range. The date is checked but never changed.
                LogTextBox.Text = "Production Date is incorrect.";
                return false;
            }
            return true;
        }

        #region Button Event Handling
        /// <summary>
        /// Draws the preview only when CheckData passes; otherwise CheckData's message stays in the
        /// log. On success the message below replaces any prefix notice. It also replaces an
        /// exception text, because DrawBarcode catches its errors and returns normally.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            if (CheckData())
            {
                DrawBarcode();
                LogTextBox.Text = "SEMI-G71 barcode label generated successfully.";
            }
        }

        /// <summary>
        /// Draws one barcode row on a canvas: the readable characters spread evenly across the top,
        /// then the bars below them. Characters are placed one at a time, so their spacing comes
        /// from fBarcodeWidth and not from the font. strToEncode is read as N and W elements that
        /// alternate bar and space, starting with a bar; any other character is skipped and adds no
        /// width. The SVG overload repeats this arithmetic, so a layout change must be made in
        /// both.
        /// </summary>
        private void DrawFixedLinear(SKCanvas canvas, Point startPt, string strToEncode, string strHR, float nwRatio, float fBarcodeWidth, float _barwidth, float BarHeight, float fGapHeight, float _hrTextHeight, float _fCusPointSize, bool bDemo)
        {
            float x = 0;
            // Each character is one step of fBarcodeWidth / (length + 1) after the last, and the
            // first sits two thirds of a step in. Example: width 300 and 11 characters give a step
            // of 25, with the first character at x + 16.67 and the last at x + 266.67.
            float changeInX = fBarcodeWidth / (strHR.Length + 1);
            float xHR = startPt.X + (changeInX * 2.0f / 3.0f);
            float yHR = startPt.Y;

            using (SKPaint p = new SKPaint())
            {
                p.IsAntialias = true;
                p.Color = SKColors.Black;
                p.IsStroke = false;
                p.Typeface = SKTypeface.FromFamilyName(strCusFont);
                p.TextSize = _fCusPointSize;
                // The baseline is set from the starting size, before the loop below grows it. For
                // the preview's first row that is 37 + 3 * 9.3 = 64.9.
                yHR += _fCusPointSize;

                // The size grows one step at a time until the font's cap height goes past
                // _hrTextHeight, so capital letters end up about as tall as the reserved text
                // height.
                while (p.FontMetrics.CapHeight <= _hrTextHeight)
                {
                    p.TextSize++;
                }

                canvas.DrawText(strHR[0].ToString(), xHR, yHR, p);

                for (int i = 1; i < strHR.Length; i++)
                {
                    xHR += changeInX;
                    canvas.DrawText(strHR[i].ToString(), xHR, yHR, p);
                }
            }

            // Bars begin below the text height and the gap. For the preview's first row that is 37
            // + 9.3 + 27.9 = 74.2, and each bar then runs BarHeight downward.
            float newY = startPt.Y + fGapHeight + _hrTextHeight;
            for (int i = 0; i < strToEncode.Length; i++)
            {
                // Even positions are bars and odd positions are spaces; both move x on by their
                // own width. In the preview a narrow element is 0.25 * 9.3 = 2.325 wide and a wide
                // one is 2.5 times that, 5.8125.
                if (i % 2 == 0)
                {
                    if (strToEncode[i] == 'N')
                    {
                        common.DrawRectangle(
                            canvas,
                            startPt.X + x,
                            newY,

                            _barwidth,
                            BarHeight
                            );
                        x = x + _barwidth;
                    }
                    else if (strToEncode[i] == 'W')
                    {
                        common.DrawRectangle(
                            canvas,
                            startPt.X + x,
                            newY,

                            nwRatio * _barwidth,
                            BarHeight
                            );
                        x = x + nwRatio * _barwidth;
                    }
                }
                else
                {
                    if (strToEncode[i] == 'N')
                    {
                        x = x + _barwidth;
                    }
                    else if (strToEncode[i] == 'W')
                    {
                        x = x + nwRatio * _barwidth;
                    }
                }
            }
        }

        /// <summary>
        /// The SKPaint here is used only to find the final text size, which is written as each
        /// element's font-size. No font-family attribute is written.
        /// </summary>
        private void DrawFixedLinear(ref StringBuilder strSVG, Point startPt, string strToEncode, string strHR, float nwRatio, float fBarcodeWidth, float _barwidth, float BarHeight, float fGapHeight, float _hrTextHeight, float _fCusPointSize, bool bDemo)
        {
            float x = 0;
            // Same layout as the canvas version, emitted as SVG text and rect elements.
            // AppendFormat uses the invariant culture, so the coordinates always have a decimal point.
            float changeInX = fBarcodeWidth / (strHR.Length + 1);
            float xHR = startPt.X + (changeInX * 2.0f / 3.0f);
            float yHR = startPt.Y;

            // Draw Human Readable Text
            using (SKPaint p = new SKPaint())
            {
                p.IsAntialias = true;
                p.Color = SKColors.Black;
                p.IsStroke = false;
                p.Typeface = SKTypeface.FromFamilyName(strCusFont);
                p.TextSize = _fCusPointSize;
                yHR += _fCusPointSize;

                while (p.FontMetrics.CapHeight <= _hrTextHeight)
                {
                    p.TextSize++;
                }
                // Each character becomes its own text element at its computed x, so the SVG keeps
                // the same character spacing as the canvas version.
                strSVG.AppendFormat(CultureInfo.InvariantCulture, "<text x=\"{0}\" y=\"{1}\" font-size=\"{2}\">{3}</text>\r\n", xHR, yHR, p.TextSize, strHR[0].ToString());
                for (int i = 1; i < strHR.Length; i++)
                {
                    xHR += changeInX;
                    strSVG.AppendFormat(CultureInfo.InvariantCulture, "<text x=\"{0}\" y=\"{1}\" font-size=\"{2}\">{3}</text>\r\n", xHR, yHR, p.TextSize, strHR[i].ToString());
                }
            }

            float newY = startPt.Y + fGapHeight + _hrTextHeight;
            for (int i = 0; i < strToEncode.Length; i++)
            {
                if (i % 2 == 0)
                {
                    if (strToEncode[i] == 'N')
                    {
                        strSVG.AppendFormat(CultureInfo.InvariantCulture, "<rect x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{3}\" style=\"fill:black; stroke:black;\" />\r\n", startPt.X + x, newY, _barwidth, BarHeight);
                        x = x + _barwidth;
                    }
                    else if (strToEncode[i] == 'W')
                    {
                        strSVG.AppendFormat(CultureInfo.InvariantCulture, "<rect x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{3}\" style=\"fill:black; stroke:black;\" />\r\n", startPt.X + x, newY, nwRatio * _barwidth, BarHeight);
                        x = x + nwRatio * _barwidth;
                    }
                }
                else
                {
                    if (strToEncode[i] == 'N')
                    {
                        x = x + _barwidth;
                    }
                    else if (strToEncode[i] == 'W')
                    {
                        x = x + nwRatio * _barwidth;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the logo and the three text lines to the SVG. The logo is saved as PNG bytes,
        /// reduced to a bool matrix, traced into curves and appended as markup at its converted
        /// position. Each text line then follows as one escaped text element per character. A
        /// screen x becomes x / fSupWidth * fSup * fDPI, and a screen y, measured from the top of
        /// the preview box, becomes y / fSupHeight * fW * fDPI.
        /// </summary>
        private void DrawSupplierField(ref StringBuilder _strSVG)
        {
            float _newWidth = 0;
            float _left = 0;
            float _top = 0;
            float _newHeight = 0;

            // Image 그리기
            MemoryStream imageStream = new MemoryStream();
            // LogoPictureBox.Image must be set here. It starts with the form's resource image and
            // is replaced only by the double-click handler.
            LogoPictureBox.Image.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);
            Byte[] imageBytes = imageStream.GetBuffer();
            SKBitmap sourceBitmap = SKBitmap.Decode(imageBytes);

            // Example at index 1 (fDPI 58) with the designer size of 101 by 70: 101 / 240 * 40 *
            // 58 = 976.3 and 70 / 240 * 42 * 58 = 710.5, truncated to 976 by 710.
            _newWidth = LogoPictureBox.Width / fSupWidth * fSup * fDPI;
            _newHeight = LogoPictureBox.Height / fSupHeight * fW * fDPI;
            var _imageInfo = new SKImageInfo((int)_newWidth, (int)_newHeight);
            SKBitmap decodedBitmap = sourceBitmap;
            // Resize returns a new bitmap, so the decoded original is disposed after the call. In
            // this overload the resized bitmap only supplies the width and height passed to
            // Export2SVG.
            sourceBitmap = sourceBitmap.Resize(_imageInfo, SKBitmapResizeMethod.Box);
            decodedBitmap.Dispose();
            // Position example: a logo at (12, 228) with the preview box top at 220 gives x = 12 /
            // 240 * 40 * 58 = 116 and y = 8 / 240 * 42 * 58 = 81.2.
            _left = LogoPictureBox.Left / fSupWidth * fSup * fDPI;
            _top = (LogoPictureBox.Top - SEMIG71PictureBox.Location.Y) / fSupHeight * fW * fDPI;

            SKColor fillcolor = SKColors.White;
            SKPaint sKPaint = new SKPaint();
            sKPaint.Color = fillcolor;
            sKPaint.FilterQuality = SKFilterQuality.High;
            // The stream-backed bitmap is copied into _Bitmap, so _Bitmap stays usable after the
            // memory stream and its source bitmap are disposed.
            Bitmap _Bitmap;
            using (var ms = new MemoryStream(imageBytes))
            using (var _streamBitmap = new System.Drawing.Bitmap(ms))
            {
                _Bitmap = new System.Drawing.Bitmap(_streamBitmap);
            }

            // Convert Bitmap image to Group of Curves(Points)
            ListOfCurveArray = new ArrayList();
            // curveoptimizing is a static setting of the tracer. The Matrix and ListOfCurveArray
            // fields are replaced on every SVG export.
            CsPotrace.Potrace.curveoptimizing = true;
            Matrix = CsPotrace.Potrace.BitMapToBinary(_Bitmap, 130);
            Potrace.potrace_trace(Matrix, ListOfCurveArray);
            // The converted position and the resized size go to Export2SVG, and its returned
            // markup is appended unchanged.
            var _svg = Potrace.Export2SVG(ListOfCurveArray, _left, _top, sourceBitmap.Width, sourceBitmap.Height);
            _strSVG.Append(_svg);

            SKPaint _paint = new SKPaint()
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Black,
                IsAntialias = true,
                IsStroke = false,
                Typeface = SKTypeface.FromFamilyName(strFont),
                TextSize = fPointSize
            };

            // One text size is used for all three lines: 0.6 of Line1Label's converted height.
            // Example: a height of 15 at fDPI 58 gives 15 / 240 * 42 * 58 * 0.6 = 91.35.
            _paint.TextSize = Line1Label.Height / fSupHeight * fW * fDPI * 0.6f;
            /***
             * Implemeting fPointSize when Resolution is up
             * ***/
            float ftempH = _paint.TextSize;
            // Each baseline is the label's converted top plus the text size, so the text sits
            // below the label's top edge. A line whose box is empty is skipped, which also keeps
            // the division by the text length away from zero.
            if (Line1TextBox.Text != string.Empty)
            {
                _left = Line1Label.Location.X / fSupWidth * fSup * fDPI;
                _top = (Line1Label.Location.Y - SEMIG71PictureBox.Location.Y) / fSupHeight * fW * fDPI;
                _top += ftempH;
                string strTemp = Line1Label.Text;
                // The step between characters is the label's converted width divided by its
                // character count. Example: a width of 90 with 12 characters at fDPI 58 gives 90 /
                // 240 * 40 * 58 / 12 = 72.5.
                _newWidth = Line1Label.Width / fSupWidth * fSup * fDPI / strTemp.Length;

                // SecurityElement.Escape turns XML-special characters such as < and & into
                // entities, so each text element stays well-formed.
                _strSVG.AppendFormat(CultureInfo.InvariantCulture, "<text x=\"{0}\" y=\"{1}\" font-size=\"{2}\">{3}</text>\r\n", _left, _top, _paint.TextSize, System.Security.SecurityElement.Escape(strTemp[0].ToString()));
                for (int i = 1; i < strTemp.Length; i++)
                {
                    _left += _newWidth;
                    _strSVG.AppendFormat(CultureInfo.InvariantCulture, "<text x=\"{0}\" y=\"{1}\" font-size=\"{2}\">{3}</text>\r\n", _left, _top, _paint.TextSize, System.Security.SecurityElement.Escape(strTemp[i].ToString()));
                }
            }
            if (Line2TextBox.Text != string.Empty)
            {
                _left = Line2Label.Location.X / fSupWidth * fSup * fDPI;
                _top = (Line2Label.Location.Y - SEMIG71PictureBox.Location.Y) / fSupHeight * fW * fDPI;
                _top += ftempH;
                string strTemp = Line2Label.Text;
                _newWidth = Line2Label.Width / fSupWidth * fSup * fDPI / strTemp.Length;

                _strSVG.AppendFormat(CultureInfo.InvariantCulture, "<text x=\"{0}\" y=\"{1}\" font-size=\"{2}\">{3}</text>\r\n", _left, _top, _paint.TextSize, System.Security.SecurityElement.Escape(strTemp[0].ToString()));
                for (int i = 1; i < strTemp.Length; i++)
                {
                    _left += _newWidth;
                    _strSVG.AppendFormat(CultureInfo.InvariantCulture, "<text x=\"{0}\" y=\"{1}\" font-size=\"{2}\">{3}</text>\r\n", _left, _top, _paint.TextSize, System.Security.SecurityElement.Escape(strTemp[i].ToString()));
                }
            }
            if (Line3TextBox.Text != string.Empty)
            {
                _left = Line3Label.Location.X / fSupWidth * fSup * fDPI;
                _top = (Line3Label.Location.Y - SEMIG71PictureBox.Location.Y) / fSupHeight * fW * fDPI;
                _top += ftempH;
                string strTemp = Line3Label.Text;
                _newWidth = Line3Label.Width / fSupWidth * fSup * fDPI / strTemp.Length;

                _strSVG.AppendFormat(CultureInfo.InvariantCulture, "<text x=\"{0}\" y=\"{1}\" font-size=\"{2}\">{3}</text>\r\n", _left, _top, _paint.TextSize, System.Security.SecurityElement.Escape(strTemp[0].ToString()));
                for (int i = 1; i < strTemp.Length; i++)
                {
                    _left += _newWidth;
                    _strSVG.AppendFormat(CultureInfo.InvariantCulture, "<text x=\"{0}\" y=\"{1}\" font-size=\"{2}\">{3}</text>\r\n", _left, _top, _paint.TextSize, System.Security.SecurityElement.Escape(strTemp[i].ToString()));
                }
            }
            sourceBitmap.Dispose();
            sKPaint.Dispose();
            _paint.Dispose();
            imageStream.Dispose();
            _Bitmap.Dispose();
        }

        /// <summary>
        /// Raster version of the SVG overload. It uses the same conversions, but draws the resized
        /// logo as a bitmap and each line character with the Font dialog's family. Only that family
        /// carries over from the dialog; the size and the bold, italic and other style flags do
        /// not.
        /// </summary>
        private void DrawSupplierField(SKCanvas _bcsimg)
        {
            float _newWidth = 0;
            float _left = 0;
            float _top = 0;
            float _newHeight = 0;

            // Image 그리기
            MemoryStream imageStream = new MemoryStream();
            LogoPictureBox.Image.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);
            Byte[] imageBytes = imageStream.GetBuffer();

            SKBitmap sourceBitmap = SKBitmap.Decode(imageBytes);

            _newWidth = LogoPictureBox.Width / fSupWidth * fSup * fDPI;
            _newHeight = LogoPictureBox.Height / fSupHeight * fW * fDPI;
            var _imageInfo = new SKImageInfo((int)_newWidth, (int)_newHeight);


            SKBitmap decodedBitmap = sourceBitmap;
            sourceBitmap = sourceBitmap.Resize(_imageInfo, SKBitmapResizeMethod.Box);
            decodedBitmap.Dispose();
            _left = LogoPictureBox.Left / fSupWidth * fSup * fDPI;
            _top = (LogoPictureBox.Top - SEMIG71PictureBox.Location.Y) / fSupHeight * fW * fDPI;

            SKColor fillcolor = SKColors.White;
            SKPaint sKPaint = new SKPaint()
            {
                Color = fillcolor,
                FilterQuality = SKFilterQuality.High
            };
            _bcsimg.DrawBitmap(sourceBitmap, _left, _top, sKPaint);

            SKPaint _paint = new SKPaint()
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Black,
                IsAntialias = true,
                IsStroke = false,
                Typeface = SKTypeface.FromFamilyName(strFont),
                TextSize = fPointSize
            };

            _paint.TextSize = Line1Label.Height / fSupHeight * fW * fDPI * 0.6f;
            /***
             * Implemeting fPointSize when Resolution is up
             * ***/
            float ftempH = _paint.TextSize;
            if (Line1TextBox.Text != string.Empty)
            {
                _left = Line1Label.Location.X / fSupWidth * fSup * fDPI;
                _top = (Line1Label.Location.Y - SEMIG71PictureBox.Location.Y) / fSupHeight * fW * fDPI;
                _top += ftempH;
                string strTemp = Line1Label.Text;
                _newWidth = Line1Label.Width / fSupWidth * fSup * fDPI / strTemp.Length;

                _bcsimg.DrawText(strTemp[0].ToString(), _left, _top, _paint);
                for (int i = 1; i < strTemp.Length; i++)
                {
                    _left += _newWidth;
                    _bcsimg.DrawText(strTemp[i].ToString(), _left, _top, _paint);
                }
            }

            if (Line2TextBox.Text != string.Empty)
            {
                _left = Line2Label.Location.X / fSupWidth * fSup * fDPI;
                _top = (Line2Label.Location.Y - SEMIG71PictureBox.Location.Y) / fSupHeight * fW * fDPI;
                _top += ftempH;
                string strTemp = Line2Label.Text;
                _newWidth = Line2Label.Width / fSupWidth * fSup * fDPI / strTemp.Length;

                _bcsimg.DrawText(strTemp[0].ToString(), _left, _top, _paint);
                for (int i = 1; i < strTemp.Length; i++)
                {
                    _left += _newWidth;
                    _bcsimg.DrawText(strTemp[i].ToString(), _left, _top, _paint);
                }
            }

            if (Line3TextBox.Text != string.Empty)
            {
                _left = Line3Label.Location.X / fSupWidth * fSup * fDPI;
                _top = (Line3Label.Location.Y - SEMIG71PictureBox.Location.Y) / fSupHeight * fW * fDPI;
                _top += ftempH;
                string strTemp = Line3Label.Text;
                _newWidth = Line3Label.Width / fSupWidth * fSup * fDPI / strTemp.Length;

                _bcsimg.DrawText(strTemp[0].ToString(), _left, _top, _paint);
                for (int i = 1; i < strTemp.Length; i++)
                {
                    _left += _newWidth;
                    _bcsimg.DrawText(strTemp[i].ToString(), _left, _top, _paint);
                }
            }
            sourceBitmap.Dispose();
            sKPaint.Dispose();
            _paint.Dispose();
            imageStream.Dispose();
        }

        /// <summary>
        /// Draws the preview of the three barcode rows into SEMIG71PictureBox, without the logo or
        /// the text lines. Each value goes through Code39 with its text passed by ref: the returned
        /// string becomes the bar pattern, and whatever the call leaves in the ref variable becomes
        /// the readable text. GetNWSize fills the width used to space that text.
        /// </summary>
        private void DrawBarcode()
        {
            #region Create Barcode

            string pn = strPartNo;
            string ln = strLotNo;
            // Quantity and date share the third row; 7Q1234567 and D201031 become
            // 7Q1234567D201031.
            string qd = strQuantity + strProductionDate;
            int w1 = 0, w2 = 0, w3 = 0;
            float nGap1 = 1f, nGap2 = 1f, nGap3 = 1f;

            pn = pn.ToUpper();
            strPartNo = Linear.Code39(ref pn).ToUpper();
            Linear.GetNWSize(_nwRatio, strPartNo, 1, ref nGap1);

            ln = ln.ToUpper();
            strLotNo = Linear.Code39(ref ln).ToUpper();
            Linear.GetNWSize(_nwRatio, strLotNo, 1, ref nGap2);

            qd = qd.ToUpper();
            string QD = Linear.Code39(ref qd).ToUpper();
            Linear.GetNWSize(_nwRatio, QD, 1, ref nGap3);
            // Demo mode changes only the readable text. DEMO goes in front and the same number of
            // characters is cut from the end, so the length and spacing stay the same while the
            // bars still use the full pattern. Example: a text of P1234567890 becomes DEMOP123456.
            if (bDemo)
            {
                pn = "DEMO" + pn; pn = pn.Substring(0, pn.Length - 4);
                ln = "DEMO" + ln; ln = ln.Substring(0, ln.Length - 4);
                qd = "DEMO" + qd; qd = qd.Substring(0, qd.Length - 4);
            }
            #endregion

            try
            {
                // Surface size is fCus * fPPI by (fW - 2) * fPPI, which is 744 by 372 pixels.
                using (var _surface = SKSurface.Create(new SKImageInfo((int)(fCus * fPPI), (int)((fW - 2) * fPPI))))
                {
                SKCanvas _bcsimg = _surface.Canvas;

                _bcsimg.Clear(SKColors.White);

                // Scales x by 80 * 9.3 * 0.4 / 480 = 0.62 and y by 42 * 9.3 * 0.4 / 240 = 0.651,
                // using the preview box's 480 by 240 size. Every coordinate below is given in
                // unscaled fPPI pixels.
                _bcsimg.Scale((fCus * fPPI * fCoefficient) / this.SEMIG71PictureBox.Width, (fW * fPPI * fCoefficient) / this.SEMIG71PictureBox.Height);

                // Width for spacing each row's text: the GetNWSize result times a quarter
                // millimetre, in preview pixels, truncated to int.
                w1 = (int)(_pixel * nGap1 * fPPI);
                w2 = (int)(_pixel * nGap2 * fPPI);
                w3 = (int)(_pixel * nGap3 * fPPI);

                // Rows start at x = (int)(5 * 9.3) = 46 and at y 37, 158 and about 279. Each row
                // is fH + fBH + 2 * fS = 13 units below the one before, which is 120.9 pixels.
                DrawFixedLinear(_bcsimg, new Point((int)(fQ1 * fPPI), (int)(fM * fPPI * 2)), strPartNo, pn,
                    _nwRatio, w1, _pixel * fPPI, (fBH * fPPI), (fS * fPPI), (fH * fPPI), fCusPointSize * fPPI, bDemo);
                DrawFixedLinear(_bcsimg, new Point((int)(fQ1 * fPPI), (int)((fM * 2 * fPPI) + (fH * fPPI) + (fBH * fPPI) + (2 * fS * fPPI))), strLotNo, ln,
                    _nwRatio, w2, _pixel * fPPI, (fBH * fPPI), (fS * fPPI), (fH * fPPI), fCusPointSize * fPPI, bDemo);
                DrawFixedLinear(_bcsimg, new Point((int)(fQ1 * fPPI), (int)((fM * 2 * fPPI) + (2 * fH * fPPI) + (2 * fBH * fPPI) + (4 * fS * fPPI))), QD, qd,
                    _nwRatio, w3, _pixel * fPPI, (fBH * fPPI), (fS * fPPI), (fH * fPPI), fCusPointSize * fPPI, bDemo);

                // The snapshot goes through PNG into a GDI+ bitmap and is then copied, so the
                // image shown does not depend on the stream disposed at the end of this block. The
                // previous preview image is disposed before it is replaced.
                using (var image = _surface.Snapshot())
                using (var data = image.Encode(SKEncodedImageFormat.Png, 100))
                using (var mem = new MemoryStream(data.ToArray()))
                using (var decoded = new System.Drawing.Bitmap(mem, false))
                {
                    var bitmap = new System.Drawing.Bitmap(decoded);
                    SEMIG71PictureBox.Image?.Dispose();
                    SEMIG71PictureBox.Image = bitmap;
                }
                }
            }
            catch (Exception e)
            {
                // Any drawing error is shown in a message box and in the log, and the previous
                // preview stays in place.
                MessageBox.Show(e.ToString());
                LogTextBox.Text = e.ToString();
                return;
            }
        }

        /// <summary>
        /// Draws the full label at export scale fDPI and writes it to strFolder. Formats 0 and 1
        /// draw the logo, text lines and rows on a canvas and save the result as PNG or JPEG; 2 and
        /// 3 build the same layout as SVG text. Encoding and the by-ref text work as in
        /// DrawBarcode.
        /// </summary>
        private void DrawBarcodeDPI()
        {
            #region Create Barcode

            string pn = strPartNo;
            string ln = strLotNo;
            string qd = strQuantity + strProductionDate;
            string _strFileName = string.Empty;
            string _strSVG = string.Empty;
            int w1 = 0, w2 = 0, w3 = 0;
            float nGap1 = 1f, nGap2 = 1f, nGap3 = 1f;
            StringBuilder _svg = new StringBuilder("");

            pn = pn.ToUpper();
            strPartNo = Linear.Code39(ref pn).ToUpper();
            Linear.GetNWSize(_nwRatio, strPartNo, 1, ref nGap1);
            // The file name is the text that Code39 left in pn, taken before the DEMO change, so
            // demo and licensed exports get the same name.
            _strFileName = pn;

            ln = ln.ToUpper();
            strLotNo = Linear.Code39(ref ln).ToUpper();
            Linear.GetNWSize(_nwRatio, strLotNo, 1, ref nGap2);

            qd = qd.ToUpper();
            string QD = Linear.Code39(ref qd).ToUpper();
            Linear.GetNWSize(_nwRatio, QD, 1, ref nGap3);
            if (bDemo)
            {
                pn = "DEMO" + pn; pn = pn.Substring(0, pn.Length - 4);
                ln = "DEMO" + ln; ln = ln.Substring(0, ln.Length - 4);
                qd = "DEMO" + qd; qd = qd.Substring(0, qd.Length - 4);
            }
            
            #endregion

            try
            {
                // Canvas size is fL * fDPI by fW * fDPI, which at index 1 is 6960 by 2436 pixels.
                // The opening svg element uses the same width and height.
                SKImageInfo _imageinfo = new SKImageInfo((int)(fL * fDPI), (int)(fW * fDPI));
                _svg.AppendFormat(CultureInfo.InvariantCulture, "<svg width=\"{0}\" height=\"{1}\">\r\n", _imageinfo.Rect.Width, _imageinfo.Rect.Height);
                // _strSVG keeps only this opening element. In demo mode it is written with a
                // closing tag as the whole SVG file, so that file contains no drawing.
                _strSVG = _svg.ToString();

                using (var _surface = SKSurface.Create(_imageinfo))
                {

                SKCanvas _bcsimg = _surface.Canvas;
                _bcsimg.Clear(SKColors.White);

                w1 = (int)(_pixel * nGap1 * fDPI);
                w2 = (int)(_pixel * nGap2 * fDPI);
                w3 = (int)(_pixel * nGap3 * fDPI);

                SKEncodedImageFormat _imageFormat = SKEncodedImageFormat.Png;
                string strExt = string.Empty;
                // nFormat follows the format list: 0 is PNG, 1 is JPEG and 2 is SVG. Index 3
                // shares the SVG branch, and any other value falls back to PNG.
                switch (nFormat)
                {
                    case 0:
                        _imageFormat = SKEncodedImageFormat.Png;
                        strExt = ".png";
                        DrawSupplierField(_bcsimg);
                        // Rows start at x = (fSup + fQ1) * fDPI and at y fM, fM + 13 and fM + 26
                        // units, unlike the preview's 2 * fM start. At fDPI 58 that puts x at 2610
                        // and y at 116, 870 and 1624.
                        DrawFixedLinear(_bcsimg, new Point((int)((fSup + fQ1) * fDPI), (int)(fM * fDPI)), strPartNo, pn,
                            _nwRatio, w1, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                        DrawFixedLinear(_bcsimg, new Point((int)((fSup + fQ1) * fDPI), (int)((fM + fH + fBH + 2 * fS) * fDPI)), strLotNo, ln,
                            _nwRatio, w2, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                        DrawFixedLinear(_bcsimg, new Point((int)((fSup + fQ1) * fDPI), (int)((fM + 2 * fH + 2 * fBH + 4 * fS) * fDPI)), QD, qd,
                            _nwRatio, w3, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                            break;
                    case 1:
                        _imageFormat = SKEncodedImageFormat.Jpeg;
                        strExt = ".jpg";
                        DrawSupplierField(_bcsimg);
                        DrawFixedLinear(_bcsimg, new Point((int)((fSup + fQ1) * fDPI), (int)(fM * fDPI)), strPartNo, pn,
                            _nwRatio, w1, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                        DrawFixedLinear(_bcsimg, new Point((int)((fSup + fQ1) * fDPI), (int)((fM + fH + fBH + 2 * fS) * fDPI)), strLotNo, ln,
                            _nwRatio, w2, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                        DrawFixedLinear(_bcsimg, new Point((int)((fSup + fQ1) * fDPI), (int)((fM + 2 * fH + 2 * fBH + 4 * fS) * fDPI)), QD, qd,
                            _nwRatio, w3, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                        break;
                    case 2:
                    case 3:
                        // The SVG branch writes into _svg in the same order as the canvas
                        // branches: the supplier field first, then the three rows.
                        DrawSupplierField(ref _svg);
                        DrawFixedLinear(ref _svg, new Point((int)((fSup + fQ1) * fDPI), (int)(fM * fDPI)), strPartNo, pn,
                            _nwRatio, w1, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                        DrawFixedLinear(ref _svg, new Point((int)((fSup + fQ1) * fDPI), (int)((fM + fH + fBH + 2 * fS) * fDPI)), strLotNo, ln,
                            _nwRatio, w2, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                        DrawFixedLinear(ref _svg, new Point((int)((fSup + fQ1) * fDPI), (int)((fM + 2 * fH + 2 * fBH + 4 * fS) * fDPI)), QD, qd,
                            _nwRatio, w3, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                        strExt = ".svg";
                        _svg.Append("</svg>");
                        // The closing tag is added to both strings, so whichever one is written
                        // forms a complete document.
                        _strSVG = _strSVG + "</svg>";
                        break;
                    default:
                        _imageFormat = SKEncodedImageFormat.Png;
                        strExt = ".png";
                        DrawSupplierField(_bcsimg);
                        DrawFixedLinear(_bcsimg, new Point((int)((fSup + fQ1) * fDPI), (int)(fM * fDPI)), strPartNo, pn,
                            _nwRatio, w1, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                        DrawFixedLinear(_bcsimg, new Point((int)((fSup + fQ1) * fDPI), (int)((fM + fH + fBH + 2 * fS) * fDPI)), strLotNo, ln,
                            _nwRatio, w2, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                        DrawFixedLinear(_bcsimg, new Point((int)((fSup + fQ1) * fDPI), (int)((fM + 2 * fH + 2 * fBH + 4 * fS) * fDPI)), QD, qd,
                            _nwRatio, w3, _pixel * fDPI, (fBH * fDPI), (fS * fDPI), (fH * fDPI), fCusPointSize * fDPI, bDemo);
                        break;
                }
                    using (var image = _surface.Snapshot())
                    using (var data = image.Encode(_imageFormat, 100))
                    {
                        // The path is strFolder, a backslash, the file name and the extension.
                        // File.Create replaces any existing file with that name.
                        _strFileName = strFolder + "\\" + _strFileName + strExt;

                        using (var fs = File.Create(_strFileName))
                        {
                            if (nFormat == 2 || nFormat == 3)
                            {
                                var strexport = _svg.ToString();
                                if (bDemo)
                                    strexport = _strSVG;
                                // ASCII encoding turns any non-ASCII character into '?', so the
                                // written SVG contains only ASCII.
                                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(strexport);
                                fs.Write(bytes, 0, bytes.Length);
                            }
                            else
                            {
                                data.SaveTo(fs);
                            }
                            LogTextBox.Text = _strFileName + " exported successfully.";
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Errors such as a missing export folder go to a message box and the log instead
                // of reaching the button handler.
                MessageBox.Show(e.ToString());
                LogTextBox.Text = e.ToString();
                return;
            }
        }

        /// <summary>
        /// Unlike Refresh, a failed check replaces CheckData's specific message with a general one.
        /// </summary>
        private void ExportButton_Click(object sender, EventArgs e)
        {
            if (CheckData())
            {
                DrawBarcodeDPI();
            }
            else
            {
                LogTextBox.Text = "Please check your data.";
            }
        }

        /// <summary>
        /// Stores the chosen font in fields and restyles the labels. After a cancelled dialog
        /// UpdateLabels still runs and simply applies the current values again.
        /// </summary>
        private void FontButton_Click(object sender, EventArgs e)
        {
            FontDialog fDialog = new FontDialog();

            if (fDialog.ShowDialog() == DialogResult.OK)
            {
                strFont = fDialog.Font.Name;
                fPointSize = fDialog.Font.Size;
                strFontStyle = fDialog.Font.Style.ToString();
                bFontStrikeOut = fDialog.Font.Strikeout;
                bFontUnderlined = fDialog.Font.Underline;
                bFontBold = fDialog.Font.Bold;
                bFontItalic = fDialog.Font.Italic;
            }
            UpdateLabels();
        }
        #endregion Button Event Handling

        #region Line1Label Mouse Event Handling
        /// <summary>
        /// Records the grab point for the Line1Label drag, just as the logo does.
        /// </summary>
        private void Line1Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
            }
        }

        /// <summary>
        /// Same bounds and snapping as LogoPictureBox_MouseMove, using this label's size, but
        /// without writing the position to the log.
        /// </summary>
        private void Line1Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int nResult = CheckCoordinates(Line1Label.Location.X, Line1Label.Location.Y, Line1Label.Width, Line1Label.Height);

                if (nResult == 0) // Normal
                {
                    if (e.X + Line1Label.Left - MouseDownLocation.X > 0)
                    {
                        if ((e.X + Line1Label.Left - MouseDownLocation.X) < (SEMIG71PictureBox.Location.X - Line1Label.Width))
                        {
                            Line1Label.Left = e.X + Line1Label.Left - MouseDownLocation.X;
                        }
                    }
                    if (e.Y + Line1Label.Top - MouseDownLocation.Y > SEMIG71PictureBox.Location.Y)
                    {
                        if ((e.Y + Line1Label.Top - MouseDownLocation.Y) < (SEMIG71PictureBox.Location.Y + SEMIG71PictureBox.Height - Line1Label.Height))
                        {
                            Line1Label.Top = e.Y + Line1Label.Top - MouseDownLocation.Y;
                        }
                    }
                }
                else if (nResult == 1) // Left
                {
                    Line1Label.Left = 1;
                    Line1Label.Top = e.Y + Line1Label.Top - MouseDownLocation.Y;
                }
                else if (nResult == 2) // Right
                {
                    Line1Label.Left = SEMIG71PictureBox.Location.X - Line1Label.Width;
                    Line1Label.Top = e.Y + Line1Label.Top - MouseDownLocation.Y;
                }
                else if (nResult == 3) // Top
                {
                    Line1Label.Left = e.X + Line1Label.Left - MouseDownLocation.X;
                    Line1Label.Top = SEMIG71PictureBox.Location.Y;
                }
                else // Bottom
                {
                    Line1Label.Left = e.X + Line1Label.Left - MouseDownLocation.X;
                    Line1Label.Top = LogTextBox.Location.Y - Line1Label.Height;
                }
            }
        }
        #endregion Line1Label Mouse Event Handling

        #region Line2Label Mouse Event Handling
        private void Line2Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
            }
        }

        /// <summary>
        /// Same drag rules as Line1Label_MouseMove, applied to Line2Label.
        /// </summary>
        private void Line2Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int nResult = CheckCoordinates(Line2Label.Location.X, Line2Label.Location.Y, Line2Label.Width, Line2Label.Height);

                if (nResult == 0) // Normal
                {
                    if (e.X + Line2Label.Left - MouseDownLocation.X > 0)
                    {
                        if ((e.X + Line2Label.Left - MouseDownLocation.X) < (SEMIG71PictureBox.Location.X - Line2Label.Width))
                        {
                            Line2Label.Left = e.X + Line2Label.Left - MouseDownLocation.X;
                        }
                    }
                    if (e.Y + Line2Label.Top - MouseDownLocation.Y > SEMIG71PictureBox.Location.Y)
                    {
                        if ((e.Y + Line2Label.Top - MouseDownLocation.Y) < (SEMIG71PictureBox.Location.Y + SEMIG71PictureBox.Height - Line2Label.Height))
                        {
                            Line2Label.Top = e.Y + Line2Label.Top - MouseDownLocation.Y;
                        }
                    }
                }
                else if (nResult == 1) // Left
                {
                    Line2Label.Left = 1;
                    Line2Label.Top = e.Y + Line2Label.Top - MouseDownLocation.Y;
                }
                else if (nResult == 2) // Right
                {
                    Line2Label.Left = SEMIG71PictureBox.Location.X - Line2Label.Width;
                    Line2Label.Top = e.Y + Line2Label.Top - MouseDownLocation.Y;
                }
                else if (nResult == 3) // Top
                {
                    Line2Label.Left = e.X + Line2Label.Left - MouseDownLocation.X;
                    Line2Label.Top = SEMIG71PictureBox.Location.Y;
                }
                else // Bottom
                {
                    Line2Label.Left = e.X + Line2Label.Left - MouseDownLocation.X;
                    Line2Label.Top = LogTextBox.Location.Y - Line2Label.Height;
                }
            }
        }
        #endregion Line2Label Mouse Event Handling

        #region Line3Label Mouse Event Handling
        private void Line3Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                MouseDownLocation = e.Location;
            }
        }

        /// <summary>
        /// Same drag rules as Line1Label_MouseMove, applied to Line3Label.
        /// </summary>
        private void Line3Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                int nResult = CheckCoordinates(Line3Label.Location.X, Line3Label.Location.Y, Line3Label.Width, Line3Label.Height);

                if (nResult == 0) // Normal
                {
                    if (e.X + Line3Label.Left - MouseDownLocation.X > 0)
                    {
                        if ((e.X + Line3Label.Left - MouseDownLocation.X) < (SEMIG71PictureBox.Location.X - Line3Label.Width))
                        {
                            Line3Label.Left = e.X + Line3Label.Left - MouseDownLocation.X;
                        }
                    }
                    if (e.Y + Line3Label.Top - MouseDownLocation.Y > SEMIG71PictureBox.Location.Y)
                    {
                        if ((e.Y + Line3Label.Top - MouseDownLocation.Y) < (SEMIG71PictureBox.Location.Y + SEMIG71PictureBox.Height - Line3Label.Height))
                        {
                            Line3Label.Top = e.Y + Line3Label.Top - MouseDownLocation.Y;
                        }
                    }
                }
                else if (nResult == 1) // Left
                {
                    Line3Label.Left = 1;
                    Line3Label.Top = e.Y + Line3Label.Top - MouseDownLocation.Y;
                }
                else if (nResult == 2) // Right
                {
                    Line3Label.Left = SEMIG71PictureBox.Location.X - Line3Label.Width;
                    Line3Label.Top = e.Y + Line3Label.Top - MouseDownLocation.Y;
                }
                else if (nResult == 3) // Top
                {
                    Line3Label.Left = e.X + Line3Label.Left - MouseDownLocation.X;
                    Line3Label.Top = SEMIG71PictureBox.Location.Y;
                }
                else // Bottom
                {
                    Line3Label.Left = e.X + Line3Label.Left - MouseDownLocation.X;
                    Line3Label.Top = LogTextBox.Location.Y - Line3Label.Height;
                }
            }
        }
        #endregion Line3Label Mouse Event Handling
        /// <summary>
        /// Classifies a rectangle against the area left of the preview box: 1 past the left edge, 2
        /// overlapping the box's x, 3 above its top, 4 below the top of the log box, and 0
        /// otherwise. The tests run in that order, so a rectangle out on two sides reports only the
        /// first. Example: x 150 with width 101 gives 251 &gt; 240, so the result is 2.
        /// </summary>
        private int CheckCoordinates(int x, int y, int _nWidth, int _nHeight)
        {
            if (x < 0)
            {
                return 1;
            }
            else if (x + _nWidth > SEMIG71PictureBox.Location.X)
            {
                return 2;
            }
            else if (y < SEMIG71PictureBox.Location.Y)
            {
                return 3;
            }
            else if (y + _nHeight > LogTextBox.Location.Y)
            {
                return 4;
            }
            return 0;
        }

        /// <summary>
        /// Keeps the draggable label text equal to its box. DrawSupplierField tests the box for
        /// emptiness but draws the label's text.
        /// </summary>
        private void Line1TextBox_TextChanged(object sender, EventArgs e)
        {
            Line1Label.Text = Line1TextBox.Text;
        }

        private void Line2TextBox_TextChanged(object sender, EventArgs e)
        {
            Line2Label.Text = Line2TextBox.Text;
        }

        private void Line3TextBox_TextChanged(object sender, EventArgs e)
        {
            Line3Label.Text = Line3TextBox.Text;
        }

        /// <summary>
        /// The fields follow each keystroke, but CheckData reads the boxes again before every draw
        /// anyway.
        /// </summary>
        private void PartsNoTextBox_TextChanged(object sender, EventArgs e)
        {
            strPartNo = PartsNoTextBox.Text;
        }

        private void LotNoTextBox_TextChanged(object sender, EventArgs e)
        {
            strLotNo = LotNoTextBox.Text;
        }

        private void QuantityTextBox_TextChanged(object sender, EventArgs e)
        {
            strQuantity = QuantityTextBox.Text;
        }

        private void ProductionDateTextBox_TextChanged(object sender, EventArgs e)
        {
            strProductionDate = ProductionDateTextBox.Text;
        }

        /// <summary>
        /// Only an OK result asks for a restart, because the stored code is read and validated only
        /// in the constructor.
        /// </summary>
        private void LicenseButton_Click(object sender, EventArgs e)
        {
            LicenseForm newLicenseForm = new LicenseForm();
            newLicenseForm.Owner = this;
            if (newLicenseForm.ShowDialog() == DialogResult.OK)
            {
                MessageBox.Show("Please restart program for license validation.");
                LogTextBox.Text = "Please restart program for license validation.";
            }
        }

        /// <summary>
        /// A cancelled dialog or a blank path leaves both the folder field and its text box
        /// unchanged.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                DialogResult result = fbd.ShowDialog();

                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                {
                    this.ExportFolderTextBox.Text = fbd.SelectedPath;
                    strFolder = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// An index of -1, meaning no selection, matches no case and leaves fDPI at its last value.
        /// </summary>
        private void ResolutionComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            nResolution = ResolutionComboBox.SelectedIndex;

            switch (nResolution)
            {
                case 0:
                    // fDPI is static, so it is shared by every instance of this form. Only the
                    // export uses it; the preview uses fPPI. It follows every selection,
                    // including the one the constructor makes.
                    SEMIG71Form.fDPI = 29f; // 300 dpi
                    break;
                case 1:
                    SEMIG71Form.fDPI = 58f; // 600 dpi
                    break;
                case 2:
                    SEMIG71Form.fDPI = 116f; // 1200 dpi
                    break;
                case 3:
                    SEMIG71Form.fDPI = 232f; // 2400 dpi
                    break;
            }
        }

        /// <summary>
        /// DrawBarcodeDPI reads nFormat when exporting, and SetRegistryValue saves it on close.
        /// </summary>
        private void FormatComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (nFormat != FormatComboBox.SelectedIndex)
            {
                nFormat = FormatComboBox.SelectedIndex;
            }
        }


        /// <summary>
        /// Saves resolution, format and folder every time the form closes. The license code is not
        /// part of this save.
        /// </summary>
        private void SEMIG71Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            SetRegistryValue();

        }
    }
}
