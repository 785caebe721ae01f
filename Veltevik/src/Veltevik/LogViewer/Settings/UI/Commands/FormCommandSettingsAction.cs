/*
 * Provides the dialog for creating, editing or running a command, including its file-open trigger
 * and its post-execution action. The caller invokes ExecuteCommand with a mode, an existing
 * CommandDetail or null, and a title. That call fills the workspace list, sets the captions and
 * the trigger group's visibility, and hands the shared command fields to the embedded settings
 * control before loading this dialog's own fields. The Save/Execute button runs BuildCommand,
 * which validates through IsFormValid and, only on success, stores a new CommandDetail and closes
 * with OK for GetCommandDetail to return. The position of the selected action in its combo decides
 * which extra row is shown and how the action byte and arguments are encoded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Veltevik.Automation;
using Veltevik.LogViewer.Settings.Sets;
using Veltevik.Windows.Common.Util;
using CommandSettingsUi;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Veltevik.Windows.Common.Controls;

namespace Veltevik.LogViewer.Settings.UI.Commands
{
  /// <summary>
  /// This class represent the Form that will be used by the user to create or edit a new command
  /// </summary>
  internal sealed class FormCommandSettingsAction : XtraForm, IAutomation, ICommandHandler
  {
    #region Fields

    /// <summary>
    /// Stays null until BuildCommand succeeds, so a dialog closed without a successful save returns
    /// null from GetCommandDetail.
    /// </summary>
    private CommandDetail _command;
    /// <summary>
    /// Set by ExecuteCommand and read later: IsFormValid requires a file name pattern only for
    /// OpenActionCommand, and BuildCommand stores it as a byte in the new command.
    /// </summary>
    private CommandMode _commandType;

    /// <summary>
    /// Determines whether there was the ESC key pressed
    /// </summary>
    private bool _escPressed;

    #endregion

    #region Designer Fields

    private System.ComponentModel.IContainer components;
    private ComboBoxEdit cboWorkspaces;
    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutWorkspace;
    private ComboBoxEdit cboAction;
    private DevExpress.XtraLayout.LayoutControlGroup layoutGroupAction;
    private DevExpress.XtraLayout.LayoutControlItem layoutAction;
    private TextEdit txtExtractedFile;
    private DevExpress.XtraLayout.LayoutControlItem layoutFileName;
    private CheckEdit chkIsRegex;
    private TextEdit txtFileNamePattern;
    private DevExpress.XtraLayout.LayoutControlGroup layoutGroupTrigger;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DXErrorProvider ErrorProvider;
    private CommandSettingsControl cmd;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private PanelControl panelControl1;
    private SimpleButton btnCancel;
    private SimpleButton btnCreate;
    private HelpLinkControl helpLink1;

    #endregion


    #region Constructors

    /// <summary>
    /// Instantiate a new instance of a FormCommandSettingsAction
    /// </summary>
    public FormCommandSettingsAction()
    {
      InitializeComponent();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Initializes the form to allow the user to edit or execute a command
    /// </summary>
    /// <param name="type">Represents the type of the command launched from the GridView.</param>
    /// <param name="commandSettings">Represents the command itself</param>
    /// <param name="title">Represents the definition name (for title purpose)</param>
    /// <param name="isExecution"></param>
    public void ExecuteCommand(CommandMode type, CommandDetail commandSettings, string title, bool isExecution)
    {
      helpLink1.OpenTopic(ActionTypeHelper.GetHelpTopic(type), false);
      _commandType = type;

      // The cast on the AddRange line below only succeeds if the runtime object is a List<string>;
      // the same list is later used to look up the stored workspace by name.
      var workspaces = AppSettings.Current.Workspaces.GetWorkspaceNames();

      // Manage Workspace
      cboWorkspaces.Properties.Items.Clear();
      // The leading "None" entry shifts every workspace by one, so workspace i appears at combo
      // index i + 1; GetWorkspaceIndex and the "index 0 means missing" validation both rely on
      // this offset.
      cboWorkspaces.Properties.Items.Add("None");
      cboWorkspaces.Properties.Items.AddRange((List<string>)workspaces);
      cboWorkspaces.SelectedIndex = 0;

      // Only the caption differs; both captions run the same BtnCreate_Click path.
      btnCreate.Text = isExecution ? "Execute" : "Save";

      switch (type)
      {
        case CommandMode.OpenActionCommand:
          Text = title + " Open Action";
          helpLink1.Caption = "Open Action";
          // For open actions, the file name pattern group is shown when editing and hidden when
          // executing.
          layoutGroupTrigger.Visibility = isExecution
            ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
            : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
          break;
        case CommandMode.ExternalCommand:
          Text = title + " External Command";
          helpLink1.Caption = "External Command";

          // In this case, we don't need this group
          layoutGroupTrigger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
          break;
        case CommandMode.HotKey:
          Text = title + " Hot Key Command";
          helpLink1.Caption = "Hot Key Command";
          layoutGroupTrigger.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
          break;
        default:
          // An unknown mode throws before the settings control or any field is loaded.
          throw new ArgumentOutOfRangeException(nameof(type), type, null);
      }

      // Order matters: the control is loaded first, then the editors are registered with the error
      // provider, then ShowView writes the stored values.
      cmd.LoadCommand(type, commandSettings, ErrorProvider, isExecution);
      InitializeForm();
      ShowView(commandSettings, workspaces);
    }

    /// <summary>
    /// Show the CommandDetail associated with the CommandSettings as paramater in the Form
    /// </summary>
    /// <param name="command"></param>
    /// <param name="workspaces"></param>
    private void ShowView(CommandDetail command, IReadOnlyList<string> workspaces)
    {
      // A null command means a new one, so the defaults stay: workspace "None" and action "None".
      if (command == null) return;

      txtFileNamePattern.Text = command.FileNamePattern;
      chkIsRegex.Checked = command.IsRegEx;
      // Changing SelectedIndex raises ActionComboBoxChanged, which clears txtExtractedFile and
      // toggles the rows, so the stored arguments must be written after this line.
      cboAction.SelectedIndex = GetActionIndex(command.ActionValue);

      // The combo index comes from the ActionValue byte, while this switch uses the Action flags.
      // For file actions and None, the arguments are the output file name; for OpenWorkspace they
      // are a workspace name. Any other flag leaves the fields as the event set them.
      switch (command.Action)
      {
        case CommandFlags.None:
        case CommandFlags.OpenFileInTargetDirectory:
        case CommandFlags.OpenFileInTempDirectory:
          cboWorkspaces.SelectedIndex = 0;
          txtExtractedFile.Text = command.ActionArguments;
          break;
        case CommandFlags.OpenWorkspace:
          cboWorkspaces.SelectedIndex = GetWorkspaceIndex(workspaces, command.ActionArguments);
          break;
      }
    }

    /// <summary>
    /// Build a CommandDetail from Some data entered in the Form by the user
    /// </summary>
    /// <returns></returns>
    private bool BuildCommand()
    {
      // exit if form is not valid
      if (!IsFormValid())
        return false;

      // Stays null when the action is "None".
      string actionArguments = null;

      if (IsFileAction())
      {
        actionArguments = txtExtractedFile.Text;
      }
      else if (IsAction())
      {
        // Validation has already rejected index 0 here, so this is a real workspace name.
        actionArguments = cboWorkspaces.SelectedItem?.ToString();
      }

      // build the newly-created / updated CommandSettings
      var newCommand = new CommandDetail(cmd.referenceNameEdit.Text, cmd.ProgramPath.FullName,
        cmd.ArgumentsMemo.Text,
        cmd.RunAsAdminCheck.Checked,
        cmd.promptCheck.Checked,
        (byte)_commandType,
        txtFileNamePattern.Text,
        chkIsRegex.Checked,
        GetAction(),
        actionArguments,
        cmd.RunDirectoryEdit.Text,
        GetDateFormat());

      // Reached only after validation passes, so a failed attempt keeps the earlier value.
      _command = newCommand;
      return true;
    }

    private DateExportFormat GetDateFormat()
    {
      return null;
    }

    private void InitializeForm()
    {
      // Registers the three editors that this dialog validates itself; HasErrors checks the same
      // three.
      FormValidator.SetHandlerOnErrorProvider(ErrorProvider, new BaseEdit[] { cboWorkspaces, txtFileNamePattern, txtExtractedFile });
    }

    /// <summary>
    /// Determine if the command or the dialog's editors report errors
    /// </summary>
    /// <returns></returns>
    private bool HasErrors()
    {
      // Because || short-circuits, the three editors are checked only when the embedded control
      // reports no errors; either source reporting errors blocks the save.
      return cmd.ValidateInputs() ||
             FormValidator.GetErrorEdit(ErrorProvider, new BaseEdit[] { cboWorkspaces, txtFileNamePattern, txtExtractedFile });
    }

    /// <summary>
    /// Determine if the dialog's data is valid
    /// </summary>
    /// <returns></returns>
    private bool IsFormValid()
    {
      // ask to validate all fields in the editing panels
      var validationProvider = new ErrorCollector(ErrorProvider);

      // then we add some validation directly in this dialog
      cmd.ValidateCommand(validationProvider);

      // The && chain checks the regex syntax only in open-action mode, and only when the pattern
      // is present and the regex box is ticked.
      if (_commandType == CommandMode.OpenActionCommand && validationProvider.ValidationRequired(txtFileNamePattern, "A valid file name pattern is required.  This is used to trigger execution of the command.") && chkIsRegex.Checked)
        validationProvider.ValidationRegularExpression(txtFileNamePattern);

      // Errors are cleared on both action editors first, so an error left from a previously
      // selected action does not remain after the user switches actions.
      validationProvider.ClearValidation(txtExtractedFile);
      validationProvider.ClearValidation(cboWorkspaces);

      if (IsFileAction())
      {
        if (validationProvider.ValidationRequired(txtExtractedFile, "A valid output file name has not been provided."))
        {
          // Builds token data around a sample file in the temp directory so the tokens in the
          // output name can be checked without a real file.
          var tokens = CommandDefaults.TokenData(CommandMode.OpenActionCommand, null, new FileInfo(Path.Combine(Path.GetTempPath(), "tmp.txt")));

          validationProvider.ValidationWithToken(txtExtractedFile, tokens);
        }
      }
      else if (IsAction())
        validationProvider.ValidationCondition(e => ((ComboBoxEdit)e).SelectedIndex == 0, cboWorkspaces, "Target workspace is required.");

      // finally, test critical missing values and update the view accordingly
      // The warning appears whenever errors remain after this dialog's own checks, on the first
      // save as well.
      bool hasErrors = HasErrors();
      if (hasErrors)
        MessageDialog.Show(this, "Unable to create command.  Please correct the errors shown.", "Invalid Settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);

      return !hasErrors;
    }

    /// <summary>
    /// Return the workspace index
    /// </summary>
    /// <param name="workSpaces"></param>
    /// <param name="argument"></param>
    /// <returns></returns>
    private int GetWorkspaceIndex(IReadOnlyList<string> workSpaces, string argument)
    {
      // A null or empty argument maps to "None". For example, with workspaces ["A", "B"], the
      // argument "b" matches at count 1 (case ignored) and returns 2, the combo index of "B" after
      // "None"; a name that is not found also returns 0.
      if (string.IsNullOrEmpty(argument))
        return 0;

      for (var count = 0; count <= workSpaces.Count - 1; count++)
        if (argument.Equals(workSpaces[count], StringComparison.CurrentCultureIgnoreCase))
          return count + 1;

      return 0;
    }

    private void BtnCreate_Click(object sender, EventArgs e)
    {
      // On failure the dialog stays open so the user can correct the errors shown.
      if (!BuildCommand()) return;
      // Setting DialogResult on a modal form closes it.
      DialogResult = DialogResult.OK;
    }

    private void BtnCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Get the Action value from the ComboBox cboAction
    /// </summary>
    /// <returns></returns>
    private byte GetAction()
    {
      // "None" is encoded as 255; the other entries shift down by one, so index 1 gives 0, index 2
      // gives 1 and index 3 gives 2.
      if (cboAction.SelectedIndex == 0)
        return 255;

      return (byte)(cboAction.SelectedIndex - 1);
    }

    /// <summary>
    /// get the Combobox index from the action 
    /// </summary>
    /// <param name="action"></param>
    /// <returns></returns>
    private int GetActionIndex(byte action)
    {
      // This is the inverse of GetAction: 255 gives index 0 and 1 gives index 2, while a value at
      // or above the item count, such as 7, falls back to 0.
      if (action == 255)
        return 0;

      return action >= cboAction.Properties.Items.Count ? 0 : action + 1;
    }

    /// <summary>
    /// indicates if the post action is a FileAction
    /// </summary>
    /// <returns></returns>
    private bool IsFileAction()
    {
      // Indices 1 and 2 are the two "Open a file" entries, and index 3 is the workspace entry,
      // matching the designer's item order.
      return (cboAction.SelectedIndex == 1 || cboAction.SelectedIndex == 2);
    }

    /// <summary>
    /// indicates if the post action is an Action
    /// </summary>
    /// <returns></returns>
    private bool IsAction()
    {
      return cboAction.SelectedIndex == 3;
    }

    /// <summary>
    /// Get a CommandDetail representing the newly created action
    /// </summary>
    public CommandDetail GetCommandDetail()
    {
      return _command;
    }

    private void FormCommandSettings_KeyDown(object sender, KeyEventArgs e)
    {
      // Records whether the last key pressed was Escape; any other key press resets the flag.
      // KeyPreview lets the form see keys before the focused control does.
      _escPressed = e.KeyCode == Keys.Escape;
    }

    private void FormCommandSettings_KeyUp(object sender, KeyEventArgs e)
    {
      // This is a specific solution to a specific issue.  Empirical observations show that if these methods are ignored, the form
      // closes automatically upon ESC, while some controls are still focused.  This issue stems from the auxilliary controls
      // on the form.  Causes logically-bad values to be committed.
      if (!_escPressed || e.KeyCode != Keys.Escape) return;

      // The dialog cancels only when the form saw both the Escape press and its release.
      DialogResult = DialogResult.Cancel;
      e.Handled = true;
    }

    /// <summary>
    /// Clear and reset Txtboxes and items content
    /// </summary>
    private void ActionComboBoxChanged(object sender, EventArgs e)
    {
      // Every change of action discards the file name; the two file actions then refill it with
      // the default name.
      txtExtractedFile.Text = null;
      if (cboAction.SelectedIndex == 0)
      {
        layoutFileName.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        layoutWorkspace.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      }
      else if (cboAction.SelectedIndex == 1)
      {
        layoutFileName.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        layoutWorkspace.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        // The default output name is built from the CommandDefaults token name and extension.
        txtExtractedFile.Text = CommandDefaults.DefaultTempTokenExecutionName + "." + CommandDefaults.DefaultTokenExtractionFileExtension;
      }
      else if (cboAction.SelectedIndex == 2)
      {
        layoutFileName.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        layoutWorkspace.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        txtExtractedFile.Text = CommandDefaults.DefaultTempTokenExecutionName + "." + CommandDefaults.DefaultTokenExtractionFileExtension;
      }
      else if (cboAction.SelectedIndex == 3)
      {
        layoutFileName.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        layoutWorkspace.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
      }
    }

    #endregion

    #region Automation Method

    /// <summary>
    /// No automation object is exposed; callers receive null.
    /// </summary>
    public MarshalByRefObject GetAutomationInterface()
    {
      return null;
    }

    #endregion

    #region Designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer setup. The order of the cboAction items fixes the indices used by GetAction,
    /// GetActionIndex, IsFileAction, IsAction and ActionComboBoxChanged, and KeyPreview lets the
    /// form-level Escape handlers run.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      layoutControl = new DevExpress.XtraLayout.LayoutControl();
      cmd = new CommandSettingsControl();
      chkIsRegex = new CheckEdit();
      txtFileNamePattern = new TextEdit();
      txtExtractedFile = new TextEdit();
      cboAction = new ComboBoxEdit();
      cboWorkspaces = new ComboBoxEdit();
      Root = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutGroupAction = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutAction = new DevExpress.XtraLayout.LayoutControlItem();
      layoutWorkspace = new DevExpress.XtraLayout.LayoutControlItem();
      layoutFileName = new DevExpress.XtraLayout.LayoutControlItem();
      layoutGroupTrigger = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      ErrorProvider = new DXErrorProvider(components);
      panelControl1 = new PanelControl();
      btnCancel = new SimpleButton();
      btnCreate = new SimpleButton();
      helpLink1 = new HelpLinkControl();
      ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
      layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)chkIsRegex.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtFileNamePattern.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)txtExtractedFile.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)cboAction.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)cboWorkspaces.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutGroupAction).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutAction).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutWorkspace).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutFileName).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutGroupTrigger).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ErrorProvider).BeginInit();
      ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
      panelControl1.SuspendLayout();
      SuspendLayout();
      // 
      // layoutControl
      // 
      layoutControl.Controls.Add(cmd);
      layoutControl.Controls.Add(chkIsRegex);
      layoutControl.Controls.Add(txtFileNamePattern);
      layoutControl.Controls.Add(txtExtractedFile);
      layoutControl.Controls.Add(cboAction);
      layoutControl.Controls.Add(cboWorkspaces);
      layoutControl.Dock = DockStyle.Fill;
      layoutControl.Location = new System.Drawing.Point(0, 0);
      layoutControl.Name = "layoutControl";
      layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1107, 53, 473, 350);
      layoutControl.Root = Root;
      layoutControl.Size = new System.Drawing.Size(498, 407);
      layoutControl.TabIndex = 18;
      // 
      // cmd
      // 
      cmd.Location = new System.Drawing.Point(23, 105);
      cmd.Name = "cmd";
      cmd.Size = new System.Drawing.Size(452, 170);
      cmd.TabIndex = 22;
      // 
      // chkIsRegex
      // 
      chkIsRegex.Location = new System.Drawing.Point(370, 37);
      chkIsRegex.Name = "chkIsRegex";
      chkIsRegex.Properties.Caption = "Is Regex?";
      chkIsRegex.Size = new System.Drawing.Size(104, 20);
      chkIsRegex.StyleController = layoutControl;
      chkIsRegex.TabIndex = 21;
      // 
      // txtFileNamePattern
      // 
      txtFileNamePattern.Location = new System.Drawing.Point(125, 37);
      txtFileNamePattern.Name = "txtFileNamePattern";
      txtFileNamePattern.Size = new System.Drawing.Size(241, 20);
      txtFileNamePattern.StyleController = layoutControl;
      txtFileNamePattern.TabIndex = 20;
      // 
      // txtExtractedFile
      // 
      txtExtractedFile.Location = new System.Drawing.Point(125, 347);
      txtExtractedFile.Name = "txtExtractedFile";
      txtExtractedFile.Size = new System.Drawing.Size(349, 20);
      txtExtractedFile.StyleController = layoutControl;
      txtExtractedFile.TabIndex = 19;
      // 
      // cboAction
      // 
      cboAction.EditValue = "None";
      cboAction.Location = new System.Drawing.Point(125, 323);
      cboAction.Name = "cboAction";
      cboAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      cboAction.Properties.Items.AddRange(new object[] {
        "None",
        "Open a file in the target directory",
        "Open a file in the temp directory",
        "Open a pre-defined workspace"});
      cboAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      cboAction.Size = new System.Drawing.Size(349, 20);
      cboAction.StyleController = layoutControl;
      cboAction.TabIndex = 18;
      cboAction.SelectedIndexChanged += ActionComboBoxChanged;
      // 
      // cboWorkspaces
      // 
      cboWorkspaces.Location = new System.Drawing.Point(125, 371);
      cboWorkspaces.Name = "cboWorkspaces";
      cboWorkspaces.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      cboWorkspaces.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      cboWorkspaces.Size = new System.Drawing.Size(349, 20);
      cboWorkspaces.StyleController = layoutControl;
      cboWorkspaces.TabIndex = 16;
      // 
      // Root
      // 
      Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      Root.GroupBordersVisible = false;
      Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        layoutGroupAction,
        layoutGroupTrigger,
        layoutControlGroup2});
      Root.Name = "Root";
      Root.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
      Root.Size = new System.Drawing.Size(498, 407);
      Root.Text = "Hellow";
      // 
      // layoutGroupAction
      // 
      layoutGroupAction.GroupStyle = DevExpress.Utils.GroupStyle.Light;
      layoutGroupAction.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        layoutAction,
        layoutWorkspace,
        layoutFileName});
      layoutGroupAction.Location = new System.Drawing.Point(0, 286);
      layoutGroupAction.Name = "layoutGroupAction";
      layoutGroupAction.Size = new System.Drawing.Size(478, 117);
      layoutGroupAction.Text = "Post Execution Action";
      // 
      // layoutAction
      // 
      layoutAction.Control = cboAction;
      layoutAction.Location = new System.Drawing.Point(0, 0);
      layoutAction.Name = "layoutAction";
      layoutAction.Size = new System.Drawing.Size(454, 24);
      layoutAction.Text = "Action:";
      layoutAction.TextSize = new System.Drawing.Size(89, 13);
      // 
      // layoutWorkspace
      // 
      layoutWorkspace.Control = cboWorkspaces;
      layoutWorkspace.Location = new System.Drawing.Point(0, 48);
      layoutWorkspace.Name = "layoutWorkspace";
      layoutWorkspace.Size = new System.Drawing.Size(454, 24);
      layoutWorkspace.Text = "Workspace:";
      layoutWorkspace.TextLocation = DevExpress.Utils.Locations.Left;
      layoutWorkspace.TextSize = new System.Drawing.Size(89, 13);
      layoutWorkspace.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // layoutFileName
      // 
      layoutFileName.Control = txtExtractedFile;
      layoutFileName.Location = new System.Drawing.Point(0, 24);
      layoutFileName.Name = "layoutFileName";
      layoutFileName.Size = new System.Drawing.Size(454, 24);
      layoutFileName.Text = "Output File Name:";
      layoutFileName.TextSize = new System.Drawing.Size(89, 13);
      layoutFileName.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      // 
      // layoutGroupTrigger
      // 
      layoutGroupTrigger.GroupStyle = DevExpress.Utils.GroupStyle.Light;
      layoutGroupTrigger.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        layoutControlItem1,
        layoutControlItem2});
      layoutGroupTrigger.Location = new System.Drawing.Point(0, 0);
      layoutGroupTrigger.Name = "layoutGroupTrigger";
      layoutGroupTrigger.Size = new System.Drawing.Size(478, 69);
      layoutGroupTrigger.Text = "File Open Trigger";
      // 
      // layoutControlItem1
      // 
      layoutControlItem1.Control = txtFileNamePattern;
      layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      layoutControlItem1.Name = "layoutControlItem1";
      layoutControlItem1.Size = new System.Drawing.Size(346, 24);
      layoutControlItem1.Text = "File Name Pattern:";
      layoutControlItem1.TextSize = new System.Drawing.Size(89, 13);
      // 
      // layoutControlItem2
      // 
      layoutControlItem2.Control = chkIsRegex;
      layoutControlItem2.Location = new System.Drawing.Point(346, 0);
      layoutControlItem2.MinSize = new System.Drawing.Size(74, 23);
      layoutControlItem2.Name = "layoutControlItem2";
      layoutControlItem2.Size = new System.Drawing.Size(108, 24);
      layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItem2.TextVisible = false;
      // 
      // layoutControlGroup2
      // 
      layoutControlGroup2.GroupStyle = DevExpress.Utils.GroupStyle.Light;
      layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        layoutControlItem3});
      layoutControlGroup2.Location = new System.Drawing.Point(0, 69);
      layoutControlGroup2.Name = "layoutControlGroup2";
      layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 8, 8, 8);
      layoutControlGroup2.Size = new System.Drawing.Size(478, 217);
      layoutControlGroup2.Text = "Command Settings";
      // 
      // layoutControlItem3
      // 
      layoutControlItem3.Control = cmd;
      layoutControlItem3.Location = new System.Drawing.Point(0, 0);
      layoutControlItem3.Name = "layoutControlItem3";
      layoutControlItem3.Size = new System.Drawing.Size(456, 174);
      layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      layoutControlItem3.TextVisible = false;
      // 
      // ErrorProvider
      // 
      ErrorProvider.ContainerControl = layoutControl;
      // 
      // panelControl1
      // 
      panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      panelControl1.Controls.Add(btnCancel);
      panelControl1.Controls.Add(btnCreate);
      panelControl1.Controls.Add(helpLink1);
      panelControl1.Dock = DockStyle.Bottom;
      panelControl1.Location = new System.Drawing.Point(0, 407);
      panelControl1.Name = "panelControl1";
      panelControl1.Size = new System.Drawing.Size(498, 36);
      panelControl1.TabIndex = 22;
      // 
      // btnCancel
      // 
      btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      btnCancel.Location = new System.Drawing.Point(411, 3);
      btnCancel.Name = "btnCancel";
      btnCancel.Size = new System.Drawing.Size(75, 23);
      btnCancel.TabIndex = 1;
      btnCancel.Text = "Cancel";
      btnCancel.Click += BtnCancel_Click;
      // 
      // btnCreate
      // 
      btnCreate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      btnCreate.Location = new System.Drawing.Point(330, 3);
      btnCreate.Name = "btnCreate";
      btnCreate.Size = new System.Drawing.Size(75, 23);
      btnCreate.TabIndex = 0;
      btnCreate.Text = "Save";
      btnCreate.Click += BtnCreate_Click;
      // 
      // helpLink1
      // 
      helpLink1.Caption = "Command Actions";
      helpLink1.Dock = DockStyle.Fill;
      helpLink1.Location = new System.Drawing.Point(0, 0);
      helpLink1.Name = "helpLink1";
      helpLink1.Padding = new Padding(10, 4, 4, 4);
      helpLink1.Size = new System.Drawing.Size(14, 8);
      helpLink1.TabIndex = 28;
      // 
      // FormCommandSettingsAction
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(498, 443);
      Controls.Add(layoutControl);
      Controls.Add(panelControl1);
      IconOptions.ShowIcon = false;
      KeyPreview = true;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "FormCommandSettingsAction";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "{0} Open Action";
      KeyDown += FormCommandSettings_KeyDown;
      KeyUp += FormCommandSettings_KeyUp;
      ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
      layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)chkIsRegex.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtFileNamePattern.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)txtExtractedFile.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)cboAction.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)cboWorkspaces.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)Root).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutGroupAction).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutAction).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutWorkspace).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutFileName).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutGroupTrigger).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
      ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
      ((System.ComponentModel.ISupportInitialize)ErrorProvider).EndInit();
      ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
      panelControl1.ResumeLayout(false);
      panelControl1.PerformLayout();
      ResumeLayout(false);
    }

    #endregion
  }
}
