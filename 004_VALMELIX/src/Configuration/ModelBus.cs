/*
 * A line model with Code 1 that passes its caption, end points, option (default 1) and binding
 * mode (default None) straight to ModelLine.
 */
using System.Windows;

namespace VALMELIX.Configuration
{
    public class ModelBus : ModelLine
    {
        public override int Code => 1;

        public ModelBus(string caption, Point start, Point end, int option = 1, BindingModeEnum bindingMode = BindingModeEnum.None)
            : base(caption, start, end, option, bindingMode)
        { }
    }
}
