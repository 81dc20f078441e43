using LanguageHelper;

namespace VALMELIX.CommonViewModels
{
    public partial class ApplicationTextViewModel : TextViewModelBase
    {
        #region переименование переменных для скоммунизженного функционала

        public string TisNamePdrs { get; set; }

        public string TisNamePdrPhase { get; set; }

        public string TisNameTripNoLatch { get; set; }

        public string TisNameTripLatch { get; set; }

        public string TisNameTrip { get; set; }

        public string TisNameTripHighSet { get; set; }

        /// <summary>
        /// "Отключение БМРЗЗ"
        /// </summary>
        public string TisNameTripProtection { get; set; }

        /// <summary>
        /// "Отключение по Io без контроля направления"
        /// </summary>
        public string TisNameTripWithoutDirection { get; set; }

        /// <summary>
        /// "Отключение по Io без контроля направления пуск ИО по току"
        /// </summary>
        public string TisNameTripWithoutDirectionByCurrent { get; set; }

        /// <summary>
        /// "Отключение по Io без контроля направления пуск ИО по напряжению"
        /// </summary>
        public string TisNameTripWithoutDirectionByVoltage { get; set; }

        public string TisNameTripReverseZone { get; set; }

        public string TisNameTrip08Is { get; set; }

        /// <summary>
        /// "Отключение ОЗЗ в цикле опробования АПВ"
        /// </summary>
        public string TisNameTripRecloserCycle { get; set; }

        public string TisNameTripByAngle { get; set; }

        public string TisNameStart { get; set; }

        public string TisNameStartDirection { get; set; }

        public string TisNameStartWithoutDirection { get; set; }

        public string TisNameBlockRecloserByLE { get; set; }

        public string TisNameStartRecloserCycle { get; set; }

        public string TisNameWorkRecloserCycle { get; set; }

        public string TisNamePowerOnFromRecloser { get; set; }

        public string TisNameFailedFromRecloser { get; set; }

        public string TisNamePhaseInTheToleranceZone { get; set; }

        public string TisNameFrequencyInTheToleranceZone { get; set; }

        public string TisNameVoltageInTheToleranceZone { get; set; }

        public string TisNamedUSync { get; set; }

        public string TisNamedfSync { get; set; }

        public string TisNamedAngleSync { get; set; }

        public string TisNameSynchroCheck { get; set; }

        public string TisNameDisappearanceUsynch { get; set; }

        public string TisNameAppearanceUsynch { get; set; }

        public string TisNamePhaseLoss { get; set; }

        public string TisNameCtFault { get; set; }

        public string TisNamePermission { get; set; }

        public string TisNameBlockFiFByVTS { get; set; }

        public string TisNameGlobalBlockAngleStart { get; set; }

        public string TisNameLongStayOutTrippingZone { get; set; }

        /// <summary>
        /// Длительное нахождение в зоне отключения
        /// </summary>
        public string TisNameLongStayInTrippingZone { get; set; }

        public string TisNameOperationByForecastAngle { get; set; }

        public string TisNameBlockByAmountTurnovers { get; set; }

        public string TisNameTransferThough0ForResetBlockAngle { get; set; }

        public string TisNameTransferThough0InDirectionOf { get; set; }

        /// <summary>
        /// "Блокировка пуска по углу"
        /// </summary>
        public string TisNameBlockStartByAngle { get; set; }

        /// <summary>
        /// "Блокировка пуска по углу при ЗО"
        /// </summary>
        public string TisNameBlockStartByAngleByLE { get; set; }

        /// <summary>
        /// "Блокировка срабатывания по углу при ЗО при отключении"
        /// </summary>
        public string TisNameBlockLongTripByAngleByLE { get; set; }

        public string TisNameBlockByAngle { get; set; }

        /// <summary>
        /// "Блокировка по прогнозу угла"
        /// </summary>
        public string TisNameBlockByForecastAngle { get; set; }

        public string TisNameBoost { get; set; }

        /// <summary>
        /// Разрешение АПВ
        /// </summary>
        public string TisNameAllowClose { get; set; }

        public string TisNameDisappearanceVoltage { get; set; }

        public string TisNameBlockRecloser { get; set; }

        public string TisNameStartCycleFromProtection { get; set; }

        public string TisNameModeStart { get; set; }

        public string TisNameModeStop { get; set; }

        public string TisNameModeWork { get; set; }

        /// <summary>
        /// "РНМ при неуспешном пуске"
        /// </summary>
        public string TisNameFailedLaunch { get; set; }

        /// <summary>
        /// "Пуск РНМ при успешном пуске"
        /// </summary>
        public string TisNameSuccessfulLaunch { get; set; }

        public string TisNameStartSumCurrent { get; set; }

        public string TisNameOperationSumCurrent { get; set; }

        public string TisNameBlockSumCurrent { get; set; }

        public string TisNamePermAdaptivity { get; set; }

        public string TisNameOperationForOpenCB { get; set; }

        public string TisNameBlockByCTS { get; set; }

