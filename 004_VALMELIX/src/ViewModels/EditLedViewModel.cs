using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using VALMELIX.Configuration;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Редактор светодиодов: цвет (щелчком) и подпись каждого светодиода
    /// </summary>
    public class EditLedViewModel : ButtonPanelViewModel
    {
        private readonly List<SignalLed> mLedListModel;

        /// <summary>
        /// Экранные копии светодиодов документа
        /// </summary>
        public List<SignalLed> LedList { get; }

        public EditLedViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mLedListModel = mFileData.Led.ItemList;
            LedList = mLedListModel.Select(g => new SignalLed(g.Title, g.ColorCode, g.Name)).ToList();
            foreach (var item in LedList)
            {
                item.PropertyChanged += Led_PropertyChanged;
            }
            CancelModel();
            SetSupportedCulture();
        }

        private void Led_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateButton();
        }

        public override bool IsChanged
        {
            get
            {
                if (mIsInitialization)
                {
                    return false;
                }
                for (int i = 0; i < LedList.Count; i++)
                {
                    if (LedList[i].ColorCode != mLedListModel[i].ColorCode || LedList[i].Name != mLedListModel[i].Name)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public override void SaveObject()
        {
            for (int i = 0; i < LedList.Count; i++)
            {
                mLedListModel[i].ColorCode = LedList[i].ColorCode;
                mLedListModel[i].Name = LedList[i].Name;
            }
        }

        public override void CancelObject()
        {
            for (int i = 0; i < LedList.Count; i++)
            {
                LedList[i].ColorCode = mLedListModel[i].ColorCode;
                LedList[i].Name = mLedListModel[i].Name;
            }
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.EditLedText;
        }
    }
}
