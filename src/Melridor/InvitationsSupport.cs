/*
 * Builds and checks beta invitation codes and registration keys, and opens a registration web
 * page. An invitation is "GN", then a ten-character checksum field, then a body. IsValidInvitation
 * and CreateInvitation both fill that field with MySumBeta of the body, padded by Limit, so every
 * non-empty invitation that CreateInvitation returns passes IsValidInvitation.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Melridor
{
    public class InvitationsSupport
    {
        /// <summary>
        /// Each value is escaped so that an &amp; or = inside it cannot split the query, and
        /// Process.Start hands the URL to the shell; any failure is only logged, with whatever link
        /// was built so far.
        /// </summary>
        public static bool RequestBetaRegistration(string name, 
                string invitation, string userID, string email)
        {
            string pageLink = "";
            try
            {
                string myLinkBase = ApplicationBaseCaller.CONST_WebLinkGetRegistration;
                string myLinkInfo = "?id={0}&email={1}&inv={2}&name={3}";
                pageLink = myLinkBase + String.Format(myLinkInfo,
                    Uri.EscapeDataString(userID),
                    Uri.EscapeDataString(email), 
                    Uri.EscapeDataString(invitation),
                    Uri.EscapeDataString(name));
                Logger.LogToFile("send: " + pageLink); 
                System.Diagnostics.Process.Start(pageLink);
            }
            catch
            {
                Logger.LogToFile("getlink " + pageLink); 
            }
            return false;
        }

        public static bool IsValidBetaRegistration(string regKey, 
                string email, string computerID, string invitation)
        {
            if (regKey == "") return false;
            if (GenerateRegKey(email, computerID, invitation)
                    == regKey.Trim()) return true;
            return false;
        }

        public static bool IsValidEmail(string email) 
        {  
            string pattern = 
@"^[-a-zA-Z0-9][-.a-zA-Z0-9]*@[-.a-zA-Z0-9]+(\.[-.a-zA-Z0-9]+)*\.
            (com|de|at|ca|ch|edu|info|gov|int|mil|net|org|biz|aero|tv)$";

            Regex check = new Regex(pattern,
                          RegexOptions.IgnorePatternWhitespace);

            bool valid = false;
            if (string.IsNullOrEmpty(email))
            {
                valid = false;
            }
            else
            {
                valid = check.IsMatch(email);
            }
            return valid;
        }

        public static string GenerateRegKey(string email, string id, 
                string inv)
        {
            // Joins "137762" and, after each "52", the values 43 + userKey * invNum, invNum and
            // userKey, where each key is 43 plus the sum of the lowercased input; userKey 50 and
            // invNum 60 give "13776252304352605250".
            int startNum = 43;
            string separator = "52";
            string startStr = "137762";
            long userKey = startNum + InvitationsSupport.MySumBeta(id.ToLower());
            long invNum = startNum + InvitationsSupport.MySumBeta(inv.ToLower());
            long mult = startNum + userKey * invNum;
            return startStr + separator
                + mult.ToString() + separator
                + invNum.ToString() + separator
                + userKey.ToString();
        }

        /// <summary>
        /// Weights each character's value by its position, so the first character never counts; two
        /// characters absent from the table give 0*99 + 1*99 = 99.
        /// </summary>
        private static int MySumBeta(string body)
        {
            int sum = 0;
            string ss = "";
            for (int i = 0; i < body.Length; i++)
            {
                int val = MyCharSumBeta(body.Substring(i, 1));
                sum += i * val;
                ss += (i * val).ToString() + " ";
            }
            return sum;
        }

        /// <summary>
        /// Returns the first table position of the character, so a repeated character keeps its
        /// earliest position; anything absent, uppercase letters included, scores 99.
        /// </summary>
        private static int MyCharSumBeta(string myChar)
        {
            string s = "oiuejnbhijklmnopqrstuvwxyz .,-_abcdefg0192837465";
            int v = 0;
            while (v < s.Length)
            {
                string tc = String.Concat(s[v]);
                if (tc.CompareTo(myChar) == 0)
                {
                    return v;
                }
                v++;
            }
            return 99;
        }
        /// <summary>
        /// Recomputes the checksum over everything after the first twelve characters. Body "XY",
        /// whose characters are absent from the table, sums to 99, which pads to "9900000000", so
        /// only "GN9900000000XY" passes. Non-empty input shorter than twelve characters makes
        /// Substring throw.
        /// </summary>
        internal static bool IsValidInvitation(string invitation)
        {
            if (invitation == "") return false;
            int InvitationLength = 10;
            string invBody = invitation.Substring(2 + InvitationLength);
            string proofInv = "GN"
                + Limit(MySumBeta(invBody).ToString(), InvitationLength, "0")
                + invBody;
            if (proofInv == invitation) return true;
            return false;
        }

        /// <summary>
        /// Appends the counter's digits to the base's body and recomputes the checksum; any
        /// exception, such as a base shorter than twelve characters, yields an empty string.
        /// </summary>
        internal static string CreateInvitation(
                string baseInvitation, int invCounter)
        {
            try
            {
                int InvitationLength = 10;
                string invBody = baseInvitation.Substring(2 + InvitationLength);
                invBody += invCounter.ToString();
                string retdInv = "GN"
                    + Limit(MySumBeta(invBody).ToString(), InvitationLength, "0")
                    + invBody;

                Logger.LogToFile("new inv: " + retdInv); 
                return retdInv;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Right-pads with fillCharacter or truncates to len, so "99" becomes "9900000000".
        /// </summary>
        private static string Limit(string p, int len, string fillCharacter)
        {
            if (p.Length == len) return p;
            if (p.Length > len) return p.Substring(0, len);
            string retd = p;
            for (int i = 0; i < len - p.Length; i++)
            {
                retd += fillCharacter;
            }
            return retd;
        }

        /// <summary>
        /// Builds the same link as RequestBetaRegistration, but with the literal "A" as id and "B"
        /// as inv.
        /// </summary>
        internal static void RequestBetaTeam(string name,
                string invitation, string userID, string email)
        {
            string pageLink = "";
            try
            {
                string myLinkBase = ApplicationBaseCaller.CONST_WebLinkGetRegistration;
                string myLinkInfo = "?id={0}&email={1}&inv={2}&name={3}";
                pageLink = myLinkBase + String.Format(myLinkInfo,
                    Uri.EscapeDataString("A"),
                    Uri.EscapeDataString(email),
                    Uri.EscapeDataString("B"),
                    Uri.EscapeDataString(name));
                Logger.LogToFile("send: " + pageLink);
                System.Diagnostics.Process.Start(pageLink);
            }
            catch
            {
                Logger.LogToFile("getlink " + pageLink);
            }
        }
    }
}