        public string TisNameShortCircuit { get; set; }

        public string TisNameStart21FL { get; set; }

        public string TisNameTrip21FL { get; set; }

        /// <summary>
        /// "Пуск защиты по двум фазам"
        /// </summary>
        public string TisNameStart2Phase { get; set; }

        /// <summary>
        /// "Пуск защиты по трём фазам"
        /// </summary>
        public string TisNameStart3Phase { get; set; }

        public string TisNameBoostForOpenCB { get; set; }

        public string TisNameTransferThoughFiBlockInDirection { get; set; }

        public string TisNameTransferThough180InDirection { get; set; }

        public string TisNameTransferThoughFiAllowInDirection { get; set; }

        #endregion

        #region Часто встречающийся текст

        public string VariableText { get; set; }

        public string CapitalizedVariableText { get; set; }

        /// <summary>
        /// "Выдержка времени при U0"
        /// </summary>
        public string TimeDelayVoltageText { get; set; }

        /// <summary>
        /// "Выдержка времени"
        /// </summary>
        public string TimeDelayText { get; set; }

        /// <summary>
        /// "Время удержания состояния"
        /// </summary>
        public string HoldTimeText { get; set; }

        public string PulseDurationText { get; set; }

        /// <summary>
        /// "Длительность импульсов"
        /// </summary>
        public string PulseDurationTitleText { get; set; }

        /// <summary>
        /// "Первый импульс через"
        /// </summary>
        public string PulseTimerStartTimeText { get; set; }

        /// <summary>
        /// "Интервал между импульсами"
        /// </summary>
        public string PulseTimeIntervalText { get; set; }

        /// <summary>
        /// "Импульсов"
        /// </summary>
        public string CountPulseText { get; set; }

        /// <summary>
        /// "Экстренное отключение"
        /// </summary>
        public string EmergencySwitchOffText { get; set; }

        /// <summary>
        /// "Контроль ВВ (УРОВ)"
        /// </summary>
        public string BreakerCheckText { get; set; }

        public string NetworkText { get; set; }

        public string LoadText { get; set; }

        public string AbtText { get; set; }

        /// <summary>
        /// Задержка включения выхода БС
        /// </summary>
        public string DelayOnBCText { get; set; }

        public string RnmText { get; set; }

        /// <summary>
        /// Задержка включения выхода ИФ
        /// </summary>
        public string DelayOnIFext { get; set; }

        /// <summary>
        /// Задержка отключения выхода ИФ
        /// </summary>
        public string DelayOffIFText { get; set; }

        public string NominalOperationalU { get; set; }

        /// <summary>
        /// "Рабочее напряжение оперативного постоянного тока, В"
        /// </summary>
        public string OperVoltageDCText { get; set; }

        /// <summary>
        /// "Рабочее напряжение оперативного переменного тока, В"
        /// </summary>
        public string OperVoltageACText { get; set; }

        /// <summary>
        /// "Сообщение для ручного ввода"
        /// </summary>
        public string EditMessageText { get; set; }

        public string EventText { get; set; }

        public string LocalMessageText { get; set; }

        public string EnglishMessageText { get; set; }

        public string MessageDefaultText { get; set; }
        public string BlockSpeedChangeText { get; set; }

        /// <summary>
        /// "Разрешение на переключение уставок с помощью ключа"
        /// </summary>
        public string SettingSpeedChangeText { get; set; }

        public string InformationResetParametersText { get; set; }

        public string MeasuringBaseText { get; set; }

        public string MeasuringOtherText { get; set; }

        public string MeasuringOtherFullText { get; set; }
        public string VoltagesText { get; set; }
        public string CurrentsText { get; set; }
        public string UnitsText { get; set; }
        public string FrequencyText { get; set; }

        public string PhysicalText { get; set; }

        /// <summary>
        /// "Расчётные"
        /// </summary>
        public string CalculatedText { get; set; }

        public string PrimaryValueText { get; set; }

        public string SecondaryValueText { get; set; }

        public string PrimaryValuesText { get; set; }

        public string SecondaryValuesText { get; set; }

        public string PrimaryValuesShortText { get; set; }

        public string SecondaryValuesShortText { get; set; }

        public string ActivePowerText { get; set; }

        public string ReactivePowerText { get; set; }

        public string FullPowerText { get; set; }

        public string PeriodText { get; set; }

        public string ActiveEnergyText { get; set; }

        public string ReactiveEnergyText { get; set; }

        public string ResetEnergyMeterText { get; set; }
        public string KiloWattHoursText { get; set; }
        public string MegaWattHoursText { get; set; }
        public string GigaWattHoursText { get; set; }
        public string TeraWattHoursText { get; set; }
        public string KiloVarHoursText { get; set; }
        public string MegaVarHoursText { get; set; }
        public string GigaVarHoursText { get; set; }
        public string TeraVarHoursText { get; set; }

        public string PeriodUnitHourText { get; set; }

        public string PeriodUnitDayText { get; set; }

