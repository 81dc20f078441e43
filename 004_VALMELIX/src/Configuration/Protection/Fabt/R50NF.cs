/*
 * Holds the per-bus, per-level zero-sequence overcurrent settings, with pickup, curve, delay and
 * return values also kept per group. The constructor fills every nested list and then registers
 * the signals and variables. The pickup limit depends on which current source the level measures:
 * the main CT primary when the selector is 0, or the zero-sequence CT primary when it is 1.
 * UpdateMinMaxValues and ValidateDependentVariables recompute that source each time. The
 * validation pass also resets options that conflict with the bus CT setup or with the 59NF
 * protection.
 */
namespace VALMELIX.Configuration.Protection.Fabt
{
	using System.Collections.Generic;
	using VALMELIX.Helpers;
	using IniParser.Model;

	public class R50NF : VariableGroup
	{
		/// <summary>
		/// Upper pickup limit is 25 times the rated primary current. For example, Inom 600 gives
		/// 15000.
		/// </summary>
		public double V5max(double Inom)
		{
			return 25 * Inom;
		}

		/// <summary>
		/// The outer index is the bus and the inner index is the level. The three-level lists add a
		/// group index: [bus][level][group].
		/// </summary>
		public List<List<ParamBool>> V1 = new List<List<ParamBool>> (); // Ввод в действие защиты ступени
		public List<List<ParamBool>> V2 = new List<List<ParamBool>> (); // Защелка
		public List<List<ParamInt>> V3 = new List<List<ParamInt>> (); // Измерительный орган
		public List<List<List<ParamInt>>> V4 = new List<List<List<ParamInt>>> (); // Кривая срабатывания
		public List<List<List<ParamDouble>>> V5 = new List<List<List<ParamDouble>>> (); // Уставка срабатывания
		public List<List<List<ParamDouble>>> V7 = new List<List<List<ParamDouble>>> (); // Задержка срабатывания
		public List<List<ParamInt>> V9 = new List<List<ParamInt>> (); // Тип сигнала
		public List<List<ParamDouble>> V11 = new List<List<ParamDouble>> (); // Интервал избирательности
		public List<List<ParamBool>> V13 = new List<List<ParamBool>> (); // Контроль отказа выключателя
		public List<List<List<ParamDouble>>> V14 = new List<List<List<ParamDouble>>> (); // Коэффициет возврата
		public List<List<List<ParamDouble>>> V16 = new List<List<List<ParamDouble>>> (); // Время возврата
		public List<List<ParamEnum<Confirmation50NFEnum>>> V34 = new List<List<ParamEnum<Confirmation50NFEnum>>> (); // Дополнительная проверка пуска

		public R50NF (FileData fileData)
			: base (fileData, Properties.Resources.R50NF, ProtectionEnum.P50NF, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.P50NShortText, true)
		{
			// Выделить пространства списков
			for (int k = 0; k < BusCount; k++) {
				V1.Add (new List<ParamBool> ());
				V2.Add (new List<ParamBool> ());
				V3.Add (new List<ParamInt> ());
				V4.Add (new List<List<ParamInt>> ());
				V5.Add (new List<List<ParamDouble>> ());
				V7.Add (new List<List<ParamDouble>> ());
				V9.Add (new List<ParamInt> ());
				V11.Add (new List<ParamDouble> ());
				V13.Add (new List<ParamBool> ());
				V14.Add (new List<List<ParamDouble>> ());
				V16.Add (new List<List<ParamDouble>> ());
				V34.Add (new List<ParamEnum<Confirmation50NFEnum>> ());

				for (int t = 0; t < LevelCount; t++) {
					V1 [k].Add (new ParamBool (false, "") { Title = mAppText.ActiveLevelText });
					V2 [k].Add (new ParamBool (false, "") { Title = mAppText.LatchText });
					V3 [k].Add (new ParamInt (0, 0, 1, UnitEnum.None, 1, 0, "") { Title = mAppText.MeasuringI0Text });
					V4 [k].Add (new List<ParamInt> ());
					V5 [k].Add (new List<ParamDouble> ());
					V7 [k].Add (new List<ParamDouble> ());
					V9 [k].Add (new ParamInt (0, 0, 1, UnitEnum.None, 1, 0, "") { Title = mAppText.TypeSignalText });
					V11 [k].Add (new ParamDouble (10.0, 0.0, 30.0, UnitEnum.Percent, 1.0, 0.0, ""));
					V13 [k].Add (new ParamBool (false, ""));
					V14 [k].Add (new List<ParamDouble> ());
					V16 [k].Add (new List<ParamDouble> ());
					V34 [k].Add (new ParamEnum<Confirmation50NFEnum> (Confirmation50NFEnum.None, "") { Title = mAppText.ConfirmationText });
					// The measuring selector was just created with value 0, so at construction
					// this always picks the main CT primary. UpdateMinMaxValues recomputes it once
					// V3 holds real data.
					double Inom = V3 [k] [t].Value == 0 ? mBusSectionList [k].CT_Primary.Value : mBusSectionList [k].ZSCT_Primary.Value;
					for (int j = 0; j < GroupCount; j++) {
						V4 [k] [t].Add (new ParamInt (0, 0, 13, UnitEnum.None, 1, 0, "") { Title = mAppText.MalfunctionCurveText });
						V5 [k] [t].Add (new ParamDouble (10, 0.1, V5max (Inom), UnitEnum.Current, 0.1, 0, "") { Title = mAppText.CurrentZeroSeqThresholdText });
						V7 [k] [t].Add (new ParamDouble (30000, 0, 100000, UnitEnum.Time, 1, 0, ""));
						V14 [k] [t].Add (new ParamDouble (0.935, 0.800, 1.0, UnitEnum.None, 0.001, 0, "") { Title = mAppText.ReturnCoefficientText });
						V16 [k] [t].Add (new ParamDouble (0, 0, 10000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeOfReturnText });
					}
				}
			}

			SetSupportedCulture ();
			InitVariables ();
			InitTisTree ();
		}

