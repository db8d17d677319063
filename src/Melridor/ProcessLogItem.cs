/*
 * Holds one process log entry (title, identifier, start time and duration) in a form XmlSerializer
 * can read and write. Start and Length are hidden from XML, and string properties carrying their
 * tick counts are written instead, so a round trip keeps full precision. Copy gives an independent
 * duplicate, and GetOverview gives a one-line summary.
 */
using System;
using System.Reflection;
using System.Xml.Serialization;
namespace Melridor
{
    [Serializable(), Obfuscation(Exclude=true, StripAfterObfuscation=false)]
    public class ProcessLogItem
    {
        private string _OriginalTitle = "";
        private string _ID = "";
        private DateTime _Start = DateTime.MinValue;
        private TimeSpan _Length = TimeSpan.MinValue;
        public ProcessLogItem()
        {
        }

        public string OriginalTitle
        {
            get
            {
                return _OriginalTitle;
            }
            set
            {
                _OriginalTitle = value;
            }
        }

        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        [XmlIgnore()]
        public DateTime Start
        {
            get
            {
                return _Start;
            }
            set
            {
                _Start = value;
            }
        }
        [XmlElement("Start")]
        public string XmlStart
        {
            get
            {
                // Example: a Start one second after DateTime.MinValue is written as "10000000",
                // because a tick is 100 nanoseconds.
                return Start.Ticks.ToString();
            }
            set
            {
                // Convert.ToInt64 throws on a non-numeric string, so malformed XML makes
                // deserialization fail here.
                Start = new DateTime(Convert.ToInt64(value));
            }
        }

        [XmlIgnore()]
        public TimeSpan Length
        {
            get
            {
                return _Length;
            }
            set
            {
                _Length = value;
            }
        }
        [XmlElement("Length")]
        public string XmlLength
        {
            get
            {
                return Length.Ticks.ToString();
            }
            set
            {
                Length = new TimeSpan(Convert.ToInt64(value));
            }
        }
        /// <summary>
        /// Copies the backing fields directly. Every member is a string or a value type, so no
        /// state is shared with the original.
        /// </summary>
        internal  ProcessLogItem Copy()
        {
            ProcessLogItem temp = new ProcessLogItem();
            temp._ID = _ID;
            temp._Length = _Length;
            temp._OriginalTitle = _OriginalTitle;
            temp._Start = _Start;
            return temp;
        }
        internal  string GetOverview()
        {
            // Example: a Length of 2.5 seconds prints as "002.5s". The date and time use the
            // current culture's short formats.
            return Start.ToShortDateString() + " " + Start.ToShortTimeString() + " " + Length.TotalSeconds.ToString("000.0") + "s " + _ID;
        }
    }
}