        public string PeriodUnitWeekText { get; set; }

        /// <summary>
        /// "За месяц"
        /// </summary>
        public string PeriodUnitMonthText { get; set; }

        public string PeriodUnitAllTimeText { get; set; }

        /// <summary>
        /// "Внимание"
        /// </summary>
        public string TextWarningMessageText { get; set; }

        /// <summary>
        /// "Невозможно выполнить сохранение. Разрешено сохранение только тех параметров, которые изменены и находятся в диапазоне допустимых значений"
        /// </summary>
        public string NotValidSaveWarningText { get; set; }

        /// <summary>
        /// "Невозможно выполнить запись. Разрешена запись только тех параметров, которые изменены и находятся в диапазоне допустимых значений"
        /// </summary>
        public string NotValidApplyWarningText { get; set; }

        /// <summary>
        /// "Файл конфигурации устройства был изменён"
        /// </summary>
        public string FileConfigurationChangedText { get; set; }

        /// <summary>
        /// "IP-адрес"
        /// </summary>
        public string IpAddressText { get; set; }

        /// <summary>
        /// "DHCP", "RS-485 1", "RS-485 2", "USB": подписи параметров портов подключения
        /// </summary>
        public string DhcpText { get; set; }
        public string RS485Port1Text { get; set; }
        public string RS485Port2Text { get; set; }
        public string UsbPortText { get; set; }

        public string PortText { get; set; }

        public string TimeoutText { get; set; }

        /// <summary>
        /// "Не удаётся прочитать параметры устройства, проверьте подключение и повторите попытку"
        /// </summary>
        public string FailedGetDataText { get; set; }
        public string CoefficientsSaveText { get; set; }

        /// <summary>
        /// "Не удалось прочитать режим 'Сигналы и команды'"
        /// </summary>
        public string IdZoneReadErrorText { get; set; }
        public string NotSupportComErrorText { get; set; }

        public string NotConnectDeviceText { get; set; }

        /// <summary>
        /// "Настройки порта подключения"
        /// </summary>
        public string SettingPortConnectText { get; set; }

        /// <summary>
        /// "Настройки Ethernet порта"
        /// </summary>
        public string EthernetPortSettingsText { get; set; }

        /// <summary>
        /// "Настройки последовательного порта"
        /// </summary>
        public string SerialPortSettingsText { get; set; }
        public string SubnetMaskText { get; set; }
        public string GatewayText { get; set; }
        public string SpeedText { get; set; }

        /// <summary>
        /// "Контроль чётности"
        /// </summary>
        public string ParityCheckText { get; set; }

        /// <summary>
        /// "Нет"
        /// </summary>
        public string ParityNoneText { get; set; }

        /// <summary>
        /// "Нечетно"
        /// </summary>
        public string ParityOddText { get; set; }

        /// <summary>
        /// "Чётно"
        /// </summary>
        public string ParityEvenText { get; set; }

        /// <summary>
        /// "Редактировать пароль"
        /// </summary>
        public string EditPasswordText { get; set; }

        /// <summary>
        /// "Сброс пароля"
        /// </summary>
        public string ResetPasswordText { get; set; }

        public string PasswordsDoNotMatchText { get; set; }

        /// <summary>
        /// "Новый пароль должен отличаться от старого"
        /// </summary>
        public string PasswordSameText { get; set; }

        /// <summary>
        /// "Пароль должен содержать минимум 6 цифр"
        /// </summary>
        public string WarningPasswordLengthText { get; set; }

        /// <summary>
        /// "Введите пароль"
        /// </summary>
        public string EnterPasswordText { get; set; }

        /// <summary>
        /// "Пароль изменён успешно"
        /// </summary>
        public string PasswordChangeText { get; set; }

        /// <summary>
        /// "Пароль сброшен успешно"
        /// </summary>
        public string PasswordResetText { get; set; }

        /// <summary>
        /// "Пароль уже сброшен"
        /// </summary>
        public string PasswordAlreadyResetText { get; set; }

        public string PasswordAlreadyEnterText { get; set; }

        public string PortConnectionText { get; set; }

        /// <summary>
        /// "Адрес устройства"
        /// </summary>
        public string DeviceAddressText { get; set; }

        public string WrongPasswordTryAgainText { get; set; }

        public string ForResetPasswordEnterCurrentText { get; set; }

        /// <summary>
        /// "ФИЛЬТР"
        /// </summary>
        public string EventFilterText { get; set; }

        /// <summary>
        /// "По дате:"
        /// </summary>
        public string ByDateText { get; set; }

        /// <summary>
        /// "с   "
        /// </summary>
        public string FromText { get; set; }

        /// <summary>
        /// "по   "
        /// </summary>
        public string ToText { get; set; }

        /// <summary>
        /// "Выводить   "
        /// </summary>
        public string WithText { get; set; }

        /// <summary>
        /// "По группе:"
        /// </summary>
        public string ByText { get; set; }

        /// <summary>
        /// "По типу:"
        /// </summary>
        public string ByTypeText { get; set; }