		/// <summary>
		/// For each bus, registers the per-level signals with codes 113 and 1 to 4. Only start (3)
		/// and selective trip (4) pass true flags. With ManyIFB, buses 1 and 2 also get a bus-wide
		/// trip signal at level 0, gated by IsEnableTisCommon.
		/// </summary>
		protected override void SetSupportedCulture()
		{
			for (int k = 0; k < BusCount; k++) {
				// Переключение состояния Вывод на панели индикации
				if (mFileData.Config.ManyIFB && k < 2)
					AddTis (string.Format (mAppText.TisNameTrip, TisName), k + 1, 0, 73, IsEnableTisCommon, true, true, false);

				// Отдельные уровни выбранных ступеней направленной защиты
				for (int j = 0; j < LevelCount; j++) {
					// Функция блокировка
					AddTis (string.Format (mAppText.TisNameBlockByLE, TisName), k + 1, j + 1, 113, null, false, false, false);
					// Неселективный сигнал без фиксации
					AddTis (string.Format (mAppText.TisNameTripNoLatch, TisName), k + 1, j + 1, 1, null, false, false, false);
					// Неселективный сигнал с фиксацией
					AddTis (string.Format (mAppText.TisNameTripLatch, TisName), k + 1, j + 1, 2, null, false, false, false);
					// Пуск
					AddTis (string.Format (mAppText.TisNameStart, TisName), k + 1, j + 1, 3, null, true, true, false);
					// Селективный сигнал без фиксации
					AddTis (string.Format (mAppText.TisNameTrip, TisName), k + 1, j + 1, 4, null, true, true, false);
				}
			}
		}

		/// <summary>
		/// Ignores bus and level; the common trip signal follows only the protection's main enable
		/// V0.
		/// </summary>
		public bool IsEnableTisCommon(int bus, int level)
		{
			return V0.Value;
		}

		/// <summary>
		/// Refreshes every pickup maximum from the level's current source. Call this after V3 or
		/// the bus CT primaries change, or the limits keep the old source.
		/// </summary>
		public override void UpdateMinMaxValues()
		{
			for (int k = 0; k < BusCount; k++) {
				for (int t = 0; t < LevelCount; t++) {
					double Inom = V3 [k] [t].Value == 0 ? mBusSectionList [k].CT_Primary.Value : mBusSectionList [k].ZSCT_Primary.Value;
					for (int j = 0; j < GroupCount; j++) {
						V5 [k] [t] [j].ValueMax = V5max (Inom);
					}
				}
			}
		}

