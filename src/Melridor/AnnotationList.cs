/*
 * Models stored annotations and their XML persistence. AnnotationList keeps entries and visit
 * records in ArrayLists. Its public Entries and Visits array properties copy data into and out of
 * those lists, and XmlSerializer writes and reads them through SaveToFile and LoadFromFile.
 * TimerPattern and VisitItem hold DateTime values that are serialized as tick-count strings
 * through companion properties. AnnotationPropertyItemSorter orders items by one chosen property,
 * then by up to three tie-break properties taken from a list.
 */
namespace Melridor
{
    using System.Reflection;
    using System.Collections;
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;

    [Serializable]
    [Obfuscation(Exclude=true, StripAfterObfuscation=false)]
    public class TimerPattern
    {
        /// <summary>
        /// Defaults to no schedule: with None, IsDue returns false whatever the date holds.
        /// </summary>
        private RecurrenceType _interval = RecurrenceType.None;
        private DateTime _OneTimeDueDate = DateTime.MinValue;

        public RecurrenceType Interval
        {
            get
            {
                return _interval;
            }
            set
            {
                _interval = value;
            }
        }

        /// <summary>
        /// Hidden from XmlSerializer; XmlOneTimeDueDate carries this value instead.
        /// </summary>
        [XmlIgnore()]
        public DateTime OneTimeDueDate
        {
            get
            {
                return _OneTimeDueDate;
            }
            set
            {
                _OneTimeDueDate = value;
            }
        }

        /// <summary>
        /// Writes the date as its tick count, so DateTime.MinValue becomes "0". Reading parses the
        /// string back with Convert.ToInt64, so a non-numeric value throws FormatException, and the
        /// DateTime kind is not kept.
        /// </summary>
        [XmlElement("OneTimeDueDate")]
        public string XmlOneTimeDueDate
        {
            get
            {
                return OneTimeDueDate.Ticks.ToString();
            }
            set
            {
                OneTimeDueDate = new DateTime(Convert.ToInt64(value));
            }
        }

        /// <summary>
        /// Field-by-field copy; both fields are value types, so the copy shares nothing with the
        /// original.
        /// </summary>
        public TimerPattern Copy()
        {
            TimerPattern n = new TimerPattern();
            n._OneTimeDueDate = _OneTimeDueDate;
            n._interval = _interval;
            
            return n;
        }

        /// <summary>
        /// None returns false with dueDate left at MinValue. Once sets dueDate to the one-time date
        /// and counts as due when its ticks are at or before now, e.g. due 10:00 with now 10:00
        /// gives true. Any other interval returns true with dueDate still MinValue.
        /// </summary>
        public bool IsDue(DateTime now, out DateTime dueDate)
        {
            dueDate = DateTime.MinValue;
            if (_interval == RecurrenceType.None)
            {
                return false;
            }
            else if (_interval == RecurrenceType.Once)
            {
                dueDate = _OneTimeDueDate;

                if (_OneTimeDueDate.Ticks <= now.Ticks)//due!
                {
                    return true;
                }
                return false;
            }
            return true;
        }
    }

    [Serializable()]
    [Obfuscation(Exclude=true, StripAfterObfuscation=false)]
    public class AnnotationPropertyItemSorter : IComparer
    {
        /// <summary>
        /// Primary sort key; _properties supplies tie-breakers by index.
        /// </summary>
        AnnotationItemProperty propertyToSort = AnnotationItemProperty.CreationDate;
        bool asc = true;
        ArrayList _properties = new ArrayList();

        public AnnotationPropertyItemSorter()
        {
            this.propertyToSort = AnnotationItemProperty.CreationDate;
            // The parameterless form sorts by creation date descending, overriding the field
            // initializer's ascending default.
            this.asc = false;
        }

        public AnnotationPropertyItemSorter(AnnotationItemProperty p, bool ascending)
        {
            this.propertyToSort = p;
            this.asc = ascending;
        }

        public AnnotationPropertyItemSorter(AnnotationItemProperty p, bool ascending
            , ArrayList properties)
        {
            this.propertyToSort = p;
            this.asc = ascending;
            // The list is kept by reference, so later changes by the caller affect sorting. Its
            // items must be AnnotationItemProperty values or the casts in Compare throw.
            this._properties = properties;
        }