        public string AllGroupsText { get; set; }

        /// <summary>
        /// "Входные сигналы"
        /// </summary>
        public string InputSignalsText { get; set; }

        /// <summary>
        /// "Служебные сигналы"
        /// </summary>
        public string ServiceSignalsText { get; set; }

        /// <summary>
        /// "Сигналы телеуправления"
        /// </summary>
        public string TelecontrolSignalsText { get; set; }

        /// <summary>
        /// "Сигналы, формируемые БЗ"
        /// </summary>
        public string HMISignalsText { get; set; }

        public string TimeText { get; set; }

        public string SaveEventLogText { get; set; }

        public string ReverseOrderText { get; set; }

        public string ConnectionText { get; set; }

        public string NoConnectionText { get; set; }

        /// <summary>
        /// "Подключение..."
        /// </summary>
        public string ConnectingText { get; set; }
        public string PlaceInstallationText { get; set; }
        public string NumberTerminalText { get; set; }
        public string CompanyNameText { get; set; }

        public string PowersText { get; set; }
        public string EnergiesText { get; set; }

        /// <summary>
        /// "Актуальная версия встроенного ПО устройства"
        /// </summary>
        public string StatusBarFirmwareVersionToolTipText { get; set; }

        /// <summary>
        /// "АЧР 1 ступень (этап 1)"
        /// </summary>
        public string LedMessage1_Rpa1Text { get; set; }

        /// <summary>
        /// "Шунтирование АЧР (этап 1)"
        /// </summary>
        public string LedMessage6_Rpa1Text { get; set; }

        /// <summary>
        /// "Шунтирование АЧР (этап 2)"
        /// </summary>
        public string LedMessage7_Rpa1Text { get; set; }

        /// <summary>
        /// "Включение выключателя по АЧР"
        /// </summary>
        public string LedMessage8_Rpa1Text { get; set; }

        /// <summary>
        /// "Выдержка времени (stop по частоте)"
        /// </summary>
        public string LedMessage9_Rpa1Text { get; set; }

        /// <summary>
        /// "Выдержка времени (контроль сети)"
        /// </summary>
        public string LedMessage10_Rpa1Text { get; set; }

        /// <summary>
        /// "Сработала АЧР. Частота в зоне срабатывания"
        /// </summary>
        public string LedMessage11_Rpa1Text { get; set; }

        /// <summary>
        /// "ABT: ПУСК"
        /// </summary>
        public string LedMessage1_Rpa2Text { get; set; }

        /// <summary>
        /// "ABT: Разрешено включение выключателя"
        /// </summary>
        public string LedMessage8_Rpa2Text { get; set; }

        /// <summary>
        /// "ABT:Время контроля готовности выключателя"
        /// </summary>
        public string LedMessage9_Rpa2Text { get; set; }

        /// <summary>
        /// "ABT:Отсутствует разрешение на включение выключателя"
        /// </summary>
        public string LedMessage10_Rpa2Text { get; set; }

        /// <summary>
        /// "ABT: Условия УПАВ"
        /// </summary>
        public string LedMessage11_Rpa2Text { get; set; }

        /// <summary>
        /// "ABT: Не соблюдено условия контроля набора напряжения по 27Н"
        /// </summary>
        public string LedMessage12_Rpa2Text { get; set; }

        /// <summary>
        /// "Внешний пуск РПО"
        /// </summary>
        public string LedMessage1_Rpa3Text { get; set; }

        /// <summary>
        /// "Самоблокировка РПО"
        /// </summary>
        public string LedMessage6_Rpa3Text { get; set; }

        /// <summary>
        /// "Пуск ступени РПО"
        /// </summary>
        public string LedMessage7_Rpa3Text { get; set; }

        /// <summary>
        /// "Срабатывание РПО"
        /// </summary>
        public string LedMessage8_Rpa3Text { get; set; }

        /// <summary>
        /// "Срабатывание ступени РПО"
        /// </summary>
        public string LedMessage9_Rpa3Text { get; set; }

        /// <summary>
        /// "Внешний пуск РПФ"
        /// </summary>
        public string LedMessage1_Rpa4Text { get; set; }

        /// <summary>
        /// "Выдержка времени РПФ"
        /// </summary>
        public string LedMessage3_Rpa4Text { get; set; }

        /// <summary>
        /// "Выдержка времени повышения РПФ"
        /// </summary>
        public string LedMessage4_Rpa4Text { get; set; }

        /// <summary>
        /// "Срабатывание РПФ. Набор выдержки времени"
        /// </summary>
        public string LedMessage5_Rpa4Text { get; set; }

        /// <summary>
        /// "Срабатывание РПФ. Выдержка времени истекла"
        /// </summary>
        public string LedMessage6_Rpa4Text { get; set; }

        /// <summary>
        /// "Срабатывание РПФ. Переход к выдержке времени повышения"
        /// </summary>
        public string LedMessage7_Rpa4Text { get; set; }

