/*
 * Records one property change on a canvas component so it can be applied and reverted by writing
 * the stored new or old value back. The property is looked up by name through reflection. Both
 * directions switch the component into silent mode around the write. Color values arrive as
 * integers and are turned into a color object before they are assigned. The undo-history label
 * names the property through a fixed table of display texts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using VALMELIX.CommonViewModels;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Helpers;
using SkiaSharp;
using SkiaSharp.Views.WPF;

namespace VALMELIX.Controls
{
    public class ChangeComponentPropertyCommand : IReversibleCommand
    {
        #region Private fields
        private readonly Component mComponent;
        private readonly PropertyInfo mPropertyInfo;
        private readonly object mOldValue;
        private readonly object mNewValue;

        private static readonly ApplicationTextViewModel mAppText = Singleton.Instance.AppText;

        /// <summary>
        /// Maps property names to display texts for the history label. The texts are read once,
        /// when the type is first used. A property missing from this table gets an empty label.
        /// </summary>
        private static readonly Dictionary<string, string> mPropNames = new Dictionary<string, string>
        {
            { "Caption", mAppText.MnemoNameText },
            { "BindingMode", mAppText.DisplayBindingText },
            { "Option", mAppText.MnemoOptionText },
            { "SelectedColor", mAppText.ColorText },
            { "Angle", mAppText.AngleText },
            { "Thickness", mAppText.MnemoThicknessText },
            { "Value", mAppText.ValueText },
            { "OpenedState", mAppText.MnemoOpenedStateText },
            { "ClosedState", mAppText.MnemoClosedStateText },
            { "TrolleyOperPos", mAppText.MnemoTrolleyOperPosText },
            { "TrolleyContrPos", mAppText.MnemoTrolleyContrPosText },
            { "State", mAppText.MnemoStateText }
        };
        #endregion

        #region Constructors
        public ChangeComponentPropertyCommand(Component component, string propertyName, object oldValue, object newValue)
        {
            // GetProperty searches the component's runtime type, so properties declared on derived
            // component classes are found. An unknown name fails here, when the command is built,
            // instead of later during undo or redo.
            mPropertyInfo = component.GetType().GetProperty(propertyName);
            if (mPropertyInfo == null)
            {
                throw new ArgumentException("Invalid property name: " + propertyName);
            }
            mComponent = component;
            mOldValue = oldValue;
            mNewValue = newValue;
        }
        #endregion

        #region Public methods
        public void Execute()
        {
            // Execute and UnExecute differ only in which stored value they write back.
            mComponent.SilentMode = true;
            // SelectedColor values are kept as a boxed int. The cast to int unboxes it, the cast
            // to uint keeps the same bits as an SKColor value, and ToColor converts that to the
            // WPF color type. For example, -1 becomes 0xFFFFFFFF.
            if (mPropertyInfo.Name == "SelectedColor")
                mPropertyInfo.SetValue(mComponent, new SKColor((uint)(int)mNewValue).ToColor());
            else
                mPropertyInfo.SetValue(mComponent, mNewValue);
            mComponent.SilentMode = false;
        }

        public void UnExecute()
        {
            mComponent.SilentMode = true;
            if (mPropertyInfo.Name == "SelectedColor")
                mPropertyInfo.SetValue(mComponent, new SKColor((uint)(int)mOldValue).ToColor());
            else
                mPropertyInfo.SetValue(mComponent, mOldValue);
            mComponent.SilentMode = false;
        }

        public override string ToString()
        {
            // The format text receives the property's display name first and the component's
            // caption second.
            if (mPropNames.ContainsKey(mPropertyInfo.Name))
                return string.Format(mAppText.ComponentPropertyChangedText, mPropNames[mPropertyInfo.Name], mComponent.Caption);
            else
                return string.Empty;
        }
        #endregion
    }
}
