namespace VALMELIX.Helpers
{
    public class EstimatedVoltages
    {
        // Các thuộc tính lưu trữ giá trị điện áp
        public string Ua { get; set; }
        public string Ub { get; set; }
        public string Uc { get; set; }
        public string Uab { get; set; }
        public string Ubc { get; set; }
        public string Uca { get; set; }
        public string U1 { get; set; }
        public string U2 { get; set; }
        public string U0 { get; set; }

        // Các thuộc tính lưu trữ giá trị góc pha
        public string UaAngle { get; set; }
        public string UbAngle { get; set; }
        public string UcAngle { get; set; }
        public string UabAngle { get; set; }
        public string UbcAngle { get; set; }
        public string UcaAngle { get; set; }
        public string U1Angle { get; set; }
        public string U2Angle { get; set; }
        public string U0Angle { get; set; }
    }
}
