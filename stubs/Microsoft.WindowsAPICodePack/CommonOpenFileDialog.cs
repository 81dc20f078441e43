// Stand-in for Microsoft.WindowsAPICodePack (package not served): the folder picker is handed on to the WinForms FolderBrowserDialog.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
    }

    public class CommonOpenFileDialog : IDisposable
    {
        private readonly FolderBrowserDialog mFolderDialog = new FolderBrowserDialog();

        public string InitialDirectory { get; set; }

        // 004 only picks folders (IsFolderPicker = true)
        public bool IsFolderPicker { get; set; }

        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            mFolderDialog.InitialDirectory = InitialDirectory ?? string.Empty;
            mFolderDialog.SelectedPath = InitialDirectory ?? string.Empty;
            DialogResult result = mFolderDialog.ShowDialog();
            FileName = mFolderDialog.SelectedPath;
            return result == DialogResult.OK ? CommonFileDialogResult.Ok : CommonFileDialogResult.Cancel;
        }

        public void Dispose()
        {
            mFolderDialog.Dispose();
        }
    }
}
