using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    /// <summary>
    /// Строка назначения логического входа (экранная копия DiscreteInItem)
    /// </summary>
    public class ControlLogicInputItem : ViewModelBase
    {
        private readonly DiscreteInItem mModel;
        private RDI mSelectedLogicInputCode;
        private bool mCustomNameChecked;
        private string mLogicInput;
        private bool mInversion;
        private double mTriggerDi;
        private double mReturnDi;
        private bool mState;

        /// <summary>
        /// Имя входа (I1, I2, ...)
        /// </summary>
        public string ElementName => mModel.ElementName;

        /// <summary>
        /// Назначенная функция входа
        /// </summary>
        public RDI SelectedLogicInputCode
        {
            get => mSelectedLogicInputCode;
            set => Set(ref mSelectedLogicInputCode, value);
        }

        public bool CustomNameChecked
        {
            get => mCustomNameChecked;
            set => Set(ref mCustomNameChecked, value);
        }

        public string LogicInput
        {
            get => mLogicInput;
            set => Set(ref mLogicInput, value);
        }

        public bool Inversion
        {
            get => mInversion;
            set => Set(ref mInversion, value);
        }

        public double TriggerDi
        {
            get => mTriggerDi;
            set => Set(ref mTriggerDi, value);
        }

        public double ReturnDi
        {
            get => mReturnDi;
            set => Set(ref mReturnDi, value);
        }

        /// <summary>
        /// Текущее состояние входа в терминале
        /// </summary>
        public bool State
        {
            get => mState;
            set => Set(ref mState, value);
        }

        public ControlLogicInputItem(DiscreteInItem model)
        {
            mModel = model;
            Cancel();
        }

        public bool IsChanged()
        {
            return SelectedLogicInputCode != mModel.LogicInputCode ||
                   CustomNameChecked != mModel.CustomNameChecked ||
                   LogicInput != mModel.LogicInput ||
                   Inversion != mModel.Inversion ||
                   TriggerDi != mModel.TriggerDi ||
                   ReturnDi != mModel.ReturnDi;
        }

        public void Save()
        {
            mModel.LogicInputCode = SelectedLogicInputCode;
            mModel.CustomNameChecked = CustomNameChecked;
            mModel.LogicInput = LogicInput;
            mModel.Inversion = Inversion;
            mModel.TriggerDi = TriggerDi;
            mModel.ReturnDi = ReturnDi;
        }

        public void Cancel()
        {
            SelectedLogicInputCode = mModel.LogicInputCode;
            CustomNameChecked = mModel.CustomNameChecked;
            LogicInput = mModel.LogicInput;
            Inversion = mModel.Inversion;
            TriggerDi = mModel.TriggerDi;
            ReturnDi = mModel.ReturnDi;
        }
    }
}
