using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using LanguageHelper;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Helpers.WordCreation;
using VALMELIX.ViewModels;
using Xunit;
using MessageBox = System.Windows.MessageBox;

namespace Model.Tests
{
    /// <summary>
    /// The device window's file jobs, made with the program's own classes as its buttons make them
    /// (DeviceWindowViewModel -> ConfigurationFileViewModel -> FileData), in Russian, the program's first language.
    /// Runs only in the model's load context (ModelContext.Run). The device window's model is built without its window.
    /// </summary>
    public static class FileJobs
    {
        private static readonly string sTemp = Directory.CreateTempSubdirectory("valmelix-model").FullName;
        private static readonly Encoding sCp1251;

        static FileJobs()
        {
            // Singleton.Init keeps its settings under LocalApplicationData: a folder of the tests' own
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", sTemp);
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => Directory.Delete(sTemp, true);
            // App.OnStartup, then MainWindowViewModel: the texts, Singleton.Init, the language
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            sCp1251 = Encoding.GetEncoding(1251);
            var appText = new ApplicationTextViewModel();
            var russian = new SupportedCultureManager().SupportedCultures.First(g => g.Culture.Name == "ru-RU");
            Singleton.Instance.Init(appText);
            appText.CurrentSupportedCultureContainer.CurrentSupportedCulture = russian;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = russian.Culture;
        }

        /// <summary>
        /// New RPA and ABT (the ribbon's buttons) and FABT (the call behind the Lite edition's gate), saved and opened
        /// </summary>
        public static void NewFileOpensAsSaved()
        {
            var window = new DeviceWindowViewModel(null);
            window.NewFile(ApplicationTypeEnum.Rpa);
            window.NewFile(ApplicationTypeEnum.Abt);
            var fabt = new ConfigurationFileViewModel();
            fabt.NewFile(ApplicationTypeEnum.Fabt);
            foreach (var document in window.OpenDocuments.Append(fabt))
            {
                SaveAndOpen(document);
            }
        }

        /// <summary>
        /// Default settings on an opened, edited file give a new file, which opens as saved
        /// </summary>
        public static void DefaultSettingsGiveNewFile()
        {
            var newFile = new ConfigurationFileViewModel();
            newFile.NewFile(ApplicationTypeEnum.Rpa);
            var document = SaveAndOpen(newFile, false);
            document.FileData.Protections.ItemList.SelectMany(g => g.ParameterList).OfType<ParamDouble>().First(g => g.IsPrint && g.ValueMax > g.Value).Value = double.MaxValue;
            document.FileData.LogicEq.ItemList.Add(new SectionLogicEq.LogicEqItem("V1 = C_1"));
            var window = new DeviceWindowViewModel(null);
            window.OpenDocuments.Add(document);
            window.ActiveDocument = document;

            window.ResetToDefaultSetting();

            Assert.Contains(MessageBox.Shown, g => g.Contains(Singleton.Instance.AppText.DefaultSettingsMessageText));
            MessageBox.Shown.Clear();
            Assert.Equal(newFile.FileData.WriteData(), document.FileData.WriteData());
            SaveAndOpen(document);
        }

        /// <summary>
        /// The equations screen's check: an operator with no operand is reported on its line
        /// </summary>
        public static void EquationErrorIsReported()
        {
            var fileData = new FileData(ApplicationTypeEnum.Rpa);
            string text = "V1 = I1 AND NOT I2" + Environment.NewLine + "V2 = I1 AND OR I2";

            var messages = fileData.SyntaxAnalyzer.Analyze(text.GetLogicEqItemList(), new List<SectionLogicEqDt.LogicEqDtItem>()).ToList();

            Assert.Equal(2, Assert.Single(messages).Line);
        }

        /// <summary>
        /// The equations screen's check: a comma in plain brackets (no function's arguments) is reported on its line
        /// </summary>
        public static void CommaOutsideFunctionIsReported()
        {
            var fileData = new FileData(ApplicationTypeEnum.Rpa);
            string text = "V1 = I1 AND NOT I2" + Environment.NewLine + "V2 = (I1, I2)";

            var messages = fileData.SyntaxAnalyzer.Analyze(text.GetLogicEqItemList(), new List<SectionLogicEqDt.LogicEqDtItem>()).ToList();

            Assert.Equal(2, Assert.Single(messages).Line);
        }

