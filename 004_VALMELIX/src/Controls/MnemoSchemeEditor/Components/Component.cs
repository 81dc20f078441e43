using CommonControlsLibrary.Helpers;
using SkiaSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Базовый компонент мнемосхемы (SkiaSharp): модель, подпись, опция, привязка,
    /// выделение, проверка значений и уведомление об изменениях для отмены/повтора.
    /// </summary>
    public abstract class Component : ViewModelBase, INotifyDataErrorInfo, IDisposable
    {
        #region Fields
        protected FileData mFileData;
        protected SyntaxAnalyzer mSyntaxAnalyzer;

        private bool mIsSelected;
        private bool mIsHover;
        private bool mIsVisibleState;
        private bool mDisposed;

        private readonly Dictionary<string, string> mErrors = new Dictionary<string, string>();
        #endregion

        /// <summary>
        /// Тексты приложения
        /// </summary>
        public static ApplicationTextViewModel AppText => Singleton.Instance.AppText;

        /// <summary>
        /// Изменение свойства компонента (старое и новое значение) для отмены/повтора
        /// </summary>
        public event ComponentPropertyChangedEventHandler ComponentPropertyChanged;

        public Component(FileData fileData, ModelComponent model)
        {
            mFileData = fileData;
            mSyntaxAnalyzer = fileData?.SyntaxAnalyzer;
            Model = model;
        }

        /// <summary>
        /// Модель компонента (строка секции мнемосхемы)
        /// </summary>
        public ModelComponent Model { get; }

        /// <summary>
        /// Не сообщать об изменениях свойств (выполнение команд отмены/повтора)
        /// </summary>
        public bool SilentMode { get; set; }

        public string Caption
        {
            get => Model.Caption;
            set
            {
                if (SetModelProperty(ref Model.Caption, value))
                {
                    OnCaptionChanged();
                }
            }
        }

        /// <summary>
        /// Реакция на изменение подписи: границы могут зависеть от неё
        /// </summary>
        private protected virtual void OnCaptionChanged()
        {
            RaisePropertyChanged(nameof(GlobalBounds));
        }

        public virtual int Option
        {
            get => Model.Option;
            set
            {
                if (SetModelProperty(ref Model.Option, value))
                {
                    RaisePropertyChanged(nameof(CanSelect));
                }
            }
        }

        public BindingModeEnum BindingMode
        {
            get => Model.BindingMode;
            set
            {
                if (SetModelProperty(ref Model.BindingMode, value))
                {
                    SetOption();
                    RaisePropertyChanged(nameof(IsVisibleStateOption));
                }
            }
        }

        /// <summary>
        /// Согласование опции с новым режимом привязки
        /// </summary>
        private protected virtual void SetOption()
        {
            Option = Model.CorrectOption(Option);
        }

        /// <summary>
        /// Границы в локальной системе координат
        /// </summary>
        private protected abstract SKRect Bounds { get; set; }

        public virtual SKRect GlobalBounds => Bounds;

        public abstract void RelativeOffset(int x, int y);

        public abstract void Draw(SKCanvas canvas);

        public bool IsSelected
        {
            get => mIsSelected;
            set => Set(ref mIsSelected, value);
        }

        public bool IsHover
        {
            get => mIsHover;
            set => Set(ref mIsHover, value);
        }

        /// <summary>
        /// Компонент можно выделить: он не скрыт опцией
        /// </summary>
        public bool CanSelect => Option > 0;

        /// <summary>
        /// Состояние можно показать: компонент к чему-то привязан
        /// </summary>
        public bool IsVisibleStateOption => BindingMode != BindingModeEnum.None;

        /// <summary>
        /// Показывать состояние (динамический режим)
        /// </summary>
        public bool IsVisibleState
        {
            get => mIsVisibleState;
            set => Set(ref mIsVisibleState, value);
        }

        public bool IsValid => mErrors.Count == 0;

        #region Model properties

        /// <summary>
        /// Запись в поле модели с уведомлением (и со старым значением для отмены)
        /// </summary>
        protected bool SetModelProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            T oldValue = field;
            field = value;
            RaisePropertyChanged(propertyName);
            RaiseComponentPropertyChanged(oldValue, value, propertyName);
            return true;
        }

        /// <summary>
        /// Запись имени элемента с проверкой синтаксическим анализатором
        /// </summary>
        protected bool SetAndValidateElement(ref string field, string value, [CallerMemberName] string propertyName = null)
        {
            if (SetModelProperty(ref field, value, propertyName))
            {
                NotifyDataErrorValid(mSyntaxAnalyzer != null && mSyntaxAnalyzer.VariableIsExist(value), AppText.SR_ELEMENT_ERROR, propertyName);
                return true;
            }
            return false;
        }

        protected void RaiseComponentPropertyChanged(object oldValue, object newValue, [CallerMemberName] string propertyName = null)
        {
            if (!SilentMode)
            {
                ComponentPropertyChanged?.Invoke(this, propertyName, oldValue, newValue);
            }
        }

        #endregion

        #region INotifyDataErrorInfo

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public bool HasErrors => mErrors.Count > 0;

        public IEnumerable GetErrors(string propertyName)
        {
            if (propertyName != null && mErrors.TryGetValue(propertyName, out string error))
            {
                return new[] { error };
            }
            return Enumerable.Empty<string>();
        }

        protected void NotifyDataErrorValid(bool isValid, string message, string propertyName)
        {
            bool changed = isValid ? mErrors.Remove(propertyName) : !mErrors.TryGetValue(propertyName, out string old) || old != message;
            if (!isValid)
            {
                mErrors[propertyName] = message;
            }
            if (changed)
            {
                ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
                RaisePropertyChanged(nameof(IsValid));
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!mDisposed)
            {
                if (disposing)
                {
                    ComponentPropertyChanged = null;
                }
                mDisposed = true;
            }
        }

        #endregion
    }
}