        /// <summary>
        /// "Срабатывание РПФ.Повышение фиксации АЧР"
        /// </summary>
        public string LedMessage8_Rpa4Text { get; set; }

        public string LedMessage10_Rpa4Text { get; set; }

        /// <summary>
        /// "Сбой оперативного питания"
        /// </summary>
        public string LedMessage11_Rpa4Text { get; set; }

        /// <summary>
        /// "Срабатывание РПФ по сигналу внешней защиты"
        /// </summary>
        public string LedMessage12_Rpa4Text { get; set; }

        /// <summary>
        /// "ВАЧР: пуск"
        /// </summary>
        public string LedMessage1_Rpa5Text { get; set; }

        /// <summary>
        /// "ВАЧР: выдержка времени"
        /// </summary>
        public string LedMessage3_Rpa5Text { get; set; }

        /// <summary>
        /// "ВАЧР: выдержка времени повышения"
        /// </summary>
        public string LedMessage4_Rpa5Text { get; set; }

        /// <summary>
        /// "ВАЧР:срабатывание, контроль состояний выключателя"
        /// </summary>
        public string LedMessage5_Rpa5Text { get; set; }

        /// <summary>
        /// "ВАЧР:срабатывание, контроль отключения выключателя"
        /// </summary>
        public string LedMessage6_Rpa5Text { get; set; }

        /// <summary>
        /// "Ограничение действия ВВ контролем напряжения"
        /// </summary>
        public string LedMessage_V_CONTR_BLOCK { get; set; }

        /// <summary>
        /// "ФАПВ готово для выключателя №xx"
        /// </summary>
        public string LedMessage_V_FABT_READY_XX { get; set; }

        /// <summary>
        /// "Срабатывание ФАПВ 1-j ступени"
        /// </summary>
        public string LedMessage_V_OPERATION_FABT_1BS { get; set; }

        /// <summary>
        /// "Срабатывание ФАПВ 2-j (3-j) ступени"
        /// </summary>
        public string LedMessage_V_OPERATION_FABT_2BS { get; set; }

        /// <summary>
        /// "Срабатывание ФАПВ"
        /// </summary>
        public string LedMessage_V_OPERATION_FABT { get; set; }

        /// <summary>
        /// "АПВ готово для выключателя №xx"
        /// </summary>
        public string LedMessage_V_ABT_READY_XX { get; set; }

        /// <summary>
        /// "Срабатывание АПВ 1-j ступени"
        /// </summary>
        public string LedMessage_V_OPERATION_ABT_1BS { get; set; }

        /// <summary>
        /// "Срабатывание АПВ 2-j (3-j) ступени"
        /// </summary>
        public string LedMessage_V_OPERATION_ABT_2BS { get; set; }

        /// <summary>
        /// "Запуск ОЦ"
        /// </summary>
        public string LedMessage_V_OPERATION_OSC { get; set; }

        /// <summary>
        /// "Блокировка ВВ"
        /// </summary>
        public string LedMessage_V_BLOCK_SWITCHES { get; set; }

        /// <summary>
        /// "ВН1: Сигнал о включённом состоянии ВВ (контактов положения)"
        /// </summary>
        public string LedMessage_RDI_VT_MCB_CLOSED_1VV { get; set; }

        /// <summary>
        /// "ВН2: Сигнал о включённом состоянии ВВ (контактов положения)"
        /// </summary>
        public string LedMessage_RDI_VT_MCB_CLOSED_2VV { get; set; }

        /// <summary>
        /// "ВН3: Сигнал о включённом состоянии ВВ (контактов положения)"
        /// </summary>
        public string LedMessage_RDI_VT_MCB_CLOSED_3VV { get; set; }

        /// <summary>
        /// "Блок связи с DJ1: Сигнал о включённом состоянии ВВ (контактов положения)"
        /// </summary>
        public string LedMessage_RDI_VT_MCB_CLOSED_1BS { get; set; }

        /// <summary>
        /// "Блок связи с DJ2: Сигнал о включённом состоянии ВВ (контактов положения)"
        /// </summary>
        public string LedMessage_RDI_VT_MCB_CLOSED_2BS { get; set; }

        /// <summary>
        /// "Блок связи с DJ3: Сигнал о включённом состоянии ВВ (контактов положения)"
        /// </summary>
        public string LedMessage_RDI_VT_MCB_CLOSED_3BS { get; set; }

        /// <summary>
        /// "Сигнал о включённом состоянии ВВ (контактов положения)"
        /// </summary>
        public string LedMessage_RDI_CB_CLOSED { get; set; }
        /// <summary>
        /// "ВН1: ВКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_CLOSED_1VV { get; set; }

        /// <summary>
        /// "ВН2: ВКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_CLOSED_2VV { get; set; }

        /// <summary>
        /// "ВН3: ВКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_CLOSED_3VV { get; set; }

        /// <summary>
        /// "ВН4: ВКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_CLOSED_4VV { get; set; }

        /// <summary>
        /// "ВН5: ВКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_CLOSED_5VV { get; set; }

