namespace SmartIndenter
{
    partial class FLicense
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLicense));
            this.lblKey = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNameValue = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblEmailValue = new System.Windows.Forms.Label();
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblCompanyValue = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblKeyFile = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblIssued = new System.Windows.Forms.Label();
            this.lblIssuedValue = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.urlBuy = new System.Windows.Forms.LinkLabel();
            this.lblOrder = new System.Windows.Forms.Label();
            this.lblOrderValue = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblInstalls = new System.Windows.Forms.Label();
            this.lblInstallsValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblKey
            // 
            this.lblKey.Location = new System.Drawing.Point(12, 16);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(80, 13);
            this.lblKey.TabIndex = 0;
            this.lblKey.Text = "License File:";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(22, 62);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(70, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // lblNameValue
            // 
            this.lblNameValue.Location = new System.Drawing.Point(90, 62);
            this.lblNameValue.Name = "lblNameValue";
            this.lblNameValue.Size = new System.Drawing.Size(570, 13);
            this.lblNameValue.TabIndex = 0;
            this.lblNameValue.Text = "N/A";
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(22, 80);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(70, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Email";
            // 
            // lblEmailValue
            // 
            this.lblEmailValue.Location = new System.Drawing.Point(90, 80);
            this.lblEmailValue.Name = "lblEmailValue";
            this.lblEmailValue.Size = new System.Drawing.Size(570, 13);
            this.lblEmailValue.TabIndex = 0;
            this.lblEmailValue.Text = "N/A";
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new System.Drawing.Point(22, 98);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(70, 13);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "Company";
            // 
            // lblCompanyValue
            // 
            this.lblCompanyValue.Location = new System.Drawing.Point(90, 98);
            this.lblCompanyValue.Name = "lblCompanyValue";
            this.lblCompanyValue.Size = new System.Drawing.Size(570, 13);
            this.lblCompanyValue.TabIndex = 0;
            this.lblCompanyValue.Text = "N/A";
            // 
            // lblTo
            // 
            this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(12, 40);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(80, 13);
            this.lblTo.TabIndex = 0;
            this.lblTo.Text = "Licensed to:";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(297, 173);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblKeyFile
            // 
            this.lblKeyFile.Location = new System.Drawing.Point(90, 16);
            this.lblKeyFile.Name = "lblKeyFile";
            this.lblKeyFile.Size = new System.Drawing.Size(570, 13);
            this.lblKeyFile.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(541, 11);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(116, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Find License...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblIssued
            // 
            this.lblIssued.Location = new System.Drawing.Point(22, 134);
            this.lblIssued.Name = "lblIssued";
            this.lblIssued.Size = new System.Drawing.Size(70, 13);
            this.lblIssued.TabIndex = 0;
            this.lblIssued.Text = "Issued";
            // 
            // lblIssuedValue
            // 
            this.lblIssuedValue.Location = new System.Drawing.Point(90, 134);
            this.lblIssuedValue.Name = "lblIssuedValue";
            this.lblIssuedValue.Size = new System.Drawing.Size(570, 13);
            this.lblIssuedValue.TabIndex = 0;
            this.lblIssuedValue.Text = "N/A";
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(90, 40);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(570, 13);
            this.lblError.TabIndex = 0;
            this.lblError.Text = "Some error";
            // 
            // urlBuy
            // 
            this.urlBuy.AutoSize = true;
            this.urlBuy.Location = new System.Drawing.Point(93, 16);
            this.urlBuy.Name = "urlBuy";
            this.urlBuy.Size = new System.Drawing.Size(57, 13);
            this.urlBuy.TabIndex = 4;
            this.urlBuy.TabStop = true;
            this.urlBuy.Text = "Buy now...";
            this.urlBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.urlBuy_LinkClicked);
            // 
            // lblOrder
            // 
            this.lblOrder.Location = new System.Drawing.Point(22, 116);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(70, 13);
            this.lblOrder.TabIndex = 0;
            this.lblOrder.Text = "Order no.";
            // 
            // lblOrderValue
            // 
            this.lblOrderValue.Location = new System.Drawing.Point(90, 116);
            this.lblOrderValue.Name = "lblOrderValue";
            this.lblOrderValue.Size = new System.Drawing.Size(570, 13);
            this.lblOrderValue.TabIndex = 0;
            this.lblOrderValue.Text = "N/A";
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 62);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(645, 108);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.Text = resources.GetString("lblMessage.Text");
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInstalls
            // 
            this.lblInstalls.Location = new System.Drawing.Point(22, 152);
            this.lblInstalls.Name = "lblInstalls";
            this.lblInstalls.Size = new System.Drawing.Size(70, 13);
            this.lblInstalls.TabIndex = 0;
            this.lblInstalls.Text = "Installs";
            // 
            // lblInstallsValue
            // 
            this.lblInstallsValue.Location = new System.Drawing.Point(90, 152);
            this.lblInstallsValue.Name = "lblInstallsValue";
            this.lblInstallsValue.Size = new System.Drawing.Size(570, 13);
            this.lblInstallsValue.TabIndex = 0;
            this.lblInstallsValue.Text = "N/A";
            // 
            // FLicense
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(669, 204);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.urlBuy);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblInstallsValue);
            this.Controls.Add(this.lblIssuedValue);
            this.Controls.Add(this.lblOrderValue);
            this.Controls.Add(this.lblCompanyValue);
            this.Controls.Add(this.lblEmailValue);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.lblKeyFile);
            this.Controls.Add(this.lblNameValue);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.lblInstalls);
            this.Controls.Add(this.lblIssued);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblKey);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(685, 243);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(685, 222);
            this.Name = "FLicense";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Smart Indenter for VBA License";
            this.Load += new System.EventHandler(this.FLicense_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNameValue;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblEmailValue;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblCompanyValue;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblKeyFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblIssued;
        private System.Windows.Forms.Label lblIssuedValue;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.LinkLabel urlBuy;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.Label lblOrderValue;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblInstalls;
        private System.Windows.Forms.Label lblInstallsValue;
    }
}
