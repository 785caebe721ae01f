/*
 * A settings panel for one command: the user enters a reference name, executable, run directory,
 * arguments, prompt and admin options, and, for HotKey commands, an export date format and
 * timezone. LoadCommand must run first because it stores the error provider that every validation
 * method reports through. It also switches the layout items for the command mode and the
 * new-command case, then loads the detail. ValidateCommand checks the inputs, resolves the
 * executable path, and sets ProgramPath once the file is found.
 */
using System;
using System.Windows.Forms;
using Veltevik.Windows.Common.Util;
using Veltevik.LogViewer.Settings.Sets;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Veltevik.Windows.Common.Controls;

namespace CommandSettingsUi
{
    sealed partial class CommandSettingsControl : UserControl, Veltevik.Automation.IAutomation
    {
        /// <summary>
        /// Assigned only in LoadCommand, so validating before LoadCommand passes a null provider.
        /// </summary>
        private DXErrorProvider _errorProvider;
        private bool _isNew;
        private System.IO.FileInfo _programPath;
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CommandSettingsControl()
        {
            // Creates the editors, so it must come before the date format editor is filled with
            // the default export format.
            InitializeComponent();

            DateFormatEdit.Text = DateExportFormat.GetValues().Format;
        }

        /// <summary>
        /// Example: for HotKey the date format, timezone and spacer are shown and the prompt is
        /// checked. For ExternalCommand the date row is hidden and the prompt is unchecked.
        /// </summary>
        internal void LoadCommand(CommandMode commandType, CommandDetail detail, DXErrorProvider errorProvider, bool isNew)
        {
            _isNew = isNew;
            _errorProvider = errorProvider;

            // Must run after _errorProvider is assigned, since the rules are bound to that
            // provider.
            SetValidationRules();

            // The prompt option starts checked for every mode except External.
            promptCheck.Checked = commandType != CommandMode.ExternalCommand;

            // Export date format, timezone and their spacer are shown only for HotKey commands;
            // ValidateCommand(errors) reads this visibility to decide whether to check the date
            // format.
            LayoutVisibility hvis = commandType == CommandMode.HotKey ? LayoutVisibility.Always : LayoutVisibility.Never;
            // The chained assignment gives all three layout items the same visibility.
            layoutTimezone.Visibility =
                layoutDateFormat.Visibility =
                    layoutDateSpacer.Visibility = hvis;

            // For new commands the name and executable cannot be edited, and the browse, prompt
            // and admin options are hidden.
            if (isNew)
            {
                referenceNameEdit.ReadOnly =
                    programEdit.ReadOnly = true;

                layoutBrowseFile.Visibility =
                    layoutPrompt.Visibility =
                        layoutAdmin.Visibility = LayoutVisibility.Never;
            }

            // Runs after the mode-dependent visibility and read-only flags are set.
            LoadDetail(detail);
        }

        private void SetValidationRules()
        {
            // Keep this control list the same as the one in ValidateInputs.
            FormValidator.SetErrorProvider(_errorProvider, referenceNameEdit, programEdit, RunDirectoryEdit, ArgumentsMemo, promptCheck, RunAsAdminCheck, DateFormatEdit);
        }

        /// <summary>
        /// Sends the same seven editors as SetValidationRules.
        /// </summary>
        internal bool ValidateInputs()
        {
            return FormValidator.Validate(_errorProvider, referenceNameEdit, programEdit, RunDirectoryEdit, ArgumentsMemo, promptCheck, RunAsAdminCheck, DateFormatEdit);
        }