        public int Compare(object x, object y)
        {
            int result = 0;
            AnnotationItem x1 = x as AnnotationItem;
            AnnotationItem x2 = y as AnnotationItem;
            // Descending order is done by swapping the operands, so every key, tie-breakers
            // included, runs in the same direction.
            if (!this.asc)
            {
                x1 = y as AnnotationItem;
                x2 = x as AnnotationItem;
            }

            // Tie-breakers come from indexes 1 to 3 of _properties and are tried in order only
            // while the result is still 0. Index 0 is never read, and entries past index 3 are
            // ignored.
            result = Compare(x1, x2, this.propertyToSort);

            if (result != 0)
                return result;

            if (_properties.Count > 1)
                result = Compare(x1, x2, (AnnotationItemProperty)_properties[1]);

            if (result != 0)
                return result;

            if (_properties.Count > 2)
                result = Compare(x1, x2, (AnnotationItemProperty)_properties[2]);

            if (result != 0)
                return result;

            if (_properties.Count > 3)
                result = Compare(x1, x2, (AnnotationItemProperty)_properties[3]);

            return result;
        }

        /// <summary>
        /// Maps a property to a comparison of the two items. Any property not matched below, other
        /// than DueDate, falls back to creation date.
        /// </summary>
        private int Compare(AnnotationItem x1, AnnotationItem x2, AnnotationItemProperty propertyToSort)
        {
            if (propertyToSort == AnnotationItemProperty.CreationDate)
                return x1.CreationDate.CompareTo(x2.CreationDate);
            else
            {
            if (propertyToSort == AnnotationItemProperty.Author)
                return x1.User.CompareTo(x2.User);
            else
            {
            // Text and Keywords use string.CompareTo, which is culture-sensitive. Color compares
            // the packed ARGB integers, so alpha outranks red, green and blue.
            if (propertyToSort == AnnotationItemProperty.Text)
                return x1.PlainText.CompareTo(x2.PlainText);
            else if (propertyToSort == AnnotationItemProperty.Keywords)
                return x1.Keywords.CompareTo(x2.Keywords);
            else if (propertyToSort == AnnotationItemProperty.Color)
                return x1.BackColor.ToArgb().CompareTo(x2.BackColor.ToArgb());
            else if (propertyToSort == AnnotationItemProperty.ModifiedDate)
                return x1.ModifiedDate.CompareTo(x2.ModifiedDate);
            else

                {
                    DateTime d1;
                    DateTime d2;
                    // The boolean results are ignored and only the out due dates are used;
                    // DateTime.Now is read again on every comparison.
                    x1.IsDue(DateTime.Now, out d1);
                    x2.IsDue(DateTime.Now, out d2);

                    if (propertyToSort == AnnotationItemProperty.DueDate)
                        return d1.CompareTo(d2);
                    else
                        return x1.CreationDate.CompareTo(x2.CreationDate);
                }
            }
            }
        }
    }

    [Serializable()]
    [Obfuscation(Exclude=true, StripAfterObfuscation=false)]
    public class VisitItem
    {
        public VisitItem Copy()
        {
            VisitItem v = new VisitItem();
            v._Trigger = _Trigger;
            v._Date = _Date;
            v._TriggerType = _TriggerType;
            return v;
        }

        private string _Trigger = "";
        private TriggerEnum _TriggerType = TriggerEnum.Regular;
        private DateTime _Date = DateTime.MinValue;

        public string Trigger
        {
            get
            {
                return _Trigger;
            }
            set
            {
                _Trigger = value;
            }
        }

        public TriggerEnum TriggerType
        {
            get
            {
                return _TriggerType;
            }
            set
            {
                _TriggerType = value;
            }
        }

