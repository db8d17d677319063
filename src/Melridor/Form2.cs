/*
 * Lists, adds and deletes notes kept in notes.xml beside the log file. The constructor loads the
 * settings, after the intro wizard on a first start, and then the notes. SetCurrentProcessFromAPI
 * swaps in the item an add-in named, and ShowNotes then lists only the notes whose Trigger matches
 * its ID, or all notes when the ID is "". Each edit goes through SaveNotes, which writes the whole
 * list and rebuilds the view; a column click only swaps the sorter and rebuilds.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;

namespace Melridor
{
    /// <summary>
    /// The main window: the notes of the current item (the one that an add-in's command line
    /// names, or all notes), a box to add a note, search, sort, delete and reminders.
    /// </summary>
    public class Form2 : Form
    {
        public static Settings _settings = null;

        // The property that each list column sorts by, in column order.
        private static readonly AnnotationItemProperty[] ColumnProperties = {
            AnnotationItemProperty.Text, AnnotationItemProperty.Keywords, AnnotationItemProperty.Author,
            AnnotationItemProperty.ModifiedDate, AnnotationItemProperty.DueDate };

        private AnnotationList _notes;
        private string _notesPath;
        /// <summary>
        /// An empty argument list gives ID "", so every note is listed until an add-in names an
        /// item.
        /// </summary>
        private ProcessInfo _current = new ProcessInfo(new string[0]);
        /// <summary>
        /// While this is null, ShowNotes sorts with AnnoItemDateSorter; the first column click
        /// replaces it.
        /// </summary>
        private AnnotationPropertyItemSorter _sorter = null;
        private AnnotationItemProperty _sortProperty;
        private bool _sortAsc;

        internal Label labelItem;
        internal TextBox textBoxNote;
        internal Button buttonAdd;
        internal Label labelSearch;
        internal TextBox textBoxSearch;
        internal MyListView listViewNotes;
        internal Button buttonDelete;
        internal Button buttonReminder;

        public Form2()
        {
            InitializeComponent();
            // This needs the controls that InitializeComponent creates. It also adds the five
            // columns, so a second call would add five more.
            MyUpdate();

            // On the first start no settings are stored yet: the intro wizard comes first.
            if (!Settings.IsStored())
            {
                using (MyWizardSheet wizard = new MyWizardSheet())
                    wizard.ShowDialog();
                // The wizard's result is not checked, so any way of closing it leads to a save of
                // default settings.
                new Settings().Save();
            }
            _settings = Settings.Load();

            _notesPath = Path.Combine(Path.GetDirectoryName(Logger.GetLogPath()), "notes.xml");
            _notes = AnnotationList.LoadFromFile(_notesPath);
            // When LoadFromFile gives null, an empty list stands in, and the first save writes the
            // file.
            if (_notes == null)
                _notes = new AnnotationList();
            ShowNotes();
        }

        private void MyUpdate()
        {
            Text = LanguageService.GetResourceString("TextMain");
            labelItem.Text = LanguageService.GetResourceString("xAllNotes");
            buttonAdd.Text = LanguageService.GetResourceString("xAdd");
            labelSearch.Text = LanguageService.GetResourceString("xSearch");
            buttonDelete.Text = LanguageService.GetResourceString("xDelete");
            buttonReminder.Text = LanguageService.GetResourceString("xReminder");
            listViewNotes.Columns.Add(LanguageService.GetResourceString("xText"), 200);
            listViewNotes.Columns.Add(LanguageService.GetResourceString("xKeywords"), 90);
            listViewNotes.Columns.Add(LanguageService.GetResourceString("xAuthor"), 80);
            listViewNotes.Columns.Add(LanguageService.GetResourceString("xModified"), 120);
            listViewNotes.Columns.Add(LanguageService.GetResourceString("xDue"), 120);
        }

        /// <summary>
        /// Makes the item that the command line names the current one; with no match: all notes
        /// are shown.
        /// </summary>
        public void SetCurrentProcessFromAPI(ReadOnlyCollection<string> commandLine)
        {
            _current = new ProcessInfo(commandLine);
            labelItem.Text = _current.ID == "" ? LanguageService.GetResourceString("xAllNotes") : _current.Shown;
            ShowNotes();
        }

        private void ShowNotes()
        {
            ArrayList items = new ArrayList();
            foreach (AnnotationItem item in _notes.Entries)
            {
                if (_current.ID == "" || item.Trigger.Matches(_current.ID))
                    items.Add(item);
            }
            if (_sorter == null)
                items.Sort(new AnnoItemDateSorter());
            else
                items.Sort(_sorter);

            listViewNotes.BeginUpdate();
            listViewNotes.Items.Clear();
            foreach (AnnotationItem item in items)
            {
                DateTime due;
                // Only the out date is used; a due date of MinValue leaves the Due cell empty.
                item.IsDue(DateTime.Now, out due);
                ListViewItem row = new ListViewItem(new string[] { item.PlainText, item.Keywords, item.User,
                    item.ModifiedDate.ToString(), due == DateTime.MinValue ? "" : due.ToString() });
                // Tag keeps the note, so SelectedNote can map a row back to it whatever the sort
                // order.
                row.Tag = item;
                listViewNotes.Items.Add(row);
            }
            listViewNotes.EndUpdate();
        }

        private void SaveNotes()
        {
            _notes.SaveToFile(_notesPath);
            ShowNotes();
        }

        private AnnotationItem SelectedNote()
        {
            if (listViewNotes.SelectedItems.Count == 0)
                return null;
            // MultiSelect is off, so item 0 is the only selected row.
            return (AnnotationItem)listViewNotes.SelectedItems[0].Tag;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only text adds nothing; any other text is stored untrimmed.
            if (textBoxNote.Text.Trim() == "")
                return;
            AnnotationItem item = new AnnotationItem();
            item.MYID = Guid.NewGuid().ToString();
            item.CreationDate = DateTime.Now;
            item.ModifiedDate = item.CreationDate;
            item.User = Environment.UserName;
            item.PlainText = textBoxNote.Text;
            item.Trigger = new Trigger(_current);
            // Takes the add-in's triggers value as it came, for example "Bob;Plan" in
            // ProcessInfo's example, or "" when there is no current item.
            item.Trigger.SecondaryTriggers = _current.Triggers;
            _notes.AddItem(item);
            textBoxNote.Text = "";
            SaveNotes();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            AnnotationItem item = SelectedNote();
            if (item == null)
                return;
            _notes.RemoveItemMyID(item.MYID);
            SaveNotes();
        }

        private void buttonReminder_Click(object sender, EventArgs e)
        {
            AnnotationItem item = SelectedNote();
            if (item == null)
                return;
            using (SetRecurrenceDialog dialog = new SetRecurrenceDialog())
            {
                // Cancel leaves the note's timer as it was and skips the save.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                item.Timer = dialog.MyTimer;
            }
            SaveNotes();
        }

        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            // The list is not rebuilt here; the search text only goes to MyListView.
            listViewNotes.SetSearchString(textBoxSearch.Text);
        }

        /// <summary>
        /// A click on a column sorts by its property; a second click on it reverses the order.
        /// </summary>
        private void listViewNotes_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // e.Column indexes ColumnProperties, whose five entries follow the order of the
            // columns that MyUpdate adds.
            AnnotationItemProperty p = ColumnProperties[e.Column];
            // Clicking the same column again flips the order, and another column starts ascending:
            // Author, Author, Text gives ascending, descending, ascending. The null check stops a
            // first click on Text, the default value of _sortProperty, from counting as a repeat.
            _sortAsc = (_sorter != null && _sortProperty == p) ? !_sortAsc : true;
            _sortProperty = p;
            _sorter = new AnnotationPropertyItemSorter(p, _sortAsc);
            ShowNotes();
        }

        private void InitializeComponent()
        {
            this.labelItem = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.labelSearch = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.listViewNotes = new Melridor.MyListView();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonReminder = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelItem.Location = new System.Drawing.Point(12, 9);
            this.labelItem.Size = new System.Drawing.Size(616, 20);
            this.textBoxNote.Location = new System.Drawing.Point(12, 32);
            this.textBoxNote.Size = new System.Drawing.Size(528, 20);
            this.textBoxNote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.buttonAdd.Location = new System.Drawing.Point(548, 30);
            this.buttonAdd.Size = new System.Drawing.Size(80, 24);
            this.buttonAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            this.labelSearch.Location = new System.Drawing.Point(12, 64);
            this.labelSearch.Size = new System.Drawing.Size(60, 20);
            this.textBoxSearch.Location = new System.Drawing.Point(76, 62);
            this.textBoxSearch.Size = new System.Drawing.Size(200, 20);
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            this.listViewNotes.Location = new System.Drawing.Point(12, 92);
            this.listViewNotes.Size = new System.Drawing.Size(616, 300);
            this.listViewNotes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listViewNotes.MultiSelect = false;
            this.listViewNotes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewNotes_ColumnClick);
            this.buttonDelete.Location = new System.Drawing.Point(12, 402);
            this.buttonDelete.Size = new System.Drawing.Size(90, 24);
            this.buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            this.buttonReminder.Location = new System.Drawing.Point(110, 402);
            this.buttonReminder.Size = new System.Drawing.Size(90, 24);
            this.buttonReminder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonReminder.Click += new System.EventHandler(this.buttonReminder_Click);
            this.ClientSize = new System.Drawing.Size(640, 436);
            this.Controls.Add(this.labelItem);
            this.Controls.Add(this.textBoxNote);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.labelSearch);
            this.Controls.Add(this.textBoxSearch);
            this.Controls.Add(this.listViewNotes);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonReminder);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
