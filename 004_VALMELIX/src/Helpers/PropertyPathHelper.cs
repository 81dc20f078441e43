/*
 * Reads a value from an object through a property path string: a one-time WPF binding from the
 * object to a private dependency object is set up, and the bound value is then read back.
 */
using System.Windows;
using System.Windows.Data;

namespace VALMELIX.Helpers
{
    public static class PropertyPathHelper
    {
        private static readonly Dummy mDummy = new Dummy();
        public static object GetValue(object obj, string propertyPath)
        {
            Binding b = new Binding(propertyPath);
            b.Mode = BindingMode.OneTime;
            b.Source = obj;
            // Each call replaces the previous binding on the one shared instance.
            BindingOperations.SetBinding(mDummy, Dummy.ValueProperty, b);
            return mDummy.GetValue(Dummy.ValueProperty);
        }
        private class Dummy : DependencyObject
        {
            public static readonly DependencyProperty ValueProperty =
                 DependencyProperty.Register("Value", typeof(object), typeof(Dummy), new UIPropertyMetadata(null));
        }
    }
}
