/*
 * Holds one note for XmlSerializer. The Color and DateTime properties carry XmlIgnore, and twin
 * properties under the same element names store them as an ARGB int and as tick strings. The
 * reminder timing and the item the note belongs to are kept in separate TimerPattern and Trigger
 * objects.
 */
namespace Melridor
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Xml.Serialization;

    /// <summary>
    /// One note. Dates are saved as tick counts and the colour as its ARGB number, like the
    /// classes beside it in AnnotationList.
    /// </summary>
    [Serializable()]
    [Obfuscation(Exclude=true, StripAfterObfuscation=false)]
    public class AnnotationItem
    {
        private string _MYID = "";
        private string _SNKey = "";
        private string _User = "";
        private string _PlainText = "";
        /// <summary>
        /// GetKeywords calls Split on this field, so it must not be null; the "" default covers a
        /// new note.
        /// </summary>
        private string _Keywords = "";
        private Color _BackColor = ApplicationBaseCaller.CONST_BACKCOLOR;
        /// <summary>
        /// MinValue has 0 ticks, so an unset date is written as "0" and reads back as MinValue.
        /// </summary>
        private DateTime _CreationDate = DateTime.MinValue;
        private DateTime _ModifiedDate = DateTime.MinValue;
        private TimerPattern _Timer = new TimerPattern();
        private Trigger _Trigger = new Trigger();

        public string MYID
        {
            get { return _MYID; }
            set { _MYID = value; }
        }

        public string SNKey
        {
            get { return _SNKey; }
            set { _SNKey = value; }
        }

        public string User
        {
            get { return _User; }
            set { _User = value; }
        }

        public string PlainText
        {
            get { return _PlainText; }
            set { _PlainText = value; }
        }

        /// <summary>
        /// Keywords separated by ';'.
        /// </summary>
        public string Keywords
        {
            get { return _Keywords; }
            set { _Keywords = value; }
        }

        [XmlIgnore()]
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        [XmlElement("BackColor")]
        public int XmlBackColor
        {
            // ToArgb puts alpha in the top byte, so opaque yellow 0xFFFFFF00 is written as -256.
            // FromArgb gives back an unnamed colour, so Color's == still tells it apart from
            // Color.Yellow.
            get { return BackColor.ToArgb(); }
            set { BackColor = Color.FromArgb(value); }
        }

        [XmlIgnore()]
        public DateTime CreationDate
        {
            get { return _CreationDate; }
            set { _CreationDate = value; }
        }

        [XmlElement("CreationDate")]
        public string XmlCreationDate
        {
            get { return CreationDate.Ticks.ToString(); }
            // new DateTime(long) sets Kind to Unspecified, so a Local or Utc date comes back
            // without its Kind. Text that is not an integer makes Convert.ToInt64 throw.
            set { CreationDate = new DateTime(Convert.ToInt64(value)); }
        }

        [XmlIgnore()]
        public DateTime ModifiedDate
        {
            get { return _ModifiedDate; }
            set { _ModifiedDate = value; }
        }

        [XmlElement("ModifiedDate")]
        public string XmlModifiedDate
        {
            get { return ModifiedDate.Ticks.ToString(); }
            set { ModifiedDate = new DateTime(Convert.ToInt64(value)); }
        }

        public TimerPattern Timer
        {
            get { return _Timer; }
            set { _Timer = value; }
        }

        /// <summary>
        /// Ties the note to the item it was written for.
        /// </summary>
        public Trigger Trigger
        {
            get { return _Trigger; }
            set { _Trigger = value; }
        }

        public bool IsDue(DateTime now, out DateTime dueDate)
        {
            return _Timer.IsDue(now, out dueDate);
        }

        public string[] GetKeywords()
        {
            // RemoveEmptyEntries drops only "" and runs before trimming. So " a; ;b;;" splits to "
            // a", " ", "b", and trimming then gives "a", "", "b".
            string[] keywords = _Keywords.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < keywords.Length; i++)
                keywords[i] = keywords[i].Trim();
            return keywords;
        }
    }
}
