using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers.WordCreation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace VALMELIX.Misc
{
    /// <summary>
    /// Сохранение паспорта терминала (Word)
    /// </summary>
    public class SaveDatasheetOption : OptionBase, IPSIEditorSavingFile
    {
        public const string TemplateFileName = "DatasheetTemplate.docx";

        private readonly ApplicationTextViewModel mAppText;
        private readonly FileData mFileData;
        private readonly Dictionary<string, string> mAddData;
        private readonly ObservableCollection<PSIEmployee> mEmployees;
        private readonly WordGen mWordGen;
        private string mFolderName;

        public string TestDate { get; set; }

        public SaveDatasheetOption(ApplicationTextViewModel appText, FileData fileData, Dictionary<string, string> addData, ObservableCollection<PSIEmployee> employees, WordGen wordGen)
        {
            Name = "Сохранить паспорт";
            mAppText = appText;
            mFileData = fileData;
            mAddData = addData;
            mEmployees = employees;
            mWordGen = wordGen;
        }

        public void SetFolderName(string path)
        {
            mFolderName = path;
        }

        public override void Execute()
        {
            Stage = mInProgressString;
            Running = true;
            try
            {
                OptionNotification?.Invoke(this, new TestDateRequestEventArgs());
                OptionNotification?.Invoke(this, new FolderPathRequirementArgs());
                Directory.CreateDirectory(mFolderName);

                string terminalNumber = mAddData["TerminalNumber"];
                string terminalType = mAddData["TerminalType"];
                var document = new PassportDocument(Path.Combine(mAddData["PathToTempData"], TemplateFileName), terminalNumber, TestDate, terminalType, mEmployees, mFileData);
                string fileName = Path.Combine(mFolderName, $"Паспорт {terminalType} №{terminalNumber}.docx");

                bool written = mWordGen.WriteDocument(document, fileName, CancellationIsRequested);
                Stage = written ? mWellDoneString : mFailedString;
            }
            catch (Exception e)
            {
                SetFailed($"[{Name}]{e.Message}");
            }
            Running = false;
        }
    }
}
