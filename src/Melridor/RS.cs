/*
 * Reads and writes string settings under one registry path and encodes and decodes the values kept
 * there. Reads try the current user hive first and fall back to the local machine hive, while
 * writes and deletes touch only the current user hive. Booleans are stored as "1" or "0". Numbers
 * are stored with their digits reversed, followed by the CHECK_S1 marker and a digit-sum checksum.
 * Other strings get the HEADER prefix with a "1" after each character. Registry failures and
 * decode failures are logged and turn into empty results.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace Melridor
{
    public sealed class RS
    {
        private const string CHECK_S1 = "376338827762";
        private const int CHECK_S = 394233;
        internal const int TRIAL_DAYS = 14;
        
        public static DateTime VerDate = new DateTime(2008, 1, 15);
        /// <summary>
        /// Null gives false rather than defaultvalue, only blank or whitespace input gives
        /// defaultvalue, and any text other than "1" after trimming gives false.
        /// </summary>
        internal static bool DefuscateBool(string p, bool defaultvalue)
        {
            if(p==null)
                return false;

            if (p.Trim() == "")
                return defaultvalue;

            if (p.Trim() == "1")
                return true;

            return false;

        }

        public static bool isTrue(BoolValue b)
        {
            if (b == BoolValue.True)
                return true;
            else
                return false;
        }
        internal static bool isFalse(BoolValue b)
        {
            if (b == BoolValue.False)
                return true;
            else
                return false;
        }

        /// <summary>
        /// BoolValue.Unknown, or any value other than True or False, is logged and treated as
        /// false.
        /// </summary>
        internal static bool AsBool(BoolValue b)
        {
            if (b == BoolValue.True)
                return true;
            if (b == BoolValue.False)
                return false;

            Logger.Debug("As bool");
            return false;
        }

        /// <summary>
        /// Keeps the missing-versus-false distinction: null or blank gives Unknown, and the value
        /// must trim to exactly "1" to give True.
        /// </summary>
        internal static BoolValue DefuscateBool(string p)
        {
            if (p == null)
                return BoolValue.Unknown;

            if (p.Trim() == "")
                return BoolValue.Unknown;

            if (p.Trim() == "1")
                return BoolValue.True;

            return BoolValue.False;

        }
        private static string HEADER = "DFG";
        internal static string ObfuscateString(string p)
        {
            return (p);
        }
        internal static string ObfuscateBool(bool p)
        {
            if (p)
                return "1";
            else
                return "0";
        }

        /// <summary>
        /// An empty or whitespace value in the current user hive counts as missing, so the local
        /// machine value is used instead.
        /// </summary>
        internal static string GetValueRegistry(string key)
        {
            try
            {
                if (key == null)
                    return "";

                string text = GetValueRegistry(Registry.CurrentUser, key);

                if (text.Trim() == "")
                    text = GetValueRegistry(Registry.LocalMachine, key);
                return text;
            }
            catch (Exception e)
            {
                Logger.Debug("get reg " + key, e);
            }



            return "";
        }

        /// <summary>
        /// Gives "" when the subkey or the value is absent; a non-string value makes the cast
        /// throw, which is logged and also gives "".
        /// </summary>
        internal static string GetValueRegistry(RegistryKey rk, string key)
        {
            try
            {
                RegistryKey regkey = rk.OpenSubKey(PATH);

                if (regkey != null)
                {
                    object o = regkey.GetValue(key);

                    if (o == null)
                        return "";

                    return (string)o;
                }
            }
            catch (Exception e)
            {
                Logger.Debug("reg val" + key + " ", e);
            }

            return "";
        }

        /// <summary>
        /// Creates the subkey when it cannot be opened for writing, so a first write works on a
        /// clean profile.
        /// </summary>
        internal static void SetValueRegistry(string key, string val)
        {
            try
            {
                RegistryKey rk = Registry.CurrentUser;
                RegistryKey rk1 = rk.OpenSubKey(PATH, true);
                if (rk1 == null)
                {
                    rk1 = rk.CreateSubKey(PATH);
                }
                if (rk1 != null)
                {
                    rk1.SetValue(key, val);
                }
                rk1.Close();
                rk.Close();
            }
            catch (Exception e)
            {
                Logger.Debug("set reg val", e);
            }


        }


        public const string PATH = @"Software\Melridor\GN1";
        /// <summary>
        /// Removes the whole subtree under the current user hive only; if the key does not exist
        /// the exception is logged.
        /// </summary>
        public static void ClearReg()
        {
            try
            {
                RegistryKey rk = Registry.CurrentUser;
                rk.DeleteSubKeyTree(PATH);
            }
            catch (Exception e)
            {
                Logger.Debug("Clear Reg", e);
            }
        }

        public static string GetPlainRegistryOverview()
        {
            return "";
        }

        /// <summary>
        /// Cuts the text to at most maxLength characters and wraps it in angle brackets, for
        /// example ("abcdef", 3) gives "&lt;abc&gt;".
        /// </summary>
        internal static object GetTrimmedContent(string text, int maxLength)
        {
            string sub = text;
            if (text.Length > maxLength)
                sub = text.Substring(0, maxLength);
            return "<" + sub + ">";
        }

        /// <summary>
        /// The input is lower-cased and trimmed, so " 1 " reads as true; an empty string gives
        /// false.
        /// </summary>
        private static bool DefuscateD(string p)
        {
            if (p == "") return false;
            if (p.ToLower().Trim() == "1") return true;
            return false;
        }

        internal static string ObfuscateD(bool b)
        {
            String res = "0";

            if (b) res = "1";

            return res;

        }

        internal static string DefuscateC(string p2)
        {
            try
            {
                string p = p2.ToUpper().Substring(HEADER.Length);
                string res = "";
                for (int i = 0; i < p.Length; i += 2)
                {
                    string s = p.Substring(i, 1);
                    res = res + s;
                }

                return (res).ToUpper();
            }
            catch (Exception e)
            {
                Logger.Debug("def c" + p2, e);
            }
            return "";
        }

        /// <summary>
        /// Example: "ab" becomes "DFGa1b1", then "DFGA1B1" after upper-casing.
        /// </summary>
        internal static string ObfuscateC(string p)
        {
            string des = "kdjndfgvfufvufdvnlsdnvurjnfvdvidvlkdvrklkddjdjchqqzwwzwezuyxvxcnnmjkagfwepooiui";
            string h = HEADER;
            for (int i = 0; i < p.Length; i++)
            {
                string cc = p.Substring(i, 1);
                h = h + cc + "1";
            }

            return h.ToUpper();
        }

        /// <summary>
        /// Input that does not parse as an Int64 gives "". Example: "123" becomes "321", then
        /// CHECK_S1, then 394239, which is 394233 + 1 + 2 + 3.
        /// </summary>
        internal static string ObfuscateA(string p)
        {

            string n = "";
            try
            {
                long eval = Int64.Parse(p);
                for (int i = 0; i < p.Length; i++)
                {
                    string s = p.Substring(i, 1);
                    n = s + n;
                }
                n = n + CHECK_S1 + GetSum(eval);
            }
            catch (Exception)
            {
                n = "";
            }

            return n;
        }

        /// <summary>
        /// Returns "" when the marker is missing or either part is empty, and also when the
        /// checksum differs. The sum is computed on the reversed digits, which matches because a
        /// digit sum does not depend on digit order.
        /// </summary>
        internal static string DefuscateA(string p)
        {
            if (p == "") return "";
            string n = "";
            try
            {
                string c = ((p.Replace(CHECK_S1, ",")));
                if (c == p)
                    return "";

                string[] test = c.Split(',');

                string cv = test[0];
                string cn = test[1];

                if (cn == "")
                    return "";

                if (cv == "")
                    return "";


                for (int i = 0; i < cv.Length; i++)
                {
                    string s = cv.Substring(i, 1);
                    n = s + n;
                }

                long eval = Int64.Parse(cv);

                long calc = GetSum(eval);
                if (calc.ToString() != cn)
                    return ("");
            }
            catch (Exception e)
            {
                Logger.Debug("def a", e);
            }
            return n;
        }


        /// <summary>
        /// Adds each decimal digit of si to CHECK_S; for 123 the result is 394233 + 6 = 394239.
        /// </summary>
        internal static long GetSum(long si)
        {
            string si2 = si.ToString();
            long r = CHECK_S;
            for (int i = 0; i < si2.Length; i++)
            {
                String n = si2.Substring(i, 1);
                Int16 r2 = Int16.Parse(n);
                r = r + r2;
            }
            return r;
        }

        /// <summary>
        /// Maps null to "" and returns any other input unchanged.
        /// </summary>
        internal static string DefuscateString(string p)
        {
            if (p == null)
                return "";

            return p;
        }
    }

}
