using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.Helpers.WordCreation;
using VALMELIX.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace VALMELIX.Misc
{
    /// <summary>
    /// Сохранение акта ПСИ (Word) с измерениями через испытательную установку
    /// </summary>
    public class SaveAcceptanceTestOption : OptionBase, IPSIEditorSavingFile, ICanContinue
    {
        public const string TemplateFileName = "AcceptanceTestTemplate.docx";

        private readonly ApplicationTextViewModel mAppText;
        private readonly ConfigurationFileViewModel mDocument;
        private readonly Dictionary<string, string> mAddData;
        private readonly ObservableCollection<PSIEmployee> mEmployees;
        private readonly WordGen mWordGen;
        private readonly List<VerifiedDevice> mVerifiedDevices;
        private readonly SignalsEstimator mSignalsEstimator;
        private readonly TesterHelper mTesterHelper;
        private readonly PSIDataService mPSIDataService;
        private PSIDocument mPSIDocument;
        private string mFolderName;

        public string ProductionDate { get; set; }
        public string TestDate { get; set; }

        public SaveAcceptanceTestOption(ApplicationTextViewModel appText, ConfigurationFileViewModel document, Dictionary<string, string> addData,
            ObservableCollection<PSIEmployee> employees, WordGen wordGen, List<VerifiedDevice> verifiedDevices, SignalsEstimator signalsEstimator,
            TesterHelper testerHelper, PSIDataService dataService)
        {
            Name = "Сохранить акт ПСИ";
            mAppText = appText;
            mDocument = document;
            mAddData = addData;
            mEmployees = employees;
            mWordGen = wordGen;
            mVerifiedDevices = verifiedDevices;
            mSignalsEstimator = signalsEstimator;
            mTesterHelper = testerHelper;
            mPSIDataService = dataService;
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
                OptionNotification?.Invoke(this, new ProductionDateRequirementArgs());
                OptionNotification?.Invoke(this, new FolderPathRequirementArgs());
                Directory.CreateDirectory(mFolderName);

                string terminalNumber = mAddData["TerminalNumber"];
                string terminalType = mAddData["TerminalType"];
                mPSIDocument = new PSIDocument(mDocument.FileData, Path.Combine(mAddData["PathToTempData"], TemplateFileName), terminalNumber,
                    ProductionDate, terminalType, TestDate, mEmployees, mSignalsEstimator, mTesterHelper, mPSIDataService.VerifiedDevicesList);
                mPSIDocument.DocNotification += DocNotification_EventHandler;
                string fileName = Path.Combine(mFolderName, $"Акт ПСИ {terminalType} №{terminalNumber}.docx");

                bool written = mWordGen.WriteDocument(mPSIDocument, fileName, CancellationIsRequested);
                Stage = written ? mWellDoneString : mFailedString;
            }
            catch (Exception e)
            {
                SetFailed($"[{Name}]{e.Message}");
            }
            finally
            {
                if (mPSIDocument != null)
                {
                    mPSIDocument.DocNotification -= DocNotification_EventHandler;
                }
            }
            Running = false;
        }

        /// <summary>
        /// Инструкции документа (перестановка клемм) передаются редактору от имени опции
        /// </summary>
        private void DocNotification_EventHandler(object sender, EventArgs e)
        {
            OptionNotification?.Invoke(this, e);
        }

        public void Continue()
        {
            mPSIDocument?.Continue();
        }

        public override void Cancel()
        {
            base.Cancel();
            mPSIDocument?.Stop();
        }
    }
}
