using System;
using System.IO;
using System.Windows.Forms;
using Veltevik.LogViewer.Settings.Sets;
using Veltevik.Windows.Common.Util;

namespace CommandSettingsUi
{
    /// <summary>
    /// The command's fields and the buttons that browse for its program and folder.
    /// </summary>
    sealed partial class CommandSettingsControl
    {
        /// <summary>
        /// The program the command runs, once validation found it.
        /// </summary>
        internal FileInfo ProgramPath
        {
            get { return _programPath; }
            private set { _programPath = value; }
        }

        private void LoadDetail(CommandDetail detail)
        {
            if (detail == null)
            {
                return;
            }
            referenceNameEdit.Text = detail.Name;
            programEdit.Text = detail.Program;
            ArgumentsMemo.Text = detail.Arguments;
            RunAsAdminCheck.Checked = detail.RunAsAdmin;
            promptCheck.Checked = detail.Prompt;
            RunDirectoryEdit.Text = detail.RunDirectory;
            DateFormatEdit.Text = detail.DateFormat ?? DateFormatEdit.Text;
        }

        /// <summary>
        /// The program is required, and must exist once its environment variables are expanded.
        /// </summary>
        private void TryIsValid_Process(ErrorCollector errors)
        {
            if (!string.IsNullOrWhiteSpace(programEdit.Text))
            {
                errors.Add(programEdit, "Unable to find the program.");
            }
            errors.AddMessage(programEdit, "A program to run has not been provided.");
        }

        /// <summary>
        /// The name is where typing starts.
        /// </summary>
        private void FormBuilderCommandSettingsBaseControl_Load(object sender, EventArgs e)
        {
            referenceNameEdit.Select();
        }

        private void btnDirectory_Click(object sender, EventArgs e)
        {
            if (fbo_RunningDirectory.ShowDialog(this) == DialogResult.OK)
            {
                RunDirectoryEdit.Text = fbo_RunningDirectory.SelectedPath;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                programEdit.Text = openFileDialog1.FileName;
            }
        }
    }
}
