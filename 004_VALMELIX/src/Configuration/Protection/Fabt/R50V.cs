/*
 * Holds per-bus, per-level phase overcurrent settings, with a single enable flag per level shared
 * by all buses. It is unavailable in ManyIFB configurations. The pickup range always comes from
 * the bus main CT primary, from 1% (rounded up) to 25 times that current. UpdateMinMaxValues
 * applies this range and ValidateDependentVariables enforces it. For files older than 1.13.0,
 * Legacy copies the first level of the VR50F protection into every level here.
 */
namespace VALMELIX.Configuration.Protection.Fabt
{
	using System;
	using System.Collections.Generic;
	using VALMELIX.Helpers;
	using IniParser.Model;

	public class R50V : VariableGroup
	{
		/// <summary>
		/// Rounds up, so Inom 150 gives ceil(1.5) = 2 and Inom 50 gives ceil(0.5) = 1.
		/// </summary>
		public double V5min(double Inom)
		{
			return Math.Ceiling (0.01 * Inom);
		}

		/// <summary>
		/// Inom 150 gives an upper limit of 3750.
		/// </summary>
		public double V5max(double Inom)
		{
			return 25 * Inom;
		}

		/// <summary>
		/// Indexed by level only. The other lists are indexed [bus][level].
		/// </summary>
		public List<ParamBool> V1 = new List<ParamBool> (); // Ввод в действие защиты ступени
		public List<List<ParamBool>> V2 = new List<List<ParamBool>> (); // Защелка
		public List<List<ParamInt>> V4 = new List<List<ParamInt>> (); // Кривая срабатывания
		public List<List<ParamDouble>> V5 = new List<List<ParamDouble>> (); // Уставка срабатывания
		public List<List<ParamDouble>> V7 = new List<List<ParamDouble>> (); // Задержка срабатывания
		public List<List<ParamDouble>> V14 = new List<List<ParamDouble>> (); // Коэффициет возврата
		public List<List<ParamDouble>> V16 = new List<List<ParamDouble>> (); // Время возврата