        /// <summary>
        /// Returns true only when the file check succeeds and ValidateInputs returns false. A
        /// missing program file returns false with no dialog. A found file plus a true
        /// ValidateInputs shows the dialog and returns false.
        /// </summary>
        internal bool ValidateCommand()
        {
            ErrorCollector errors = new ErrorCollector(_errorProvider);

            // Returns false when the expanded executable path does not exist, which ends
            // validation here.
            bool processed = ValidateCommand(errors);

            if (!processed)
                return false;

            bool processedExt = ValidateInputs();

            // ValidateInputs is true when an editor shows an error, so the warning goes with any
            // error left after the checks, the first time as well.
            if (processedExt)
            {
                MessageDialog.Show(this, "Unable to create command.  Please correct the errors shown.", "Invalid Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return !processedExt;
        }

        /// <summary>
        /// Records messages against the editors through the collector in a fixed order: name,
        /// process, date format, run directory, then file existence.
        /// </summary>
        internal bool ValidateCommand(ErrorCollector errors)
        {
            errors.AddMessage(referenceNameEdit, "A valid reference name has not been provided.");

            TryIsValid_Process(errors);

            // Depends on the visibility set in LoadCommand, so the format is checked only for
            // HotKey commands.
            if (layoutDateFormat.Visibility == LayoutVisibility.Always)
            {
                errors.AddMessage(DateFormatEdit, "A valid timestamp export format is required.");
            }

            // An empty run directory adds nothing to the collector.
            if (!string.IsNullOrEmpty(RunDirectoryEdit.Text))
                errors.Add(RunDirectoryEdit, "Unable to find execution directory.");

            // Environment variables are expanded before the existence check, so a path given with
            // variables is tested as it resolves on this machine.
            string evaluated = PathResolver.MergeEnvironmentVariablesInPath(programEdit.Text);

            // File.Exists is also false for an empty or malformed path, so those end here as well.
            if (!System.IO.File.Exists(evaluated))
            {
                // A folder passes TryIsValid_Process, so it is marked here; an error already
                // shown on the program is kept.
                errors.ValidationCondition(edit => string.IsNullOrEmpty(_errorProvider.GetError(edit)), programEdit, "Unable to find the program.");
                return false;
            }

            // ProgramPath is set only after the file has been found; a failed check leaves it
            // unchanged.
            ProgramPath = new System.IO.FileInfo(evaluated);
            return true;
        }

        public MarshalByRefObject GetAutomationInterface()
        {
            // No automation interface is exposed; callers always get null.
            return null;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region WindowsFormDesigner generated code
        /// <summary>
        /// Builds the layout and editors, and wires the two browse buttons' Click events and the
        /// Load event. The initial prompt value set here is overridden by LoadCommand.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.TimezoneCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.DateFormatEdit = new DevExpress.XtraEditors.TextEdit();
            this.btnBrowseDirectory = new DevExpress.XtraEditors.SimpleButton();
            this.RunDirectoryEdit = new DevExpress.XtraEditors.TextEdit();
            this.RunAsAdminCheck = new DevExpress.XtraEditors.CheckEdit();
            this.ArgumentsMemo = new DevExpress.XtraEditors.MemoEdit();
            this.programEdit = new DevExpress.XtraEditors.TextEdit();
            this.referenceNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.btnBrowseFile = new DevExpress.XtraEditors.SimpleButton();
            this.promptCheck = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutBatchFile = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutBrowseFile = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutAdmin = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutPrompt = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutArguments = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutBrowseFolder = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutDateFormat = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutTimezone = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutDateSpacer = new DevExpress.XtraLayout.EmptySpaceItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.fbo_RunningDirectory = new FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimezoneCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateFormatEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunDirectoryEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunAsAdminCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArgumentsMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.programEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.promptCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBatchFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBrowseFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPrompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutArguments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBrowseFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDateFormat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTimezone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDateSpacer)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.TimezoneCombo);
            this.layoutControl.Controls.Add(this.DateFormatEdit);
            this.layoutControl.Controls.Add(this.btnBrowseDirectory);
            this.layoutControl.Controls.Add(this.RunDirectoryEdit);
            this.layoutControl.Controls.Add(this.RunAsAdminCheck);
            this.layoutControl.Controls.Add(this.ArgumentsMemo);
            this.layoutControl.Controls.Add(this.programEdit);
            this.layoutControl.Controls.Add(this.referenceNameEdit);
            this.layoutControl.Controls.Add(this.btnBrowseFile);
            this.layoutControl.Controls.Add(this.promptCheck);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1107, 53, 473, 350);
            this.layoutControl.Root = this.Root;
            this.layoutControl.Size = new System.Drawing.Size(400, 250);
            this.layoutControl.TabIndex = 19;
            // 
            // TimezoneCombo
            // 
            this.TimezoneCombo.EditValue = "Default";
            this.TimezoneCombo.Location = new System.Drawing.Point(291, 78);
            this.TimezoneCombo.Name = "cboTimezone";
            this.TimezoneCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TimezoneCombo.Properties.Items.AddRange(new object[] {
            "Default",
            "Local",
            "UTC"});
            this.TimezoneCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.TimezoneCombo.Size = new System.Drawing.Size(65, 20);
            this.TimezoneCombo.StyleController = this.layoutControl;
            this.TimezoneCombo.TabIndex = 25;
            // 
            // DateFormatEdit
            // 
            this.DateFormatEdit.Location = new System.Drawing.Point(113, 78);
            this.DateFormatEdit.Name = "txtDateFormat";
            this.DateFormatEdit.Size = new System.Drawing.Size(120, 20);
            this.DateFormatEdit.StyleController = this.layoutControl;
            this.DateFormatEdit.TabIndex = 24;
            // 
            // btnBrowseDirectory
            // 
            this.btnBrowseDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseDirectory.Location = new System.Drawing.Point(360, 52);
            this.btnBrowseDirectory.Name = "btnBrowseDirectory";
            this.btnBrowseDirectory.Size = new System.Drawing.Size(38, 22);
            this.btnBrowseDirectory.StyleController = this.layoutControl;
            this.btnBrowseDirectory.TabIndex = 23;
            this.btnBrowseDirectory.Text = "...";
            this.btnBrowseDirectory.Click += new System.EventHandler(this.btnDirectory_Click);
            // 
            // RunDirectoryEdit
            // 
            this.RunDirectoryEdit.Location = new System.Drawing.Point(113, 52);
            this.RunDirectoryEdit.Name = "txtExecutionDirectory";
            this.RunDirectoryEdit.Size = new System.Drawing.Size(243, 20);
            this.RunDirectoryEdit.StyleController = this.layoutControl;
            this.RunDirectoryEdit.TabIndex = 22;
            // 
            // RunAsAdminCheck
            // 
            this.RunAsAdminCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RunAsAdminCheck.Location = new System.Drawing.Point(113, 228);
            this.RunAsAdminCheck.Name = "chkIsAdmin";
            this.RunAsAdminCheck.Properties.Caption = "Run process with Admin credentials?";
            this.RunAsAdminCheck.Size = new System.Drawing.Size(285, 20);
            this.RunAsAdminCheck.StyleController = this.layoutControl;
            this.RunAsAdminCheck.TabIndex = 17;
            // 
            // ArgumentsMemo
            // 
            this.ArgumentsMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ArgumentsMemo.Location = new System.Drawing.Point(113, 102);
            this.ArgumentsMemo.Name = "txtArguments";
            this.ArgumentsMemo.Size = new System.Drawing.Size(285, 98);
            this.ArgumentsMemo.StyleController = this.layoutControl;
            this.ArgumentsMemo.TabIndex = 15;
            // 
            // programEdit
            // 
            this.programEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.programEdit.Location = new System.Drawing.Point(113, 26);
            this.programEdit.Name = "txtProgram";
            this.programEdit.Size = new System.Drawing.Size(243, 20);
            this.programEdit.StyleController = this.layoutControl;
            this.programEdit.TabIndex = 12;
            // 
            // referenceNameEdit
            // 
            this.referenceNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.referenceNameEdit.Location = new System.Drawing.Point(113, 2);
            this.referenceNameEdit.Name = "txtName";
            this.referenceNameEdit.Size = new System.Drawing.Size(243, 20);
            this.referenceNameEdit.StyleController = this.layoutControl;
            this.referenceNameEdit.TabIndex = 2;
            // 
            // btnBrowseFile
            // 
            this.btnBrowseFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseFile.Location = new System.Drawing.Point(360, 26);
            this.btnBrowseFile.Name = "btnBrowseFile";
            this.btnBrowseFile.Size = new System.Drawing.Size(38, 22);
            this.btnBrowseFile.StyleController = this.layoutControl;
            this.btnBrowseFile.TabIndex = 14;
            this.btnBrowseFile.Text = "...";
            this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // promptCheck
            // 
            this.promptCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.promptCheck.EditValue = true;
            this.promptCheck.Location = new System.Drawing.Point(113, 204);
            this.promptCheck.Name = "chkPrompt";
            this.promptCheck.Properties.Caption = "Prompt for arguments before executing?";
            this.promptCheck.Size = new System.Drawing.Size(285, 20);
            this.promptCheck.StyleController = this.layoutControl;
            this.promptCheck.TabIndex = 13;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutName,
            this.layoutBatchFile,
            this.layoutBrowseFile,
            this.layoutAdmin,
            this.layoutPrompt,
            this.layoutArguments,
            this.layoutControlItem3,
            this.layoutBrowseFolder,
            this.emptySpaceItem1,
            this.layoutDateFormat,
            this.layoutTimezone,
            this.layoutDateSpacer});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(400, 250);
            this.Root.Text = "Hellow";
            // 
            // layoutName
            // 
            this.layoutName.Control = this.referenceNameEdit;
            this.layoutName.Location = new System.Drawing.Point(0, 0);
            this.layoutName.Name = "layoutName";
            this.layoutName.Size = new System.Drawing.Size(358, 24);
            this.layoutName.Text = "Reference Name:";
            this.layoutName.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutName.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutBatchFile
            // 
            this.layoutBatchFile.Control = this.programEdit;
            this.layoutBatchFile.Location = new System.Drawing.Point(0, 24);
            this.layoutBatchFile.Name = "layoutBatchFile";
            this.layoutBatchFile.Size = new System.Drawing.Size(358, 26);
            this.layoutBatchFile.Text = "Executable:";
            this.layoutBatchFile.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutBrowseFile
            // 
            this.layoutBrowseFile.Control = this.btnBrowseFile;
            this.layoutBrowseFile.Location = new System.Drawing.Point(358, 24);
            this.layoutBrowseFile.Name = "layoutBrowseFile";
            this.layoutBrowseFile.Size = new System.Drawing.Size(42, 26);
            this.layoutBrowseFile.TextSize = new System.Drawing.Size(0, 0);
            this.layoutBrowseFile.TextVisible = false;
            // 
            // layoutAdmin
            // 
            this.layoutAdmin.Control = this.RunAsAdminCheck;
            this.layoutAdmin.Location = new System.Drawing.Point(0, 226);
            this.layoutAdmin.Name = "layoutAdmin";
            this.layoutAdmin.Size = new System.Drawing.Size(400, 24);
            this.layoutAdmin.Text = " ";
            this.layoutAdmin.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutPrompt
            // 
            this.layoutPrompt.Control = this.promptCheck;
            this.layoutPrompt.Location = new System.Drawing.Point(0, 202);
            this.layoutPrompt.Name = "layoutPrompt";
            this.layoutPrompt.Size = new System.Drawing.Size(400, 24);
            this.layoutPrompt.Text = " ";
            this.layoutPrompt.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutArguments
            // 
            this.layoutArguments.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutArguments.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.layoutArguments.Control = this.ArgumentsMemo;
            this.layoutArguments.Location = new System.Drawing.Point(0, 100);
            this.layoutArguments.Name = "layoutArguments";
            this.layoutArguments.Size = new System.Drawing.Size(400, 102);
            this.layoutArguments.Text = "Arguments:";
            this.layoutArguments.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutArguments.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.RunDirectoryEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(358, 26);
            this.layoutControlItem3.Text = "Run Directory:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutBrowseFolder
            // 
            this.layoutBrowseFolder.Control = this.btnBrowseDirectory;
            this.layoutBrowseFolder.Location = new System.Drawing.Point(358, 50);
            this.layoutBrowseFolder.Name = "layoutBrowseFolder";
            this.layoutBrowseFolder.Size = new System.Drawing.Size(42, 26);
            this.layoutBrowseFolder.TextSize = new System.Drawing.Size(0, 0);
            this.layoutBrowseFolder.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(358, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(42, 24);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutDateFormat
            // 
            this.layoutDateFormat.Control = this.DateFormatEdit;
            this.layoutDateFormat.CustomizationFormText = "Date Format:";
            this.layoutDateFormat.Location = new System.Drawing.Point(0, 76);
            this.layoutDateFormat.Name = "layoutDateFormat";
            this.layoutDateFormat.Size = new System.Drawing.Size(235, 24);
            this.layoutDateFormat.Text = "Export Date Format:";
            this.layoutDateFormat.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutTimezone
            // 
            this.layoutTimezone.Control = this.TimezoneCombo;
            this.layoutTimezone.Location = new System.Drawing.Point(235, 76);
            this.layoutTimezone.Name = "layoutTimezone";
            this.layoutTimezone.Size = new System.Drawing.Size(123, 24);
            this.layoutTimezone.Text = "Timezone:";
            this.layoutTimezone.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutTimezone.TextSize = new System.Drawing.Size(49, 13);
            this.layoutTimezone.TextToControlDistance = 5;
            // 
            // layoutDateSpacer
            // 
            this.layoutDateSpacer.AllowHotTrack = false;
            this.layoutDateSpacer.Location = new System.Drawing.Point(358, 76);
            this.layoutDateSpacer.Name = "layoutDateSpacer";
            this.layoutDateSpacer.Size = new System.Drawing.Size(42, 24);
            this.layoutDateSpacer.TextSize = new System.Drawing.Size(0, 0);
            // 
            // fbo_RunningDirectory
            // 
            this.fbo_RunningDirectory.Description = "Please select the directory where the command should be executed.";
            this.fbo_RunningDirectory.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // FormCommandSettingsBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "FormCommandSettingsBaseControl";
            this.Size = new System.Drawing.Size(400, 250);
            this.Load += new System.EventHandler(this.FormBuilderCommandSettingsBaseControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TimezoneCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DateFormatEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunDirectoryEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RunAsAdminCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArgumentsMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.programEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.referenceNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.promptCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBatchFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBrowseFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPrompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutArguments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutBrowseFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDateFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutTimezone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutDateSpacer)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Hosts every editor; visibility is toggled through its layout items rather than the
        /// controls.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        /// <summary>
        /// Validated by both FormValidator calls and, when non-empty, by ValidateCommand.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit RunDirectoryEdit;
        internal DevExpress.XtraEditors.CheckEdit RunAsAdminCheck;
        internal DevExpress.XtraEditors.MemoEdit ArgumentsMemo;
        /// <summary>
        /// Its text may contain environment variables; ValidateCommand expands them before checking
        /// that the file exists.
        /// </summary>
        internal DevExpress.XtraEditors.TextEdit programEdit;
        internal DevExpress.XtraEditors.TextEdit referenceNameEdit;
        private DevExpress.XtraEditors.SimpleButton btnBrowseFile;
        /// <summary>
        /// Starts checked in the designer; LoadCommand sets it from the command mode.
        /// </summary>
        internal DevExpress.XtraEditors.CheckEdit promptCheck;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutName;
        private DevExpress.XtraLayout.LayoutControlItem layoutBatchFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutBrowseFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutAdmin;
        private DevExpress.XtraLayout.LayoutControlItem layoutPrompt;
        private DevExpress.XtraLayout.LayoutControlItem layoutArguments;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraEditors.SimpleButton btnBrowseDirectory;
        private DevExpress.XtraLayout.LayoutControlItem layoutBrowseFolder;
        private FolderBrowserDialog fbo_RunningDirectory;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        /// <summary>
        /// Filled with the default export format in the constructor and checked only while its
        /// layout item is visible.
        /// </summary>
        internal TextEdit DateFormatEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutDateFormat;
        /// <summary>
        /// The text editor is disabled, so only the three listed timezone items can be chosen.
        /// </summary>
        internal ComboBoxEdit TimezoneCombo;
        private LayoutControlItem layoutTimezone;
        /// <summary>
        /// Shown or hidden together with the date format and timezone items.
        /// </summary>
        private EmptySpaceItem layoutDateSpacer;
    }
}
