using System;
using System.Collections.Generic;

namespace EVSARA.Services
{
    public class Variable
    {
        public enum FilterValue
        {
        }

        public string Bezeichnung { get; set; }

        public string Value { get; set; }

        public List<SectionDbControl> SectionDbControlList { get; set; }

        public Dictionary<int, FilterValue> FilterValues { get; set; }

        public string Aktivregel { get; set; }

        public List<string> AktivParameterList { get; set; }

        public string Filterregel { get; set; }

        public List<string> FilterParameterList { get; set; }

        public static string TransformFeldnr(string sFeldnr)
        {
            throw new NotImplementedException("Variable.TransformFeldnr");
        }

        public void SetBackColor(int nLeistungsfilter, Dictionary<string, Variable> variableList, string sTag, SectionService sectionService, bool bIsNeubezueger)
        {
            throw new NotImplementedException("Variable.SetBackColor");
        }
    }
}