		public R50V (FileData fileData)
			: base (fileData, Properties.Resources.R50V, ProtectionEnum.P50V, AutomaticTypeEnum.Rnm, Singleton.Instance.AppText.P50ShortText, true)
		{
			// Защита доступна для всех схем кроме DevConnect 35 зависимость от кол-ва ступеней в Subs3
			IsAvailable = !mFileData.Config.ManyIFB;

            for (int k = 0; k < LevelCount; k++)
                V1.Add(new ParamBool(false, "") { Title = mAppText.ActiveLevelText });

            for (int k = 0; k < BusCount; k++) {
				// Each bus uses its own main CT primary, so pickup limits can differ between
				// buses.
				double Inom = mBusSectionList [k].CT_Primary.Value;

				V2.Add(new List<ParamBool>());
                V4.Add(new List<ParamInt>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V14.Add(new List<ParamDouble>());
                V16.Add(new List<ParamDouble>());

                for (int t = 0; t < LevelCount; t++)
                {
                    V2[k].Add(new ParamBool(false, ""){ Title = mAppText.LatchText});
                    V4[k].Add(new ParamInt(0, 0, 1, UnitEnum.None, 1, 0, "") { Title = mAppText.MalfunctionCurveText } );
                    // The default of 250 is not compared with the computed range here; range
                    // checks happen in ValidateDependentVariables.
                    V5[k].Add(new ParamDouble(250, V5min(Inom), V5max(Inom), UnitEnum.Current, 1, 0, "") { Title = mAppText.CurrentThresholdText });
                    V7[k].Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeSettingText });
					V14[k].Add(new ParamDouble(0.935, 0.800, 1.0, UnitEnum.None, 0.001, 0, "") { Title = mAppText.ReturnCoefficientText });
					V16[k].Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeOfReturnText });
                }
            }

			SetSupportedCulture ();
			InitVariables ();
			InitTisTree ();
		}

		/// <summary>
		/// For each bus and level, registers the five common signals (codes 113 and 1 to 4). It
		/// then adds per-phase A/B/C variants: non-latched trip (7 to 9), latched trip (10 to 12)
		/// and start (13 to 15). Only codes 3 and 4 pass true flags.
		/// </summary>
		protected override void SetSupportedCulture()
		{
			for (int k = 0; k < BusCount; k++) {
				for (int j = 0; j < LevelCount; j++) {
					// Функция блокировка
					AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), k + 1, j + 1, 113, null, false, false, false);

					// Неселективный сигнал без фиксации
					AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), k + 1, j + 1, 1, null, false, false, false);

					// Неселективный сигнал с фиксацией
					AddTis(string.Format(mAppText.TisNameTripLatch, TisName), k + 1, j + 1, 2, null, false, false, false);

					// Пуск
					AddTis(string.Format(mAppText.TisNameStart, TisName), k + 1, j + 1, 3, null, true, true, false);

					// Селективный сигнал без фиксации
					AddTis(string.Format(mAppText.TisNameTrip, TisName), k + 1, j + 1, 4, null, true, true, false);

					// Неселективный сигнал без фиксации фазы A
					AddTis(string.Format (mAppText.TisNameTripNoLatch, TisName + " A"), k + 1, j + 1, 7, null, false, false, false);

					// Неселективный сигнал без фиксации фазы B
					AddTis(string.Format (mAppText.TisNameTripNoLatch, TisName + " B"), k + 1, j + 1, 8, null, false, false, false);

					// Неселективный сигнал без фиксации фазы C
					AddTis(string.Format (mAppText.TisNameTripNoLatch, TisName + " C"), k + 1, j + 1, 9, null, false, false, false);

					// Неселективный сигнал с фиксацией фазы A
					AddTis(string.Format (mAppText.TisNameTripLatch, TisName + " A"), k + 1, j + 1, 10, null, false, false, false);

					// Неселективный сигнал с фиксацией фазы B
					AddTis(string.Format (mAppText.TisNameTripLatch, TisName + " B"), k + 1, j + 1, 11, null, false, false, false);

					// Неселективный сигнал с фиксацией фазы C
					AddTis(string.Format (mAppText.TisNameTripLatch, TisName + " C"), k + 1, j + 1, 12, null, false, false, false);

					// Пуск фазы A
					AddTis(string.Format (mAppText.TisNameStart, TisName + " A"), k + 1, j + 1, 13, null, false, false, false);

					// Пуск фазы B
					AddTis(string.Format (mAppText.TisNameStart, TisName + " B"), k + 1, j + 1, 14, null, false, false, false);

					// Пуск фазы C
					AddTis(string.Format (mAppText.TisNameStart, TisName + " C"), k + 1, j + 1, 15, null, false, false, false);
				}
			}
		}

		/// <summary>
		/// Both limits are refreshed, unlike R50NF which only updates the maximum. Call this after
		/// a bus CT primary changes.
		/// </summary>
		public override void UpdateMinMaxValues()
		{
			for (int k = 0; k < BusCount; k++) {
				double Inom = mBusSectionList [k].CT_Primary.Value;
				for (int j = 0; j < LevelCount; j++) {
					V5 [k] [j].ValueMin = V5min(Inom);
					V5 [k] [j].ValueMax = V5max(Inom);
				}
			}
		}

		public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
		{
			// Clears the main enable when the required buses lack an enabled main CT.
			if (V0.Value && !IsEnabled ())
				V0.Reset (false, isResetEnable, errorList, resetList);

			for (int k = 0; k < BusCount; k++) {
				double Inom = mBusSectionList [k].CT_Primary.Value;
				for (int j = 0; j < LevelCount; j++) {
					// A pickup outside [V5min, V5max] resets to the rated current. For example,
					// with Inom 150, a value of 1 (below 2) becomes 150.
					if (V5 [k] [j].Value < V5min(Inom) || V5 [k] [j].Value > V5max(Inom))
						V5 [k] [j].Reset (Inom, isResetEnable, errorList, resetList);
				}
			}
		}

		public override bool IsEnabled()
		{
			// Fabt1/2 and Abt1/2 need buses 0 and 1, Fabt3 and Abt3 need buses 0 to 2, and any
			// other type needs all four.
			if (mFileData.IsFabt1 || mFileData.IsFabt2 || mFileData.IsAbt1 || mFileData.IsAbt2)
				return IsEnabledLevel (0) && IsEnabledLevel (1);
			else if (mFileData.IsFabt3 || mFileData.IsAbt3)
				return IsEnabledLevel (0) && IsEnabledLevel (1) && IsEnabledLevel (2);
			return IsEnabledLevel (0) && IsEnabledLevel (1) && IsEnabledLevel (2) && IsEnabledLevel (3);
		}

		public bool IsEnabledLevel(int bus)
		{
			// Unlike R50NF, only the main CT enable counts; the CT scheme and the zero-sequence CT
			// are not considered.
			return mBusSectionList [bus].CT_Enable.Value;
		}

		public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
		{
			// VR50F stored one level per bus. Its level-0 values are copied to every level j, and
			// to every bus k for the per-bus fields.
			if (mFileData.Config.Version < new System.Version (1, 13, 0)) {
				V0.Value = mFileData.Protections.VR50F.V0.Value;
				for (int j = 0; j < LevelCount; j++) {
					V1 [j].Value = mFileData.Protections.VR50F.V1 [0].Value;
					for (int k = 0; k < BusCount; k++) {
						V2 [k] [j].Value = mFileData.Protections.VR50F.V2 [k] [0].Value;
						V4 [k] [j].Value = mFileData.Protections.VR50F.V4 [k] [0].Value;
						V5 [k] [j].Value = mFileData.Protections.VR50F.V5 [k] [0].Value;
						V7 [k] [j].Value = mFileData.Protections.VR50F.V7 [k] [0].Value;
						V14 [k] [j].Value = mFileData.Protections.VR50F.V14 [k] [0].Value;
						V16 [k] [j].Value = mFileData.Protections.VR50F.V16 [k] [0].Value;
					}
				}
			}
		}
	}
}
