/*
 * Options dialog for the indenter. Load reads each setting from the registry into the controls,
 * every option change redraws a read-only preview by running a fixed sample procedure through
 * IndenterRoutine.RebuildCodeArray, and OK writes the settings back. The mbUpdating flag ties
 * these steps together: it holds back the preview until Load has filled every control, so the
 * preview is first built once with a full set of values. Handlers for dependent options enable or
 * disable their sub-options before asking for a preview. The FLicense passed to the constructor
 * decides whether the automatic and hot-key options can be used, and it fills the status label,
 * tooltip and update link. Cancel closes without writing, so the registry keeps its earlier
 * values.
 */
using System;
using System.Diagnostics;

using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;

namespace SmartIndenter
{
    [
      System.Runtime.InteropServices.ComVisible(false)
    ]
    public partial class FOptions : System.Windows.Forms.Form
    {
        /// <summary>
        /// While false, UpdateCodeSample returns at once. Load clears it while filling the
        /// controls, so the CheckedChanged and ValueChanged events they raise skip the preview. The
        /// enable and disable logic in those handlers still runs. It is set only once every value
        /// is in place.
        /// </summary>
        private bool mbUpdating;
        /// <summary>
        /// Supplied by the caller and kept for the form's lifetime. It is read for its state,
        /// message and update flag on every preview pass, and it is shown modally from the License
        /// button.
        /// </summary>
        private readonly FLicense mLicense;

