/*
 * Models a settings group for one bus. The constructor creates one LevelActivation per level, and
 * SetVisible combines a named parameter's visibility across all those levels into
 * VisibleDictionary for binding. Each LevelActivation carries per-level view state with change
 * notification, plus a ParameterDictionary that callers fill. SetVisible depends on every level
 * having an entry for the name it is given.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.ViewModels.Other;
using System.Windows;
using VALMELIX.Configuration;
using System.Collections.Generic;
using VALMELIX.ViewModels;

namespace VALMELIX.Helpers
{
    public class SettingBox : ApplicationViewModelBase
    {
        public List<LevelActivation> LevelList { get { return mLevelList; } }
        private List<LevelActivation> mLevelList = new List<LevelActivation>();

        public int BusIndex { get; }
        public int LevelCount { get; }
        public string Title { get; }
        public bool IsEnabled { get; set; }

        public Dictionary<string, bool> VisibleDictionary { get; } = new Dictionary<string, bool>();

        public SettingBox(string title, int busIndex, int levelCount, string titlePrefix, bool isEnabled = true)
        {
            Title = title;
            BusIndex = busIndex;
            LevelCount = levelCount;
            IsEnabled = isEnabled;
            // With titlePrefix "Level" and levelCount 3, this adds levels titled "Level 1", "Level
            // 2" and "Level 3" with LevelIndex 0, 1 and 2; a count of zero or less leaves the list
            // empty.
            for (int i = 0; i < levelCount; i++)
            {
                mLevelList.Add(new LevelActivation(busIndex, i, titlePrefix));
            }

        }

        public void SetVisible(string name)
        {
            var isVisible = false;
            foreach (var levelActivation in mLevelList)
            {
                // The indexer throws KeyNotFoundException if any level lacks the name, so
                // ParameterDictionary must be filled first; with no levels the result stays false,
                // and a single visible level makes the whole entry true.
                isVisible |= levelActivation.ParameterDictionary[name].IsVisible;
            }

            VisibleDictionary[name] = isVisible;
            // Replacing a value inside the dictionary raises no notification by itself, so the
            // change is announced for the whole dictionary.
            RaisePropertyChanged(nameof(VisibleDictionary));
        }

        protected override void SetSupportedCulture()
        {
        }
    }

    public class LevelActivation : ApplicationViewModelBase
    {
        public int BusIndex { get; }
        public int LevelIndex { get; }

        private string mTitle;
        public string Title
        {
            get { return mTitle; }
            set { Set(ref mTitle, value); }
        }

        private bool mIsEnabled;
        public bool IsEnabled
        {
            get { return mIsEnabled; }
            set { Set(ref mIsEnabled, value, nameof(IsEnabled)); }
        }

        private string mGroupText;
        public string GroupText
        {
            get { return mGroupText; }
            set
            {
                Set(ref mGroupText, value);
            }
        }

        private bool mIsExpand;
        public bool IsExpand
        {
            get { return mIsExpand; }
            set { Set(ref mIsExpand, value, nameof(IsExpand)); }
        }

        /// <summary>
        /// Levels start out visible.
        /// </summary>
        private bool mIsVisible = true;

        public bool IsVisible
        {
            get { return mIsVisible; }
            set { Set(ref mIsVisible, value); }
        }

        public LevelActivation(int level, string titlePrefix) : this(0, level, titlePrefix)
        {
        }
        /// <summary>
        /// The level index is zero-based while the title shows it one-based, so level 0 with prefix
        /// "Bus" gives the title "Bus 1".
        /// </summary>
        public LevelActivation(int bus, int level, string titlePrefix) : this(titlePrefix + " " + (level + 1), bus, level)
        {
        }

        public Dictionary<string, ParamViewModel> ParameterDictionary { get; set; } = new Dictionary<string, ParamViewModel>();

        public LevelActivation(string title, int bus = 0, int level = 0)
        {
            BusIndex = bus;
            LevelIndex = level;
            Title = title;
            this.IsEnabled = true;
        }

        protected override void SetSupportedCulture()
        {
        }
    }
}
