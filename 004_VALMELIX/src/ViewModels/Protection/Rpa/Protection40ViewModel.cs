/*
 * Builds the editing model for protection 40 from an R40 instance made by CopyTo. Parameters are
 * wrapped in ParamViewModel objects and arranged into several groups. Top-level entries come
 * first, then per-level voltage-circuit entries in SettingCtVtList. ActivateBoxList holds per-bus,
 * per-level action and voltage-source entries, and GroupBusList holds per-group, per-bus,
 * per-level thresholds. All wrappers are collected in mParameterListView and subscribed to
 * ParameterList_PropertyChanged, which recomputes displayed real values. Calculate derives
 * threshold values for the first two levels and writes them into every group and bus.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Controls.CustomControl;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection.Rpa
{
	public class Protection40ViewModel : ProtectionBaseViewModel
	{
		#region Поля
		/// <summary>
		/// Produced by CopyTo in the constructor; every wrapper built below reads its members.
		/// </summary>
		private readonly R40 mVG;
		/// <summary>
		/// Уставки цепей напряжения
		/// </summary>
		public List<LevelActivation> SettingCtVtList { get; set; }
		#endregion

		#region Методы
		/// <summary>
		/// Each group of wrappers goes into mParameterListView as soon as it is built, so the final
		/// InitParameterDictionary call covers all of them.
		/// </summary>
		protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
		{
			ParameterDictionary.Add(new ParamViewModel(mVG.V0) { IsEnabled = mVG.IsEnabled() }); // Ввод в работу
			ParameterDictionary.Add(new ParamViewModel(mVG.V16)); // Измеряемая мощность КЛ
			ParameterDictionary.Add(new ParamViewModel(mVG.V18)); // In линейного ТТ
			ParameterDictionary.Add(new ParamViewModel(mVG.V20)); // Значение установившегося тока КЗ
			ParameterDictionary.Add(new ParamViewModel(mVG.V21)); // платность сопротивления
			mParameterListView.AddRange(ParameterDictionary.Values);

			List<string> busNameList = new List<string>();
			for (int i = 0; i < mVG.BusCount; i += 1)
			{
				// With a single bus the name is null, so its box gets no title; with two buses the
				// names are "B1" and "B2".
				busNameList.Add(mVG.BusCount == 1 ? null : $"{"B".ToUpper()}{i + 1}");
			}

			SettingCtVtList = new List<LevelActivation>();
			for (int lv = 0; lv < mVG.LevelCount; lv++)
			{
				// Entries are appended in level order, so SettingCtVtList[lv] is the one just
				// added; there is one per level, shared by all buses.
				SettingCtVtList.Add(new LevelActivation(lv, mAppText.ProtectionLevelText));

				// Уставки цепей напряжения
				SettingCtVtList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V13[lv]) { Level = lv }); // UFPn
				// No Level is set here; the V23 branch of the handler uses only the value and the
				// current transformer data.
				SettingCtVtList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V23[lv])); // Порог повышения
				mParameterListView.AddRange(SettingCtVtList[lv].ParameterDictionary.Values);
			}

			// Инициализация массива вкладок для групп
			ActivateBoxList = new List<SettingBox>();
			for (int n = 0; n < mVG.BusCount; n += 1)
			{
				ActivateBoxList.Add(new SettingBox(busNameList[n], n, mVG.LevelCount, mAppText.ProtectionLevelText, true));
				for (int lv = 0; lv < mVG.LevelCount; lv++)
				{
					ActivateBoxList[n].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V1[n][lv])); // Действие на Q с
					ActivateBoxList[n].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V2[n][lv])); // Действие на апериодичесий Q
					// Visibility is fixed when the wrapper is created, from whether the first
					// LogicControl V1 value is nonzero.
					ActivateBoxList[n].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V27[n][lv]) { IsVisible = mFileData.LogicControl.V1[0].Value != 0 }); // Действие на N
					ActivateBoxList[n].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V30[n][lv]) { ItemsSource = mAppText.CommonData.LevelDirectionItemsSource }); // Направл. сраб. ступени

					// The selector carries Bus and Level. Its enablement requires both
					// IsEnabledLevelByBBVT(0) and IsEnabledLevelByCLVT(0) to be true.
					ActivateBoxList[n].LevelList[lv].ParameterDictionary.Add(
						new ParamViewModel(mVG.V14[n][lv])
						{
							Bus = n,
							Level = lv,
							IsEnabled = mVG.IsEnabledLevelByBBVT(0) && mVG.IsEnabledLevelByCLVT(0),
							ItemsSource = mAppText.CommonData.VoltageSourceItemsSource
						}); // Источник напряжения

					mParameterListView.AddRange(ActivateBoxList[n].LevelList[lv].ParameterDictionary.Values);
				}
			}

			// Инициализация массива групп-вкладок для групп
			GroupBusList = new List<List<SettingBox>>();
			// GroupBusList is indexed [group][bus], while the wrapped mVG arrays are indexed
			// [bus][level][group].
			for (int g = 0; g < mVG.GroupCount; g += 1) // Цикл группы
			{
				GroupBusList.Add(new List<SettingBox>());
				for (int n = 0; n < mVG.BusCount; n += 1) // Цикл секции
				{
					// A null single-bus name becomes an empty title here.
					GroupBusList[g].Add(new SettingBox(busNameList[n] ?? "", n, mVG.LevelCount, mAppText.ProtectionLevelText, true));
					for (int lv = 0; lv < mVG.LevelCount; lv++)
					{
						// Уставка срабатывания
						GroupBusList[g][n].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V3[n][lv][g])); // Первичное
						GroupBusList[g][n].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V5[n][lv][g])); // Вторичное
						GroupBusList[g][n].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V7[n][lv][g])); // В относительных
						GroupBusList[g][n].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V9[n][lv][g])); // В долях In ТН
						GroupBusList[g][n].LevelList[lv].ParameterDictionary.Add(new ParamViewModel(mVG.V11[n][lv][g])); // В процентах
						mParameterListView.AddRange(GroupBusList[g][n].LevelList[lv].ParameterDictionary.Values);
					}
				}
			}

			// Вывод уставок
			MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);

			// Подписка на событие Changed всех параметров
			InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
		}

		/// <summary>
		/// The real value is computed as value times GetVT_Coefficient_U1 for the entry's bus and
		/// that bus's source at its level. For example, 1.05 with a coefficient of 100 gives 105.
		/// </summary>
		private void UpdateV13(ParamViewModel item)
		{
			VoltageSourceEnum source = mVG.V14[item.Bus][item.Level].Value;
			double coef = GetVT_Coefficient_U1(item.Bus, source);
			item.RealValue = Math.Round((double)item.ValueObject * coef, 2);
		}

		public Protection40ViewModel(System.Windows.Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) :
			base(win, document, protectionCode)
		{
			var protection = mFileData.Protections.VR40;
			// Must be assigned before InitObject runs, since InitObject builds every wrapper from
			// it.
			mVG = protection.CopyTo(new R40(mFileData));

			// Отображение параметров
			InitObject(protection.ParameterList, mVG.ParameterList);

			// Выполнить отмену всех внесенных изменений
			CancelModel();

			// Инициализация вкладок выбора измерительных цепей напряжения
			InitVtsBox(false, false, null); // Буфер

			// Инициализация вкладок выбора измерительных трансформаторов тока
			InitCtsBox();

			// Установка поддерживаемых культур (языков)
			SetSupportedCulture();
		}

		/// <summary>
		/// uNomBr = V18² / (V16 × 1000). With V18 = 100 and V16 = 10, uNomBr is 1. Then V21 = 20
		/// gives r1_1 = r1_2 = 0.1 and z1_1 = 1.1, and V20 = 50 gives z1_2 = 0.6. A zero V16 yields
		/// infinite results rather than an exception.
		/// </summary>
		public void Calculate()
		{
			// конвертация первичного сопротивления и полной мощности КЛ в Омы вторичные и В-А вторичные
			double uNomBr = Math.Pow(mVG.V18.Value, 2) / (mVG.V16.Value * 1000);

			// расчет уставок
			double r1_1 = Math.Round((mVG.V21.Value / 200d) * uNomBr, 2);
			double z1_1 = Math.Round(((mVG.V21.Value / 200d) + 1) * uNomBr, 2);
			double r1_2 = Math.Round((mVG.V21.Value / 200d) * uNomBr, 2);
			double z1_2 = Math.Round(((mVG.V20.Value / 100d) + (mVG.V21.Value / 200d)) * uNomBr, 2);

			// вывод уставок в устройство
			for (int g = 0; g < mVG.GroupCount; g += 1)
			{
				// Only levels 0 and 1 are written, and each receives its V3 and V5 values in every
				// group and bus.
				for (int n = 0; n < mVG.BusCount; n += 1)
				{
					GroupBusList[g][n].LevelList[0].ParameterDictionary["V3"].ValueObject = r1_1;
					GroupBusList[g][n].LevelList[0].ParameterDictionary["V5"].ValueObject = z1_1;
					GroupBusList[g][n].LevelList[1].ParameterDictionary["V3"].ValueObject = r1_2;
					GroupBusList[g][n].LevelList[1].ParameterDictionary["V5"].ValueObject = z1_2;
				}
			}

			// The message is shown only after every group and bus has been written.
			MessageBox.Show(AppText.CalculationCompletedText, AppText.CaptionInformationMessageText, MessageBoxButton.OK,
				MessageBoxImage.Asterisk);
		}

		/// <summary>
		/// Handles only ValueObject changes from ParamViewModel senders and then always calls the
		/// base handler.
		/// </summary>
		protected override void ParameterList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Если событие у ViewModel, которое срабатывает при изменении ValueObject
			if (sender is ParamViewModel item)
			{
				if (e.PropertyName == "ValueObject")
				{
					if (item.Param.FieldName == "V14") // Источник напряжения
					{
						// Changing a bus's source refreshes the V13 entry for that level, which is
						// shared across buses.
						UpdateV13(SettingCtVtList[item.Level].ParameterDictionary["V13"]);
					}
					else if (item.Param.FieldName == "V13") // UFPn
					{
						// Same computation as UpdateV13.
						VoltageSourceEnum source = mVG.V14[item.Bus][item.Level].Value;
						double coef = GetVT_Coefficient_U1(item.Bus, source);
						item.RealValue = Math.Round((double)item.ValueObject * coef, 2);
					}
					else if (item.Param.FieldName == "V23") // Порог повышения
					{
						// The divisor comes from bus section 1 when IsRpa3 is set, otherwise from
						// section 0. For example, CT_Secondary 5 and a value of 120 give 6.
						double coef = mFileData.Settings.BusSectionList[mFileData.IsRpa3 ? 1 : 0].CT_Secondary.Value / 100.0;
						item.RealValue = Math.Round((double)item.ValueObject * coef, 2);
					}
				}
			}

			base.ParameterList_PropertyChanged(sender, e);
		}

		protected override void SetSupportedCulture()
		{
			WindowText = mAppText.ProtectionCaption40Text;

			// Labels exist only for groups 0 and 1.
			string[] groupTextList = new string[2] { mAppText.GroupAText, mAppText.GroupBText };

			for (int g = 0; g < mVG.GroupCount; g += 1)
			{
				// For example, when ActiveSettingsGroup is 1, group 1's label gets a space and
				// ActiveMarkText appended.
				GroupBusList[g][0].LevelList[0].GroupText =
					$"{groupTextList[g]}{(ActiveSettingsGroup == g ? $" {mAppText.ActiveMarkText}" : "")}";
				// Expanded for the active group, or for every group when ActiveSettingsGroup is
				// above 1.
				GroupBusList[g][0].LevelList[0].IsExpand = ActiveSettingsGroup == g || ActiveSettingsGroup > 1;
			}
		}
		#endregion
	}
}
