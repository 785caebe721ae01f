/*
 * Shows the user a server key that failed the trust check, next to the stored fingerprint when
 * there is one, and lets them trust or reject it. DisplayConflict fills the labels and picks the
 * wording before the dialog is shown. The buttons' DialogResult values close the dialog.
 * InitializeComponent builds the layout, in which the reason label grows vertically with its text.
 */
using System;
using System.Windows.Forms;
using Veltevik.Automation;
using Veltevik.Windows.Common.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace KeyConflict.Forms
{
    /// <summary>
    /// The caller reads the choice from DialogResult: OK for Trust Key, Cancel for Reject Key.
    /// </summary>
    internal sealed class FingerprintResolutionForm : PopupFormBase, IAutomation
    {
        private System.ComponentModel.IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private LabelControl lblReasons;
        private LabelControl label1;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutReasons;
        private LayoutControlItem label1item;
        private LabelControl lblServerKeyFingerprint;
        private LabelControl lblStoredFingerprint;
        private LayoutControlItem layoutServerKeyFingerprint;
        private LayoutControlItem layoutStoredKeyFingerprint;
        private PanelControl pnlFooter;

        public FingerprintResolutionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call before showing; it sets the title, the reason text and which fingerprint rows are
        /// visible.
        /// </summary>
        public void DisplayConflict(Veltevik.FileSystem.Remote.ServerKeyInfo keyInfo, string serverFingerprint)
        {
            // A null or empty server fingerprint is shown as the [EMPTY] placeholder rather than
            // as a blank row.
            lblServerKeyFingerprint.Text = ValueOrDefault(serverFingerprint, "[EMPTY]");

            // Its text is spliced into both reason sentences below.
            var implicitLabel = FingerprintHelper.DescribeSource(keyInfo, null);
            // The null-conditional read lets a null keyInfo fall through to the
            // unknown-fingerprint branch instead of throwing.
            var fingerprint = keyInfo?.ServerFingerprint;
            string reasons;
            // A null keyInfo or a blank or whitespace-only stored fingerprint counts as unknown,
            // so only a real stored value gets the conflict wording.
            if (string.IsNullOrWhiteSpace(fingerprint))
            {
                Text = "Unknown Fingerprint";
                reasons = "Unable to compare the server fingerprint provided by " + implicitLabel + " with a known good value.";
                // With no stored value there is nothing to compare, so the Expected Key row is
                // hidden.
                layoutStoredKeyFingerprint.Visibility = LayoutVisibility.Never;
            }
            else
            {
                Text = "Warning: Key Conflict";
                reasons = "Fingerprint provided by " + implicitLabel + " does not match the expected server key fingerprint.";
                lblStoredFingerprint.Text = ValueOrDefault(fingerprint, "[EMPTY]");
                // Set back to Always because an earlier call with no stored fingerprint hides this
                // row, and DisplayConflict may run again on the same form.
                layoutStoredKeyFingerprint.Visibility = LayoutVisibility.Always;
            }

            lblReasons.Text = reasons;
        }

        private string ValueOrDefault(string value, string fallback)
        {
            // Only null or empty takes the fallback; a whitespace-only value is returned
            // unchanged.
            if (!string.IsNullOrEmpty(value)) { return value; }
            return fallback;
        }

        #region IAutomation members
        /// <summary>
        /// Returns null, so this form exposes no automation object.
        /// </summary>
        public System.MarshalByRefObject GetAutomationInterface() { return null; }
        #endregion

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the title label, the reason label and the two fingerprint rows in one
        /// borderless group, with the Trust Key and Reject Key buttons in a footer docked to the
        /// bottom. The window title set here is replaced by DisplayConflict.
        /// </summary>
        private void InitializeComponent()
        {
            btnCancel = new SimpleButton();
            btnOk = new SimpleButton();
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            lblStoredFingerprint = new LabelControl();
            lblServerKeyFingerprint = new LabelControl();
            lblReasons = new LabelControl();
            label1 = new LabelControl();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutReasons = new LayoutControlItem();
            label1item = new LayoutControlItem();
            layoutServerKeyFingerprint = new LayoutControlItem();
            layoutStoredKeyFingerprint = new LayoutControlItem();
            pnlFooter = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutReasons).BeginInit();
            ((System.ComponentModel.ISupportInitialize)label1item).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutServerKeyFingerprint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutStoredKeyFingerprint).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pnlFooter).BeginInit();
            pnlFooter.SuspendLayout();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(367, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 11;
            btnCancel.Text = "Reject Key";
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(286, 3);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 10;
            btnOk.Text = "Trust Key";
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(lblStoredFingerprint);
            layoutControl.Controls.Add(lblServerKeyFingerprint);
            layoutControl.Controls.Add(lblReasons);
            layoutControl.Controls.Add(label1);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.Root = layoutControlGroup1;
            layoutControl.Size = new System.Drawing.Size(454, 125);
            layoutControl.TabIndex = 3;
            // 
            // lblStoredFingerprint
            // 
            lblStoredFingerprint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblStoredFingerprint.Location = new System.Drawing.Point(94, 70);
            lblStoredFingerprint.Name = "lblStoredFingerprint";
            lblStoredFingerprint.Size = new System.Drawing.Size(348, 13);
            lblStoredFingerprint.StyleController = layoutControl;
            lblStoredFingerprint.TabIndex = 7;
            // 
            // lblServerKeyFingerprint
            // 
            lblServerKeyFingerprint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lblServerKeyFingerprint.Location = new System.Drawing.Point(94, 53);
            lblServerKeyFingerprint.Name = "lblServerKeyFingerprint";
            lblServerKeyFingerprint.Size = new System.Drawing.Size(348, 13);
            lblServerKeyFingerprint.StyleController = layoutControl;
            lblServerKeyFingerprint.TabIndex = 11;
            // 
            // lblReasons
            // 
            lblReasons.Appearance.FontStyleDelta = System.Drawing.FontStyle.Italic;
            lblReasons.Appearance.Options.UseFont = true;
            lblReasons.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            lblReasons.Location = new System.Drawing.Point(12, 29);
            lblReasons.Name = "lblReasons";
            lblReasons.Padding = new System.Windows.Forms.Padding(10);
            lblReasons.Size = new System.Drawing.Size(430, 20);
            lblReasons.StyleController = layoutControl;
            lblReasons.TabIndex = 1;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(12, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(123, 13);
            label1.StyleController = layoutControl;
            label1.TabIndex = 0;
            label1.Text = "Server key is not trusted:";
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutReasons, label1item, layoutServerKeyFingerprint, layoutStoredKeyFingerprint });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(454, 125);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutReasons
            // 
            layoutReasons.Control = lblReasons;
            layoutReasons.Location = new System.Drawing.Point(0, 17);
            layoutReasons.Name = "layoutReasons";
            layoutReasons.Size = new System.Drawing.Size(434, 24);
            layoutReasons.TextSize = new System.Drawing.Size(0, 0);
            layoutReasons.TextVisible = false;
            // 
            // label1item
            // 
            label1item.Control = label1;
            label1item.Location = new System.Drawing.Point(0, 0);
            label1item.Name = "label1item";
            label1item.Size = new System.Drawing.Size(434, 17);
            label1item.TextSize = new System.Drawing.Size(0, 0);
            label1item.TextVisible = false;
            // 
            // layoutServerKeyFingerprint
            // 
            layoutServerKeyFingerprint.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutServerKeyFingerprint.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            layoutServerKeyFingerprint.Control = lblServerKeyFingerprint;
            layoutServerKeyFingerprint.Location = new System.Drawing.Point(0, 41);
            layoutServerKeyFingerprint.Name = "layoutServerKeyFingerprint";
            layoutServerKeyFingerprint.Size = new System.Drawing.Size(434, 17);
            layoutServerKeyFingerprint.Text = "Server Key:";
            layoutServerKeyFingerprint.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutStoredKeyFingerprint
            // 
            layoutStoredKeyFingerprint.AppearanceItemCaption.Options.UseTextOptions = true;
            layoutStoredKeyFingerprint.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            layoutStoredKeyFingerprint.Control = lblStoredFingerprint;
            layoutStoredKeyFingerprint.Location = new System.Drawing.Point(0, 58);
            layoutStoredKeyFingerprint.Name = "layoutStoredKeyFingerprint";
            layoutStoredKeyFingerprint.Size = new System.Drawing.Size(434, 47);
            layoutStoredKeyFingerprint.Text = "Expected Key:";
            layoutStoredKeyFingerprint.TextSize = new System.Drawing.Size(70, 13);
            // 
            // pnlFooter
            // 
            pnlFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pnlFooter.Controls.Add(btnCancel);
            pnlFooter.Controls.Add(btnOk);
            pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlFooter.Location = new System.Drawing.Point(0, 125);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new System.Drawing.Size(454, 37);
            pnlFooter.TabIndex = 4;
            // 
            // FingerprintResolutionForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(454, 162);
            Controls.Add(layoutControl);
            Controls.Add(pnlFooter);
            IconOptions.ShowIcon = false;
            Name = "FingerprintResolutionForm";
            Text = "Warning: Key Conflict";
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutReasons).EndInit();
            ((System.ComponentModel.ISupportInitialize)label1item).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutServerKeyFingerprint).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutStoredKeyFingerprint).EndInit();
            ((System.ComponentModel.ISupportInitialize)pnlFooter).EndInit();
            pnlFooter.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
