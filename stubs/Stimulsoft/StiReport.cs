// Stand-in for the Stimulsoft Reports engine (StiReport, StiVariable), a commercial report
// renderer that cannot be had here. It keeps what the callers hand it (template path, business
// objects, variables) and renders nothing.
using System;
using System.Collections.Generic;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report
{
    /// <summary>
    /// Stores the path only; Stimulsoft's Load reads and parses the template file.
    /// </summary>
    public class StiReport
    {
        public bool UseProgressInThread { get; set; }
        public string ReportFile { get; set; }
        public Dictionary<string, object> BusinessObjectsStore { get; } = new Dictionary<string, object>();
        public StiDictionary Dictionary { get; } = new StiDictionary();
        public bool IsRendered { get; private set; }

        public void Load(string path)
        {
            ReportFile = path;
        }

        public void RegBusinessObject(string name, object value)
        {
            BusinessObjectsStore[name] = value;
        }

        /// <summary>
        /// Sets IsRendered and nothing more, ignoring showProgress; Stimulsoft's Render builds the
        /// report pages.
        /// </summary>
        public void Render(bool showProgress)
        {
            IsRendered = true;
        }
    }
}

namespace Stimulsoft.Report.Dictionary
{
    public class StiVariable
    {
        public StiVariable(string name, Type type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; set; }
        public Type Type { get; set; }
        public object ValueObject { get; set; }
    }

    public class StiDictionary
    {
        public StiVariablesCollection Variables { get; } = new StiVariablesCollection();
    }

    public class StiVariablesCollection
    {
        private readonly Dictionary<string, object> items = new Dictionary<string, object>();

        public bool Contains(string name) => items.ContainsKey(name);

        public void Remove(string name) => items.Remove(name);

        public void Add(string name, object value) => items[name] = value;

        public object this[string name] => items.TryGetValue(name, out var value) ? value : null;
    }
}