        /// <summary>
        /// "ВН6: ВКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_CLOSED_6VV { get; set; }

        /// <summary>
        /// "ССН(R/VV): ВКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_CLOSED_SV { get; set; }

        /// <summary>
        /// "ССН(R): ВКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_CLOSED_SV_BP { get; set; }

        public string LedMessage_RDI_CB_CLOSED_1SV { get; set; }

        /// <summary>
        /// "СШ2: ВКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_CLOSED_2SV { get; set; }

        /// <summary>
        /// "Сигнал об отключённом состоянии ВВ (контактов положения)"
        /// </summary>
        public string LedMessage_RDI_CB_OPEN { get; set; }

        /// <summary>
        /// "ВН1: ОТКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_OPEN_1VV { get; set; }

        /// <summary>
        /// "ВН2: ОТКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_OPEN_2VV { get; set; }

        /// <summary>
        /// "ВН3: ОТКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_OPEN_3VV { get; set; }

        /// <summary>
        /// "ВН4: ОТКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_OPEN_4VV { get; set; }

        /// <summary>
        /// "ВН5: ОТКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_OPEN_5VV { get; set; }

        /// <summary>
        /// "ВН6: ОТКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_OPEN_6VV { get; set; }

        /// <summary>
        /// "ССН(R/VV): ОТКЛ" 
        /// </summary>
        public string LedMessage_RDI_CB_OPEN_SV { get; set; }

        /// <summary>
        /// "ССН(R): ОТКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_OPEN_SV_BP { get; set; }

        /// <summary>
        /// "СШ1: ОТКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_OPEN_1SV { get; set; }

        /// <summary>
        /// "СШ2: ОТКЛ"
        /// </summary>
        public string LedMessage_RDI_CB_OPEN_2SV { get; set; }

        /// <summary>
        /// "ВЛ1: Готовность СЦ к работе"
        /// </summary>
        public string LedMessage_RDI_READY_SCM_B1 { get; set; }

        /// <summary>
        /// "ВЛ2: Готовность СЦ к работе"
        /// </summary>
        public string LedMessage_RDI_READY_SCM_B2 { get; set; }

        public string EditLedText { get; set; }

        /// <summary>
        /// "Не найден файл конфигурации"
        /// </summary>
        public string ConfigurationFileNotFound { get; set; }

        /// <summary>
        /// "Устройство уже подключено через другую программу, отключите приложение и попробуйте снова"
        /// </summary>
        public string AlreadyConnectedAnotherProgram { get; set; }

        /// <summary>
        /// "Не удалось отправить конфигурацию в устройство. Проверьте подключение и повторите попытку"
        /// </summary>
        public string SendingConfigurationFailed { get; set; }

        /// <summary>
        /// "Неправильный IP"
        /// </summary>
        public string InvalidIpText { get; set; }

        public string InvalidMacText { get; set; }

        /// <summary>
        /// "Неправильный Mac Multicast Sv"
        /// </summary>
        public string InvalidMulticastMacSvText { get; set; }

        /// <summary>
        /// "Mac адрес повторяется"
        /// </summary>
        public string DuplicateMacText { get; set; }

        /// <summary>
        /// "Контроль исполнения АВР"
        /// </summary>
        public string AbtToolTipText { get; set; }

        /// <summary>
        /// "Контроль перебора уставок"
        /// </summary>
        public string RnmToolTipText { get; set; }

        public string ConfigurationProtocolText { get; set; }
        public string SyncModeEnumNoneText { get; set; }
        public string SynchronizationTimeText { get; set; }
        public string ProtocolOnText { get; set; }
        public string TimeSettingsText { get; set; }
        public string ProgramSynchronizationText { get; set; }
        public string ProtocolSettingsText { get; set; }
        public string PollingIntervalText { get; set; }
        public string PrimaryServerAddressText { get; set; }
        public string AdditionalServerAddressText { get; set; }
        public string TimezoneText { get; set; }
        public string AddressText { get; set; }
        public string TypeSignalText { get; set; }
        public string SettingI2I1Text { get; set; }
        public string MinimumI1Text { get; set; }
        public string TypeSignalHarmonicOption0Text { get; set; }
        public string TypeSignalHarmonicOption1Text { get; set; }
        public string TypeSignalOption0Text { get; set; }
        public string TypeSignalOption1Text { get; set; }

        public string TimeDelayNameNotValidText { get; set; }

        /// <summary>
        /// "Не правильное имя пользовательской выдержки"
        /// </summary>
        public string CustomNameNotValidText { get; set; }

        /// <summary>
        /// "Ошибка: повторяющееся имя выдержки:"
        /// </summary>
        public string NameDuplicateErrorText { get; set; }

        /// <summary>
        /// "- Ошибка: выбранное имя уже используется"
        /// </summary>
        public string NameAlreadyUsedBySysVarText { get; set; }

