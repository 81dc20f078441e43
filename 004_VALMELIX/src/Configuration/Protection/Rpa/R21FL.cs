using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows;

namespace VALMELIX.Configuration.Protection.Rpa
{
    /// <summary>
    /// Điện kháng có hướng đường dây.
    /// </summary>
    public class R21FL : VariableGroup
    {
        /// <summary>
        /// Phần tử điện kháng đường dây - Thời gian duy trì tín hiệu điện kháng thuận nhỏ nhất.
        /// </summary>
        public ParamDouble V7;

        /// <summary>
        /// Phần tử điện kháng đường dây - Thời gian cắt, trì hoãn của phần tử điện kháng đường dây tương ứng với từng vùng điện kháng.
        /// </summary>
        public List<List<ParamDouble>> V3 = new List<List<ParamDouble>>();

        /// <summary>
        /// Phần tử điện kháng đường dây - Giá trị đặt cơ bản của Đk vùng I.
        /// </summary>
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();

        /// <summary>
        /// Phần tử điện kháng đường dây - Chế độ vận hành.
        /// </summary>
        public ParamEnum<OperationMode21FLEnum> V10;

        /// <summary>
        /// Phần tử 21 - Phần tử loại trừ khi mất nguồn BU (có kiểm tra dùng điện kháng vùng I).
        /// </summary>
        public ParamBool V12;

        /// <summary>
        /// Số đoạn đường dây.
        /// </summary>
        public ParamEnum<NumberOfLineSectionsEnum> V13;

        /// <summary>
        /// Phần tử 21 - Chọn sơ đồ nối BI & BU trong điện kháng.
        /// </summary>
        public ParamEnum<VoltageSourceEnum> V14;

        /// <summary>
        /// Phần tử 21FL - Thời gian giám sát của chức năng tự động chuyển đổi vùng điện kháng mặc định 1 phần tử điện kháng đường dây đoạn thứ 1.
        /// </summary>
        public List<List<ParamDouble>> V9 = new List<List<ParamDouble>>();

        /// <summary>
        /// Phần tử điện kháng d/d - Phần tử điện kháng đường dây đoạn thứ nhất - số vùng Đk thuận.
        /// </summary>
        public ParamInt V69_1;

        /// <summary>
        /// Phần tử điện kháng d/d - Phần tử điện kháng đường dây đoạn thứ hai - số vùng Đk thuận.
        /// </summary>
        public ParamInt V69_2;
        /// <summary>
        /// Phần tử điện kháng d/d - Phần tử điện kháng đường dây đoạn thứ ba - số vùng Đk thuận
        /// </summary>
        public ParamInt V69_3;

        /// <summary>
        /// Phần tử điện kháng d/d - Phần tử điện kháng đường dây đoạn thứ nhất - số vùng Đk nghịch.
        /// </summary>
        public ParamInt V70_1;

        /// <summary>
        /// Phần tử điện kháng d/d - Phần tử điện kháng đường dây đoạn thứ hai - số vùng Đk nghịch.
        /// </summary>
        public ParamInt V70_2;

        /// <summary>
        /// Phần tử điện kháng d/d - Phần tử điện kháng đường dây đoạn thứ ba - số vùng Đk nghịch.
        /// </summary>
        public ParamInt V70_3;

        /// <summary>
        /// Phần tử điện kháng d/d - Phần tử điện kháng đường dây đoạn thứ nhất - số vùng Đk vòng.
        /// </summary>
        public ParamInt V72_1;

        /// <summary>
        /// Phần tử điện kháng d/d - Phần tử điện kháng đường dây đoạn thứ hai - số vùng Đk vòng.
        /// </summary>
        public ParamInt V72_2;

        /// <summary>
        /// Danh sách các bảo vệ con.
        /// </summary>
        public List<VariableGroup> ProtectionList = new List<VariableGroup>();

