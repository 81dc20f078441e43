using VALMELIX.Helpers;
using VALMELIX.Configuration;
using VALMELIX.CommonViewModels;
using System.Linq;
using System.Reflection;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Модель заголовка ячейки матрицы
    /// </summary>
    public class CellTitleModel : CellModelBase
    {
        private string mText;

        private string mToolTip;

        private int mWidth;

        /// <summary>
        /// Текст параметра для отображения в ячейке матрицы
        /// </summary>
        public string Text
        {
            get { return mText; }
            set { Set(ref mText, value); }
        }

        /// <summary>
        /// Текст всплывающей подсказки
        /// </summary>
        public string ToolTip
        {
            get { return mToolTip; }
            set { Set(ref mToolTip, value); }
        }

        /// <summary>
        /// Ширина ячейки матрицы
        /// </summary>
        public int Width
        {
            get { return mWidth; }
            set { Set(ref mWidth, value); }
        }
    }

    /// <summary>
    /// Модель ячейки матрицы
    /// </summary>
    public class CellModel : CellModelBase
    {
        private bool mIsEnabled;

        private SolidColorUseEnum mBackgroundColorCode;

        /// <summary>
        /// Благоприятное состояние для данного сигнала
        /// </summary>
        public bool IsEnabled
        {
            get => mIsEnabled;
            set => Set(ref mIsEnabled, value);
        }

        /// <summary>
        /// Код цвета ячейки матрицы
        /// </summary>
        public SolidColorUseEnum BackgroundColorCode
        {
            get => mBackgroundColorCode;
            set
            {
                if (Set(ref mBackgroundColorCode, value))
                {
                    BackgroundColor = MatrixUtils.GetSKColor(BackgroundColorCode);
                }
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="isEnabled">Благоприятное состояние для данного сигнала</param>
        /// <param name="backgroundColorCode">Код цвета ячейки матрицы</param>
        public CellModel(bool isEnabled, SolidColorUseEnum backgroundColorCode)
        {
            IsEnabled = isEnabled;
            BackgroundColorCode = backgroundColorCode;
        }

        /// <summary>
        /// Копирование в данную ячейку другой ячейки
        /// </summary>
        /// <param name="source">Ячейка-источник данных для копирования</param>
        public void CopyCell(CellModel source)
        {
            IsEnabled = source.IsEnabled;
            BackgroundColorCode = source.BackgroundColorCode;
        }

        /// <summary>
        /// Сравнение данной ячейки с другой ячейкой
        /// </summary>
        /// <param name="destination">Ячейка для сравнения</param>
        /// <returns>Признак наличия отличий</returns>
        public bool IsChanged(CellModel destination)
        {
            return this.GetType().GetProperties().Where(g => g.CanWrite).Any(property =>
                property.GetValue(destination) != null &&
                !property.GetValue(this).Equals(property.GetValue(destination))
            );
        }
    }

    /// <summary>
    /// Модель ячейки матрицы для параметров, которые можно выводить на экран или в регистратор
    /// </summary>
    public class CellCheckedModel : CellModel
    {
        private bool mIsChecked;

        /// <summary>
        /// Состояние, определяющее наличие параметра в матрице
        /// </summary>
        public bool IsChecked
        {
            get => mIsChecked;
            set => Set(ref mIsChecked, value);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="isChecked">Состояние, определяющее наличие параметра в матрице</param>
        /// <param name="isEnabled">Благоприятное состояние для данного сигнала</param>
        /// <param name="backgroundColorCode">Код цвета ячейки матрицы</param>
        public CellCheckedModel(bool isChecked, bool isEnabled = true, SolidColorUseEnum backgroundColorCode = SolidColorUseEnum.Use) : base(isEnabled, backgroundColorCode)
        {
            IsChecked = isChecked;
        }

        /// <summary>
        /// Копирование в данную ячейку другой ячейки
        /// </summary>
        /// <param name="source">Ячейка-источник данных для копирования</param>
        public void CopyCell(CellCheckedModel source)
        {
            base.CopyCell(source);
            IsChecked = source.IsChecked;
        }

        /// <summary>
        /// Сравнение данной ячейки с другой ячейкой
        /// </summary>
        /// <param name="destination">Ячейка для сравнения</param>
        /// <returns>Признак наличия отличий</returns>
        public bool IsChanged(CellCheckedModel destination)
        {
            return IsChecked != destination.IsChecked;
        }
    }

    /// <summary>
    /// Модель ячейки матрицы для текстового параметра
    /// </summary>
    public class CellTextModel : CellModel
    {
        private string mWindowText;

        /// <summary>
        /// Текст параметра для отображения в ячейке матрицы
        /// </summary>
        public string WindowText
        {
            get => mWindowText;
            set => Set(ref mWindowText, value);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="windowText">Текст параметра для отображения в ячейке матрицы</param>
        /// <param name="isEnable">Благоприятное состояние для данного сигнала</param>
        /// <param name="backgroundColorCode">Код цвета ячейки матрицы</param>
        public CellTextModel(string windowText, bool isEnable = true, SolidColorUseEnum backgroundColorCode = SolidColorUseEnum.Use) : base(isEnable, backgroundColorCode)
        {
            WindowText = windowText;
        }

        /// <summary>
        /// Копирование в данную ячейку другой ячейки
        /// </summary>
        /// <param name="source">Ячейка-источник данных для копирования</param>
        public void CopyCell(CellTextModel source)
        {
            base.CopyCell(source);
            WindowText = source.WindowText;
        }

        /// <summary>
        /// Сравнение данной ячейки с другой ячейкой
        /// </summary>
        /// <param name="destination">Ячейка для сравнения</param>
        /// <returns>Признак наличия отличий</returns>
        public bool IsChanged(CellTextModel destination)
        {
            return WindowText != destination.WindowText;
        }
    }

    /// <summary>
    /// Модель ячейки матрицы для индикатора. Может быть текстом или картинкой
    /// </summary>
    public class CellLedModel : CellModel
    {
        public ApplicationTextViewModel AppText;

        private LedModeEnum mLedMode;

        /// <summary>
        /// Режим индикатора
        /// </summary>
        public LedModeEnum LedMode
        {
            get => mLedMode;
            set
            {
                if (Set(ref mLedMode, value))
                {
                    RaisePropertyChanged(nameof(Content));
                }
            }
        }

        /// <summary>
        /// Содержимое индикатора
        /// </summary>
        public object Content
        {
            get
            {
                if (LedMode != LedModeEnum.Checked)
                {
                    return AppText.CommonData.LedModeItemsSource[(int)LedMode].Value;
                }
                else
                {
                    return new System.Windows.Shapes.Path
                    {
                        Style = (System.Windows.Style)System.Windows.Application.Current.FindResource("PathCheck")
                    };
                }
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="isEnable">Благоприятное состояние для данного сигнала</param>
        /// <param name="backgroundColorCode">Код цвета ячейки матрицы</param>
        /// <param name="ledMode">Начальный режим индикатора</param>
        public CellLedModel(bool isEnable, SolidColorUseEnum backgroundColorCode, LedModeEnum ledMode = LedModeEnum.Off) : base(isEnable, backgroundColorCode)
        {
            AppText = Singleton.Instance.AppText;
            LedMode = ledMode;
        }

        /// <summary>
        /// Копирование в данную ячейку другой ячейки
        /// </summary>
        /// <param name="source">Ячейка-источник данных для копирования</param>
        public void CopyCell(CellLedModel source)
        {
            base.CopyCell(source);
            LedMode = source.LedMode;
        }

        /// <summary>
        /// Сравнение данной ячейки с другой ячейкой
        /// </summary>
        /// <param name="destination">Ячейка для сравнения</param>
        /// <returns>Признак наличия отличий</returns>
        public bool IsChanged(CellLedModel destination)
        {
            return LedMode != destination.LedMode;
        }
    }

    /// <summary>
    /// Модель ячейки матрицы для сообщения
    /// </summary>
    public class CellMsgModel : CellTextModel
    {
        public ElementLib MessageMatrix { get; set; }
        public bool IsLocal;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="isEnable">Благоприятное состояние для данного сигнала</param>
        /// <param name="backgroundColorCode">Код цвета ячейки матрицы</param>
        /// <param name="windowText">Текст параметра для отображения в ячейке матрицы</param>
        /// <param name="message">Матрица сообщения</param>
        public CellMsgModel(bool isEnable, SolidColorUseEnum backgroundColorCode, string windowText, ElementLib message, bool isLocal) : base(windowText, isEnable, backgroundColorCode)
        {
            MessageMatrix = message;
            IsLocal = isLocal;
        }

        /// <summary>
        /// Копирование в данную ячейку другой ячейки
        /// </summary>
        /// <param name="source">Ячейка-источник данных для копирования</param>
        public void CopyCell(CellMsgModel source)
        {
            base.CopyCell(source);
            MessageMatrix = source.MessageMatrix;
        }
    }

    /// <summary>
    /// Модель ячейки матрицы для элемента требующего выбор из 3-х положений
    /// </summary>
    public class CellOscModel : CellModel
    {
        public ApplicationTextViewModel AppText;

        private OscModeEnum mOscMode;

        /// <summary>
        /// Режим данного элемента
        /// </summary>
        public OscModeEnum OscMode
        {
            get => mOscMode;
            set
            {
                if (Set(ref mOscMode, value))
                {
                    RaisePropertyChanged(nameof(WindowText));
                }
            }
        }

        /// <summary>
        /// Содержимое элемента
        /// </summary>
        public string WindowText
        {
            get
            {
                return AppText.CommonData.OscModeItemsSource[(int)OscMode].Value;
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="isEnable">Благоприятное состояние для данного сигнала</param>
        /// <param name="backgroundColorCode">Код цвета ячейки матрицы</param>
        /// <param name="oscMode">Начальный режим элемента</param>
        public CellOscModel(bool isEnable, SolidColorUseEnum backgroundColorCode, OscModeEnum oscMode = OscModeEnum.Off) : base(isEnable, backgroundColorCode)
        {
            AppText = Singleton.Instance.AppText;
            OscMode = oscMode;
        }

        /// <summary>
        /// Копирование в данную ячейку другой ячейки
        /// </summary>
        /// <param name="source">Ячейка-источник данных для копирования</param>
        public void CopyCell(CellOscModel source)
        {
            base.CopyCell(source);
            OscMode = source.OscMode;
        }

        /// <summary>
        /// Сравнение данной ячейки с другой ячейкой
        /// </summary>
        /// <param name="destination">Ячейка для сравнения</param>
        /// <returns>Признак наличия отличий</returns>
        public bool IsChanged(CellOscModel destination)
        {
            return OscMode != destination.OscMode;
        }
    }
}
