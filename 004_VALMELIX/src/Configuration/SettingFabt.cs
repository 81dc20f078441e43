/*
 * Defines the FABT configuration section, made of shared parameters and lists that hold one
 * parameter per bus; the bus count comes from the application and scheme type. The constructor
 * creates every parameter with its default value and key, then InitVariables appends them to
 * ParameterList in a fixed order. UpdateMinMaxValues ties the upper limits of V18 and V26 to V6 on
 * the same bus. ValidateDependentVariables turns V5 and V22 off when other sections no longer
 * allow them. Legacy adjusts values loaded from files older than version 1.1.0.
 */
using VALMELIX.CommonViewModels;
using IniParser.Model;
using System;
using VALMELIX.Helpers;
using System.Collections.Generic;

namespace VALMELIX.Configuration
{
	public class SettingFabt : Section
	{
		public List<ValueParamsDouble> V1 = new List<ValueParamsDouble>();
		public List<ValueParamsDouble> V3 = new List<ValueParamsDouble>();
		public ValueParamsBool V5;
		public List<ValueParamsDouble> V6 = new List<ValueParamsDouble>();
		public List<ValueParamsDouble> V8 = new List<ValueParamsDouble>();
		public List<ValueParamsDouble> V10 = new List<ValueParamsDouble>();
		public List<ValueParamsDouble> V12 = new List<ValueParamsDouble>();
		public List<ValueParamsDouble> V14 = new List<ValueParamsDouble>();
		public ValueParamsBool V15;
		public List<ValueParamsDouble> V16 = new List<ValueParamsDouble>();
		public List<ValueParamsDouble> V18 = new List<ValueParamsDouble>();
		public ValueParamsBool V22;
		public ValueParamsBool V23;
		public ValueParamsDouble V24;
		public List<ValueParamsDouble> V26 = new List<ValueParamsDouble>();
		public ValueParamsBool V28;
		public ValueParamsBool V29;
		public ValueParamsDouble V30;
		public ValueParamsDouble V31;

		/// <summary>
		/// Length of every per-bus list; all loops index the lists up to this count.
		/// </summary>
		public int BusCount;
		public string AnsiCode;

		public SettingFabt(ApplicationTextViewModel applicationText, FileData fileData) : base(applicationText, fileData, "FABT")
		{
			// Read after the base constructor has run, so the application and scheme type fields
			// are used as the base left them.
			BusCount = ConfigurationUtils.GetBusCount(mApplicationType, mSchemeType);
			AnsiCode = "FABT";
			// Shared parameters use bus index 0 in their key, for example "FABT_0_1_5".
			V5 = new ValueParamsBool(false, AnsiCode + "_0_1_5");
			V15 = new ValueParamsBool(false, AnsiCode + "_0_1_15");
			V22 = new ValueParamsBool(false, AnsiCode + "_0_1_22");
			V23 = new ValueParamsBool(false, AnsiCode + "_0_1_23");
			V24 = new ValueParamsDouble(3000, 0, 100000, UnitEnum.Time, 1, AnsiCode + "_0_1_24");
			V28 = new ValueParamsBool(false, AnsiCode + "_0_1_28");
			V29 = new ValueParamsBool(true, AnsiCode + "_0_1_29");
			V30 = new ValueParamsDouble(5, 0, 1000, UnitEnum.Time, 1, AnsiCode + "_0_1_30");
			V31 = new ValueParamsDouble(200, 0, 1000, UnitEnum.Time, 1, AnsiCode + "_0_1_31");

			// Per-bus keys use the 1-based bus number, so with BusCount 2 the V1 keys are
			// "FABT_1_1_1" and "FABT_2_1_1".
			for (int i = 0; i < BusCount; i++)
			{
				V1.Add(new ValueParamsDouble(0, 0, 100000, UnitEnum.Time, 1, AnsiCode + "_" + (i + 1) + "_1_1"));
			}

			for (int i = 0; i < BusCount; i++)
			{
				V3.Add(new ValueParamsDouble(0, 0, 100000, UnitEnum.Time, 1, AnsiCode + "_" + (i + 1) + "_1_3"));
			}

			for (int i = 0; i < BusCount; i++)
			{
				V6.Add(new ValueParamsDouble(200, 0, 100000, UnitEnum.Time, 1, AnsiCode + "_" + (i + 1) + "_1_6"));
			}

			for (int i = 0; i < BusCount; i++)
			{
				V8.Add(new ValueParamsDouble(0, 0, 100000, UnitEnum.Time, 1, AnsiCode + "_" + (i + 1) + "_1_8"));
			}

			for (int i = 0; i < BusCount; i++)
			{
				V10.Add(new ValueParamsDouble(0, 0, 100000, UnitEnum.Time, 1, AnsiCode + "_" + (i + 1) + "_1_10"));
			}

			for (int i = 0; i < BusCount; i++)
			{
				V12.Add(new ValueParamsDouble(0, 0, 100000, UnitEnum.Time, 1, AnsiCode + "_" + (i + 1) + "_1_12"));
			}

			for (int i = 0; i < BusCount; i++)
			{
				V14.Add(new ValueParamsDouble(5, 0, 1000, UnitEnum.Time, 1, AnsiCode + "_" + (i + 1) + "_1_14"));
			}

			for (int i = 0; i < BusCount; i++)
			{
				V16.Add(new ValueParamsDouble(1100, 0, 100000, UnitEnum.Time, 1, AnsiCode + "_" + (i + 1) + "_1_16"));
			}

			for (int i = 0; i < BusCount; i++)
			{
				V18.Add(new ValueParamsDouble(150, 0, 100000, UnitEnum.Time, 1, AnsiCode + "_" + (i + 1) + "_1_18"));
			}

			for (int i = 0; i < BusCount; i++)
			{
				V26.Add(new ValueParamsDouble(150, 0, 100000, UnitEnum.Time, 1, AnsiCode + "_" + (i + 1) + "_1_26"));
			}

			// Must run last, since it reads every list and field filled above; calling it earlier
			// would index empty lists or add null entries.
			InitVariables();
		}