        public FOptions(FLicense license)
        {
            mLicense = license;

            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private void FOptions_Load(object sender, EventArgs e)
        {
            // Makes this form the license object's owner before btnLicense_Click can show it.
            mLicense.Owner = this;

            // Each assignment below may raise a CheckedChanged or ValueChanged event. While the
            // flag is false, those events only update enable states and build no preview.
            mbUpdating = false;
            picLogo.BackColor = Color.Transparent;

            // A box is checked only when the stored text is exactly "Y". Equals is case-sensitive,
            // so "y", "N" or an empty value all leave it unchecked. The second argument is the
            // default handed to Globals.GetRegistryValue for each name.
            cbAutoIndent.Checked = Globals.GetRegistryValue("AutoIndent", "Y").Equals("Y");
            cbHotKeyProc.Checked = Globals.GetRegistryValue("EnableProcHotKey", "Y").Equals("Y");
            ebHotKeyProc.Text = Globals.GetRegistryValue("ProcHotKeyCode", "+^P");
            cbHotKeyMod.Checked = Globals.GetRegistryValue("EnableModHotKey", "Y").Equals("Y");
            ebHotKeyMod.Text = Globals.GetRegistryValue("ModHotKeyCode", "+^M");

            cbIndentProc.Checked = Globals.GetRegistryValue("IndentProc", "Y").Equals("Y");
            cbIndentFirst.Checked = Globals.GetRegistryValue("IndentFirst", "N").Equals("Y");
            cbIndentDim.Checked = Globals.GetRegistryValue("IndentDim", "Y").Equals("Y");
            cbIndentCmt.Checked = Globals.GetRegistryValue("IndentCmt", "Y").Equals("Y");
            cbIndentCase.Checked = Globals.GetRegistryValue("IndentCase", "N").Equals("Y");

            cbAlignCont.Checked = Globals.GetRegistryValue("AlignContinued", "Y").Equals("Y");
            cbAlignIgnoreOps.Checked = Globals.GetRegistryValue("AlignIgnoreOps", "Y").Equals("Y");
            cbAlignParam.Checked = Globals.GetRegistryValue("AlignToParam", "Y").Equals("Y");
            cbFirstParam.Checked = Globals.GetRegistryValue("FirstParam", "N").Equals("Y");

            cbDebugCol1.Checked = Globals.GetRegistryValue("DebugCol1", "N").Equals("Y");
            cbCompilerCol1.Checked = Globals.GetRegistryValue("CompilerCol1", "N").Equals("Y");
            cbIndentCompilerStuff.Checked = Globals.GetRegistryValue("IndentCompiler", "Y").Equals("Y");

            cbAlignDim.Checked = Globals.GetRegistryValue("AlignDim", "N").Equals("Y");
            // The stored text must parse as a decimal and lie within the control's range, which is
            // 0 to 100 because the designer sets no bounds. Otherwise the assignment throws. For
            // example, "20" sets the spinner to 20.
            tbAlignDimCol.Value = decimal.Parse(Globals.GetRegistryValue("AlignDimCol", "20"));

            cbEnableUndo.Checked = Globals.GetRegistryValue("EnableUndo", "Y").Equals("Y");

            // Only the four names that btnOK_Click writes are matched. Any other stored value
            // checks none of the radio buttons, so the preview and a later OK both fall back to an
            // empty mode string.
            switch (Globals.GetRegistryValue("EOLComments", "SameGap"))
            {
                case "Absolute": obEOLAbsolute.Checked = true; break;
                case "SameGap": obEOLSameGap.Checked = true; break;
                case "StandardGap": obEOLStdGap.Checked = true; break;
                case "AlignInCol": obEOLAlignCol.Checked = true; break;
            }
            // The same parsing and range rule applies as for AlignDimCol; "55" puts the column
            // spinner at 55.
            tbEOLAlignCol.Value = decimal.Parse(Globals.GetRegistryValue("EOLAlignCol", "55"));

            // Set only after every control holds its stored value, so the single call below builds
            // the first preview and license display from a complete set of options.
            mbUpdating = true;
            UpdateCodeSample();
        }

        private void UpdateCodeSample()
        {
            if (!mbUpdating)
                return;

            // The sample procedure is passed with no leading indent on any line, so the returned
            // array shows only what the current options do. The end-of-line mode is taken from the
            // first checked radio button in the order Absolute, SameGap, StandardGap, AlignInCol,
            // or is an empty string if none is checked.
            string[] newCode = IndenterRoutine
                .RebuildCodeArray(new[] 
                      {
                        "' Example Procedure"
                      , "Sub ExampleProc()"
                      , ""
                      , "'SMART INDENTER"
                      , "'© Tooling Works"
                      , ""
                      , "Dim iCount As Integer"
                      , "Static sName As String"
                      , ""
                      , "If YouWantMoreExamplesAndTools Then"
                      , "' Visit https://www.vbatools.example"
                      , ""
                      , "Select Case X"
                      , "Case \"A\""
                      , "' If you have any comments or suggestions, _"
                      , " or find valid VBA code that isn't indented correctly,"
                      , ""
                      , "#If VBA6 Then"
                      , "MsgBox \"Contact support@vbatools.example\""
                      , "#End If"
                      , ""
                      , "Case \"Continued strings and parameters can be\" _" 
                      , "& \"lined up for easier reading, optionally ignoring\" _" 
                      , ", \"any operators (&+, etc) at the start of the line\" & _" 
                      , "\"or the end of the line\""
                      , ""
                      , "Case function(parameters, and, _" 
                      , "namedParams:=nicely & _" 
                      , "align)"
                      , ""
                      , "Debug.Print \"X<>1\""
                      , "End Select           'Case X"
                      , "End If               'More Tools?"
                      , ""
                      , "End Sub"
                      },
                      cbIndentProc.Checked,
                      cbIndentFirst.Checked,
                      cbIndentDim.Checked,
                      cbIndentCmt.Checked,
                      cbIndentCase.Checked,
                      cbAlignCont.Checked,
                      cbAlignIgnoreOps.Checked,
                      cbAlignParam.Checked,
                      cbFirstParam.Checked,
                      cbDebugCol1.Checked,
                      cbCompilerCol1.Checked,
                      cbIndentCompilerStuff.Checked,
                      cbAlignDim.Checked,
                      (int)tbAlignDimCol.Value,
                      obEOLAbsolute.Checked ? "Absolute" : obEOLSameGap.Checked ? "SameGap" : obEOLStdGap.Checked ? "StandardGap" : obEOLAlignCol.Checked ? "AlignInCol" : "",
                      (int)tbEOLAlignCol.Value,
                      0,
                      false
                      );

            // Replaces the whole preview text with the rebuilt lines, one line per array entry.
            tbCodeSample.Lines = newCode;

            lblLicenseInfo.Text = "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + ", " + mLicense.LicenseMessage;

            // Licensed re-enables the automatic and hot-key options. InTrial leaves their state
            // and the label colour as they are and only sets a tooltip. Every other state unchecks
            // and disables them.
            switch (mLicense.State)
            {
                case LicenseState.Licensed:

                    cbAutoIndent.Enabled =
                    cbHotKeyProc.Enabled =
                    cbHotKeyMod.Enabled = true;

                    lblLicenseInfo.ForeColor = Color.DarkGray;
                    toolTip1.SetToolTip(lblLicenseInfo, null);
                    break;

                case LicenseState.InTrial:
                    toolTip1.SetToolTip(lblLicenseInfo, 
                        "After the trial period, the following restrictions will apply:\r\n" +
                        "- Automatic indenting will be disabled\r\n" +
                        "- Indenting using shortcut keys will be disabled\r\n" +
                        "- Code pane right-click menus will be disabled\r\n" +
                        "\r\n" +
                        "The Edit > Smart Indent menus will remain enabled"
                        );
                    break;

                default:
                    lblLicenseInfo.ForeColor = Color.Red;

                    // Unchecking raises cbAutoIndent_CheckedChanged, which re-enters this method
                    // once. The nested pass finds the box already unchecked, so no further event
                    // fires and the recursion ends.
                    cbAutoIndent.Checked = false;
                    cbAutoIndent.Enabled = false;

                    // Unchecking the hot-key boxes also runs their handlers, which disable the
                    // matching key text boxes. Because these boxes are now unchecked, a later OK
                    // stores "N" for them.
                    cbHotKeyProc.Checked = false;
                    cbHotKeyProc.Enabled = false;
                    cbHotKeyMod.Checked = false;
                    cbHotKeyMod.Enabled = false;

                    toolTip1.SetToolTip(lblLicenseInfo, 
                        "The following restrictions are being applied:\r\n" +
                        "- Automatic indenting is disabled\r\n" +
                        "- Indenting using shortcut keys is disabled\r\n" +
                        "- Code pane right-click menus are disabled\r\n" +
                        "\r\n" +
                        "The Edit > Smart Indent menus remain enabled"
                        );
                    break;
            }

            // Shows or hides the update link on each preview pass, following the license object's
            // flag.
            urlUpdate.Visible = mLicense.UpdateAvailable;
        }

        private void cbAutoIndent_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCodeSample();
        }