        /// <summary>
        /// A label typed on two lines on the LED screen (Enter in its text box) comes back on two lines
        /// </summary>
        public static void TwoLineLedLabelSurvivesSave()
        {
            var document = new ConfigurationFileViewModel();
            document.NewFile(ApplicationTypeEnum.Rpa);
            document.FileData.Led.ItemList[0].Name = "Пуск\r\nМТЗ \"1\"";

            var opened = SaveAndOpen(document, false);

            Assert.Equal("Пуск\r\nМТЗ \"1\"", opened.FileData.Led.ItemList[0].Name);
        }

        /// <summary>
        /// A function output's event message set on the control matrix, cleared and set again: [Message] keeps
        /// no line that no signal names, and the message comes back
        /// </summary>
        public static void ClearedMessageSetAgainSurvivesSave()
        {
            var document = new ConfigurationFileViewModel();
            document.NewFile(ApplicationTypeEnum.Rpa);
            var utils = new MatrixUtils(document.FileData);
            var matrix = utils.GenerateMatrixFunctions(ShowMatrixHorizontal.Event, null);
            var cells = matrix.RowList[0].CellList.OfType<CellMsgModel>().ToList();
            foreach (string text in new[] { "Сообщение", string.Empty, "Сообщение" })
            {
                cells.ForEach(g => g.WindowText = text);
                utils.Save(matrix);
            }

            Assert.Equal(document.FileData.MatrixMsg.ItemList.Count, document.FileData.Message.ItemList.Count);
            var opened = SaveAndOpen(document, false);
            var reopened = new MatrixUtils(opened.FileData).GenerateMatrixFunctions(ShowMatrixHorizontal.Event, null);
            Assert.All(reopened.RowList[0].CellList.OfType<CellMsgModel>(), g => Assert.Equal("Сообщение", g.WindowText));
        }

        /// <summary>
        /// A file whose two signals name one [Message] line: one signal's event message edited on the control matrix,
        /// the other keeps its text
        /// </summary>
        public static void SharedMessageLineKeepsOtherText()
        {
            var document = new ConfigurationFileViewModel();
            document.NewFile(ApplicationTypeEnum.Rpa);
            string path = Path.Combine(sTemp, Path.GetRandomFileName());
            Assert.True(document.SaveFile(path));
            var first = document.FileData.MatrixMsg.ItemList[0];
            var second = document.FileData.MatrixMsg.ItemList[1];
            string text = File.ReadAllText(path, sCp1251).Replace($" = {second}{Environment.NewLine}", $" = {second.ElementName}; {first.Index + 1}{Environment.NewLine}");
            text = text.Replace($"0x{document.FileData.Crc.Checksum.Value:X8}", $"0x{Utils.GetConfigChecksum(text):X8}");
            File.WriteAllText(path, text, sCp1251);
            MessageBox.Shown.Clear();
            var window = new DeviceWindowViewModel(null);
            Assert.True(window.OpenFile(path) && MessageBox.Shown.Count == 0, string.Join(Environment.NewLine, MessageBox.Shown));
            string firstText = document.FileData.Message.ItemList[first.Index].Local;

            var utils = new MatrixUtils(window.ActiveDocument.FileData);
            var matrix = utils.GenerateMatrixProtections(ShowMatrixHorizontal.Event, null);
            int lines = window.ActiveDocument.FileData.Message.ItemList.Count;
            utils.Save(matrix); // Apply with the shared line's texts unedited: no line of its own
            Assert.Equal(lines, window.ActiveDocument.FileData.Message.ItemList.Count);
            matrix.RowList.Single(g => g.ElementName == first.ElementName).CellList.OfType<CellMsgModel>().ToList().ForEach(g => g.WindowText = "Сообщение");
            utils.Save(matrix);

            var opened = SaveAndOpen(window.ActiveDocument, false);
            var reopened = new MatrixUtils(opened.FileData).GenerateMatrixProtections(ShowMatrixHorizontal.Event, null);
            Assert.All(reopened.RowList.Single(g => g.ElementName == first.ElementName).CellList.OfType<CellMsgModel>(), g => Assert.Equal("Сообщение", g.WindowText));
            Assert.Equal(firstText, reopened.RowList.Single(g => g.ElementName == second.ElementName).CellList.OfType<CellMsgModel>().First(g => g.IsLocal).WindowText);
        }

