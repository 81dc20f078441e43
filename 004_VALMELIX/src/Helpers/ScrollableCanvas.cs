/*
 * A Canvas that reports a desired size covering its children, so parents that lay out by desired
 * size see the content's extent.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Helpers
{
    public class ScrollableCanvas : Canvas
    {
        static ScrollableCanvas()
        {
            // Points the default style lookup at this type rather than at Canvas.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ScrollableCanvas), new FrameworkPropertyMetadata(typeof(ScrollableCanvas)));
        }

        protected override Size MeasureOverride(Size constraint)
        {
            Double y = 0;
            Double x = 0;
            foreach (Object child in Children)
            {
                FrameworkElement elemChild = child as FrameworkElement;
                if (elemChild != null)
                {
                    elemChild.Measure(constraint);

                    // Each child's far edge is its Top or Left plus its measured size, with an
                    // unset (NaN) Top or Left counted as 0; e.g. Top 50 and height 100 give 150.
                    y = Math.Max(y, ((GetTop(elemChild).Equals(Double.NaN)) ? 0 : GetTop(elemChild)) + elemChild.DesiredSize.Height);
                    x = Math.Max(x, ((GetLeft(elemChild).Equals(Double.NaN)) ? 0 : GetLeft(elemChild)) + elemChild.DesiredSize.Width);
                }
            }

            return new Size(x, y);
        }
    }
}