        public string SettingDisplayTerminalText { get; set; }
        public string SettingDisplayButtonText { get; set; }
        public string DisplayModeText { get; set; }
        public string DimDisplayText { get; set; }
        public string SleepModeText { get; set; }
        public string DefaultSettingsMessageText { get; set; }

        /// <summary>
        /// "Печать невозможна"
        /// </summary>
        public string PrintWarningText { get; set; }

        public string SchemeTypeText { get; set; }
        public string SameParametersBText { get; set; }
        public string BehaviorForCaptionText { get; set; }
        public string BehaviorNoActionText { get; set; }
        public string BehaviorBlockText { get; set; }
        public string BehaviorNoDirectionText { get; set; }
        public string RelevantForProtectionsText { get; set; }
        public string SourceText { get; set; }
        public string ManualText { get; set; }
        public string ByTimeText { get; set; }
        public string ManualOrByTimeText { get; set; }
        public string RestrainedText { get; set; }
        public string OutputTypeOnText { get; set; }
        public string OutputTypeOffText { get; set; }
        public string IncomingFeederText { get; set; }
        public string PFiFShortText { get; set; }
        public string AccelerationText { get; set; }
        public string AngleOperationText { get; set; }
        public string AngleBlockedText { get; set; }
        public string AngleBlockedToolTipText { get; set; }
        public string ForecastAngleBlockedText { get; set; }
        public string VoltageSettingText { get; set; }
        public string SumTimeOnSsText { get; set; }
        public string AllowableAngleText { get; set; }
        public string AllowableAngleToolTipText { get; set; }
        public string ConformationBy27Text { get; set; }
        public string ConformationBy27ToolTipText { get; set; }
        public string BlockByForecastAngleText { get; set; }
        public string BlockByForecastAngleToolTipText { get; set; }
        public string TypePDRText { get; set; }
        public string TypeRNMZeroOptionText { get; set; }
        public string TypeRNMOneOptionText { get; set; }
        public string AngleMaximumSensitivityText { get; set; }
        public string ConnectCoefficientText { get; set; }
        public string KcvToVoltage80mclaterText { get; set; }
        public string StartFabtText { get; set; }
        public string TriggerOffsetByAngleFromStartUText { get; set; }
        public string DelayStartFabtByUatXXText { get; set; }
        public string TimeDelayForStartingFabtText { get; set; }
        public string TriggeringFabtText { get; set; }
        public string SyncCheckFabtText { get; set; }
        public string SerialSwitchAbtText { get; set; }
        public string SerialSwitchFabtText { get; set; }
        public string TimeDelayOnCBText { get; set; }
        public string TimeDelayOffCBText { get; set; }
        public string ReturnTimeOnCBText { get; set; }
        public string ReturnTimeOffCBText { get; set; }
        public string SettingFabtText { get; set; }
        public string ReadinessFabtText { get; set; }
        public string SettingAbtText { get; set; }
        public string ReadinessAbtText { get; set; }
        public string ActivationAbtText { get; set; }
        public string BlockToIypText { get; set; }
        public string SyncCheckAbtText { get; set; }
        public string SyncCheckRnmText { get; set; }
        public string BanTimeFabtText { get; set; }
        public string BanTimeAbtText { get; set; }
        public string BanTimeRnmText { get; set; }
        public string SettingRnmText { get; set; }
        public string ActivationRnmText { get; set; }
        public string RnmOnlyAfterFabtText { get; set; }
        public string ReadinessRnmText { get; set; }
        public string BanRnmText { get; set; }
        public string BlockByAngleText { get; set; }
        public string BlockByFrequencyText { get; set; }
        public string PermissibleFrequencyDeviationText { get; set; }
        public string NumberOfTriggeredLocksRnmText { get; set; }
        public string CountOperationsText { get; set; }
        public string PerText { get; set; }
        public string BanRnmTo3U0Text { get; set; }
        public string ReadinessControlIFBText { get; set; }
        public string ReadinessControlBCText { get; set; }
        public string ReadinessControlBC_BPText { get; set; }
        public string UnsuccessfulWorkFabtText { get; set; }
        public string UnsuccessfulWorkAbtText { get; set; }
        public string UnsuccessfulWorkRnmText { get; set; }
        public string SignalsToSwitchesText { get; set; }
        public string TrippingRnmText { get; set; }
        public string SerialSwitchRnmText { get; set; }
        public string BanFabtText { get; set; }
        public string BanFabtTo3U0Text { get; set; }
        public string BanAbtText { get; set; }
        public string BanAbtTo3U0Text { get; set; }
        public string TrippingAbtText { get; set; }
        public string ThresholdBydUText { get; set; }
        public string ThresholdBydFText { get; set; }
        public string TimeOfReturnBydFText { get; set; }
        public string ThresholdBydPhisText { get; set; }

        public string NextText { get; set; }
        public string BackText { get; set; }

        public string WarningCalibrationText { get; set; }

