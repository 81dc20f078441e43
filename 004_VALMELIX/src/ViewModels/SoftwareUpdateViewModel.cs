/*
 * Shows an update offer: the release notes in Markdown are rendered into a FlowDocument, and the
 * header and description are filled in with the program name and versions. Skipping stores the new
 * version in the settings and closes the window, while installing runs whatever UpdateAction the
 * caller assigned.
 */
using MdXaml;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace VALMELIX.ViewModels
{
    public class SoftwareUpdateViewModel : WindowViewModelBase
    {
        public string Header { get; set; }
        public string Description { get; set; }
        public FlowDocument Document { get; set; }

        private readonly string mNewVersion;
        public Action UpdateAction;
        public SoftwareUpdateViewModel(Window win, string currentVersion, string newVersion, string nameProgram, string markdownTxt) : base(win)
        {
			mNewVersion = newVersion;
            var vv = new Markdown();

            // A null text is rendered as an empty document instead of being passed to Transform.
            Document = vv.Transform(markdownTxt ?? "");
            Document.FontSize = 12;
            Document.FontFamily = new FontFamily("Courier");
            Document.TextAlignment = TextAlignment.Left;

            Header = string.Format(AppText.NewVersionAvailable, nameProgram, newVersion);
            Description = string.Format(AppText.NewVersionDownload, nameProgram, currentVersion);
        }

		public void SkipVersion()
		{
			Singleton.Instance.Settings.SkipVersion = mNewVersion;
			Singleton.Instance.Settings.Save();
			mWindow.Close();
		}
		
        public void InstallUpdate()
        {
            // Nothing happens if no action was assigned.
            UpdateAction?.Invoke();
        }
    }
}
