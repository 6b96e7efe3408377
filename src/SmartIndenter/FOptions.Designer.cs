namespace SmartIndenter
{
    partial class FOptions
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.CheckBox cbIndentCmt;
        private System.Windows.Forms.CheckBox cbIndentDim;
        private System.Windows.Forms.CheckBox cbIndentFirst;
        private System.Windows.Forms.CheckBox cbIndentProc;
        private System.Windows.Forms.TextBox tbCodeSample;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpEOLComment;
        private System.Windows.Forms.NumericUpDown tbEOLAlignCol;
        private System.Windows.Forms.RadioButton obEOLAlignCol;
        private System.Windows.Forms.RadioButton obEOLStdGap;
        private System.Windows.Forms.RadioButton obEOLSameGap;
        private System.Windows.Forms.RadioButton obEOLAbsolute;
        private System.Windows.Forms.TextBox ebHotKeyMod;
        private System.Windows.Forms.TextBox ebHotKeyProc;
        private System.Windows.Forms.NumericUpDown tbAlignDimCol;
        private System.Windows.Forms.CheckBox cbHotKeyMod;
        private System.Windows.Forms.CheckBox cbHotKeyProc;
        private System.Windows.Forms.CheckBox cbEnableUndo;
        private System.Windows.Forms.CheckBox cbAlignDim;
        private System.Windows.Forms.CheckBox cbIndentCompilerStuff;
        private System.Windows.Forms.CheckBox cbCompilerCol1;
        private System.Windows.Forms.CheckBox cbDebugCol1;
        private System.Windows.Forms.CheckBox cbIndentCase;
        private System.Windows.Forms.CheckBox cbAlignIgnoreOps;
        private System.Windows.Forms.CheckBox cbAlignCont;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.LinkLabel lnkURL;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.CheckBox cbAutoIndent;
        private System.Windows.Forms.CheckBox cbAlignParam;
        private System.Windows.Forms.Button btnLicense;
        private System.Windows.Forms.Label lblLicenseInfo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.LinkLabel urlUpdate;
        private System.Windows.Forms.CheckBox cbFirstParam;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FOptions));
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.lnkURL = new System.Windows.Forms.LinkLabel();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.grpEOLComment = new System.Windows.Forms.GroupBox();
            this.tbEOLAlignCol = new System.Windows.Forms.NumericUpDown();
            this.obEOLAlignCol = new System.Windows.Forms.RadioButton();
            this.obEOLStdGap = new System.Windows.Forms.RadioButton();
            this.obEOLSameGap = new System.Windows.Forms.RadioButton();
            this.obEOLAbsolute = new System.Windows.Forms.RadioButton();
            this.ebHotKeyMod = new System.Windows.Forms.TextBox();
            this.ebHotKeyProc = new System.Windows.Forms.TextBox();
            this.tbAlignDimCol = new System.Windows.Forms.NumericUpDown();
            this.cbHotKeyMod = new System.Windows.Forms.CheckBox();
            this.cbHotKeyProc = new System.Windows.Forms.CheckBox();
            this.cbEnableUndo = new System.Windows.Forms.CheckBox();
            this.cbAlignDim = new System.Windows.Forms.CheckBox();
            this.cbIndentCompilerStuff = new System.Windows.Forms.CheckBox();
            this.cbCompilerCol1 = new System.Windows.Forms.CheckBox();
            this.cbDebugCol1 = new System.Windows.Forms.CheckBox();
            this.cbIndentCase = new System.Windows.Forms.CheckBox();
            this.cbFirstParam = new System.Windows.Forms.CheckBox();
            this.cbAlignParam = new System.Windows.Forms.CheckBox();
            this.cbAlignIgnoreOps = new System.Windows.Forms.CheckBox();
            this.cbAlignCont = new System.Windows.Forms.CheckBox();
            this.cbIndentCmt = new System.Windows.Forms.CheckBox();
            this.cbIndentDim = new System.Windows.Forms.CheckBox();
            this.cbIndentFirst = new System.Windows.Forms.CheckBox();
            this.cbAutoIndent = new System.Windows.Forms.CheckBox();
            this.cbIndentProc = new System.Windows.Forms.CheckBox();
            this.tbCodeSample = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnLicense = new System.Windows.Forms.Button();
            this.lblLicenseInfo = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.urlUpdate = new System.Windows.Forms.LinkLabel();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.grpEOLComment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEOLAlignCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlignDimCol)).BeginInit();
            this.SuspendLayout();
            // 
            // grpMain
            // 
            this.grpMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpMain.Controls.Add(this.lnkURL);
            this.grpMain.Controls.Add(this.lblCopyright);
            this.grpMain.Controls.Add(this.picLogo);
            this.grpMain.Controls.Add(this.grpEOLComment);
            this.grpMain.Controls.Add(this.ebHotKeyMod);
            this.grpMain.Controls.Add(this.ebHotKeyProc);
            this.grpMain.Controls.Add(this.tbAlignDimCol);
            this.grpMain.Controls.Add(this.cbHotKeyMod);
            this.grpMain.Controls.Add(this.cbHotKeyProc);
            this.grpMain.Controls.Add(this.cbEnableUndo);
            this.grpMain.Controls.Add(this.cbAlignDim);
            this.grpMain.Controls.Add(this.cbIndentCompilerStuff);
            this.grpMain.Controls.Add(this.cbCompilerCol1);
            this.grpMain.Controls.Add(this.cbDebugCol1);
            this.grpMain.Controls.Add(this.cbIndentCase);
            this.grpMain.Controls.Add(this.cbFirstParam);
            this.grpMain.Controls.Add(this.cbAlignParam);
            this.grpMain.Controls.Add(this.cbAlignIgnoreOps);
            this.grpMain.Controls.Add(this.cbAlignCont);
            this.grpMain.Controls.Add(this.cbIndentCmt);
            this.grpMain.Controls.Add(this.cbIndentDim);
            this.grpMain.Controls.Add(this.cbIndentFirst);
            this.grpMain.Controls.Add(this.cbAutoIndent);
            this.grpMain.Controls.Add(this.cbIndentProc);
            this.grpMain.Controls.Add(this.tbCodeSample);
            this.grpMain.Location = new System.Drawing.Point(12, 5);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(836, 582);
            this.grpMain.TabIndex = 0;
            this.grpMain.TabStop = false;
            // 
            // lnkURL
            // 
            this.lnkURL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnkURL.AutoSize = true;
            this.lnkURL.Location = new System.Drawing.Point(690, 549);
            this.lnkURL.Name = "lnkURL";
            this.lnkURL.Size = new System.Drawing.Size(121, 13);
            this.lnkURL.TabIndex = 22;
            this.lnkURL.TabStop = true;
            this.lnkURL.Text = "www.vbatools.example";
            this.lnkURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkURL_LinkClicked);
            // 
            // lblCopyright
            // 
            this.lblCopyright.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(690, 536);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(82, 13);
            this.lblCopyright.TabIndex = 22;
            this.lblCopyright.Text = "© Tooling Works";
            // 
            // picLogo
            // 
            this.picLogo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.InitialImage = null;
            this.picLogo.Location = new System.Drawing.Point(625, 532);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(59, 35);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 19;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new System.EventHandler(this.picLogo_Click);
            // 
            // grpEOLComment
            // 
            this.grpEOLComment.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.grpEOLComment.Controls.Add(this.tbEOLAlignCol);
            this.grpEOLComment.Controls.Add(this.obEOLAlignCol);
            this.grpEOLComment.Controls.Add(this.obEOLStdGap);
            this.grpEOLComment.Controls.Add(this.obEOLSameGap);
            this.grpEOLComment.Controls.Add(this.obEOLAbsolute);
            this.grpEOLComment.Location = new System.Drawing.Point(613, 404);
            this.grpEOLComment.Name = "grpEOLComment";
            this.grpEOLComment.Size = new System.Drawing.Size(210, 116);
            this.grpEOLComment.TabIndex = 21;
            this.grpEOLComment.TabStop = false;
            this.grpEOLComment.Text = "End-of-line Comment Handling";
            // 
            // tbEOLAlignCol
            // 
            this.tbEOLAlignCol.Location = new System.Drawing.Point(136, 86);
            this.tbEOLAlignCol.Name = "tbEOLAlignCol";
            this.tbEOLAlignCol.Size = new System.Drawing.Size(49, 20);
            this.tbEOLAlignCol.TabIndex = 4;
            this.tbEOLAlignCol.Value = new decimal(new int[] { 55, 0, 0, 0 });
            this.tbEOLAlignCol.ValueChanged += new System.EventHandler(this.tbEOLAlignCol_ValueChanged);
            // 
            // obEOLAlignCol
            // 
            this.obEOLAlignCol.Location = new System.Drawing.Point(7, 86);
            this.obEOLAlignCol.Name = "obEOLAlignCol";
            this.obEOLAlignCol.Size = new System.Drawing.Size(118, 17);
            this.obEOLAlignCol.TabIndex = 3;
            this.obEOLAlignCol.TabStop = true;
            this.obEOLAlignCol.Text = "Align in column";
            this.obEOLAlignCol.UseVisualStyleBackColor = true;
            this.obEOLAlignCol.CheckedChanged += new System.EventHandler(this.obEOLAlignCol_CheckedChanged);
            // 
            // obEOLStdGap
            // 
            this.obEOLStdGap.Location = new System.Drawing.Point(7, 64);
            this.obEOLStdGap.Name = "obEOLStdGap";
            this.obEOLStdGap.Size = new System.Drawing.Size(197, 17);
            this.obEOLStdGap.TabIndex = 2;
            this.obEOLStdGap.TabStop = true;
            this.obEOLStdGap.Text = "Force standard gap";
            this.obEOLStdGap.UseVisualStyleBackColor = true;
            this.obEOLStdGap.CheckedChanged += new System.EventHandler(this.obEOLStdGap_CheckedChanged);
            // 
            // obEOLSameGap
            // 
            this.obEOLSameGap.Location = new System.Drawing.Point(7, 42);
            this.obEOLSameGap.Name = "obEOLSameGap";
            this.obEOLSameGap.Size = new System.Drawing.Size(197, 17);
            this.obEOLSameGap.TabIndex = 1;
            this.obEOLSameGap.TabStop = true;
            this.obEOLSameGap.Text = "Maintain gap";
            this.obEOLSameGap.UseVisualStyleBackColor = true;
            this.obEOLSameGap.CheckedChanged += new System.EventHandler(this.obEOLSameGap_CheckedChanged);
            // 
            // obEOLAbsolute
            // 
            this.obEOLAbsolute.Location = new System.Drawing.Point(7, 20);
            this.obEOLAbsolute.Name = "obEOLAbsolute";
            this.obEOLAbsolute.Size = new System.Drawing.Size(197, 17);
            this.obEOLAbsolute.TabIndex = 0;
            this.obEOLAbsolute.TabStop = true;
            this.obEOLAbsolute.Text = "Maintain absolute position";
            this.obEOLAbsolute.UseVisualStyleBackColor = true;
            this.obEOLAbsolute.CheckedChanged += new System.EventHandler(this.obEOLAbsolute_CheckedChanged);
            // 
            // ebHotKeyMod
            // 
            this.ebHotKeyMod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ebHotKeyMod.Location = new System.Drawing.Point(777, 64);
            this.ebHotKeyMod.Name = "ebHotKeyMod";
            this.ebHotKeyMod.Size = new System.Drawing.Size(47, 20);
            this.ebHotKeyMod.TabIndex = 5;
            this.ebHotKeyMod.Text = "+^M";
            // 
            // ebHotKeyProc
            // 
            this.ebHotKeyProc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ebHotKeyProc.Location = new System.Drawing.Point(777, 42);
            this.ebHotKeyProc.Name = "ebHotKeyProc";
            this.ebHotKeyProc.Size = new System.Drawing.Size(47, 20);
            this.ebHotKeyProc.TabIndex = 3;
            this.ebHotKeyProc.Text = "+^P";
            // 
            // tbAlignDimCol
            // 
            this.tbAlignDimCol.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.tbAlignDimCol.Location = new System.Drawing.Point(749, 351);
            this.tbAlignDimCol.Name = "tbAlignDimCol";
            this.tbAlignDimCol.Size = new System.Drawing.Size(49, 20);
            this.tbAlignDimCol.TabIndex = 19;
            this.tbAlignDimCol.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.tbAlignDimCol.ValueChanged += new System.EventHandler(this.tbAlignDimCol_ValueChanged);
            // 
            // cbHotKeyMod
            // 
            this.cbHotKeyMod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbHotKeyMod.Location = new System.Drawing.Point(613, 66);
            this.cbHotKeyMod.Name = "cbHotKeyMod";
            this.cbHotKeyMod.Size = new System.Drawing.Size(158, 17);
            this.cbHotKeyMod.TabIndex = 4;
            this.cbHotKeyMod.Text = "Indent Module hot-key:";
            this.cbHotKeyMod.UseVisualStyleBackColor = true;
            this.cbHotKeyMod.CheckedChanged += new System.EventHandler(this.cbHotKeyMod_CheckedChanged);
            // 
            // cbHotKeyProc
            // 
            this.cbHotKeyProc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbHotKeyProc.Location = new System.Drawing.Point(613, 44);
            this.cbHotKeyProc.Name = "cbHotKeyProc";
            this.cbHotKeyProc.Size = new System.Drawing.Size(158, 17);
            this.cbHotKeyProc.TabIndex = 2;
            this.cbHotKeyProc.Text = "Indent Procedure hot-key:";
            this.cbHotKeyProc.UseVisualStyleBackColor = true;
            this.cbHotKeyProc.CheckedChanged += new System.EventHandler(this.cbHotKeyProc_CheckedChanged);
            // 
            // cbEnableUndo
            // 
            this.cbEnableUndo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbEnableUndo.Location = new System.Drawing.Point(613, 374);
            this.cbEnableUndo.Name = "cbEnableUndo";
            this.cbEnableUndo.Size = new System.Drawing.Size(217, 17);
            this.cbEnableUndo.TabIndex = 20;
            this.cbEnableUndo.Text = "Enable Undo";
            this.cbEnableUndo.UseVisualStyleBackColor = true;
            // 
            // cbAlignDim
            // 
            this.cbAlignDim.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbAlignDim.Location = new System.Drawing.Point(613, 352);
            this.cbAlignDim.Name = "cbAlignDim";
            this.cbAlignDim.Size = new System.Drawing.Size(133, 17);
            this.cbAlignDim.TabIndex = 18;
            this.cbAlignDim.Text = "Align Dims in column";
            this.cbAlignDim.UseVisualStyleBackColor = true;
            this.cbAlignDim.CheckedChanged += new System.EventHandler(this.cbAlignDim_CheckedChanged);
            // 
            // cbIndentCompilerStuff
            // 
            this.cbIndentCompilerStuff.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbIndentCompilerStuff.Location = new System.Drawing.Point(613, 330);
            this.cbIndentCompilerStuff.Name = "cbIndentCompilerStuff";
            this.cbIndentCompilerStuff.Size = new System.Drawing.Size(217, 17);
            this.cbIndentCompilerStuff.TabIndex = 17;
            this.cbIndentCompilerStuff.Text = "Indent compiler directives within procs";
            this.cbIndentCompilerStuff.UseVisualStyleBackColor = true;
            this.cbIndentCompilerStuff.CheckedChanged += new System.EventHandler(this.cbIndentCompilerStuff_CheckedChanged);
            // 
            // cbCompilerCol1
            // 
            this.cbCompilerCol1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbCompilerCol1.Location = new System.Drawing.Point(613, 308);
            this.cbCompilerCol1.Name = "cbCompilerCol1";
            this.cbCompilerCol1.Size = new System.Drawing.Size(217, 17);
            this.cbCompilerCol1.TabIndex = 16;
            this.cbCompilerCol1.Text = "Force compiler directives to column 1";
            this.cbCompilerCol1.UseVisualStyleBackColor = true;
            this.cbCompilerCol1.CheckedChanged += new System.EventHandler(this.cbCompilerCol1_CheckedChanged);
            // 
            // cbDebugCol1
            // 
            this.cbDebugCol1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbDebugCol1.Location = new System.Drawing.Point(613, 286);
            this.cbDebugCol1.Name = "cbDebugCol1";
            this.cbDebugCol1.Size = new System.Drawing.Size(217, 17);
            this.cbDebugCol1.TabIndex = 15;
            this.cbDebugCol1.Text = "Force Stop and Debug to column 1";
            this.cbDebugCol1.UseVisualStyleBackColor = true;
            this.cbDebugCol1.CheckedChanged += new System.EventHandler(this.cbDebugCol1_CheckedChanged);
            // 
            // cbIndentCase
            // 
            this.cbIndentCase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbIndentCase.Location = new System.Drawing.Point(613, 264);
            this.cbIndentCase.Name = "cbIndentCase";
            this.cbIndentCase.Size = new System.Drawing.Size(217, 17);
            this.cbIndentCase.TabIndex = 14;
            this.cbIndentCase.Text = "Indent with \"Select Case\" lines";
            this.cbIndentCase.UseVisualStyleBackColor = true;
            this.cbIndentCase.CheckedChanged += new System.EventHandler(this.cbIndentCase_CheckedChanged);
            // 
            // cbFirstParam
            // 
            this.cbFirstParam.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbFirstParam.Location = new System.Drawing.Point(635, 242);
            this.cbFirstParam.Name = "cbFirstParam";
            this.cbFirstParam.Size = new System.Drawing.Size(195, 17);
            this.cbFirstParam.TabIndex = 13;
            this.cbFirstParam.Text = "Only to first parameter";
            this.cbFirstParam.UseVisualStyleBackColor = true;
            this.cbFirstParam.CheckedChanged += new System.EventHandler(this.cbFirstParam_CheckedChanged);
            // 
            // cbAlignParam
            // 
            this.cbAlignParam.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbAlignParam.Location = new System.Drawing.Point(635, 220);
            this.cbAlignParam.Name = "cbAlignParam";
            this.cbAlignParam.Size = new System.Drawing.Size(195, 17);
            this.cbAlignParam.TabIndex = 12;
            this.cbAlignParam.Text = "Align function parameters";
            this.cbAlignParam.UseVisualStyleBackColor = true;
            this.cbAlignParam.CheckedChanged += new System.EventHandler(this.cbAlignParam_CheckedChanged);
            // 
            // cbAlignIgnoreOps
            // 
            this.cbAlignIgnoreOps.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbAlignIgnoreOps.Location = new System.Drawing.Point(635, 198);
            this.cbAlignIgnoreOps.Name = "cbAlignIgnoreOps";
            this.cbAlignIgnoreOps.Size = new System.Drawing.Size(195, 17);
            this.cbAlignIgnoreOps.TabIndex = 11;
            this.cbAlignIgnoreOps.Text = "Ignore operators when aligning";
            this.cbAlignIgnoreOps.UseVisualStyleBackColor = true;
            this.cbAlignIgnoreOps.CheckedChanged += new System.EventHandler(this.cbAlignIgnoreOps_CheckedChanged);
            // 
            // cbAlignCont
            // 
            this.cbAlignCont.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbAlignCont.Location = new System.Drawing.Point(613, 176);
            this.cbAlignCont.Name = "cbAlignCont";
            this.cbAlignCont.Size = new System.Drawing.Size(220, 17);
            this.cbAlignCont.TabIndex = 10;
            this.cbAlignCont.Text = "Align continued strings and parameters";
            this.cbAlignCont.UseVisualStyleBackColor = true;
            this.cbAlignCont.CheckedChanged += new System.EventHandler(this.cbAlignCont_CheckedChanged);
            // 
            // cbIndentCmt
            // 
            this.cbIndentCmt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbIndentCmt.Location = new System.Drawing.Point(613, 154);
            this.cbIndentCmt.Name = "cbIndentCmt";
            this.cbIndentCmt.Size = new System.Drawing.Size(217, 17);
            this.cbIndentCmt.TabIndex = 9;
            this.cbIndentCmt.Text = "Indent comments to align with code";
            this.cbIndentCmt.UseVisualStyleBackColor = true;
            this.cbIndentCmt.CheckedChanged += new System.EventHandler(this.cbIndentCmt_CheckedChanged);
            // 
            // cbIndentDim
            // 
            this.cbIndentDim.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbIndentDim.Location = new System.Drawing.Point(635, 132);
            this.cbIndentDim.Name = "cbIndentDim";
            this.cbIndentDim.Size = new System.Drawing.Size(195, 17);
            this.cbIndentDim.TabIndex = 8;
            this.cbIndentDim.Text = "Indent first declaration block";
            this.cbIndentDim.UseVisualStyleBackColor = true;
            this.cbIndentDim.CheckedChanged += new System.EventHandler(this.cbIndentDim_CheckedChanged);
            // 
            // cbIndentFirst
            // 
            this.cbIndentFirst.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbIndentFirst.Location = new System.Drawing.Point(635, 110);
            this.cbIndentFirst.Name = "cbIndentFirst";
            this.cbIndentFirst.Size = new System.Drawing.Size(195, 17);
            this.cbIndentFirst.TabIndex = 7;
            this.cbIndentFirst.Text = "Indent first comment block";
            this.cbIndentFirst.UseVisualStyleBackColor = true;
            this.cbIndentFirst.CheckedChanged += new System.EventHandler(this.cbIndentFirst_CheckedChanged);
            // 
            // cbAutoIndent
            // 
            this.cbAutoIndent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbAutoIndent.Location = new System.Drawing.Point(613, 22);
            this.cbAutoIndent.Name = "cbAutoIndent";
            this.cbAutoIndent.Size = new System.Drawing.Size(217, 17);
            this.cbAutoIndent.TabIndex = 1;
            this.cbAutoIndent.Text = "Enable automatic indenting";
            this.cbAutoIndent.UseVisualStyleBackColor = true;
            this.cbAutoIndent.CheckedChanged += new System.EventHandler(this.cbAutoIndent_CheckedChanged);
            // 
            // cbIndentProc
            // 
            this.cbIndentProc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbIndentProc.Location = new System.Drawing.Point(613, 88);
            this.cbIndentProc.Name = "cbIndentProc";
            this.cbIndentProc.Size = new System.Drawing.Size(217, 17);
            this.cbIndentProc.TabIndex = 6;
            this.cbIndentProc.Text = "Indent everything within a procedure";
            this.cbIndentProc.UseVisualStyleBackColor = true;
            this.cbIndentProc.CheckedChanged += new System.EventHandler(this.cbIndentProc_CheckedChanged);
            // 
            // tbCodeSample
            // 
            this.tbCodeSample.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tbCodeSample.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCodeSample.Location = new System.Drawing.Point(12, 19);
            this.tbCodeSample.Multiline = true;
            this.tbCodeSample.Name = "tbCodeSample";
            this.tbCodeSample.ReadOnly = true;
            this.tbCodeSample.Size = new System.Drawing.Size(595, 547);
            this.tbCodeSample.TabIndex = 0;
            this.tbCodeSample.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(774, 593);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(693, 593);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnLicense
            // 
            this.btnLicense.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnLicense.Location = new System.Drawing.Point(612, 593);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Size = new System.Drawing.Size(75, 23);
            this.btnLicense.TabIndex = 2;
            this.btnLicense.Text = "License";
            this.btnLicense.UseVisualStyleBackColor = true;
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
            // 
            // lblLicenseInfo
            // 
            this.lblLicenseInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblLicenseInfo.AutoSize = true;
            this.lblLicenseInfo.Location = new System.Drawing.Point(12, 598);
            this.lblLicenseInfo.Name = "lblLicenseInfo";
            this.lblLicenseInfo.Size = new System.Drawing.Size(64, 13);
            this.lblLicenseInfo.TabIndex = 3;
            this.lblLicenseInfo.Text = "Trial version";
            // 
            // urlUpdate
            // 
            this.urlUpdate.AutoSize = true;
            this.urlUpdate.Location = new System.Drawing.Point(506, 598);
            this.urlUpdate.Name = "urlUpdate";
            this.urlUpdate.Size = new System.Drawing.Size(87, 13);
            this.urlUpdate.TabIndex = 1;
            this.urlUpdate.TabStop = true;
            this.urlUpdate.Text = "Update available";
            this.urlUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.urlUpdate_LinkClicked);
            // 
            // FOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 627);
            this.Controls.Add(this.urlUpdate);
            this.Controls.Add(this.lblLicenseInfo);
            this.Controls.Add(this.btnLicense);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(876, 666);
            this.Name = "FOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Smart Indenter for VBA Options";
            this.Load += new System.EventHandler(this.FOptions_Load);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.grpEOLComment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbEOLAlignCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlignDimCol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
