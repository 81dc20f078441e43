#pragma warning disable 1591

namespace Languages {
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан при помощи StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените свой файл ресурсов, а затем перезапустите ResGen
    // с параметром /str или заново постройте свой VS-проект.
    internal partial class ru_RU {
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файл успешно сохранен..
        /// </summary>
        internal static string FileSaveText {
            get {
                return ResourceManager.GetString("FileSaveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер файла = {0} байт.
        /// </summary>
        internal static string FileSizeText {
            get {
                return ResourceManager.GetString("FileSizeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Передача файла.
        /// </summary>
        internal static string FileTransferText {
            get {
                return ResourceManager.GetString("FileTransferText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выгрузка.
        /// </summary>
        internal static string FileUploadingText {
            get {
                return ResourceManager.GetString("FileUploadingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Надстройка.
        /// </summary>
        internal static string FirmwareVersionBetaBuildText {
            get {
                return ResourceManager.GetString("FirmwareVersionBetaBuildText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Мажорная.
        /// </summary>
        internal static string FirmwareVersionMajorText {
            get {
                return ResourceManager.GetString("FirmwareVersionMajorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Минорная.
        /// </summary>
        internal static string FirmwareVersionMinorText {
            get {
                return ResourceManager.GetString("FirmwareVersionMinorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Патч.
        /// </summary>
        internal static string FirmwareVersionPatchText {
            get {
                return ResourceManager.GetString("FirmwareVersionPatchText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Формат.
        /// </summary>
        internal static string FormatText {
            get {
                return ResourceManager.GetString("FormatText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Для сброса пароля введите текущий пароль:.
        /// </summary>
        internal static string ForResetPasswordEnterCurrentText {
            get {
                return ResourceManager.GetString("ForResetPasswordEnterCurrentText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Свободен.
        /// </summary>
        internal static string FreeText {
            get {
                return ResourceManager.GetString("FreeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Частота, Гц.
        /// </summary>
        internal static string FrequencyText {
            get {
                return ResourceManager.GetString("FrequencyText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уставка частоты.
        /// </summary>
        internal static string FrequencyThresholdText {
            get {
                return ResourceManager.GetString("FrequencyThresholdText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гц.
        /// </summary>
        internal static string FrequencyUnitText {
            get {
                return ResourceManager.GetString("FrequencyUnitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на кВт.
        /// </summary>
        internal static string FullPowerKiloUnitText {
            get {
                return ResourceManager.GetString("FullPowerKiloUnitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на МВт.
        /// </summary>
        internal static string FullPowerMegaUnitText {
            get {
                return ResourceManager.GetString("FullPowerMegaUnitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полная мощность.
        /// </summary>
        internal static string FullPowerText {
            get {
                return ResourceManager.GetString("FullPowerText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вт.
        /// </summary>
        internal static string FullPowerUnitText {
            get {
                return ResourceManager.GetString("FullPowerUnitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Предохранитель.
        /// </summary>
        internal static string FuseText {
            get {
                return ResourceManager.GetString("FuseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Шлюз.
        /// </summary>
        internal static string GatewayText {
            get {
                return ResourceManager.GetString("GatewayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Генератор.
        /// </summary>
        internal static string GeneratorText {
            get {
                return ResourceManager.GetString("GeneratorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Гвар.
        /// </summary>
        internal static string GigaVarHoursText {
            get {
                return ResourceManager.GetString("GigaVarHoursText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ГВт.
        /// </summary>
        internal static string GigaWattHoursText {
            get {
                return ResourceManager.GetString("GigaWattHoursText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нажмите комбинацию клавиш shift+lmb, что бы перейти на сайт. [url].
        /// </summary>
        internal static string GoToSiteToolTipText {
            get {
                return ResourceManager.GetString("GoToSiteToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип заземляющего ножа. При значении 1 — удлиненное значение выключателя.
        /// </summary>
        internal static string GroundKnifePositionControlText {
            get {
                return ResourceManager.GetString("GroundKnifePositionControlText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Группа А.
        /// </summary>
        internal static string GroupAText {
            get {
                return ResourceManager.GetString("GroupAText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Группа Б.
        /// </summary>
        internal static string GroupBText {
            get {
                return ResourceManager.GetString("GroupBText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер группы.
        /// </summary>
        internal static string GroupNumberText {
            get {
                return ResourceManager.GetString("GroupNumberText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Группа.
        /// </summary>
        internal static string GroupText {
            get {
                return ResourceManager.GetString("GroupText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Τнагр (с).
        /// </summary>
        internal static string HeatingTimeConstantText {
            get {
                return ResourceManager.GetString("HeatingTimeConstantText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на О программе.
        /// </summary>
        internal static string HelpAboutText {
            get {
                return ResourceManager.GetString("HelpAboutText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Окно помощи.
        /// </summary>
        internal static string HelpBlockText {
            get {
                return ResourceManager.GetString("HelpBlockText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Справка.
        /// </summary>
        internal static string HelpText {
            get {
                return ResourceManager.GetString("HelpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновить ПО.
        /// </summary>
        internal static string HelpUpdateText {
            get {
                return ResourceManager.GetString("HelpUpdateText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Скрыть неактивные.
        /// </summary>
        internal static string HideInactiveText {
            get {
                return ResourceManager.GetString("HideInactiveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вперед.
        /// </summary>
        internal static string HighDirText {
            get {
                return ResourceManager.GetString("HighDirText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Верхняя граница.
        /// </summary>
        internal static string HigherLimitText {
            get {
                return ResourceManager.GetString("HigherLimitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уставка по току (Iвп).
        /// </summary>
        internal static string HighThresholdText {
            get {
                return ResourceManager.GetString("HighThresholdText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить по месту.
        /// </summary>
        internal static string HMI_LBC_Text {
            get {
                return ResourceManager.GetString("HMI_LBC_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключить по месту.
        /// </summary>
        internal static string HMI_LBO_Text {
            get {
                return ResourceManager.GetString("HMI_LBO_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Квитировать.
        /// </summary>
        internal static string HMI_RESET_Text {
            get {
                return ResourceManager.GetString("HMI_RESET_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Стартовать запись осциллограмм.
        /// </summary>
        internal static string HMI_START_OSC_Text {
            get {
                return ResourceManager.GetString("HMI_START_OSC_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на HMI.
        /// </summary>
        internal static string HMIZoneText {
            get {
                return ResourceManager.GetString("HMIZoneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выдержка (Tср).
        /// </summary>
        internal static string HoldTimeText {
            get {
                return ResourceManager.GetString("HoldTimeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Идентификационные данные.
        /// </summary>
        internal static string IdentificationZoneText {
            get {
                return ResourceManager.GetString("IdentificationZoneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Iб.
        /// </summary>
        internal static string IFBText {
            get {
                return ResourceManager.GetString("IFBText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Iп.
        /// </summary>
        internal static string IFText {
            get {
                return ResourceManager.GetString("IFText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уставка по току второй гармоники I2/p0.
        /// </summary>
        internal static string Ih2ThresholdText {
            get {
                return ResourceManager.GetString("Ih2ThresholdText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер входящего фидера.
        /// </summary>
        internal static string IncomingFeederText {
            get {
                return ResourceManager.GetString("IncomingFeederText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Кb.
        /// </summary>
        internal static string InfluenceCoefficientI2Text {
            get {
                return ResourceManager.GetString("InfluenceCoefficientI2Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Настройки будут сброшены в значение по умолчанию &quot;Misc.&quot;, выполняется операция &quot;Монитор/ПО/Стереть настройки по умолчанию&quot; может занять некоторое время..
        /// </summary>
        internal static string InformationResetParametersText {
            get {
                return ResourceManager.GetString("InformationResetParametersText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Входы/Выходы.
        /// </summary>
        internal static string InputAndOutputText {
            get {
                return ResourceManager.GetString("InputAndOutputText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Функция блокировки.
        /// </summary>
        internal static string InputAssignmentHeaderZeroText {
            get {
                return ResourceManager.GetString("InputAssignmentHeaderZeroText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Назначение входов.
        /// </summary>
        internal static string InputAssignmentText {
            get {
                return ResourceManager.GetString("InputAssignmentText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Входные сигналы.
        /// </summary>
        internal static string InputSignalsText {
            get {
                return ResourceManager.GetString("InputSignalsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Входы.
        /// </summary>
        internal static string InputsText {
            get {
                return ResourceManager.GetString("InputsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вход.
        /// </summary>
        internal static string InputText {
            get {
                return ResourceManager.GetString("InputText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Входные переменные.
        /// </summary>
        internal static string InputVariablesText {
            get {
                return ResourceManager.GetString("InputVariablesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Процесс установки обновления.
        /// </summary>
        internal static string InstallText {
            get {
                return ResourceManager.GetString("InstallText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Инструкция по программированию.
        /// </summary>
        internal static string InstructionText {
            get {
                return ResourceManager.GetString("InstructionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Плата интерфейса.
        /// </summary>
        internal static string InterfaceBoardText {
            get {
                return ResourceManager.GetString("InterfaceBoardText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверное значение координат.
        /// </summary>
        internal static string InvalidCoordinateValueText {
            get {
                return ResourceManager.GetString("InvalidCoordinateValueText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверный ip адрес.
        /// </summary>
        internal static string InvalidIpText {
            get {
                return ResourceManager.GetString("InvalidIpText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверный MAC адрес.
        /// </summary>
        internal static string InvalidMacText {
            get {
                return ResourceManager.GetString("InvalidMacText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверный Multicast MAC SV.
        /// </summary>
        internal static string InvalidMulticastMacSvText {
            get {
                return ResourceManager.GetString("InvalidMulticastMacSvText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недопустимый тип датчика.
        /// </summary>
        internal static string InvalidSensorTypeText {
            get {
                return ResourceManager.GetString("InvalidSensorTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недопустимое значение.
        /// </summary>
        internal static string InvalidValueText {
            get {
                return ResourceManager.GetString("InvalidValueText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Инверсия.
        /// </summary>
        internal static string InversionText {
            get {
                return ResourceManager.GetString("InversionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ip адрес.
        /// </summary>
        internal static string IpAddressText {
            get {
                return ResourceManager.GetString("IpAddressText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на IPM.
        /// </summary>
        internal static string IPMText {
            get {
                return ResourceManager.GetString("IPMText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен.
        /// </summary>
        internal static string IsOnText {
            get {
                return ResourceManager.GetString("IsOnText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Этот канал работает.
        /// </summary>
        internal static string IsUsedText {
            get {
                return ResourceManager.GetString("IsUsedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Kf.
        /// </summary>
        internal static string KfZoneText {
            get {
                return ResourceManager.GetString("KfZoneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на кВар.
        /// </summary>
        internal static string KiloVarHoursText {
            get {
                return ResourceManager.GetString("KiloVarHoursText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на кВт.
        /// </summary>
        internal static string KiloWattHoursText {
            get {
                return ResourceManager.GetString("KiloWattHoursText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Kнс.
        /// </summary>
        internal static string KnsText {
            get {
                return ResourceManager.GetString("KnsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выберите язык:.
        /// </summary>
        internal static string LanguageLabelText {
            get {
                return ResourceManager.GetString("LanguageLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Защелка.
        /// </summary>
        internal static string LatchText {
            get {
                return ResourceManager.GetString("LatchText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Последняя версия установлена.
        /// </summary>
        internal static string LatestVersionInstalledText {
            get {
                return ResourceManager.GetString("LatestVersionInstalledText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Врем с.
        /// </summary>
        internal static string LeadTimeText {
            get {
                return ResourceManager.GetString("LeadTimeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выкл. №1 от защиты выполнения команд управления.
        /// </summary>
        internal static string LedMessage_RDI_CB_CLOSED_1SV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_1SV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выкл. №1 от внешней цепи.
        /// </summary>
        internal static string LedMessage_RDI_CB_CLOSED_1VV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_1VV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выкл. №2 от защиты выполнения команд управления.
        /// </summary>
        internal static string LedMessage_RDI_CB_CLOSED_2SV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_2SV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выкл. №2 от внешней цепи.
        /// </summary>
        internal static string LedMessage_RDI_CB_CLOSED_2VV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_2VV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выкл. №3 от внешней цепи.
        /// </summary>
        internal static string LedMessage_RDI_CB_CLOSED_3VV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_3VV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выкл. №4 от внешней цепи.
        /// </summary>
        internal static string LedMessage_RDI_CB_CLOSED_4VV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_4VV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выкл. от защиты выполнения команд управления или от блокирования включения.
        /// </summary>
        internal static string LedMessage_RDI_CB_CLOSED_SV_BP_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_SV_BP_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выкл. от защиты выполнения команд управления.
        /// </summary>
        internal static string LedMessage_RDI_CB_CLOSED_SV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_SV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выключатель.
        /// </summary>
        internal static string LedMessage_RDI_CB_CLOSED_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен выкл. №1 от защиты выполнения команд управления.
        /// </summary>
        internal static string LedMessage_RDI_CB_OPEN_1SV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_1SV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен выкл. №1 от внешней цепи.
        /// </summary>
        internal static string LedMessage_RDI_CB_OPEN_1VV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_1VV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен выкл. №2 от защиты выполнения команд управления.
        /// </summary>
        internal static string LedMessage_RDI_CB_OPEN_2SV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_2SV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен выкл. №2 от внешней цепи.
        /// </summary>
        internal static string LedMessage_RDI_CB_OPEN_2VV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_2VV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен выкл. №3 от внешней цепи.
        /// </summary>
        internal static string LedMessage_RDI_CB_OPEN_3VV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_3VV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен выкл. №4 от внешней цепи.
        /// </summary>
        internal static string LedMessage_RDI_CB_OPEN_4VV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_4VV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен выкл. от защиты выполнения команд управления или от блокирования включения.
        /// </summary>
        internal static string LedMessage_RDI_CB_OPEN_SV_BP_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_SV_BP_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен выкл. от защиты выполнения команд управления.
        /// </summary>
        internal static string LedMessage_RDI_CB_OPEN_SV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_SV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Включен выкл..
        /// </summary>
        internal static string LedMessage_RDI_CB_OPEN_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выключатель от БС ЯП.
        /// </summary>
        internal static string LedMessage_RDI_VT_MCB_CLOSED_1BS_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_1BS_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выключатель от внешней цепи.
        /// </summary>
        internal static string LedMessage_RDI_VT_MCB_CLOSED_1VV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_1VV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выключатель№2 от БС ЯП.
        /// </summary>
        internal static string LedMessage_RDI_VT_MCB_CLOSED_2BS_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_2BS_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выключатель №2 от внешней цепи.
        /// </summary>
        internal static string LedMessage_RDI_VT_MCB_CLOSED_2VV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_2VV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выключатель №3 от БС ЯП.
        /// </summary>
        internal static string LedMessage_RDI_VT_MCB_CLOSED_3BS_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_3BS_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключен выключатель №3 от внешней цепи.
        /// </summary>
        internal static string LedMessage_RDI_VT_MCB_CLOSED_3VV_Text {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_3VV_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неисправность в цепи управления высоковольтного выключателя.
        /// </summary>
        internal static string LedMessage_V_CONTR_BLOCK_Text {
            get {
                return ResourceManager.GetString("LedMessage_V_CONTR_BLOCK_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не готовность блока от защит технологического оборудования.
        /// </summary>
        internal static string LedMessage_V_FABT_READY_XX_Text {
            get {
                return ResourceManager.GetString("LedMessage_V_FABT_READY_XX_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Срабатывание противоаварийной автоматики №1.
        /// </summary>
        internal static string LedMessage_V_OPERATION_FABT_1BS_Text {
            get {
                return ResourceManager.GetString("LedMessage_V_OPERATION_FABT_1BS_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Срабатывание противоаварийной автоматики №2.
        /// </summary>
        internal static string LedMessage_V_OPERATION_FABT_2BS_Text {
            get {
                return ResourceManager.GetString("LedMessage_V_OPERATION_FABT_2BS_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запись осциллографаC.
        /// </summary>
        internal static string LedMessage_V_OPERATION_OSC_Text {
            get {
                return ResourceManager.GetString("LedMessage_V_OPERATION_OSC_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уставка сторожевой дифференциальной защиты.
        /// </summary>
        internal static string LedMessage1_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage1_Rpa1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уставка дополнительной дифференциальной защиты.
        /// </summary>
        internal static string LedMessage1_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage1_Rpa2Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Достижение перегрузки защиты от перегрузки обмотки статора.
        /// </summary>
        internal static string LedMessage1_Rpa3Text {
            get {
                return ResourceManager.GetString("LedMessage1_Rpa3Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Срабатывание защиты обратной последовательности тока обмотки статора II ступени.
        /// </summary>
        internal static string LedMessage1_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage1_Rpa4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Срабатывание защиты обратной последовательности тока обмотки статора III ступени. защита быстродействующая отсечная.
        /// </summary>
        internal static string LedMessage1_Rpa5Text {
            get {
                return ResourceManager.GetString("LedMessage1_Rpa5Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разница токов (Iдиф) в 1 полупериод после обрыва цепи.
        /// </summary>
        internal static string LedMessage10_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage10_Rpa1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Разница токов (Iдиф) на протяжении времени более 0,006 с.
        /// </summary>
        internal static string LedMessage10_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage10_Rpa2Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неисправность цепей вторичных напряжений после восстановления (была выявлена в предварительном пуске) более 2 периодов.
        /// </summary>
        internal static string LedMessage10_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage10_Rpa4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Детектор обнаружения ложного срабатывания выявил неисправность.
        /// </summary>
        internal static string LedMessage11_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage11_Rpa1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неисправность цепей токовых измерений. сработала сигнализация неисправности одной из фаз.
        /// </summary>
        internal static string LedMessage11_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage11_Rpa2Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редукция молчащей водной ступени сторожевого комплекса работа сигнализатора неисправности цепи любой из токовых измерений при работе проводной ступени комплекса.
        /// </summary>
        internal static string LedMessage11_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage11_Rpa4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Малая разница в фазных токах Iдиф. в 1 полупериод после обрыва цепи напряжения.
        /// </summary>
        internal static string LedMessage12_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage12_Rpa2Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неисправность,либо нагрузка алгоритма вычисления тока обратной последовательности на шинах хост-процессора.
        /// </summary>
        internal static string LedMessage12_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage12_Rpa4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уставка первой ступени защиты генератора от замыканий на землю обмотки статора.
        /// </summary>
        internal static string LedMessage3_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage3_Rpa4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уставка второй ступени защиты генератора от замыканий на землю обмотки статора.
        /// </summary>
        internal static string LedMessage3_Rpa5Text {
            get {
                return ResourceManager.GetString("LedMessage3_Rpa5Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уставка первой ступени земельного межвитковой защиты роторной обмотки.
        /// </summary>
        internal static string LedMessage4_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage4_Rpa4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уставка второй ступени защиты генератора от замыканий на землю обмотки статора .
        /// </summary>
        internal static string LedMessage4_Rpa5Text {
            get {
                return ResourceManager.GetString("LedMessage4_Rpa5Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уставка первой ступени защиты генератора от замыканий на землю электрически связанной электрической сети.
        /// </summary>
        internal static string LedMessage5_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage5_Rpa4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уставка второй ступени защиты генератора от замыканий на землю электрически связанной электрической сети.
        /// </summary>
        internal static string LedMessage5_Rpa5Text {
            get {
                return ResourceManager.GetString("LedMessage5_Rpa5Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Резкое снижение сопротивления изоляции в электросетевой связи (I0A, I0B, I0C) в течение 250 мс после пуска сторожевой защиты.
        /// </summary>
        internal static string LedMessage6_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage6_Rpa1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неисправность в цепях якоря роторной обмотки.
        /// </summary>
        internal static string LedMessage6_Rpa3Text {
            get {
                return ResourceManager.GetString("LedMessage6_Rpa3Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Замыкание на землю обмотки статора внутри зоны защиты.
        /// </summary>
        internal static string LedMessage6_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage6_Rpa4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Замыкание на землю в электрически связанной сети внутри зоны защиты.
        /// </summary>
        internal static string LedMessage6_Rpa5Text {
            get {
                return ResourceManager.GetString("LedMessage6_Rpa5Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Резкое снижение Nбочная.
        /// </summary>
        internal static string LedMessage7_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage7_Rpa1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неисправность цепей возбуждения роторной обмотки.
        /// </summary>
        internal static string LedMessage7_Rpa3Text {
            get {
                return ResourceManager.GetString("LedMessage7_Rpa3Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Замыкание на землю обмотки статора вне зоны защиты.
        /// </summary>
        internal static string LedMessage7_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage7_Rpa4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Резкое снижение сопротивления изоляции роторной обмотки в цепи возбуждения после пуска прожектора (ts &lt; 250 ms).
        /// </summary>
        internal static string LedMessage8_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage8_Rpa1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Достижение уставки максимального тока донной ступени закрытия.
        /// </summary>
        internal static string LedMessage8_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage8_Rpa2Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа защиты от перегрузки ротора.
        /// </summary>
        internal static string LedMessage8_Rpa3Text {
            get {
                return ResourceManager.GetString("LedMessage8_Rpa3Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Замыкание на землю в обмотке ротора возбудителя.
        /// </summary>
        internal static string LedMessage8_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage8_Rpa4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Резкое снижение сопротивления изоляции роторной обмотки в цепи возбуждения за 250 мс после запуска действия для защиты.
        /// </summary>
        internal static string LedMessage9_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage9_Rpa1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Достижение превышения уставка по коэффициенте h2.
        /// </summary>
        internal static string LedMessage9_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage9_Rpa2Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Превышение напряжения в цепи возбуждения Ударγ
        ///MW10.
        /// </summary>
        internal static string LedMessage9_Rpa3Text {
            get {
                return ResourceManager.GetString("LedMessage9_Rpa3Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Машина.
        /// </summary>
        internal static string LedModeCheckedText {
            get {
                return ResourceManager.GetString("LedModeCheckedText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тумблер.
        /// </summary>
        internal static string LedModeLatchText {
            get {
                return ResourceManager.GetString("LedModeLatchText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Кнопка.
        /// </summary>
        internal static string LedModePulseText {
            get {
                return ResourceManager.GetString("LedModePulseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на LED.
        /// </summary>
        internal static string LEDZoneText {
            get {
                return ResourceManager.GetString("LEDZoneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Легенда.
        /// </summary>
        internal static string LegendText {
            get {
                return ResourceManager.GetString("LegendText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на По умолчанию.
        /// </summary>
        internal static string LevelDirection0Text {
            get {
                return ResourceManager.GetString("LevelDirection0Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Назад.
        /// </summary>
        internal static string LevelDirection1Text {
            get {
                return ResourceManager.GetString("LevelDirection1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Wrong Line Segment.
        /// </summary>
        internal static string LineSegmentErrorText {
            get {
                return ResourceManager.GetString("LineSegmentErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Линия.
        /// </summary>
        internal static string LineText {
            get {
                return ResourceManager.GetString("LineText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ЛЦА-ПЯ.
        /// </summary>
        internal static string LlcApsText {
            get {
                return ResourceManager.GetString("LlcApsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузка/Разгрузка.
        /// </summary>
        internal static string LoadSectorText {
            get {
                return ResourceManager.GetString("LoadSectorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Загрузка.
        /// </summary>
        internal static string LoadText {
            get {
                return ResourceManager.GetString("LoadText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Статическая нагрузка.
        /// </summary>
        internal static string LoadTypeOption0Text {
            get {
                return ResourceManager.GetString("LoadTypeOption0Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Динамическая нагрузка.
        /// </summary>
        internal static string LoadTypeOption1Text {
            get {
                return ResourceManager.GetString("LoadTypeOption1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип нагрузки.
        /// </summary>
        internal static string LoadTypeText {
            get {
                return ResourceManager.GetString("LoadTypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Переменные нагрузки.
        /// </summary>
        internal static string LoadVariablesText {
            get {
                return ResourceManager.GetString("LoadVariablesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Локальные.
        /// </summary>
        internal static string LocalsText {
            get {
                return ResourceManager.GetString("LocalsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Локальные переменные энергозависимые.
        /// </summary>
        internal static string LocalVariablesNonVolatilesText {
            get {
                return ResourceManager.GetString("LocalVariablesNonVolatilesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Локальные переменные.
        /// </summary>
        internal static string LocalVariablesText {
            get {
                return ResourceManager.GetString("LocalVariablesText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Таймаут временной блокировки.
        /// </summary>
        internal static string LockTimeDelayText {
            get {
                return ResourceManager.GetString("LockTimeDelayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание записи.
        /// </summary>
        internal static string LogEntryDescriptionText {
            get {
                return ResourceManager.GetString("LogEntryDescriptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текст записи.
        /// </summary>
        internal static string LogEntryLineText {
            get {
                return ResourceManager.GetString("LogEntryLineText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Строка записи.
        /// </summary>
        internal static string LogEntryPositionText {
            get {
                return ResourceManager.GetString("LogEntryPositionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ур.
        /// </summary>
        internal static string LogicalEquationsButtonText {
            get {
                return ResourceManager.GetString("LogicalEquationsButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уравнения.
        /// </summary>
        internal static string LogicalEquationsText {
            get {
                return ResourceManager.GetString("LogicalEquationsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Логические входы.
        /// </summary>
        internal static string LogicalInputsText {
            get {
                return ResourceManager.GetString("LogicalInputsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Логические выходы.
        /// </summary>
        internal static string LogicalOutputsText {
            get {
                return ResourceManager.GetString("LogicalOutputsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Логический вход.
        /// </summary>
        internal static string LogicInputText {
            get {
                return ResourceManager.GetString("LogicInputText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на События.
        /// </summary>
        internal static string LogsText {
            get {
                return ResourceManager.GetString("LogsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Назад.
        /// </summary>
        internal static string LowDirText {
            get {
                return ResourceManager.GetString("LowDirText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Нижняя граница.
        /// </summary>
        internal static string LowerLimitText {
            get {
                return ResourceManager.GetString("LowerLimitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Необходимо заново прочитать и записать все настройки для поддержки ПО устройства..
        /// </summary>
        internal static string MabtSyncCheckToolTip {
            get {
                return ResourceManager.GetString("MabtSyncCheckToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аварии.
        /// </summary>
        internal static string MalfunctionActionsText {
            get {
                return ResourceManager.GetString("MalfunctionActionsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Крутые.
        /// </summary>
        internal static string MalfunctionCurveOption0Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption0Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на EXT1_INV.
        /// </summary>
        internal static string MalfunctionCurveOption10Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption10Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на EXT2_INV.
        /// </summary>
        internal static string MalfunctionCurveOption11Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption11Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на EXT3_INV.
        /// </summary>
        internal static string MalfunctionCurveOption12Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption12Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на EXT4_INV.
        /// </summary>
        internal static string MalfunctionCurveOption13Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption13Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Достижение заданного времени.
        /// </summary>
        internal static string MalfunctionCurveOption1Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption1Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SI_INV.
        /// </summary>
        internal static string MalfunctionCurveOption2Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption2Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на VI_INV.
        /// </summary>
        internal static string MalfunctionCurveOption3Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption3Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на EI_INV.
        /// </summary>
        internal static string MalfunctionCurveOption4Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption4Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SI_3I0.
        /// </summary>
        internal static string MalfunctionCurveOption5Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption5Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SI_I2.
        /// </summary>
        internal static string MalfunctionCurveOption6Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption6Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SI_IΣ.
        /// </summary>
        internal static string MalfunctionCurveOption7Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption7Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SI_Io.
        /// </summary>
        internal static string MalfunctionCurveOption8Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption8Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SI_Diff.
        /// </summary>
        internal static string MalfunctionCurveOption9Text {
            get {
                return ResourceManager.GetString("MalfunctionCurveOption9Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Кривая.
        /// </summary>
        internal static string MalfunctionCurveText {
            get {
                return ResourceManager.GetString("MalfunctionCurveText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неисправность.
        /// </summary>
        internal static string MalfunctionText {
            get {
                return ResourceManager.GetString("MalfunctionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ручная перестановка секций шин.
        /// </summary>
        internal static string ManualBusTransferText {
            get {
                return ResourceManager.GetString("ManualBusTransferText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ручное включение.
        /// </summary>
        internal static string ManualConnectionText {
            get {
                return ResourceManager.GetString("ManualConnectionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на РНМ.
        /// </summary>
        internal static string ManualRnmText {
            get {
                return ResourceManager.GetString("ManualRnmText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Режим неисправности.
        /// </summary>
        internal static string ManualRnmToolTipText {
            get {
                return ResourceManager.GetString("ManualRnmToolTipText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер-Серия.
        /// </summary>
        internal static string ManufacturedNumberText {
            get {
                return ResourceManager.GetString("ManufacturedNumberText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 1 дискретный единичный входной сигнал Входной сигнал защиты.
        /// </summary>
        internal static string MatrixLegendOneText {
            get {
                return ResourceManager.GetString("MatrixLegendOneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 2 аналоговый 3-х фазный входной сигнал защиты.
        /// </summary>
        internal static string MatrixLegendThreeText {
            get {
                return ResourceManager.GetString("MatrixLegendThreeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 2 дискретный входной сигнал защиты.
        /// </summary>
        internal static string MatrixLegendTwoText {
            get {
                return ResourceManager.GetString("MatrixLegendTwoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключить блок МАУ.
        /// </summary>
        internal static string MAUnloadButtonText {
            get {
                return ResourceManager.GetString("MAUnloadButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Максимальное количество символов превышено..
        /// </summary>
        internal static string MaximumCharCountHasBeenExceededText {
            get {
                return ResourceManager.GetString("MaximumCharCountHasBeenExceededText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Максимальное количество строк превышено..
        /// </summary>
        internal static string MaximumLineCountHasBeenExceededText {
            get {
                return ResourceManager.GetString("MaximumLineCountHasBeenExceededText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Макс.
        /// </summary>
        internal static string MaxText {
            get {
                return ResourceManager.GetString("MaxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Единица измерения.
        /// </summary>
        internal static string MeasurementUnitText {
            get {
                return ResourceManager.GetString("MeasurementUnitText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерения87Т (порты: 1-я сторона).
        /// </summary>
        internal static string Measures87MText {
            get {
                return ResourceManager.GetString("Measures87MText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерения87Т (порты: 2-я сторона).
        /// </summary>
        internal static string Measures87TText {
            get {
                return ResourceManager.GetString("Measures87TText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Замеры.
        /// </summary>
        internal static string MeasuresText {
            get {
                return ResourceManager.GetString("MeasuresText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерение.
        /// </summary>
        internal static string MeasureText {
            get {
                return ResourceManager.GetString("MeasureText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Базовое измерение.
        /// </summary>
        internal static string MeasuringBaseText {
            get {
                return ResourceManager.GetString("MeasuringBaseText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Измерения I0 (порты: Сторона 1).
        /// </summary>
        internal static string MeasuringI0OneText {
            get {
                return ResourceManager.GetString("MeasuringI0OneText", resourceCulture);
            }
        }
    }
}
