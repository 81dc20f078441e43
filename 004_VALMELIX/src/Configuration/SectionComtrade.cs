using System;
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Параметры осциллографа (секция [Comtrade]).
    /// </summary>
    public class SectionComtrade : Section
    {
        public ParamInt Enable;
        public ParamInt Mode;
        public ParamInt MaxTime;
        public ParamDouble Before;
        public ParamDouble Event;
        public ParamDouble After;
        public ParamDouble BlockTime;
        public ParamDouble MaxOsc;

        #region Minmax methods

        public double BeforeMax(double @event, double after) { return MaxTime.Value - @event - after; }
        public double EventMax(double before, double after) { return MaxTime.Value - before - after; }
        public double AfterMax(double before, double @event) { return MaxTime.Value - before - @event; }

        #endregion

        public SectionComtrade(FileData fileData) : base(fileData, "Comtrade")
        {
            //Значения по умолчанию
            var bf_default = 1000.0;
            var ev_default = 5000.0;
            var af_default = 500.0;

            Enable = new ParamInt(1, 0, 1);
            Mode = new ParamInt(0, 0, 1);
            MaxTime = new ParamInt(30000, 10000, 30000, UnitEnum.Time);
            Before = new ParamDouble(bf_default, 100, BeforeMax(ev_default, af_default), UnitEnum.Time);
            Event = new ParamDouble(ev_default, 500, EventMax(bf_default, af_default), UnitEnum.Time);
            After = new ParamDouble(af_default, 500, AfterMax(bf_default, ev_default), UnitEnum.Time);
            BlockTime = new ParamDouble(300000, 30000, 300000, UnitEnum.Time);
            MaxOsc = new ParamDouble(100, 1, 100);

            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void UpdateMinMaxValues()
        {
            Before.ValueMax = BeforeMax(Event.Value, After.Value);
            Event.ValueMax = EventMax(Before.Value, After.Value);
            After.ValueMax = AfterMax(Before.Value, Event.Value);
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                if (!sectionData.Keys.ContainsKey("BlockTime")) BlockTime.Value = 300000;
                if (!sectionData.Keys.ContainsKey("MaxTime")) MaxTime.Value = 30000;
                if (!sectionData.Keys.ContainsKey("MaxOsc")) MaxOsc.Value = 100;
            }
        }
    }
}
