namespace Languages {
	
	
	/// <summary>
	///   A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	public partial class Resources {

        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить питание устройства.
        /// </summary>
        public static string STATUS_POWER_ON {
            get {
				return ResourceManager.GetString("STATUS_POWER_ON", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Устройство готово к работе.
        /// </summary>
        public static string STATUS_READY {
            get {
				return ResourceManager.GetString("STATUS_READY", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка приемного MirrBit.
        /// </summary>
        public static string STATUS_REC_ERROR {
            get {
				return ResourceManager.GetString("STATUS_REC_ERROR", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Переполнение буфера приемника MirrBit.
        /// </summary>
        public static string STATUS_REC_OVERFLOW {
            get {
				return ResourceManager.GetString("STATUS_REC_OVERFLOW", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка системных часов.
        /// </summary>
        public static string STATUS_REV_ERROR {
            get {
				return ResourceManager.GetString("STATUS_REV_ERROR", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка часов реального времени.
        /// </summary>
        public static string STATUS_RTC_ERROR {
            get {
				return ResourceManager.GetString("STATUS_RTC_ERROR", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на ОЗУ Банк 1 неисправен.
        /// </summary>
        public static string STATUS_SDRAM_BANK1_ERROR {
            get {
				return ResourceManager.GetString("STATUS_SDRAM_BANK1_ERROR", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на ОЗУ Банк 2 неисправен.
        /// </summary>
        public static string STATUS_SDRAM_BANK2_ERROR {
            get {
				return ResourceManager.GetString("STATUS_SDRAM_BANK2_ERROR", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Показать экран электромнемосхемы.
        /// </summary>
        public static string STATUS_SHOW_MNEMO {
            get {
				return ResourceManager.GetString("STATUS_SHOW_MNEMO", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Показать экран осциллографа.
        /// </summary>
        public static string STATUS_SHOW_RECORDER {
            get {
				return ResourceManager.GetString("STATUS_SHOW_RECORDER", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Поток выборок 1 цифрового датчика неисправен.
        /// </summary>
        public static string STATUS_SV_STREAM_1_ERROR {
            get {
				return ResourceManager.GetString("STATUS_SV_STREAM_1_ERROR", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Поток выборок 1 цифрового датчика взятых не синхронно.
        /// </summary>
        public static string STATUS_SV_STREAM_1_SYNC_ERROR {
            get {
				return ResourceManager.GetString("STATUS_SV_STREAM_1_SYNC_ERROR", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Поток выборок 2 цифрового датчика неисправен.
        /// </summary>
        public static string STATUS_SV_STREAM_2_ERROR {
            get {
				return ResourceManager.GetString("STATUS_SV_STREAM_2_ERROR", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Поток выборок 2 цифрового датчика взятых не синхронно.
        /// </summary>
        public static string STATUS_SV_STREAM_2_SYNC_ERROR {
            get {
				return ResourceManager.GetString("STATUS_SV_STREAM_2_SYNC_ERROR", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа в режиме выдачи дискретных сигналов.
        /// </summary>
        public static string STATUS_TEST_MODE_DISCRETE {
            get {
				return ResourceManager.GetString("STATUS_TEST_MODE_DISCRETE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа в режиме выдачи дискретых сигналов ВЛС.
        /// </summary>
        public static string STATUS_TEST_MODE_DISCRETE_VIRTUAL {
            get {
				return ResourceManager.GetString("STATUS_TEST_MODE_DISCRETE_VIRTUAL", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа в режиме индикации светодиодов.
        /// </summary>
        public static string STATUS_TEST_MODE_LED {
            get {
				return ResourceManager.GetString("STATUS_TEST_MODE_LED", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа в режиме просмотра служебной информации.
        /// </summary>
        public static string STATUS_UPDATE_MODE_FIRMWARE {
            get {
				return ResourceManager.GetString("STATUS_UPDATE_MODE_FIRMWARE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа в режиме IB.
        /// </summary>
        public static string STATUS_UPDATE_MODE_IB {
            get {
				return ResourceManager.GetString("STATUS_UPDATE_MODE_IB", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа в режиме Mirbit PS.
        /// </summary>
        public static string STATUS_UPDATE_MODE_VALMELIX {
            get {
				return ResourceManager.GetString("STATUS_UPDATE_MODE_VALMELIX", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключен кабель USB.
        /// </summary>
        public static string STATUS_USB_DETECT {
            get {
				return ResourceManager.GetString("STATUS_USB_DETECT", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Работа в рабочем режиме.
        /// </summary>
        public static string STATUS_WORK_MODE {
            get {
				return ResourceManager.GetString("STATUS_WORK_MODE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Если во время запуска осциллограмм всплывает окно с ошибкой, заново выполните подключение к устройству и повторите запуск осциллограмм.
        /// </summary>
        public static string StatusBarConnectionStatusToolTipText {
            get {
				return ResourceManager.GetString("StatusBarConnectionStatusToolTipText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на USB порт :.
        /// </summary>
        public static string StatusBarConnectionWayToolTipText {
            get {
				return ResourceManager.GetString("StatusBarConnectionWayToolTipText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата и время тестера.
        /// </summary>
        public static string StatusBarDateText {
            get {
				return ResourceManager.GetString("StatusBarDateText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Состояние устройства.
        /// </summary>
        public static string StatusBarDeviceStatusToolTipText {
            get {
				return ResourceManager.GetString("StatusBarDeviceStatusToolTipText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Версия прошивки устройства.
        /// </summary>
        public static string StatusBarFirmwareVersionToolTipText {
            get {
				return ResourceManager.GetString("StatusBarFirmwareVersionToolTipText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Один раз.
        /// </summary>
        public static string StatusCycleOption0Text {
            get {
				return ResourceManager.GetString("StatusCycleOption0Text", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Старый цикл.
        /// </summary>
        public static string StatusCycleOption1Text {
            get {
				return ResourceManager.GetString("StatusCycleOption1Text", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый цикл.
        /// </summary>
        public static string StatusCycleOption2Text {
            get {
				return ResourceManager.GetString("StatusCycleOption2Text", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Циклическая запись (при переполнении - запись продолжается).
        /// </summary>
        public static string StatusEventRecordOption1Text {
            get {
				return ResourceManager.GetString("StatusEventRecordOption1Text", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Однократная запись (при переполнении - запись останавливается).
        /// </summary>
        public static string StatusEventRecordOption2Text {
            get {
				return ResourceManager.GetString("StatusEventRecordOption2Text", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Часть светодиодов управляется программно. На лицевой стороне МС невозможно определить состояние как часть светодиодов не имеет собственного оповещения ( В/Л и движущиеся стрелки).
        /// </summary>
        public static string StatusLedMode1LongText {
            get {
				return ResourceManager.GetString("StatusLedMode1LongText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Все светодиодные индикаторы управляются программно, что позволит на лицевой стороне МС отображать состояние как часть светодиодов которых не имело собственного оповещения (В/Л и движущиеся стрелки).
        /// </summary>
        public static string StatusLedMode2LongText {
            get {
				return ResourceManager.GetString("StatusLedMode2LongText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Состояние таких светодиодных индикаторов, как ГГ,ВГВ,У1-У3 управляется аппаратуры тестирования, что обеспечивает на лицевой стороне МС отображения состояния всех остальных светодиодов.
        /// </summary>
        public static string StatusLedMode3LongText {
            get {
				return ResourceManager.GetString("StatusLedMode3LongText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Состояние:.
        /// </summary>
        public static string StatusText {
            get {
				return ResourceManager.GetString("StatusText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Зона:.
        /// </summary>
        public static string StatusZoneText {
            get {
				return ResourceManager.GetString("StatusZoneText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Нарушен список порядка потоков выборок им соответствуют потоки данных которые не могут следовать за ним.
        /// </summary>
        public static string StreamOrderErrorText {
            get {
				return ResourceManager.GetString("StreamOrderErrorText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Поток:.
        /// </summary>
        public static string StreamText {
            get {
				return ResourceManager.GetString("StreamText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Стандартный.
        /// </summary>
        public static string StreamTypeDefaultText {
            get {
				return ResourceManager.GetString("StreamTypeDefaultText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на IPM.
        /// </summary>
        public static string StreamTypeIPMText {
            get {
				return ResourceManager.GetString("StreamTypeIPMText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Не используется.
        /// </summary>
        public static string StreamTypeNotUsedText {
            get {
				return ResourceManager.GetString("StreamTypeNotUsedText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Маска подсети:.
        /// </summary>
        public static string SubnetMaskText {
            get {
				return ResourceManager.GetString("SubnetMaskText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Успешные запуски защиты:.
        /// </summary>
        public static string SuccessfulStartsText {
            get {
				return ResourceManager.GetString("SuccessfulStartsText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Сум. время д/состояния вкл.(с.с.):.
        /// </summary>
        public static string SumTimeOnSsText {
            get {
				return ResourceManager.GetString("SumTimeOnSsText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Показывает время когда цифровой выключатель находился во включенном состоянии на все время испытаний защиты в целом. Временные задержки на включение ( ВВ ) и выключение ( ВО ) выключателя не включаются, так как они учитываются в соответствующем внутреннем времени на срабатывание ЛЗШ, установленном при настройке уставок проверки. Нулевое значение означает, что цифровой выключатель был неисправен и не возвращался во включенное состояние после срабатывания /возврата хотя бы одного ЛЗШ.
        ///.
        /// </summary>
        public static string SumTimeOnSsToolTipText {
            get {
				return ResourceManager.GetString("SumTimeOnSsToolTipText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Управление выключателем:.
        /// </summary>
        public static string SwitchControlText {
            get {
				return ResourceManager.GetString("SwitchControlText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Если положение выключателя не соответствует условиям АПВ, то АПВ запрещается.
        /// </summary>
        public static string SwitchingInAnyCaseText {
            get {
				return ResourceManager.GetString("SwitchingInAnyCaseText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Без контроля времени.
        /// </summary>
        public static string SwitchingTimeOption0Text {
            get {
				return ResourceManager.GetString("SwitchingTimeOption0Text", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Контроль времени ТО.
        /// </summary>
        public static string SwitchingTimeOption1Text {
            get {
				return ResourceManager.GetString("SwitchingTimeOption1Text", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Конроль времени ТВ.
        /// </summary>
        public static string SwitchingTimeOption2Text {
            get {
				return ResourceManager.GetString("SwitchingTimeOption2Text", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Время отключения (ТО):.
        /// </summary>
        public static string SwitchingTimeText {
            get {
				return ResourceManager.GetString("SwitchingTimeText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Время при начале активации Uлин для УРОВ Об.
        /// </summary>
        public static string SyncCheckAbtText {
            get {
				return ResourceManager.GetString("SyncCheckAbtText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Время при начале активации Uлин для ОАПВ.
        /// </summary>
        public static string SyncCheckFabtText {
            get {
				return ResourceManager.GetString("SyncCheckFabtText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Время при начале активации Uлин для АРС.
        /// </summary>
        public static string SyncCheckRnmText {
            get {
				return ResourceManager.GetString("SyncCheckRnmText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Минимальное напряжение на линии, при котором проверяются сигналы Uлин1-3.
        /// </summary>
        public static string SyncCheckToolTip {
            get {
				return ResourceManager.GetString("SyncCheckToolTip", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Контроль синхронизма/Цепи напряжения:.
        /// </summary>
        public static string SynchroCheckText {
            get {
				return ResourceManager.GetString("SynchroCheckText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Синхронизация АЦП выборки напряжений BBVT.
        /// </summary>
        public static string SynchronizationText {
            get {
				return ResourceManager.GetString("SynchronizationText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Длительность работы :.
        /// </summary>
        public static string SynchronizationTimeText {
            get {
				return ResourceManager.GetString("SynchronizationTimeText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Синхронизировать как выборки потока ADC_SAMPLES_RATE_INPUT = 48 к выборок/с с IEC 61850 9-2.
        /// </summary>
        public static string SynchronizeText {
            get {
				return ResourceManager.GetString("SynchronizeText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на 1, 4 или 8.
        /// </summary>
        public static string SyncModeEnumNoneText {
            get {
				return ResourceManager.GetString("SyncModeEnumNoneText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Синхронизация осуществляется из входных потоков.
        /// </summary>
        public static string SyncModeText {
            get {
				return ResourceManager.GetString("SyncModeText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Выборки BBVT синхронизировать с USB1, 2 и 3.
        /// </summary>
        public static string SyncSourceBBVTText {
            get {
				return ResourceManager.GetString("SyncSourceBBVTText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Выборки CLVT синхронизировать с USB4, 5 и 6.
        /// </summary>
        public static string SyncSourceCLVTText {
            get {
				return ResourceManager.GetString("SyncSourceCLVTText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на КТН в проектных настройках должен быть включен.
        /// </summary>
        public static string SyncWarningText {
            get {
				return ResourceManager.GetString("SyncWarningText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Сброс команд ТУ.
        /// </summary>
        public static string TC_RESET {
            get {
				return ResourceManager.GetString("TC_RESET", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на ТУ на сброс ступеней защит сброса.
        /// </summary>
        public static string TC_RESET_ENERGY {
            get {
				return ResourceManager.GetString("TC_RESET_ENERGY", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка ТУ на сброс ступеней защит вывода.
        /// </summary>
        public static string TC_RESET_FAILED_LAUNCH {
            get {
				return ResourceManager.GetString("TC_RESET_FAILED_LAUNCH", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Успешная выдача команд ТУ.
        /// </summary>
        public static string TC_RESET_SUCCESS_LAUNCH {
            get {
				return ResourceManager.GetString("TC_RESET_SUCCESS_LAUNCH", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на ТУ на сброс ступеней защит ТВ.
        /// </summary>
        public static string TC_RESET_TWCB {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить работы выключателя ВВ.
        /// </summary>
        public static string TC_RESET_TWCB_CB1_CLOSE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB1_CLOSE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключить работы выключателя ВО.
        /// </summary>
        public static string TC_RESET_TWCB_CB1_OPEN {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB1_OPEN", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Защита задействует работу выключателя В.
        /// </summary>
        public static string TC_RESET_TWCB_CB1_RESOURCE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB1_RESOURCE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить работы выключателя ВВ.
        /// </summary>
        public static string TC_RESET_TWCB_CB2_CLOSE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB2_CLOSE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключить работы выключателя ВО.
        /// </summary>
        public static string TC_RESET_TWCB_CB2_OPEN {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB2_OPEN", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Защита задействует работу выключателя Ы.
        /// </summary>
        public static string TC_RESET_TWCB_CB2_RESOURCE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB2_RESOURCE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить работы выключателя ВВ.
        /// </summary>
        public static string TC_RESET_TWCB_CB3_CLOSE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB3_CLOSE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключить работы выключателя ВО.
        /// </summary>
        public static string TC_RESET_TWCB_CB3_OPEN {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB3_OPEN", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Защита задействует работу выключателя Ь.
        /// </summary>
        public static string TC_RESET_TWCB_CB3_RESOURCE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB3_RESOURCE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить работы выключателя ВВ.
        /// </summary>
        public static string TC_RESET_TWCB_CB4_CLOSE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB4_CLOSE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключить работы выключателя ВО.
        /// </summary>
        public static string TC_RESET_TWCB_CB4_OPEN {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB4_OPEN", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Защита задействует работу выключателя Э.
        /// </summary>
        public static string TC_RESET_TWCB_CB4_RESOURCE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB4_RESOURCE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить работы выключателя ВВ.
        /// </summary>
        public static string TC_RESET_TWCB_CB5_CLOSE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB5_CLOSE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключить работы выключателя ВО.
        /// </summary>
        public static string TC_RESET_TWCB_CB5_OPEN {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB5_OPEN", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Защита задействует работу выключателя Ю.
        /// </summary>
        public static string TC_RESET_TWCB_CB5_RESOURCE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB5_RESOURCE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Включить работы выключателя ВВ.
        /// </summary>
        public static string TC_RESET_TWCB_CB6_CLOSE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB6_CLOSE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключить работы выключателя ВО.
        /// </summary>
        public static string TC_RESET_TWCB_CB6_OPEN {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB6_OPEN", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Защита задействует работу выключателя Я.
        /// </summary>
        public static string TC_RESET_TWCB_CB6_RESOURCE {
            get {
				return ResourceManager.GetString("TC_RESET_TWCB_CB6_RESOURCE", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск осциллограмм.
        /// </summary>
        public static string TC_START_OSC {
            get {
				return ResourceManager.GetString("TC_START_OSC", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на ТУ.
        /// </summary>
        public static string TcText {
            get {
				return ResourceManager.GetString("TcText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Телеуправление.
        /// </summary>
        public static string Telecontrol {
            get {
				return ResourceManager.GetString("Telecontrol", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Сигналы Телеуправления.
        /// </summary>
        public static string TelecontrolSignalsText {
            get {
				return ResourceManager.GetString("TelecontrolSignalsText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Зона телеуправления.
        /// </summary>
        public static string TelecontrolZoneText {
            get {
				return ResourceManager.GetString("TelecontrolZoneText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на ТВар/ч.
        /// </summary>
        public static string TeraVarHoursText {
            get {
				return ResourceManager.GetString("TeraVarHoursText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на ТВт/ч.
        /// </summary>
        public static string TeraWattHoursText {
            get {
				return ResourceManager.GetString("TeraWattHoursText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Карта адресов ТС и ТИ .
        /// </summary>
        public static string TerminalAddressMapText {
            get {
				return ResourceManager.GetString("TerminalAddressMapText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на по умолчанию.
        /// </summary>
        public static string TerminalDefaultText {
            get {
				return ResourceManager.GetString("TerminalDefaultText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Прошивка МС обновлена. Для записи файла конфигурации  - выключите и включите МС.
        /// </summary>
        public static string TerminalFirmwareUpdatedText {
            get {
				return ResourceManager.GetString("TerminalFirmwareUpdatedText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Информация.
        /// </summary>
        public static string TerminalInfoText {
            get {
				return ResourceManager.GetString("TerminalInfoText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Введите Ваш пароль.
        /// </summary>
        public static string TerminalPasswordText {
            get {
				return ResourceManager.GetString("TerminalPasswordText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Мирбит ПС готов к работе.
        /// </summary>
        public static string TerminalReadyText {
            get {
				return ResourceManager.GetString("TerminalReadyText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Терминальная часть.
        /// </summary>
        public static string Terminals {
            get {
				return ResourceManager.GetString("Terminals", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Терминальные программы.
        /// </summary>
        public static string TerminalSoftware {
            get {
				return ResourceManager.GetString("TerminalSoftware", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип терминала:.
        /// </summary>
        public static string TerminalTypeText {
            get {
				return ResourceManager.GetString("TerminalTypeText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление терминала.
        /// </summary>
        public static string TerminalUpdate {
            get {
				return ResourceManager.GetString("TerminalUpdate", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Терминал находится в режиме просмотра служебной информации( F5 ). В этом режиме работать с устройством невозможно.
        ///Выйдите из режима просмотра служебной информации  и перейдите в режим ожидания ( F4 ) для продолжения поиска устройства. В рабочих режимах (Ж,З), функционировании терминала,  обновление запрещено..
        /// </summary>
        public static string TerminalWorkModeWarningText {
            get {
				return ResourceManager.GetString("TerminalWorkModeWarningText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Дата:.
        /// </summary>
        public static string TestDateText {
            get {
				return ResourceManager.GetString("TestDateText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Режим испытаний.
        /// </summary>
        public static string TestMode {
            get {
				return ResourceManager.GetString("TestMode", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Вывести дискретные сигналы.
        /// </summary>
        public static string TestModeDiscreteOut {
            get {
				return ResourceManager.GetString("TestModeDiscreteOut", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Вывести дискретные сигналы виртуального контроллера языков.
        /// </summary>
        public static string TestModeDiscreteOutVirtual {
            get {
				return ResourceManager.GetString("TestModeDiscreteOutVirtual", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Для начала работы необходимо выполнить подключение.
        /// </summary>
        public static string TestQuestionText {
            get {
				return ResourceManager.GetString("TestQuestionText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Начать тестирование.
        /// </summary>
        public static string TestStartText {
            get {
				return ResourceManager.GetString("TestStartText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Остановить тестирование.
        /// </summary>
        public static string TestStopText {
            get {
				return ResourceManager.GetString("TestStopText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Зона тестирования.
        /// </summary>
        public static string TestZoneText {
            get {
				return ResourceManager.GetString("TestZoneText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Предосмотр.
        /// </summary>
        public static string TextBlockPreviewText {
            get {
				return ResourceManager.GetString("TextBlockPreviewText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Нагрузка на выходных цепях превысила допустимую, выходные реле отключены.
        /// </summary>
        public static string TextWarningMessageText {
            get {
				return ResourceManager.GetString("TextWarningMessageText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество «горячих» пусков:.
        /// </summary>
        public static string TheNumberOfHotStartsText {
            get {
				return ResourceManager.GetString("TheNumberOfHotStartsText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Устанавливает значения порогов токов.
        /// </summary>
        public static string TheNumberOfHotStartsToolTipText {
            get {
				return ResourceManager.GetString("TheNumberOfHotStartsToolTipText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Выбор величин вывода ИО ВГ: 3 * ИО или НЕ 3 * ИО, в зависимости от способа расчета тока 3 * ИO в алгоритмах.
        /// </summary>
        public static string ThreeIOVGToolTipText {
            get {
				return ResourceManager.GetString("ThreeIOVGToolTipText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на По 15 Гц:.
        /// </summary>
        public static string ThresholdBydFText {
            get {
				return ResourceManager.GetString("ThresholdBydFText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на По 1 Φ:.
        /// </summary>
        public static string ThresholdBydPhisText {
            get {
				return ResourceManager.GetString("ThresholdBydPhisText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на По 1 В:.
        /// </summary>
        public static string ThresholdBydUText {
            get {
				return ResourceManager.GetString("ThresholdBydUText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на В зависимости от выбранного способа указывается соответствующая размерность: 
        ///Ом - в случае выбора жесткой блокировки, 
        ///% - при выборе обхода.
        ///.
        /// </summary>
        public static string ThresholdByResistanceToolTipText {
            get {
				return ResourceManager.GetString("ThresholdByResistanceToolTipText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на По сопр.:.
        /// </summary>
        public static string ThresholdByText {
            get {
				return ResourceManager.GetString("ThresholdByText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на По 1 В:.
        /// </summary>
        public static string ThresholdLowerUText {
            get {
				return ResourceManager.GetString("ThresholdLowerUText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пороги по зоне срабатывания.
        /// </summary>
        public static string ThresholdsByTripZoneText {
            get {
				return ResourceManager.GetString("ThresholdsByTripZoneText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пороги по напряжению.
        /// </summary>
        public static string ThresholdsByUText {
            get {
				return ResourceManager.GetString("ThresholdsByUText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Пороги.
        /// </summary>
        public static string ThresholdsText {
            get {
				return ResourceManager.GetString("ThresholdsText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Значения устанавливаются в соответствии с рабочим диапазоном температуры окружающей среды .
        /// </summary>
        public static string ThresholdTemperatureText {
            get {
				return ResourceManager.GetString("ThresholdTemperatureText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Порог:.
        /// </summary>
        public static string ThresholdText {
            get {
				return ResourceManager.GetString("ThresholdText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Устанавливает значения порогов токов:
        ///СББ - Токи должны быть больше заданных уставок,
        ///СМБ - Токи должны быть меньше заданных уставок,
        ///Возврат - Сравнительный пороговый уровень(например правильное можно проверить , разница токов по сравнению с уровнем возврата , равной первоначально установленному значению).
        ///.
        /// </summary>
        public static string ThresholdToolTipText {
            get {
				return ResourceManager.GetString("ThresholdToolTipText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на По 1 В:.
        /// </summary>
        public static string ThresholdUpperUText {
            get {
				return ResourceManager.GetString("ThresholdUpperUText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на ТН:.
        /// </summary>
        public static string ThText {
            get {
				return ResourceManager.GetString("ThText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Блокировка долговременная рекордера:.
        /// </summary>
        public static string TimeBlockingLongRecordingText {
            get {
				return ResourceManager.GetString("TimeBlockingLongRecordingText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Блокировка:.
        /// </summary>
        public static string TimeBlockText {
            get {
				return ResourceManager.GetString("TimeBlockText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключающий импульс 1-го выключателя и замыкающий импульс 2-го выключателя.
        /// </summary>
        public static string TimeClose1Bc2BcText {
            get {
				return ResourceManager.GetString("TimeClose1Bc2BcText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Замыкающие импульсы 1-го и 2-го выключателей.
        /// </summary>
        public static string TimeClose3Ifb4IfbText {
            get {
				return ResourceManager.GetString("TimeClose3Ifb4IfbText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключающий и замыкающий BC2 прямой и обходного выключателей.
        /// </summary>
        public static string TimeCloseBcBypassText {
            get {
				return ResourceManager.GetString("TimeCloseBcBypassText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключающий и замыкающий BC2 выключателя (при двух) :.
        /// </summary>
        public static string TimeCloseBcText {
            get {
				return ResourceManager.GetString("TimeCloseBcText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключения/включения выключателей.
        /// </summary>
        public static string TimeCloseIfbText {
            get {
				return ResourceManager.GetString("TimeCloseIfbText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Время задержки начала работы ОАПВ.
        /// </summary>
        public static string TimeDelayForStartingFabtText {
            get {
				return ResourceManager.GetString("TimeDelayForStartingFabtText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Заданных имен не существует.
        /// </summary>
        public static string TimeDelayNameNotValidText {
            get {
				return ResourceManager.GetString("TimeDelayNameNotValidText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Задержка отключения выключателя:.
        /// </summary>
        public static string TimeDelayOffCBText {
            get {
				return ResourceManager.GetString("TimeDelayOffCBText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Задержка включения выключателя:.
        /// </summary>
        public static string TimeDelayOnCBText {
            get {
				return ResourceManager.GetString("TimeDelayOnCBText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Задержки.
        /// </summary>
        public static string TimeDelaysText {
            get {
				return ResourceManager.GetString("TimeDelaysText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Задержка:.
        /// </summary>
        public static string TimeDelayText {
            get {
				return ResourceManager.GetString("TimeDelayText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Задержка(По напряжению):.
        /// </summary>
        public static string TimeDelayVoltageText {
            get {
				return ResourceManager.GetString("TimeDelayVoltageText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Возврат/сброс по 15 Гц:.
        /// </summary>
        public static string TimeOfReturnBydFText {
            get {
				return ResourceManager.GetString("TimeOfReturnBydFText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Возврат/сброс:.
        /// </summary>
        public static string TimeOfReturnText {
            get {
				return ResourceManager.GetString("TimeOfReturnText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключающие импульсы 1-го и 2-го выключателей и замыкающие импульсы 1-го и 2-го ВС.
        /// </summary>
        public static string TimeOpen1Ifb2IfbAndClose3Ifb4IfbText {
            get {
				return ResourceManager.GetString("TimeOpen1Ifb2IfbAndClose3Ifb4IfbText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключающие импульсы 1-го и 2-го выключателей и замыкающий импульс 2-го ВС.
        /// </summary>
        public static string TimeOpenIfbAndClose1Bc2BcText {
            get {
				return ResourceManager.GetString("TimeOpenIfbAndClose1Bc2BcText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключающие импульсы 1/2 двух выключателей РВ и обходного выключателя ОВ и замыкающие импульсы 1-го и 2-го выключателей РВ и замыкающий импульс ОВ.
        /// </summary>
        public static string TimeOpenIfbAndCloseBcBypassText {
            get {
				return ResourceManager.GetString("TimeOpenIfbAndCloseBcBypassText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключающие импульсы 1-го и 2-го выключателей и замыкающий ВС:.
        /// </summary>
        public static string TimeOpenIfbAndCloseBcText {
            get {
				return ResourceManager.GetString("TimeOpenIfbAndCloseBcText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Отключающие импульсы 1-го и 2-го выключателей и замыкающий 1-го и 2-го ВС.
        /// </summary>
        public static string TimeOpenIfbAndCloseIfbText {
            get {
				return ResourceManager.GetString("TimeOpenIfbAndCloseIfbText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка связи или ответ не получен.
        /// </summary>
        public static string TimeoutText {
            get {
				return ResourceManager.GetString("TimeoutText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Установка времени.
        /// </summary>
        public static string TimeSettingsText {
            get {
				return ResourceManager.GetString("TimeSettingsText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Установка времени:.
        /// </summary>
        public static string TimeSettingText {
            get {
				return ResourceManager.GetString("TimeSettingText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Если сигнал проверки синхронизма (КС), разрешенный проектом, срабатывает и по автоматике вырабатывается команда на включение выключателя, то она отменяется.
        /// </summary>
        public static string TimeSettingToolTipText {
            get {
				return ResourceManager.GetString("TimeSettingToolTipText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Временные задержки срабатывания защит относятся к задержкам на срабатывание последних каскадов логических выражений алгоритмов. Каждая защита имеет дополнительные задержки на срабатывание в зависимости от вариантов функционирования .
        ///  .
        /// </summary>
        public static string TimeSwitchesText {
            get {
				return ResourceManager.GetString("TimeSwitchesText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Зона синхронизации времени.
        /// </summary>
        public static string TimeSynchronizationZoneText {
            get {
				return ResourceManager.GetString("TimeSynchronizationZoneText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Время:.
        /// </summary>
        public static string TimeText {
            get {
				return ResourceManager.GetString("TimeText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на Временная зона:.
        /// </summary>
        public static string TimezoneText {
            get {
				return ResourceManager.GetString("TimezoneText", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.4 В.
        /// </summary>
        public static string TIS21_1_4 {
            get {
				return ResourceManager.GetString("TIS21_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.4 X.
        /// </summary>
        public static string TIS21_2_4 {
            get {
				return ResourceManager.GetString("TIS21_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.4 R.
        /// </summary>
        public static string TIS21_3_4 {
            get {
				return ResourceManager.GetString("TIS21_3_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на U0 >0.38 В.
        /// </summary>
        public static string TIS21FL_0_38 {
            get {
				return ResourceManager.GetString("TIS21FL_0_38", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на U0 >0.39 В.
        /// </summary>
        public static string TIS21FL_0_39 {
            get {
				return ResourceManager.GetString("TIS21FL_0_39", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на U0 >0.40 В.
        /// </summary>
        public static string TIS21FL_0_40 {
            get {
				return ResourceManager.GetString("TIS21FL_0_40", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на U0 >0.6 В.
        /// </summary>
        public static string TIS21FL_0_6 {
            get {
				return ResourceManager.GetString("TIS21FL_0_6", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф прямой послед.
        /// </summary>
        public static string TIS27_27S_1_1_4 {
            get {
				return ResourceManager.GetString("TIS27_27S_1_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф обратной послед.
        /// </summary>
        public static string TIS27_27S_1_2_4 {
            get {
				return ResourceManager.GetString("TIS27_27S_1_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф нулевой послед.
        /// </summary>
        public static string TIS27_27S_1_3_4 {
            get {
				return ResourceManager.GetString("TIS27_27S_1_3_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф.
        /// </summary>
        public static string TIS27_27S_1_4 {
            get {
				return ResourceManager.GetString("TIS27_27S_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф-Ф.
        /// </summary>
        public static string TIS27_27S_2_1_4 {
            get {
				return ResourceManager.GetString("TIS27_27S_2_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф-Ф (прямая послед).
        /// </summary>
        public static string TIS27_27S_2_2_4 {
            get {
				return ResourceManager.GetString("TIS27_27S_2_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф-Ф (обратная послед).
        /// </summary>
        public static string TIS27_27S_2_3_4 {
            get {
				return ResourceManager.GetString("TIS27_27S_2_3_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф-Ф (нулевая послед).
        /// </summary>
        public static string TIS27_27S_2_4 {
            get {
				return ResourceManager.GetString("TIS27_27S_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф.
        /// </summary>
        public static string TIS27_27S_3_4 {
            get {
				return ResourceManager.GetString("TIS27_27S_3_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф прямой послед.
        /// </summary>
        public static string TIS27_27SA_1_1_4 {
            get {
				return ResourceManager.GetString("TIS27_27SA_1_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф-Ф.
        /// </summary>
        public static string TIS27_27SA_2_1_4 {
            get {
				return ResourceManager.GetString("TIS27_27SA_2_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф.
        /// </summary>
        public static string TIS27_27SF_1_1_4 {
            get {
				return ResourceManager.GetString("TIS27_27SF_1_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф прямой послед.
        /// </summary>
        public static string TIS27_27SF_1_2_4 {
            get {
				return ResourceManager.GetString("TIS27_27SF_1_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф-Ф.
        /// </summary>
        public static string TIS27_27SF_2_1_4 {
            get {
				return ResourceManager.GetString("TIS27_27SF_2_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.4 Ф-Ф (прямая послед).
        /// </summary>
        public static string TIS27_27SF_2_2_4 {
            get {
				return ResourceManager.GetString("TIS27_27SF_2_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.8 Ф прямой послед.
        /// </summary>
        public static string TIS27R_1_1_4 {
            get {
				return ResourceManager.GetString("TIS27R_1_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.8 Ф.
        /// </summary>
        public static string TIS27R_1_4 {
            get {
				return ResourceManager.GetString("TIS27R_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.8 Ф-Ф.
        /// </summary>
        public static string TIS27R_2_1_4 {
            get {
				return ResourceManager.GetString("TIS27R_2_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.2 Φ прямой послед.
        /// </summary>
        public static string TIS32P_1_1_4 {
            get {
				return ResourceManager.GetString("TIS32P_1_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.2 Φ обратной послед.
        /// </summary>
        public static string TIS32P_1_2_4 {
            get {
				return ResourceManager.GetString("TIS32P_1_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.2 Φ.
        /// </summary>
        public static string TIS32P_1_4 {
            get {
				return ResourceManager.GetString("TIS32P_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.2 Φ-Φ.
        /// </summary>
        public static string TIS32P_2_1_4 {
            get {
				return ResourceManager.GetString("TIS32P_2_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.2 Φ-Φ (прямая послед).
        /// </summary>
        public static string TIS32P_2_2_4 {
            get {
				return ResourceManager.GetString("TIS32P_2_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.2 Φ-Φ.
        /// </summary>
        public static string TIS32P_2_4 {
            get {
				return ResourceManager.GetString("TIS32P_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.2 Φ.
        /// </summary>
        public static string TIS32Q_1_1_4 {
            get {
				return ResourceManager.GetString("TIS32Q_1_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.2 Φ.
        /// </summary>
        public static string TIS32Q_1_2_4 {
            get {
				return ResourceManager.GetString("TIS32Q_1_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.2 Φ.
        /// </summary>
        public static string TIS32Q_1_4 {
            get {
				return ResourceManager.GetString("TIS32Q_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.2 Φ-Φ.
        /// </summary>
        public static string TIS32Q_2_1_4 {
            get {
				return ResourceManager.GetString("TIS32Q_2_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.2 Φ-Φ (прямая послед).
        /// </summary>
        public static string TIS32Q_2_2_4 {
            get {
				return ResourceManager.GetString("TIS32Q_2_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на	>1.2 Φ-Φ.
        /// </summary>
        public static string TIS32Q_2_4 {
            get {
				return ResourceManager.GetString("TIS32Q_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на >1.4 Ф.
        /// </summary>
        public static string TIS37_1_4 {
            get {
				return ResourceManager.GetString("TIS37_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.8 Ф.
        /// </summary>
        public static string TIS37F_1_1_4 {
            get {
				return ResourceManager.GetString("TIS37F_1_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.8 Ф-Ф.
        /// </summary>
        public static string TIS37F_2_1_4 {
            get {
				return ResourceManager.GetString("TIS37F_2_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на U0 >1.02 В.
        /// </summary>
        public static string TIS40_1_4 {
            get {
				return ResourceManager.GetString("TIS40_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на 3I0 >0.98 А.
        /// </summary>
        public static string TIS40_2_4 {
            get {
				return ResourceManager.GetString("TIS40_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.9 Ф прямой послед.
        /// </summary>
        public static string TIS46_1_1_4 {
            get {
				return ResourceManager.GetString("TIS46_1_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.9 Ф обратной послед.
        /// </summary>
        public static string TIS46_1_2_4 {
            get {
				return ResourceManager.GetString("TIS46_1_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.9 Ф нулевой послед.
        /// </summary>
        public static string TIS46_1_4 {
            get {
				return ResourceManager.GetString("TIS46_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.9 Ф-Ф.
        /// </summary>
        public static string TIS46_2_1_4 {
            get {
				return ResourceManager.GetString("TIS46_2_1_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.9 Ф-Ф (прямая послед).
        /// </summary>
        public static string TIS46_2_2_4 {
            get {
				return ResourceManager.GetString("TIS46_2_2_4", resourceCulture);
			}
		}

        /// <summary>
        ///   Ищет локализованную строку, похожую на <0.9 Ф-Ф (нулевая послед).
        /// </summary>
        public static string TIS46_2_4 {
            get {
				return ResourceManager.GetString("TIS46_2_4", resourceCulture);
			}
		}
	}
}
