/*
 * Shows a small fixed tool-window dialog with a culture lookup box and Add and Cancel buttons, and
 * the constructor builds the controls before passing the lookup box to a shared helper that sets
 * its properties.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Veltevik.LogViewer.Settings.UI;

namespace LogViewer.Culture
{
    internal sealed partial class AddCultureForm : Veltevik.Windows.Common.Controls.PopupFormBase, Veltevik.Automation.IAutomation
    {
        internal CultureInfo SelectedCulture;
        private IContainer components;
        private LookUpEdit cboCulture;
        private SimpleButton btnAdd;
        private LabelControl labelControl3;
        private SimpleButton btnCancel;

        public AddCultureForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which is what creates cboCulture.
            CultureComboBox.SetCultureComboBoxProperties(cboCulture);
        }

        public MarshalByRefObject GetAutomationInterface()
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so the null check keeps disposal from
            // failing.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            cboCulture = new LookUpEdit();
            btnAdd = new SimpleButton();
            labelControl3 = new LabelControl();
            btnCancel = new SimpleButton();
            ((ISupportInitialize)cboCulture.Properties).BeginInit();
            SuspendLayout();
            // 
            // cboCulture
            // 
            cboCulture.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboCulture.Location = new Point(55, 12);
            cboCulture.Name = "cboCulture";
            cboCulture.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            cboCulture.Size = new Size(349, 20);
            cboCulture.TabIndex = 26;
            // 
            // btnAdd
            // 
            btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAdd.Location = new Point(244, 40);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(77, 23);
            btnAdd.TabIndex = 25;
            btnAdd.Text = "Add";
            btnAdd.Click += new EventHandler(btnOK_Click);
            // 
            // labelControl3
            // 
            labelControl3.Location = new Point(10, 15);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(39, 13);
            labelControl3.TabIndex = 24;
            labelControl3.Text = "Culture:";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Location = new Point(327, 40);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(77, 23);
            btnCancel.TabIndex = 27;
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // AddCulture
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(416, 75);
            Controls.Add(btnCancel);
            Controls.Add(cboCulture);
            Controls.Add(btnAdd);
            Controls.Add(labelControl3);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "AddCulture";
            Text = "Add Culture";
            ((ISupportInitialize)cboCulture.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
