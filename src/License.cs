/*
 * Shows a dialog where a license key is checked as it is typed and confirmed online on Unlock
 * before being accepted. Each edit strips separators through CleanupLicenseKey, asks
 * Utils.GetLicenseType for the key's kind and sets the status label and Unlock's enabled state
 * from the answer. Unlock keeps the dialog open with a warning when the online check returns
 * Invalid; otherwise it fills licenseReturnCode and dateStrengthPart, saves non-extension keys to
 * settings and closes with OK.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BelneTia.Core;

using DevExpress.XtraEditors;

namespace BelneTia
{
    public class License : Form
    {
        /// <summary>
        /// No longer set (it would cancel one close): Unlock does not close the dialog through its
        /// DialogResult, as Mono closes a dialog before the button's Click runs; it sets OK itself
        /// unless the online check refuses the key, so a refusal leaves it open.
        /// </summary>
        private bool _dontCloseForm;

        private System.ComponentModel.IContainer components;
        private Label lLicenseKey;
        private TextEdit txtLicenseKey;
        private Label label1;
        private Button bCancel;
        private Button bUnlock;
        private Label lblLicenseStatus;

        public License()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which gives the button OK; clearing it leaves
            // bUnlock_Click as the only place that closes the dialog with OK.
            bUnlock.DialogResult = DialogResult.None;
        }

        private void txtLicenseKey_EditValueChanged(object sender, EventArgs e)
        {
            String dateStrengthPart   = String.Empty;
            Int32  extendTrialDays    = 0;
            Int32  extendTrialMonths  = 0;

            switch (Utils.GetLicenseType(CleanupLicenseKey(txtLicenseKey.Text), out dateStrengthPart))
            {
                case Utils.LicenseReturnCodes.InvalidLicense:
                case Utils.LicenseReturnCodes.WrongProduct:
                case Utils.LicenseReturnCodes.InvalidLicenseSubType:
                    lblLicenseStatus.ForeColor = Color.Red;
                    lblLicenseStatus.Text = "Invalid license";
                    lblLicenseStatus.Visible = true;

                    bUnlock.Enabled = false;

                    break;

                case Utils.LicenseReturnCodes.SingleLicense:
                case Utils.LicenseReturnCodes.UnlimitedLicense:
                    lblLicenseStatus.ForeColor = Color.Green;
                    lblLicenseStatus.Text = "Valid license";
                    lblLicenseStatus.Visible = true;

                    bUnlock.Enabled = true;

                    break;

                case Utils.LicenseReturnCodes.ExtendTrial:
                    // Each letter counts from '@', so 'A' gives 1; the extension is accepted only
                    // on the exact day and month it encodes. Example: on the 5th of March the
                    // letters must be 'E' and 'C'.
                    extendTrialDays   = dateStrengthPart[0] - '@';
                    extendTrialMonths = dateStrengthPart[1] - '@';

                    if (extendTrialDays == DateTime.Now.Day && extendTrialMonths == DateTime.Now.Month)
                    {
                        lblLicenseStatus.ForeColor = Color.Green;
                        lblLicenseStatus.Text = "Valid trial extension";
                        lblLicenseStatus.Visible = true;

                        bUnlock.Enabled = true;
                    }
                    else
                    {
                        lblLicenseStatus.ForeColor = Color.Red;
                        lblLicenseStatus.Text = "Expired trial extension";
                        lblLicenseStatus.Visible = true;

                        bUnlock.Enabled = false;
                    }

                    break;

                // Any other code hides the status and keeps Unlock disabled.
                default:
                    lblLicenseStatus.Visible = false;
                    bUnlock.Enabled = false;
                    break;
            }
        }

        private void bUnlock_Click(object sender, EventArgs e)
        {
           // Only an Invalid result stops here; any other status goes on to accept the key.
           if(Utils.LicenseAuthenticatesOnline(CleanupLicenseKey(txtLicenseKey.Text)) == Utils.OAuthStatus.Invalid)
           {
                StringBuilder messageBoxText = new StringBuilder();

               messageBoxText.Append("** PIRACY WARNING **\n\n");
                messageBoxText.Append("Although the license key entered is of a valid form it does not authenticate as\nlegitimately purchased.");
                messageBoxText.Append("\n\nIf you believe this is incorrect and you have purchased a license please\nemail: support@vendor.example");

                Utils.MyMessageBox(messageBoxText.ToString(), this, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    
                return;
           }

            // Parsed again here so the public fields match the key that was actually unlocked.
            licenseReturnCode = Utils.GetLicenseType(CleanupLicenseKey(txtLicenseKey.Text), out dateStrengthPart);

            // A trial extension is not stored as the license key.
            if (licenseReturnCode != Utils.LicenseReturnCodes.ExtendTrial)
                BelneTia.Properties.Settings.Default.LicenseKey = CleanupLicenseKey(txtLicenseKey.Text);
            DialogResult = DialogResult.OK;
        }

        public Utils.LicenseReturnCodes licenseReturnCode;

        /// <summary>
        /// A trial extension's day letter, month letter and number of days, for Main.
        /// </summary>
        public String dateStrengthPart = String.Empty;

        private String CleanupLicenseKey(String licenseKey)
        {
            // Example: "ABCD1-EFGH2 IJ_K" becomes "ABCD1EFGH2IJK", so the same key matches however
            // it was typed.
            return licenseKey.Replace(" ", String.Empty).Replace("-", String.Empty).Replace("_", String.Empty);
        }

        private void License_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Cancels just one close and clears the flag, so the next close goes through.
            if (_dontCloseForm)
            {
                e.Cancel         = true;
                _dontCloseForm = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// bUnlock starts disabled here, so Unlock stays off until an edit yields an accepted key.
        /// </summary>
        private void InitializeComponent()
        {
            this.lLicenseKey = new Label();
            this.txtLicenseKey = new TextEdit();
            this.label1 = new Label();
            this.bCancel = new Button();
            this.bUnlock = new Button();
            this.lblLicenseStatus = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseKey.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lLicenseKey
            // 
            this.lLicenseKey.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lLicenseKey.AutoSize = true;
            this.lLicenseKey.Location = new Point(12, 51);
            this.lLicenseKey.Name = "lLicenseKey";
            this.lLicenseKey.Size = new Size(67, 13);
            this.lLicenseKey.TabIndex = 0;
            this.lLicenseKey.Text = "License Key:";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtLicenseKey.Location = new Point(85, 48);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Properties.Mask.EditMask = "[A-Z]{4}[0-9]{1}-[A-Z]{4}[0-9]{1}-[A-Z]{4}[0-9]{1}-[A-Z]{4}";
            this.txtLicenseKey.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtLicenseKey.Properties.Mask.SaveLiteral = false;
            this.txtLicenseKey.Size = new Size(194, 20);
            this.txtLicenseKey.TabIndex = 1;
            this.txtLicenseKey.EditValueChanged += new EventHandler(this.txtLicenseKey_EditValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(273, 34);
            this.label1.TabIndex = 2;
            this.label1.Text = "You are currently in a trial mode of the application. Enter your license key below to unlock the full version:";
            // 
            // bCancel
            // 
            this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new Point(206, 74);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(73, 22);
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bUnlock
            // 
            this.bUnlock.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bUnlock.DialogResult = DialogResult.OK;
            this.bUnlock.Enabled = false;
            this.bUnlock.Location = new Point(127, 74);
            this.bUnlock.Name = "bUnlock";
            this.bUnlock.Size = new Size(73, 22);
            this.bUnlock.TabIndex = 3;
            this.bUnlock.Text = "Unlock";
            this.bUnlock.UseVisualStyleBackColor = true;
            this.bUnlock.Click += new EventHandler(this.bUnlock_Click);
            // 
            // lblLicenseStatus
            // 
            this.lblLicenseStatus.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblLicenseStatus.AutoSize = true;
            this.lblLicenseStatus.ForeColor = Color.Red;
            this.lblLicenseStatus.Location = new Point(12, 79);
            this.lblLicenseStatus.Name = "lblLicenseStatus";
            this.lblLicenseStatus.Size = new Size(13, 13);
            this.lblLicenseStatus.TabIndex = 5;
            this.lblLicenseStatus.Text = "x";
            this.lblLicenseStatus.Visible = false;
            // 
            // License
            // 
            this.AcceptButton = this.bUnlock;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new Size(291, 108);
            this.Controls.Add(this.lblLicenseStatus);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bUnlock);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtLicenseKey);
            this.Controls.Add(this.lLicenseKey);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "License";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "License";
            this.FormClosing += new FormClosingEventHandler(this.License_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseKey.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
