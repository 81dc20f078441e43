/*
 * Defines the "Comtrade" section, whose eight recording parameters are built in the constructor
 * and registered in ParameterList. The bounds of Before, Event and After are tied to MaxTime so
 * that their sum can fit in it. UpdateMinMaxValues recomputes each of those bounds from the
 * current values of the other two. Legacy fills three keys that are missing from files older than
 * 1.0.0.
 */
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using System;

namespace VALMELIX.Configuration
{
    public class Comtrade : Section
    {
        public ValueParamsInt Enable;
        public ValueParamsInt Mode;
        public ValueParamsInt MaxTime;
        public ValueParamsDouble Before;      
        public ValueParamsDouble After;   
        public ValueParamsDouble Event;      
        
        public ValueParamsDouble BlockTime;   
        public ValueParamsDouble MaxOsc;
        #region Minmax methods
        /// <summary>
        /// Each bound is MaxTime minus the other two durations; with the defaults, Before gets
        /// 30000 − 5000 − 500 = 24500.
        /// </summary>
        public double BeforeMax(double @event, double after) { return MaxTime.Value - @event - after; }
        public double EventMax(double before, double after) { return MaxTime.Value - before - after; }
        public double AfterMax(double before, double @event) { return MaxTime.Value - before - @event; }
        #endregion
        public Comtrade(ApplicationTextViewModel applicationText, FileData fileData) : base(applicationText, fileData, "Comtrade")
        {
            //Значения по умолчанию
            var bf_default = 1000.0;
            var ev_default = 5000.0;
            var af_default = 500.0;
            //Конструктор
            Enable = new ValueParamsInt(1, 0, 1, UnitEnum.None, step: 1, "Enable");
            Mode = new ValueParamsInt(0, 0, 1, UnitEnum.None, step: 1, "Mode");
            // MaxTime has to be created before Before, Event and After, because their bound
            // methods read MaxTime.Value.
            MaxTime = new ValueParamsInt(30000, 10000, 30000, UnitEnum.Time, step: 1, "MaxTime");
            Before = new ValueParamsDouble(bf_default, 100, BeforeMax(ev_default, af_default), UnitEnum.Time, step: 1.0, "Before");
            Event = new ValueParamsDouble(ev_default, 500, EventMax(bf_default, af_default), UnitEnum.Time, step: 1.0, "Event");
            After = new ValueParamsDouble(af_default, 500, AfterMax(bf_default, ev_default), UnitEnum.Time, step: 1.0, "After");
            BlockTime = new ValueParamsDouble(300000, 30000, 300000, UnitEnum.Time, step: 1.0, "BlockTime");
            MaxOsc = new ValueParamsDouble(100, 1, 100, UnitEnum.None, step: 1, "MaxOsc");
            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void InitVariables()
        {
            ParameterList.Add(Enable);
            ParameterList.Add(Mode);
            ParameterList.Add(MaxTime);
            ParameterList.Add(Before);
            ParameterList.Add(Event);
            ParameterList.Add(After);
            ParameterList.Add(BlockTime);
            ParameterList.Add(MaxOsc);
        }

        public override void UpdateMinMaxValues()
        {
            // Each bound uses the other two current values, so raising Event shrinks the room left
            // for Before and After.
            Before.ValueMax = BeforeMax(Event.Value, After.Value);
            Event.ValueMax = EventMax(Before.Value, After.Value);
            After.ValueMax = AfterMax(Before.Value, Event.Value);
        }
        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            // Only files with a version below 1.0.0 get these values, and only for keys that are
            // absent from the section.
            if (mFileData.Version < new Version(1, 0, 0))
            {
                if (!sectionData.Keys.ContainsKey("BlockTime")) BlockTime.Value = 300000;
                if (!sectionData.Keys.ContainsKey("MaxTime")) MaxTime.Value = 30000;
                if (!sectionData.Keys.ContainsKey("MaxOsc")) MaxOsc.Value = 100;
            }
        }
    }
}
