using System;
using System.Windows;
using System.Windows.Threading;
using VALMELIX.Configuration;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    /// <summary>
    /// Отладочные переменные документа (секция [Debug]); пока экран виден, он следует за изменениями документа
    /// </summary>
    public class DebugVariablesViewModel : ButtonPanelViewModel
    {
        private readonly DispatcherTimer mDispatcherTimer;
        private readonly SectionDebug mVG;

        public DebugVariablesViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            SectionDebug debug = mFileData.Debug;
            mVG = debug.CopyTo(new SectionDebug(mFileData));
            InitObject(debug.ParameterList, mVG.ParameterList);
            mDispatcherTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 1) };
            mDispatcherTimer.Tick += TimerHandler;
            CancelModel();
            SetSupportedCulture();
        }

        // Пока пользователь не менял значения, экран показывает текущие значения документа
        private void TimerHandler(object sender, EventArgs e)
        {
            if (!IsCancel)
            {
                CancelModel();
            }
        }

        public void StartUpdate()
        {
            mDispatcherTimer.Start();
        }

        public void StopUpdate()
        {
            mDispatcherTimer.Stop();
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.DebugVariablesText;
        }
    }
}