		public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
		{
			// The protection cannot stay enabled when IsEnabled finds the bus current inputs
			// insufficient.
			if (V0.Value && !IsEnabled ())
				V0.Reset (false, isResetEnable, errorList, resetList);

			for (int k = 0; k < BusCount; k++) {
				for (int t = 0; t < LevelCount; t++) {

					// IsEnabledLevel takes the bus index, so every level of a bus is turned off
					// when that bus has no usable residual current input.
					if (V1 [k] [t].Value && !IsEnabledLevel (k))
						V1 [k] [t].Reset (false, isResetEnable, errorList, resetList);

					// Moves the selector to whichever source is actually usable. Main CT (0)
					// becomes zero-sequence CT (1) when the ZSCT is enabled and the main CT is off
					// or not in scheme _3. The else branch does the reverse when only the main CT
					// in scheme _3 is available.
					if ((V3 [k] [t].Value == 0 && mBusSectionList [k].ZSCT_Enable.Value) &&
					    (mBusSectionList [k].CT_Scheme.Value != CtSchemeEnum._3 || !mBusSectionList [k].CT_Enable.Value))
						V3 [k] [t].Reset (1, isResetEnable, errorList, resetList);
					else if ((V3 [k] [t].Value == 1 && !mBusSectionList [k].ZSCT_Enable.Value) &&
					         (mBusSectionList [k].CT_Scheme.Value == CtSchemeEnum._3 && mBusSectionList [k].CT_Enable.Value))
						V3 [k] [t].Reset (0, isResetEnable, errorList, resetList);

					// Runs after the V3 correction, so signal type 1 is checked against the final
					// source. Type 1 is not kept when measuring from the main CT.
					if (V9 [k] [t].Value == 1 && V3 [k] [t].Value == 0)
						V9 [k] [t].Reset (0, isResetEnable, errorList, resetList);

					// Confirmation by 59NF needs 59NF enabled with its first level active;
					// otherwise it falls back to None.
					if (V34[k][t].Value == Confirmation50NFEnum.Protection_59NF
						&& (!mFileData.Protections.VR59NF.V0.Value || !mFileData.Protections.VR59NF.V1[0].Value))
						V34[k][t].Reset(Confirmation50NFEnum.None, isResetEnable, errorList, resetList);

					// Inom is taken after V3 may have changed, so the range check uses the current
					// source. An out-of-range pickup is reset to Inom itself. For example, Inom
					// 400 resets to 400.
					double Inom = V3 [k] [t].Value == 0 ? mBusSectionList [k].CT_Primary.Value : mBusSectionList [k].ZSCT_Primary.Value;
					for (int j = 0; j < GroupCount; j++) {
						if (V5 [k] [t] [j].Value < V5 [k] [t] [j].ValueMin || V5 [k] [t] [j].Value > V5max (Inom))
							V5 [k] [t] [j].Reset (Inom, isResetEnable, errorList, resetList);
					}
				}
			}
		}

		public override bool IsEnabled()
		{
			// Fabt1/Fabt2 with ManyIFB accept bus 0 or 2 together with bus 1 or 3. Plain
			// Fabt1/Fabt2 need buses 0 and 1, Fabt3 needs three buses, and any other type needs
			// four.
			if (mFileData.IsFabt1 || mFileData.IsFabt2) {
				if (mFileData.Config.ManyIFB) // Если 2 ступени ЛЭ - проверируем пусковые органы определенных в DevConnect ЛЭ 
					return (IsEnabledLevel(0) || IsEnabledLevel(2)) && (IsEnabledLevel(1) || IsEnabledLevel(3));
				return IsEnabledLevel(0) && IsEnabledLevel(1);
			} else if (mFileData.IsFabt3)
				return IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel(2);
			return IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel (2) && IsEnabledLevel (3);
		}

		public bool IsEnabledLevel(int bus)
		{
			// A bus qualifies if its main CT is enabled in scheme _3 or its zero-sequence CT is
			// enabled.
			return (mBusSectionList [bus].CT_Enable.Value && mBusSectionList [bus].CT_Scheme.Value == CtSchemeEnum._3) || mBusSectionList [bus].ZSCT_Enable.Value;
		}

		public bool IsEnabledV34()
		{
			// Checks for null before reading 59NF, so it returns false when that protection object
			// is absent.
			return mFileData.Protections.VR59NF != null && mFileData.Protections.VR59NF.V0.Value && mFileData.Protections.VR59NF.V1[0].Value;
		}

		public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
		{
			// Files older than 1.17.0 get a full validation pass with resets enabled and no reset
			// list collected.
			if (mFileData.Config.Version < new System.Version (1, 17, 0))
				ValidateDependentVariables (true, errorList, null);
		}
	}
}