        private void cbAboveCursor_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void cbIndentProc_CheckedChanged(object sender, System.EventArgs e)
        {
            // The first-comment and first-declaration options depend on this one and are greyed
            // out while it is unchecked. This runs even while mbUpdating is false, so Load sets
            // the enable state as it fills values.
            cbIndentFirst.Enabled =
            cbIndentDim.Enabled = cbIndentProc.Checked;

            UpdateCodeSample();
        }

        private void cbIndentFirst_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void cbIndentDim_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void cbIndentCmt_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void cbAlignCont_CheckedChanged(object sender, System.EventArgs e)
        {
            cbAlignIgnoreOps.Enabled =
            cbAlignParam.Enabled = cbAlignCont.Checked;

            // Ignore-operators and align-parameters depend on continued-line alignment, and
            // first-parameter needs both that and align-parameters. For example, AlignCont checked
            // with AlignParam unchecked leaves first-parameter disabled.
            cbFirstParam.Enabled = cbAlignCont.Checked & cbAlignParam.Checked;

            UpdateCodeSample();
        }

        private void cbAlignIgnoreOps_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void cbAlignParam_CheckedChanged(object sender, System.EventArgs e)
        {
            // Recomputed here too, so first-parameter follows a change in either of the two boxes
            // it depends on.
            cbFirstParam.Enabled = cbAlignCont.Checked & cbAlignParam.Checked;

            UpdateCodeSample();
        }

        private void cbFirstParam_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void cbIndentCase_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void cbDebugCol1_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void cbCompilerCol1_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void cbIndentCompilerStuff_CheckedChanged(object sender, System.EventArgs e)
        {
           UpdateCodeSample();
        }

        private void cbAlignDim_CheckedChanged(object sender, System.EventArgs e)
        {
            // The column spinner can be used only while Dim alignment is on.
            tbAlignDimCol.Enabled = cbAlignDim.Checked;
            UpdateCodeSample();
        }

        private void tbAlignDimCol_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void cbHotKeyProc_CheckedChanged(object sender, System.EventArgs e)
        {
            // Hot-key settings do not alter the sample, so these handlers only enable or disable
            // the matching key text box.
            ebHotKeyProc.Enabled = cbHotKeyProc.Checked;
        }

        private void cbHotKeyMod_CheckedChanged(object sender, System.EventArgs e)
        {
            ebHotKeyMod.Enabled = cbHotKeyMod.Checked;
        }

        private void obEOLAbsolute_CheckedChanged(object sender, System.EventArgs e)
        {
            // Checking one button in the group unchecks its sibling, so a mode change can raise
            // CheckedChanged on both the old and the new button, and each event rebuilds the
            // preview.
            UpdateCodeSample();
        }

