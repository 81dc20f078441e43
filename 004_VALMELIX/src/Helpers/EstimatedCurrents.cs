/*
 * Holds estimated current magnitudes and their phase angles as plain strings, with no parsing,
 * validation or computation, so callers must format and read each value themselves.
 */
namespace VALMELIX.Helpers
{
    public class EstimatedCurrents
    {
        public string Ia { get; set; }
        public string Ib { get; set; }
        public string Ic { get; set; }
        public string In { get; set; }
        public string I0 { get; set; }
        public string I1 { get; set; }
        public string I2 { get; set; }
        public string Ih2 { get; set; }
  
        /// <summary>
        /// Each angle pairs with a magnitude above, except Ih2, which has no angle property.
        /// </summary>
        public string IaAngle { get; set; }
        public string IbAngle { get; set; }
        public string IcAngle { get; set; }
        public string InAngle { get; set; }
        public string I0Angle { get; set; }
        public string I1Angle { get; set; }
        public string I2Angle { get; set; }
    }
}