        /// <summary>
        /// Hàm khởi tạo.
        /// </summary>
        public R21FL(FileData fileData) : base(
            fileData,
            Resources.R21FL,
            ProtectionEnum.P21FL,
            AutomaticTypeEnum.Rpa,
            Singleton.Instance.AppText.P21FLShortText,
            fileNameWithPrefix: true)
        {
            V7 = new ParamDouble(10, 0, 1000, UnitEnum.Time);
            V10 = new ParamEnum<OperationMode21FLEnum>(OperationMode21FLEnum.ByOperationWithSwitchControl)
            {
                Title = mAppText.OperationModeText,
            };
            V12 = new ParamBool(false);
            V13 = new ParamEnum<NumberOfLineSectionsEnum>(NumberOfLineSectionsEnum.OneSection)
            {
                Title = mAppText.NumberOfLineSectionsText,
            };
            V14 = new ParamEnum<VoltageSourceEnum>((VoltageSourceEnum)(mFileData.Settings.BusSectionList[0].BBVT_Enable.Value ? 0 : 1))
            {
                Title = mAppText.SelectVtText,
            };

            V69_1 = new ParamInt(0, 0, 1);
            V69_2 = new ParamInt(0, 0, 1);
            V69_3 = new ParamInt(0, 0, 1);
            V70_1 = new ParamInt(0, 0, 1);
            V70_2 = new ParamInt(0, 0, 1);
            V70_3 = new ParamInt(0, 0, 1);
            V72_1 = new ParamInt(0, 0, 1);
            V72_2 = new ParamInt(0, 0, 1);

            for (int i = 0; i < BusCount; i++)
            {
                V3.Add(new List<ParamDouble>());
                V5.Add(new List<ParamDouble>());
                V9.Add(new List<ParamDouble>());

                for (int j = 0; j < LevelCount; j++)
                {
                    V3[i].Add(new ParamDouble(j == 0 ? 0.099 : 0, 0, 100, UnitEnum.None, 0.001));
                    V5[i].Add(new ParamDouble(j == 0 ? 0.72 : 0, 0, 100, UnitEnum.None, 0.001));
                    V9[i].Add(new ParamDouble(j == 0 ? 10 : 0, 0, 1000, UnitEnum.None, 0.001));
                }
            }

            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), 0, 0, 113);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, ""), 0, 0, 1);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 3, ""), 0, 0, 2);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "AB"), 0, 0, 7);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "BC"), 0, 0, 8);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "CA"), 0, 0, 9);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "50/51 AB"), 0, 0, 11);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "67 AB"), 0, 0, 21);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "21 AB"), 0, 0, 31);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "50/51 BC"), 0, 0, 12);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "67 BC"), 0, 0, 22);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "21 BC"), 0, 0, 32);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "50/51 CA"), 0, 0, 13);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "67 CA"), 0, 0, 23);
            AddTis(string.Format(mAppText.TisNameShortCircuit, 2, "21 CA"), 0, 0, 33);
            AddTis(string.Format(mAppText.TisNameStart2Phase, "50/51"), 0, 0, 14, null, false, true);
            AddTis(string.Format(mAppText.TisNameStart2Phase, "67"), 0, 0, 24, null, false, true);
            AddTis(string.Format(mAppText.TisNameStart2Phase, "21"), 0, 0, 34, null, false, true);
            AddTis(string.Format(mAppText.TisNameStart3Phase, "50/51"), 0, 0, 15, null, false, true);
            AddTis(string.Format(mAppText.TisNameStart3Phase, "67"), 0, 0, 25, null, false, true);
            AddTis(string.Format(mAppText.TisNameStart3Phase, "21"), 0, 0, 35, null, false, true);
            AddTis(string.Format(mAppText.TisNameStart21FL, 2), 0, 0, 3, null, false, true);
            AddTis(string.Format(mAppText.TisNameStart21FL, 3), 0, 0, 4, null, false, true);
            AddTis(string.Format(mAppText.TisNameTrip21FL, 2, ""), 0, 0, 5);
            AddTis(string.Format(mAppText.TisNameTrip21FL, 3, ""), 0, 0, 6, null, true, true, true);
            AddTis(string.Format(mAppText.TisNameTrip21FL, 2, "AB"), 0, 0, 38, null, true, true, true);
            AddTis(string.Format(mAppText.TisNameTrip21FL, 2, "BC"), 0, 0, 39, null, true, true, true);
            AddTis(string.Format(mAppText.TisNameTrip21FL, 2, "CA"), 0, 0, 40, null, true, true, true);
            AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), 0, 0, 27);
        }

        /// <summary>
        /// Kiểm tra lựa chọn các biến phụ thuộc.
        /// </summary>
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value)
            {
                if (!IsEnabled())
                {
                    V0.Reset(false, isResetEnable, errorList, resetList);
                }
            }

            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    ValidateVoltageSource(V14, IsEnabledLevelByBBVT(0), IsEnabledLevelByCLVT(0), isResetEnable, errorList, resetList);
                }
            }

            if (mFileData.IsRpa1)
            {
                int index = 0;

                foreach (VariableGroup item in ProtectionList)
                {
                    List<bool> levelList = item.GetCheckedLevelsList();
                    for (int i = 0; i < item.LevelCount; ++i)
                    {
                        bool isChecked = levelList[i];
                        ParamInt variable;

                        if (index < 3)
                        {
                            variable = (ParamInt)typeof(R21FL).GetField("V70_" + (index + 1)).GetValue(this);
                        }
                        else if (index < 5)
                        {
                            variable = (ParamInt)typeof(R21FL).GetField("V72_" + (index - 2)).GetValue(this);
                        }
                        else
                        {
                            variable = (ParamInt)typeof(R21FL).GetField("V69_" + (index - 4)).GetValue(this);
                        }

                        if ((variable.Value > 0) && !isChecked)
                        {
                            variable.Reset(0, isResetEnable, errorList, resetList, mAppText.StateText);
                        }

                        index++;
                    }
                }
            }
        }

        /// <summary>
        /// Kiểm tra cho phép sử dụng.
        /// </summary>
        public override bool IsEnabled()
        {
            return IsEnabledLevel(0);
        }

        /// <summary>
        /// Kiểm tra cho phép sử dụng bảo vệ mức logic.
        /// </summary>
        /// <param name="bus">Phân đoạn thanh cái</param>
        public bool IsEnabledLevel(int bus)
        {
            return mBusSectionList[bus].CT_Enable.Value && (IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus));
        }

        /// <summary>
        /// Kiểm tra cho phép sử dụng bảo vệ mức logic sử dụng BBVT.
        /// </summary>
        public bool IsEnabledLevelByBBVT(int bus)
        {
            return mBusSectionList[bus].BBVT_Enable.Value && (mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul);
        }

        /// <summary>
        /// Kiểm tra cho phép sử dụng bảo vệ mức logic sử dụng CLVT.
        /// </summary>
        public bool IsEnabledLevelByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Enable.Value && (mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul);
        }

        /// <summary>
        /// Thiết lập giá trị cho các biến thay đổi qua từng phiên bản.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            //1.13.0: Đổi V14 "Chọn sơ đồ nối BI và BU trong điện kháng"
            if (mFileData.Config.Version < new Version(1, 13, 0))
            {
                ValidateVoltageSource(V14, IsEnabledLevelByBBVT(0), IsEnabledLevelByCLVT(0), true, errorList, null);
            }
        }
    }
}
