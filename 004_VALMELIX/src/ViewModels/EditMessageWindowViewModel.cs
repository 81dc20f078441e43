using System.Windows;
using VALMELIX.Windows;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Редактирование сообщения ячейки матрицы (на местном и английском языках)
    /// </summary>
    public class EditMessageWindowViewModel : ButtonPanelViewModel
    {
        private readonly string mTitle;
        private readonly CellMsgModel mLocalCell;
        private readonly CellMsgModel mEnglishCell;
        private string mLocalMessage;
        private string mEnglishMessage;

        public string LocalMessage
        {
            get => mLocalMessage;
            set => SetWithButton(ref mLocalMessage, value);
        }

        public string EnglishMessage
        {
            get => mEnglishMessage;
            set => SetWithButton(ref mEnglishMessage, value);
        }

        public EditMessageWindowViewModel(EditMessageWindow win, ConfigurationFileViewModel document, string title, CellMsgModel localCell, CellMsgModel englishCell)
            : base(win, document)
        {
            mTitle = title;
            mLocalCell = localCell;
            mEnglishCell = englishCell;
            CancelModel();
            SetSupportedCulture();
        }

        /// <summary>
        /// Сообщения по умолчанию (из библиотеки сообщений)
        /// </summary>
        public void SetDefaultValue()
        {
            LocalMessage = mLocalCell.MessageMatrix?.LocalMessage ?? string.Empty;
            EnglishMessage = mEnglishCell.MessageMatrix?.EnglishMessage ?? string.Empty;
        }

        public void Clear()
        {
            LocalMessage = string.Empty;
            EnglishMessage = string.Empty;
        }

        public override bool IsChanged => !mIsInitialization &&
                                          (LocalMessage != mLocalCell.WindowText || EnglishMessage != mEnglishCell.WindowText);

        public override void SaveObject()
        {
            mLocalCell.WindowText = LocalMessage;
            mEnglishCell.WindowText = EnglishMessage;
        }

        public override void CancelObject()
        {
            LocalMessage = mLocalCell.WindowText;
            EnglishMessage = mEnglishCell.WindowText;
        }

        public override bool SaveModel()
        {
            base.SaveModel();
            CloseWindow(true);
            return true;
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = string.IsNullOrEmpty(mTitle) ? mAppText.EditMessageText : mTitle;
        }
    }
}
