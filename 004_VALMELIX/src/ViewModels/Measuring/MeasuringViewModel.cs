/*
 * Top-level measuring panel. It always creates the base measuring view model and creates the
 * power/energy view model only when the tab control is shown. Otherwise MeasuringOther stays null,
 * so anything that reads it must allow for that.
 */
using VALMELIX.Configuration;
using System.Windows;

namespace VALMELIX.ViewModels.Measuring
{
    public class MeasuringViewModel : PanelViewModel
    {
        private readonly FileData mFileData;

        public MeasuringBaseViewModel MeasuringBase { get; set; }
        public MeasuringOtherViewModel MeasuringOther { get; set; }

        /// <summary>
        /// True for IsFabt files without ManyIFB, or for IsRpa files other than IsRpa5; it is read
        /// from the file data on each get.
        /// </summary>
        public bool TabControlIsVisible { get => (mFileData.IsFabt && mFileData.Config.ManyIFB == false) || (mFileData.IsRpa && !mFileData.IsRpa5); }
        public Visibility TabControlVisibility { get => TabControlIsVisible ? Visibility.Visible : Visibility.Collapsed; }
        public Visibility NotTabControlVisibility { get => TabControlVisibility != Visibility.Visible ? Visibility.Visible : Visibility.Collapsed; }

        public MeasuringViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mFileData = document.FileData;

            MeasuringBase = new MeasuringBaseViewModel(win, document);
            if (TabControlIsVisible) MeasuringOther = new MeasuringOtherViewModel(win, document);
        }
    }
}
