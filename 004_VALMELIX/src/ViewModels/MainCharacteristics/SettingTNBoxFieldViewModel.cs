/*
 * Defines view models for box fields that pass title, bus and level to LevelActivation and keep a
 * column index fixed at construction. TNBoxFieldViewModel adds a shared discrete-input list, and
 * its two subclasses add integer indices written through the inherited Set helper.
 */
using VALMELIX.Helpers;
using System.Collections.Generic;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    public class TNBoxFieldViewModel : LevelActivation
    {
        public int ColumnIndex { get; }
        /// <summary>
        /// The caller's list is stored by reference, so both sides see the same items; the setter
        /// can swap it later.
        /// </summary>
        public List<ControlLogicInputItem> DiscreteInList { get; set; }

        public TNBoxFieldViewModel(List<ControlLogicInputItem> discreteInList, string title, int column, int bus, int level) : base(title, bus, level)
        {
            DiscreteInList = discreteInList;
            ColumnIndex = column;
        }
    }

    /// <summary>
    /// Настройка/просмотр блока предохранителя в ЩО
    /// </summary>
    public class SettingTNBoxFieldViewModel : TNBoxFieldViewModel
    {
        /// <summary>
        /// Starts at 0 until set.
        /// </summary>
        int mFuseNumberIndex;
        public int FuseNumberIndex
        {
            get => mFuseNumberIndex;
            set => Set(ref mFuseNumberIndex, value);
        }

        public SettingTNBoxFieldViewModel(List<ControlLogicInputItem> discreteInList, string title, int column, int bus, int level) : base(discreteInList, title, column, bus, level)
        {
        }
    }

    /// <summary>
    /// Настройка/просмотр блока автомата в ЩО
    /// </summary>
    public class ControlAutomatTNBoxFieldViewModel : TNBoxFieldViewModel
    {
        int mBlockContactNOIndex;
        int mBlockContactNCIndex;
        /// <summary>
        /// The two block-contact indices are independent; nothing here stops them holding the same
        /// value.
        /// </summary>
        public int BlockContactNOIndex
        {
            get => mBlockContactNOIndex;
            set => Set(ref mBlockContactNOIndex, value);
        }

        public int BlockContactNCIndex
        {
            get => mBlockContactNCIndex;
            set => Set(ref mBlockContactNCIndex, value);
        }

        public ControlAutomatTNBoxFieldViewModel(List<ControlLogicInputItem> discreteInList, string title, int column, int bus, int level) : base(discreteInList, title, column, bus, level)
        {
        }
    }

    /// <summary>
    /// Carries no discrete-input list, only the column alongside the base data.
    /// </summary>
    public class BehaviorTNBoxFieldViewModel : LevelActivation
    {
        public int ColumnIndex { get; }

        public BehaviorTNBoxFieldViewModel(string title, int column, int bus, int level) : base(title, bus, level)
        {
            ColumnIndex = column;
        }
    }
}
