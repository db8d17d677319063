// Stand-in for LogicNP EZShellExtensions, through which Windows Explorer loads a column handler.
// Only the members that ColumnExtension1 uses, plus the plain means a host (Explorer) needs:
// IsRegistered, GetColumnInfo and GetItemData.
using System;
using Microsoft.Win32;

namespace LogicNP.EZShellExtensions
{
    public class ColumnInfoEventArgs : EventArgs
    {
        public int Index { get; set; }
        public string ColumnTitle { get; set; }
        public string ColumnDescription { get; set; }
    }

    public class ItemDataEventArgs : EventArgs
    {
        public int Index { get; set; }
        public string Path { get; set; }
    }

    public abstract class ColumnExtension
    {
        private const string HandlersKey = @"Software\Classes\Folder\shellex\ColumnHandlers\";
        private bool _initialized;

        protected virtual bool OnInitialize() { return true; }
        protected abstract bool OnGetColumnInfoEx(ColumnInfoEventArgs e);
        protected abstract string OnGetItemDataEx(ItemDataEventArgs e);

        /// <summary>The column at this index, or null where the handler has none.</summary>
        public ColumnInfoEventArgs GetColumnInfo(int index)
        {
            if (!Initialize()) return null;
            ColumnInfoEventArgs e = new ColumnInfoEventArgs { Index = index };
            return OnGetColumnInfoEx(e) ? e : null;
        }

        public string GetItemData(int index, string path)
        {
            if (!Initialize()) return null;
            return OnGetItemDataEx(new ItemDataEventArgs { Index = index, Path = path });
        }

        private bool Initialize()
        {
            if (!_initialized) _initialized = OnInitialize();
            return _initialized;
        }

        public static void RegisterExtension(Type t)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(HandlerKey(t));
            key.SetValue("", t.FullName);
            key.Close();
        }

        public static void UnRegisterExtension(Type t)
        {
            Registry.CurrentUser.DeleteSubKeyTree(HandlerKey(t), false);
        }

        public static bool IsRegistered(Type t)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(HandlerKey(t));
            if (key == null) return false;
            key.Close();
            return true;
        }

        private static string HandlerKey(Type t)
        {
            return HandlersKey + t.GUID.ToString("B");
        }
    }
}