        /// <summary>
        /// The acceptance test's power consumption table for the default analog boards (AB_Type_1, then the current board
        /// AB_Type_2): it is built, and the first board keeps its trip-voltage row (UСРАБ). The table's methods are private;
        /// they are called as InitTablesDictionary calls them.
        /// </summary>
        public static void PowerTableForDefaultBoards()
        {
            var document = NewPSIDocument(BoardTypeEnum.AB_Type_1, BoardTypeEnum.AB_Type_2);

            typeof(PSIDocument).GetMethod("InitPowerRefValues", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(document, null);
            object table = typeof(PSIDocument).GetMethod("CreatePowerConsumptionTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(document, null);

            string text = (string)table.GetType().GetProperty("InnerText").GetValue(table);
            Assert.Equal(1, text.Split("СРАБ").Length - 1);
        }

        /// <summary>
        /// The acceptance test's isolation table for a current board AB_Type_2 first and a board AB_Type_1 second is built
        /// </summary>
        public static void IsolationTableForCurrentBoardFirst()
        {
            var document = NewPSIDocument(BoardTypeEnum.AB_Type_2, BoardTypeEnum.AB_Type_1);

            Assert.NotNull(typeof(PSIDocument).GetMethod(nameof(PSIDocument.CreateIsolationTable)).Invoke(document, null));
        }

        /// <summary>
        /// The acceptance test's document (no employees, devices, tester) for a file with these analog boards
        /// </summary>
        private static PSIDocument NewPSIDocument(BoardTypeEnum e1, BoardTypeEnum e2)
        {
            var fileData = new FileData(ApplicationTypeEnum.Rpa);
            fileData.Config.E1.Value = e1;
            fileData.Config.E2.Value = e2;
            return new PSIDocument(fileData, "", "00001", "", "", "01.01.2026",
                new System.Collections.ObjectModel.ObservableCollection<PSIEmployee>(), null, null, new List<VerifiedDevice>());
        }

        /// <summary>
        /// The 50N screen of a two-bus file (Rpa2) with 59N on for the first bus only: confirmation by 59N is offered on that bus alone
        /// </summary>
        public static void ConfirmationBy59NFollowsItsBus()
        {
            string path = Path.Combine(sTemp, Path.GetRandomFileName());
            File.WriteAllText(path, new FileData(SchemeTypeEnum.Rpa2, TerminalTypeEnum.Type200).WriteData(), sCp1251);
            var window = new DeviceWindowViewModel(null);
            Assert.True(window.OpenFile(path));
            MessageBox.Shown.Clear();
            var fileData = window.ActiveDocument.FileData;
            Assert.True(fileData.IsRpa2);
            fileData.Protections.VR59N.V0.Value = true;
            fileData.Protections.VR59N.V1[0][0].Value = true;

            // ProtectionSettingsRpaViewModel's call, with no window
            var screen = (VALMELIX.ViewModels.Protection.Rpa.Protection50NViewModel)Activator.CreateInstance(typeof(VALMELIX.ViewModels.Protection.Rpa.Protection50NViewModel), null, window.ActiveDocument, ProtectionEnum.P50N);

            Assert.Equal(new[] { true, false }, screen.ActivateBoxList.Select(g => g.LevelList[0].ParameterDictionary["V34"].ItemsSource.Cast<KeyValueViewModelBase>().ElementAt(1).IsEnabled));
        }

        /// <summary>
        /// Save (cp1251), Open in a device window of its own; asSaved: Save again, no warning, the same file
        /// (the jobs of New and Default settings; the other jobs ask only that the file opens). Gives the opened document.
        /// </summary>
        private static ConfigurationFileViewModel SaveAndOpen(ConfigurationFileViewModel document, bool asSaved = true)
        {
            string first = Path.Combine(sTemp, Path.GetRandomFileName()), second = Path.Combine(sTemp, Path.GetRandomFileName());
            Assert.True(document.SaveFile(first));
            MessageBox.Shown.Clear();
            var window = new DeviceWindowViewModel(null);
            Assert.True(window.OpenFile(first) && (!asSaved || MessageBox.Shown.Count == 0), string.Join(Environment.NewLine, MessageBox.Shown));
            if (asSaved)
            {
                Assert.True(window.ActiveDocument.SaveFile(second));
                Assert.Equal(File.ReadAllText(first, sCp1251), File.ReadAllText(second, sCp1251));
            }
            return window.ActiveDocument;
        }
    }
}