        [XmlIgnore()]
        public DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                _Date = value;
            }
        }

        /// <summary>
        /// Same tick-count format as TimerPattern.XmlOneTimeDueDate.
        /// </summary>
        [XmlElement("Date")]
        public string XmlDate
        {
            get
            {
                return Date.Ticks.ToString();
            }
            set
            {
                Date = new DateTime(Convert.ToInt64(value));
            }
        }
    }

    [Serializable()]
    [Obfuscation(Exclude=true, StripAfterObfuscation=false)]
    public class AnnotationList
    {
        /// <summary>
        /// The getter returns a fresh array, so replacing its slots does not touch the list. The
        /// setter clears and refills the existing ArrayList, which is how deserialized entries
        /// reach storage.
        /// </summary>
        public AnnotationItem[] Entries
        {
            get
            {
                if (_Entries == null)
                    return null;
                return (AnnotationItem[])_Entries.ToArray(typeof(AnnotationItem));
            }
            set
            {
                if (_Entries == null)
                    _Entries = new ArrayList();
                _Entries.Clear();
                _Entries.AddRange(value);
            }
        }

        public VisitItem[] Visits
        {
            get
            {
                if (_Visits == null)
                    return null;
                return (VisitItem[])_Visits.ToArray(typeof(VisitItem));
            }
            set
            {
                if (_Visits == null)
                    _Visits = new ArrayList();
                _Visits.Clear();
                _Visits.AddRange(value);
            }
        }

        /// <summary>
        /// The real storage; XmlSerializer skips internal members, so these persist only through
        /// Entries and Visits.
        /// </summary>
        internal ArrayList _Entries = new ArrayList();
        internal ArrayList _Visits = new ArrayList();

        public void AddItem(AnnotationItem item)
        {
            _Entries.Add(item);
        }

        /// <summary>
        /// Linear scan returning the first entry with a matching MYID, or null if none.
        /// </summary>
        public AnnotationItem GetItem(string myid)
        {
            for (int i = 0; i < _Entries.Count; i++)
            {
                AnnotationItem x = (AnnotationItem)_Entries[i];
                if (myid == x.MYID)
                    return x;
            }
            return null;
        }

        /// <summary>
        /// Appends the other list's item references without checking for duplicate IDs.
        /// </summary>
        internal void AddItems(AnnotationList l)
        {
            _Entries.AddRange(l._Entries);
        }

        /// <summary>
        /// Trims surrounding whitespace and removes every double and single quote, so  "a'b"
        /// becomes ab.
        /// </summary>
        private string MyTrim(string p)
        {
            string s = p.Trim();
            s = s.Replace("\"", "");
            s = s.Replace("'", "");
            return s;
        }

        public AnnotationList()
        { 
        }

        /// <summary>
        /// Serializes the whole list; any exception is logged and reported as false rather than
        /// thrown.
        /// </summary>
        private bool WriteToXML(string fn)
        {
            try
            {
                XmlSerializer s = new XmlSerializer(this.GetType());
                // FileMode.Create truncates the existing file first, so a failure partway through
                // leaves a partial file.
                using (Stream stream = new FileStream(fn, FileMode.Create,
                FileAccess.Write, FileShare.Read))
                    s.Serialize(stream, this);
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogToFile("xml addressbook write", ex);
            }
            return false;
        }

        /// <summary>
        /// Returns null, after logging, when the file is missing, unreadable or not a valid list.
        /// FileShare.ReadWrite lets the file open even while another handle writes to it.
        /// </summary>
        internal static AnnotationList ReadFromXML(string path)
        {
            AnnotationList a = null;
            try
            {
                XmlSerializer m = new XmlSerializer(typeof(AnnotationList));
                using (FileStream f = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    a = (AnnotationList)m.Deserialize(f);
            }
            catch (Exception ex)
            {
                    Logger.LogToFile("xml read", ex);
            }
            
            return a;
        }

        public bool SaveToFile(string path)
        {
            return WriteToXML(path);
        }

        public static AnnotationList LoadFromFile(string path)
        {
            // May be null after a failed read and is returned as is, so callers must check it.
            AnnotationList list = ReadFromXML(path);
            SetVersionUpdateDependendInfos(list);
            return list;
        }

        static void SetVersionUpdateDependendInfos(AnnotationList s)
        {
        }

        /// <summary>
        /// Removes only the first entry with the ID; the break stops the loop right after the list
        /// shrinks.
        /// </summary>
        internal void RemoveItemMyID(string myid)
        {
            for (int i = 0; i < _Entries.Count; i++)
            {
                AnnotationItem x = (AnnotationItem)_Entries[i];
                if (x.MYID == myid)
                {
                    _Entries.Remove(x);
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the first visit whose trigger string is exactly equal, or null.
        /// </summary>
        internal VisitItem GetVisit( string trigger )
        {
            for (int i = 0; i < _Visits.Count; i++)
            {
                VisitItem x = (VisitItem)_Visits[i];
                if (x.Trigger == trigger)
                    return x;
            }
            return null;
        }

        /// <summary>
        /// No duplicate check, so GetVisit keeps finding the earliest added visit for a trigger.
        /// </summary>
        internal void AddVisit(VisitItem vi)
        {
            _Visits.Add(vi);
        }

        /// <summary>
        /// Returns the first entry whose SNKey equals snKey, or null.
        /// </summary>
        internal AnnotationItem GetItemBYSNKey(string snKey)
        {
            for (int i = 0; i < _Entries.Count; i++)
            {
                AnnotationItem x = (AnnotationItem)_Entries[i];
                if (x.SNKey == snKey)
                {
                    return x;
                }
            }
            return null;
        }
    }
}