        //Для вывода результата проведения тестов
        public string TC_RESET { get; set; }
        public string TC_START_OSC { get; set; }
        public string TC_RESET_ENERGY { get; set; }
        public string TC_RESET_TWCB { get; set; }
        public string TC_RESET_TWCB_CB1_OPEN { get; set; }
        public string TC_RESET_TWCB_CB1_CLOSE { get; set; }
        public string TC_RESET_TWCB_CB1_RESOURCE { get; set; }
        public string TC_RESET_TWCB_CB2_OPEN { get; set; }
        public string TC_RESET_TWCB_CB2_CLOSE { get; set; }
        public string TC_RESET_TWCB_CB2_RESOURCE { get; set; }
        public string TC_RESET_TWCB_CB3_OPEN { get; set; }
        public string TC_RESET_TWCB_CB3_CLOSE { get; set; }
        public string TC_RESET_TWCB_CB3_RESOURCE { get; set; }
        public string TC_RESET_TWCB_CB4_OPEN { get; set; }
        public string TC_RESET_TWCB_CB4_CLOSE { get; set; }
        public string TC_RESET_TWCB_CB4_RESOURCE { get; set; }
        public string TC_RESET_TWCB_CB5_OPEN { get; set; }
        public string TC_RESET_TWCB_CB5_CLOSE { get; set; }
        public string TC_RESET_TWCB_CB5_RESOURCE { get; set; }
        public string TC_RESET_TWCB_CB6_OPEN { get; set; }
        public string TC_RESET_TWCB_CB6_CLOSE { get; set; }
        public string TC_RESET_TWCB_CB6_RESOURCE { get; set; }
        public string TC_RESET_FAILED_LAUNCH { get; set; }
        public string TC_RESET_SUCCESS_LAUNCH { get; set; }

        public string STATUS_READY { get; set; }
        public string STATUS_FAULT { get; set; }
        public string STATUS_POWER_ON { get; set; }
        public string STATUS_WORK_MODE { get; set; }
        public string STATUS_UPDATE_MODE_VALMELIX { get; set; }
        public string STATUS_UPDATE_MODE_IB { get; set; }
        public string STATUS_CALIBRATE_MODE_MANUAL { get; set; }
        public string STATUS_CALIBRATE_MODE_SET { get; set; }
        public string STATUS_TEST_MODE_DISCRETE { get; set; }
        public string STATUS_TEST_MODE_LED { get; set; }
        public string STATUS_CONFIG_UPDATED { get; set; }
        /// <summary>
        /// Мнемосхема
        /// </summary>
        public string STATUS_SHOW_MNEMO { get; set; }
        public string STATUS_DATETIME_UPDATED { get; set; }
        public string STATUS_SHOW_RECORDER { get; set; }
        public string STATUS_GROUP_A_USED { get; set; }
        public string STATUS_GROUP_B_USED { get; set; }
        public string STATUS_USB_DETECT { get; set; }
        public string STATUS_UPDATE_MODE_FIRMWARE { get; set; }
        public string STATUS_TEST_MODE_DISCRETE_VIRTUAL { get; set; }
        public string STATUS_BOARD_E1_CRC_ERROR { get; set; }
        public string STATUS_BOARD_E2_CRC_ERROR { get; set; }
        public string STATUS_BOARD_E3_CRC_ERROR { get; set; }
        public string STATUS_BOARD_E4_CRC_ERROR { get; set; }
        public string STATUS_BOARD_E5_CRC_ERROR { get; set; }
        public string STATUS_BOARD_E6_CRC_ERROR { get; set; }
        public string STATUS_BOARD_E7_CRC_ERROR { get; set; }
        public string STATUS_BOARD_E8_CRC_ERROR { get; set; }
        public string STATUS_BOARD_E9_CRC_ERROR { get; set; }
        public string STATUS_BOARD_E11_CRC_ERROR { get; set; }
        public string STATUS_BOARD_E12_CRC_ERROR { get; set; }
        public string STATUS_BOARD_E3_OUTPUT_ERROR { get; set; }
        public string STATUS_BOARD_E4_OUTPUT_ERROR { get; set; }
        public string STATUS_BOARD_E5_OUTPUT_ERROR { get; set; }
        public string STATUS_BOARD_E6_OUTPUT_ERROR { get; set; }
        public string STATUS_BOARD_E7_OUTPUT_ERROR { get; set; }
        public string STATUS_BOARD_E8_OUTPUT_ERROR { get; set; }
        public string STATUS_BOARD_E9_OUTPUT_ERROR { get; set; }
        public string STATUS_BOARD_E11_OUTPUT_ERROR { get; set; }

        public string STATUS_BOARD_E1_ERROR { get; set; }
        public string STATUS_BOARD_E2_ERROR { get; set; }
        public string STATUS_BOARD_E3_ERROR { get; set; }
        public string STATUS_BOARD_E4_ERROR { get; set; }
        public string STATUS_BOARD_E5_ERROR { get; set; }
        public string STATUS_BOARD_E6_ERROR { get; set; }
        public string STATUS_BOARD_E7_ERROR { get; set; }

        #endregion
    }
}
