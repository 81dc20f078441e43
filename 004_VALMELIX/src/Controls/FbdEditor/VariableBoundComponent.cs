using SkiaSharp;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;

namespace VALMELIX.Controls.FbdEditor
{
	/// <summary>
	/// Блок, привязанный к переменной конфигурации (логический вход/выход).
	/// </summary>
	public abstract class VariableBoundComponent : Component
	{
		private string mVariableName = string.Empty;

		public static ApplicationTextViewModel AppText => Singleton.Instance.AppText;

		public string VariableName
		{
			get
			{
				return mVariableName;
			}
			set
			{
				if (Set(ref mVariableName, value, "VariableName"))
				{
					ValidateElement(value, "VariableName");
					RaisePropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// Проверка имени переменной анализатором открытой конфигурации
		/// </summary>
		private protected void ValidateElement(string value, string propertyName)
		{
			var analyzer = Singleton.Instance.ActiveDocument?.FileData?.SyntaxAnalyzer;
			bool isValid = !string.IsNullOrWhiteSpace(value)
				&& value.IndexOf(' ') < 0
				&& (analyzer == null || analyzer.VariableIsExist(value));
			SetError(propertyName, isValid ? null : AppText?.InvalidValueText ?? propertyName);
		}
	}
}
