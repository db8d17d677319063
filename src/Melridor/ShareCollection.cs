/*
 * Lists this machine's shares and turns local paths into UNC paths. LocalShares builds a new
 * collection on every access, filling it through NetShareEnum only on NT platforms, so each
 * PathToUnc call enumerates the shares again. ToUnc then picks the disk share whose root is the
 * longest prefix of the path, compared case-insensitively. EnumerateWindowsShares reads the
 * returned buffer as consecutive SHARE_INFO_2 entries and frees it afterwards.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Melridor
{
    /// <summary>
    /// A share of this machine: its name, the local path it serves and its type.
    /// </summary>
    public class Share
    {
        public string NetName;
        public string Path;
        public ShareType ShareType;

        public Share(string netName, string path, ShareType shareType)
        {
            NetName = netName;
            Path = path;
            ShareType = shareType;
        }

        /// <summary>
        /// Disk is 0, so the type is compared without the Special bit.
        /// </summary>
        public bool IsFileSystem
        {
            get { return (ShareType & ~ShareType.Special) == ShareType.Disk; }
        }
    }

    /// <summary>
    /// The shares of this machine, from Windows' share list; a system without one has none.
    /// </summary>
    public class ShareCollection : ReadOnlyCollectionBase
    {
        public static ShareCollection LocalShares
        {
            get
            {
                ShareCollection shares = new ShareCollection();
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    shares.EnumerateWindowsShares();
                return shares;
            }
        }

        public void Add(Share share)
        {
            InnerList.Add(share);
        }

        /// <summary>
        /// For a path inside a disk share of this machine gives \\machine\share\rest; any other
        /// path comes back as it is.
        /// </summary>
        public static string PathToUnc(string path)
        {
            return LocalShares.ToUnc(path);
        }

        internal string ToUnc(string path)
        {
            Share best = null;
            string bestRoot = "";
            foreach (Share s in InnerList)
            {
                // The trailing backslash is trimmed so that C:\Data\ and C:\Data give the same
                // root; with share Docs on machine PC, C:\Data\a.txt becomes \\PC\Docs\a.txt.
                string root = s.Path.TrimEnd('\\');
                // Only a root longer than the best so far can replace it, so the deepest share
                // wins and the first of equal length stays; an empty path never matches.
                if (!s.IsFileSystem || root.Length <= bestRoot.Length) continue;
                // Requiring root plus a backslash keeps C:\Data from matching C:\Database.
                if (path.Equals(root, StringComparison.OrdinalIgnoreCase)
                    || path.StartsWith(root + "\\", StringComparison.OrdinalIgnoreCase))
                {
                    best = s;
                    bestRoot = root;
                }
            }
            if (best == null)
                return path;
            // The remainder keeps its leading backslash; a path equal to the root gives just
            // \\PC\Docs.
            return @"\\" + Environment.MachineName + @"\" + best.NetName + path.Substring(bestRoot.Length);
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct SHARE_INFO_2
        {
            public string NetName;
            public int ShareType;
            public string Remark;
            public int Permissions;
            public int MaxUsers;
            public int CurrentUsers;
            public string Path;
            public string Password;
        }

        [DllImport("netapi32", CharSet = CharSet.Unicode)]
        private static extern int NetShareEnum(string server, int level, out IntPtr buffer,
            int prefMaxLen, out int entriesRead, out int totalEntries, ref int resumeHandle);

        [DllImport("netapi32")]
        private static extern int NetApiBufferFree(IntPtr buffer);

        private void EnumerateWindowsShares()
        {
            IntPtr buffer;
            int read, total, resume = 0;
            // Level 2 returns SHARE_INFO_2 entries, and -1 asks for all of them in one buffer; a
            // nonzero status leaves the collection empty.
            if (NetShareEnum(null, 2, out buffer, -1, out read, out total, ref resume) != 0)
                return;
            int size = Marshal.SizeOf(typeof(SHARE_INFO_2));
            for (int i = 0; i < read; i++)
            {
                // Entry i starts i times the struct size past the buffer start.
                SHARE_INFO_2 si = (SHARE_INFO_2)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(SHARE_INFO_2));
                // A null path becomes "" so that ToUnc can trim it.
                Add(new Share(si.NetName, si.Path ?? "", (ShareType)si.ShareType));
            }
            NetApiBufferFree(buffer);
        }
    }
}
