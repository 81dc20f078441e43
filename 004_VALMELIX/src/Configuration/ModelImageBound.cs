/*
 * An image model that also carries a binding mode. It includes the binding mode in equality checks
 * and writes it into a fixed fourteen-field semicolon-separated record.
 */
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public abstract class ModelImageBound : ModelImage
    {
        public BindingModeEnum BindingMode;

        public ModelImageBound(string caption, int x, int y, int angle, int option, BindingModeEnum bindingMode)
            : base(caption, x, y, angle, option)
        {
            BindingMode = bindingMode;
        }

        public override bool Is(object obj)
        {
            ModelImageBound element = obj as ModelImageBound;

            // The "as" cast yields null for any other type, so a non-ModelImageBound object
            // compares false before base.Is is reached.
            return element != null && base.Is(obj) && BindingMode == element.BindingMode;
        }

        public override string ToString() //Код; Надпись; X; Y; Угол; Фаза; Опция; Привязка; + зарезервированные поля
        {
            // The binding mode is written as its integer value, while the sixth slot and every
            // slot after the binding are filled with the MISS_INT and MISS_ELEMENT constants.
            return Code + "; " +
                Utils.Shielding(Caption) + "; " +
                X + "; " +
                Y + "; " +
                Angle + "; " +
                MISS_INT + "; " +
                Option + "; " +
                (int)BindingMode + "; " +
                MISS_INT + "; " +
                MISS_INT + "; " +
                MISS_ELEMENT + "; " +
                MISS_ELEMENT + "; " +
                MISS_ELEMENT + "; " +
                MISS_ELEMENT;
        }
    }
}
