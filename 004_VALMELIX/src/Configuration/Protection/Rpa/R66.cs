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
    /// Bảo vệ giảm tần số.
    /// </summary>
    public class R66 : VariableGroup
    {
        /// <summary>
        /// Bảo vệ giảm tần số - Chế độ vận hành riêng của cấp bảo vệ.
        /// </summary>
        public List<ParamBool> V1;

        /// <summary>
        /// Bảo vệ giảm tần số - Thời gian duy trì chức năng chống nhiễu theo điện tích (giá trị được đặt tại phần tử 81).
        /// </summary>
        public List<ParamDouble> V7;

        /// <summary>
        /// Bảo vệ giảm tần số - Chế độ reset.
        /// </summary>
        public List<ParamEnum<ResetBlockEnum>> V10;

        /// <summary>
        /// Bảo vệ giảm tần số - Số lần liên tiếp nhau khi kiểm tra dòng vượt sai số (Signal DTI).
        /// </summary>
        public List<ParamDouble> V76;

        /// <summary>
        /// Bảo vệ giảm tần số - Số lần liên tiếp nhau khi kiểm tra tần số vượt sai số (Signal Df).
        /// </summary>
        public List<ParamDouble> V77;

        /// <summary>
        /// Bảo vệ giảm tần số - Áp dụng chức năng chống ảnh hưởng nhiễu điện tích khi chức năng CD chưa thực hiện được.
        /// </summary>
        public List<ParamBool> V78;

        /// <summary>
        /// Bảo vệ giảm tần số - Thời gian duy trì chức năng chống nhiễu theo điện tích (giá trị được đặt tại phần tử 49).
        /// </summary>
        public List<ParamDouble> V79;

        /// <summary>
        /// Hàm khởi tạo.
        /// </summary>
        public R66(FileData fileData) : base(
            fileData,
            Resources.R66,
            ProtectionEnum.P66,
            AutomaticTypeEnum.Rpa,
            Singleton.Instance.AppText.P66ShortText,
            fileNameWithPrefix: true)
        {
            V1 = new List<ParamBool>();
            V7 = new List<ParamDouble>();
            V10 = new List<ParamEnum<ResetBlockEnum>>();
            V76 = new List<ParamDouble>();
            V77 = new List<ParamDouble>();
            V78 = new List<ParamBool>();
            V79 = new List<ParamDouble>();

            for (int i = 0; i < LevelCount; i++)
            {
                V1.Add(new ParamBool(false));
                V7.Add(new ParamDouble(30 * 60 * 1000, 0, 24 * 60 * 60 * 1000, UnitEnum.Time)
                {
                    IsPrint = mFileData.IsRpa1 || mFileData.IsRpa3
                });
                V10.Add(new ParamEnum<ResetBlockEnum>(ResetBlockEnum.Manual)
                {
                    IsPrint = mFileData.IsRpa1 || mFileData.IsRpa3
                });
                V76.Add(new ParamDouble(2, 1, 100)
                {
                    IsPrint = mFileData.IsRpa1 || mFileData.IsRpa3
                });
                V77.Add(new ParamDouble(1, 1, 100)
                {
                    IsPrint = mFileData.IsRpa1 || mFileData.IsRpa3
                });
                V78.Add(new ParamBool(false)
                {
                    IsPrint = mFileData.IsRpa1 || mFileData.IsRpa3,
                    Title = mAppText.DCKeyControlText,
                });
                V79.Add(new ParamDouble(60 * 60 * 1000, 0, 24 * 60 * 60 * 1000, UnitEnum.Time)
                {
                    IsPrint = mFileData.IsRpa1 || mFileData.IsRpa3
                });
            }

            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        /// <summary>
        /// Thiết lập các dòng chữ hiển thị theo ngôn ngữ đang chọn.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            for (int i = 0; i < LevelCount; i++)
            {
                AddTis(string.Format(mAppText.TisNameTrip, TisName), 0, i + 1, 4, null, true, true);
            }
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
        }

        /// <summary>
        /// Kiểm tra cho phép sử dụng.
        /// </summary>
        public override bool IsEnabled()
        {
            return (mFileData.Protections.VR48_51LR != null)
                && mFileData.Protections.VR48_51LR.V0.Value
                && mFileData.Protections.VR48_51LR.V1[0][0].Value;
        }

        /// <summary>
        /// Kiểm tra cho phép sử dụng V77 - Số lần liên tiếp nhau khi kiểm tra tần số vượt sai số (Signal Df).
        /// </summary>
        public bool IsEnabledV77()
        {
            return (mFileData.Protections.VR49 != null)
                && mFileData.Protections.VR49.V1[0][2].Value;
        }

        /// <summary>
        /// Thiết lập giá trị cho các biến thay đổi qua từng phiên bản.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 30, 0))
            {
                V0.Value = mFileData.LogicControl.V32.Value;
                for (int i = 0; i < LevelCount; ++i)
                {
                    V1[i].Value = mFileData.LogicControl.V32.Value;
                    V7[i].Value = mFileData.LogicControl.V35.Value;
                    V10[i].Value = mFileData.LogicControl.V40.Value;
                    V76[i].Value = mFileData.LogicControl.V33.Value;
                    V77[i].Value = mFileData.LogicControl.V34.Value;
                    V78[i].Value = mFileData.LogicControl.V36.Value;
                    V79[i].Value = mFileData.LogicControl.V41.Value;
                }
            }
        }
    }
}
