using System;
using System.Collections.Generic;

namespace Melridor
{
    /// <summary>
    /// The item that an add-in's command line names, e.g. app:outlook type:mail shown:"Plan"
    /// match:"Plan from Bob on 1/2/2010 10:00" olid:"A1" olstoreid:"" triggers:"Bob;Plan".
    /// Each argument is name:value; ID is the match text, "" when there is none.
    /// </summary>
    public class ProcessInfo
    {
        private Dictionary<string, string> _values = new Dictionary<string, string>();

        public ProcessInfo(IEnumerable<string> args)
        {
            foreach (string arg in args)
            {
                int i = arg.IndexOf(':');
                if (i > 0)
                    _values[arg.Substring(0, i).ToLower()] = arg.Substring(i + 1).Trim('"');
            }
        }

        public string ID
        {
            get { return Get("match"); }
        }

        public string Shown
        {
            get { return Get("shown"); }
        }

        public string Triggers
        {
            get { return Get("triggers"); }
        }

        private string Get(string name)
        {
            string value;
            return _values.TryGetValue(name, out value) ? value : "";
        }
    }
}