        private void obEOLSameGap_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void obEOLStdGap_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void obEOLAlignCol_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void tbEOLAlignCol_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateCodeSample();
        }

        private void picLogo_Click(object sender, System.EventArgs e)
        {
            // The logo and the site link open the same address; the update link opens a separate
            // page.
            Process.Start("https://www.vbatools.example");
        }

        private void lnkURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.vbatools.example");
        }

        private void urlUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.vbatools.example/smartindenter");
        }

        private void btnLicense_Click(object sender, EventArgs e)
        {
            // The dialog is modal. Once it closes, the preview pass refreshes the license label,
            // tooltip, restrictions and update link, any of which may have changed.
            mLicense.ShowDialog();
            UpdateCodeSample();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Each flag is stored as "Y" or "N", the form Load compares against, under the key
            // named by Globals.psREG_KEY; Registry.SetValue creates that key if it does not exist
            // yet. Disabled options are still saved with whatever Checked value they hold.
            Registry.SetValue(Globals.psREG_KEY, "AutoIndent", (cbAutoIndent.Checked ? "Y" : "N"));
            Registry.SetValue(Globals.psREG_KEY, "IndentProc", (cbIndentProc.Checked ? "Y" : "N"));
            Registry.SetValue(Globals.psREG_KEY, "IndentFirst", (cbIndentFirst.Checked ? "Y" : "N"));
            Registry.SetValue(Globals.psREG_KEY, "IndentDim", (cbIndentDim.Checked ? "Y" : "N"));
            Registry.SetValue(Globals.psREG_KEY, "IndentCmt", (cbIndentCmt.Checked ? "Y" : "N"));
            Registry.SetValue(Globals.psREG_KEY, "IndentCase", (cbIndentCase.Checked ? "Y" : "N"));

            Registry.SetValue(Globals.psREG_KEY, "AlignContinued", (cbAlignCont.Checked ? "Y" : "N"));
            Registry.SetValue(Globals.psREG_KEY, "AlignIgnoreOps", (cbAlignIgnoreOps.Checked ? "Y" : "N"));
            Registry.SetValue(Globals.psREG_KEY, "AlignToParam", (cbAlignParam.Checked ? "Y" : "N"));
            Registry.SetValue(Globals.psREG_KEY, "FirstParam", (cbFirstParam.Checked ? "Y" : "N"));

            Registry.SetValue(Globals.psREG_KEY, "DebugCol1", (cbDebugCol1.Checked ? "Y" : "N"));
            Registry.SetValue(Globals.psREG_KEY, "CompilerCol1", (cbCompilerCol1.Checked ? "Y" : "N"));
            Registry.SetValue(Globals.psREG_KEY, "IndentCompiler", (cbIndentCompilerStuff.Checked ? "Y" : "N"));

            Registry.SetValue(Globals.psREG_KEY, "AlignDim", (cbAlignDim.Checked ? "Y" : "N"));
            // Decimal.ToString gives the text that Load parses back; for example, 15 becomes "15".
            Registry.SetValue(Globals.psREG_KEY, "AlignDimCol", tbAlignDimCol.Value.ToString());

            Registry.SetValue(Globals.psREG_KEY, "EnableUndo", (cbEnableUndo.Checked ? "Y" : "N"));

            Registry.SetValue(Globals.psREG_KEY, "EnableProcHotKey", (cbHotKeyProc.Checked ? "Y" : "N"));
            // Hot-key codes are saved exactly as typed.
            Registry.SetValue(Globals.psREG_KEY, "ProcHotKeyCode", ebHotKeyProc.Text);
            Registry.SetValue(Globals.psREG_KEY, "EnableModHotKey", (cbHotKeyMod.Checked ? "Y" : "N"));
            Registry.SetValue(Globals.psREG_KEY, "ModHotKeyCode", ebHotKeyMod.Text);

            // Uses the same first-checked-wins order as the preview. With no button checked an
            // empty string is stored, which Load will not match.
            Registry.SetValue(Globals.psREG_KEY, "EOLComments",
                obEOLAbsolute.Checked ? "Absolute" : obEOLSameGap.Checked ? "SameGap" : obEOLStdGap.Checked ? "StandardGap" : obEOLAlignCol.Checked ? "AlignInCol" : "");
            Registry.SetValue(Globals.psREG_KEY, "EOLAlignCol", tbEOLAlignCol.Value.ToString());

            // Sets the result for a caller that shows this form modally, then closes the form.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Nothing is written, so the registry keeps the values Load read, and the next opening
            // of the form shows them again.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
    }
}