		/// <summary>
		/// Intentionally empty, because this section builds no culture-dependent text.
		/// </summary>
		protected override void SetSupportedCulture()
		{
		}

		/// <summary>
		/// The order of the calls sets the order in ParameterList: each parameter number forms a
		/// group, in bus order. With BusCount 2 the list starts V1[0], V1[1], V3[0], V3[1], V5,
		/// V6[0].
		/// </summary>
		public override void InitVariables()
		{
			for (int i = 0; i < BusCount; i++)
			{
				ParameterList.Add(V1[i]);
			}
			for (int i = 0; i < BusCount; i++)
			{
				ParameterList.Add(V3[i]);
			}
			ParameterList.Add(V5);
			for (int i = 0; i < BusCount; i++)
			{
				ParameterList.Add(V6[i]);
			}
			for (int i = 0; i < BusCount; i++)
			{
				ParameterList.Add(V8[i]);
			}
			for (int i = 0; i < BusCount; i++)
			{
				ParameterList.Add(V10[i]);
			}
			for (int i = 0; i < BusCount; i++)
			{
				ParameterList.Add(V12[i]);
			}
			for (int i = 0; i < BusCount; i++)
			{
				ParameterList.Add(V14[i]);
			}
			ParameterList.Add(V15);
			for (int i = 0; i < BusCount; i++)
			{
				ParameterList.Add(V16[i]);
			}
			for (int i = 0; i < BusCount; i++)
			{
				ParameterList.Add(V18[i]);
			}
			ParameterList.Add(V22);
			ParameterList.Add(V23);
			ParameterList.Add(V24);
			for (int i = 0; i < BusCount; i++)
			{
				ParameterList.Add(V26[i]);
			}
			ParameterList.Add(V28);
			ParameterList.Add(V29);
			ParameterList.Add(V30);
			// V31 is listed only for Option2, although it is always constructed and Legacy still
			// sets it.
			if (mSchemeType == SchemeTypeEnum.Option2)
			{
				ParameterList.Add(V31);
			}
		}

		/// <summary>
		/// Only the upper limits change, not the current values. For example, V6[0] = 200 caps
		/// V18[0] and V26[0] at 200.
		/// </summary>
		public override void UpdateMinMaxValues()
		{
			for (int i = 0; i < BusCount; i++)
			{
				V18[i].ValueMax = V6[i].Value;
				V26[i].ValueMax = V6[i].Value;
			}
		}

		/// <summary>
		/// A flag is only changed from true to false, and only when its enabling condition fails.
		/// The reset flag, the two lists and the message text are passed through to ResetVariable.
		/// </summary>
		public override void ValidateDependentVariables(bool IsResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
		{
			if (V5.Value && !V5IsEnable())
			{
				V5.ResetVariable(false, IsResetEnable, errorList, resetList, mApplicationText.SyncCheckFabtText, null);
			}

			if (V22.Value && !V22IsEnable())
			{
				V22.ResetVariable(false, IsResetEnable, errorList, resetList, mApplicationText.BanFabtTo3U0Text, null);
			}
		}

		public bool V5IsEnable()
		{
			// The null check short-circuits, so VR25F's fields are read only when that section
			// exists.
			return mFileData.Protections.VR25F != null && mFileData.Protections.VR25F.V0.Value && mFileData.Protections.VR25F.V1[0].Value && !mFileData.LogicControl.V31.Value;
		}

		public bool V22IsEnable()
		{
			return mFileData.Protections.VR59NF != null && mFileData.Protections.VR59NF.V0.Value && mFileData.Protections.VR59NF.V1[0].Value;
		}

		public override void Legacy(IniData iniData, SectionData sectionData)
		{
			// A file older than 1.0.0 also meets the 1.1.0 condition below, so it passes through
			// both blocks.
			if (mFileData.Version < new Version(1, 0, 0))
			{
				for (int i = 0; i < BusCount; i++)
				{
					// Clamps V18 to V6: with V6 = 200 and V18 = 300, V18 becomes 200.
					V18[i].Value = Math.Min(V6[i].Value, V18[i].Value);
				}
				// Runs only when none of these three keys is in the section; only the keys for
				// buses 1 and 2 are checked.
				if (!sectionData.Keys.ContainsKey("FABT_1_1_26") && !sectionData.Keys.ContainsKey("FABT_2_1_26") && !sectionData.Keys.ContainsKey("FABT_0_1_28"))
				{
					for (int i = 0; i < BusCount; i++)
					{
						// With V6 = 100 this gives 100; with V6 = 200 it gives 150.
						V26[i].Value = Math.Min(V6[i].Value, 150);
					}
					V28.Value = false;
				}
			}

			if (mFileData.Version < new Version(1, 1, 0))
			{
				// V29 is forced to false, unlike its constructor default of true; V30 and V31 get
				// their constructor defaults.
				V29.Value = false;
				V30.Value = 5;
				V31.Value = 200;
			}
		}
	}

}
