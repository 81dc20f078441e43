/*
 * Shows arbitrary content in the adorner layer over an element. The adorner's only visual child is
 * one ContentPresenter, and the adorner takes that presenter's desired size. It places the
 * presenter at the top of the adorned element, pulled left from its right edge.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace VALMELIX.Controls.CustomControl
{
    public class PopupAdorner : Adorner
    {
        private readonly VisualCollection mVisuals;
        private readonly ContentPresenter mContentPresenter = new ContentPresenter();

        public PopupAdorner(UIElement adornedElement) : base(adornedElement)
        {
            // Adding the presenter to a VisualCollection owned by this adorner makes it a visual
            // child, which GetVisualChild and VisualChildrenCount expose for rendering.
            mVisuals = new VisualCollection(this) { mContentPresenter };
        }

        protected override Size MeasureOverride(Size constraint)
        {
            mContentPresenter.Measure(constraint);
            return mContentPresenter.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (AdornedElement is FrameworkElement adornedElement)
            {
                // Example: an adorned width of 800 and a final width of 200 give x = 800 - 200 -
                // 190 = 410, and narrower elements give a negative x.
                double right = adornedElement.ActualWidth - finalSize.Width - 190;
                mContentPresenter.Arrange(new Rect(right, 0, finalSize.Width, finalSize.Height));
            }
            return mContentPresenter.RenderSize;
        }
        protected override Visual GetVisualChild(int index)
        {
            return mVisuals[index];
        }
        protected override int VisualChildrenCount => mVisuals.Count;
        public object Content
        {
            get => mContentPresenter.Content;
            set => mContentPresenter.Content = value;
        }
    }
}
