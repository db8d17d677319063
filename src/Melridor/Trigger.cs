/*
 * Holds a matching rule made of a primary ID and a semicolon-separated list of secondary keywords,
 * and tests strings such as mail subjects against it. NormSubject lowercases a subject, cuts it at
 * the first triple underscore and strips reply and forward prefixes. GetTopic and Matches both
 * rely on NormSubject. Matches splits the keyword list once and keeps the result, so later changes
 * to SecondaryTriggers on the same instance are not seen by Matches.
 */
using System;
using System.Reflection;

namespace Melridor
{
	[Obfuscation(Exclude=true, StripAfterObfuscation=false)]
	public class Trigger
	{
		string _SecondaryTriggers = "";
		string _ID = "" ;
		
		public Trigger(){
			
		}
		
		public Trigger(ProcessInfo process )
		{
			// An empty process ID leaves _ID empty, and such a trigger never matches.
			if (process.ID!="")
			_ID = process.ID;
			
		}
		public static string NormSubject(string subject) {
			string r = subject;
			r = r.ToLower();
                // Example: "Re: Budget___42" becomes "re: budget" here, and then "budget" after
                // the loop.
                if (subject.IndexOf("___")!=-1)
                    {
                    int i= subject.IndexOf("___");
                    r= r.Substring(0, i);               
                    }

			// Replace drops every occurrence anywhere in the text, so "aw: wg: re: x" ends as "x".
			// Repeating the passes removes text that only forms a prefix after an earlier removal.
			for (int c= 0; c<3; c++)
			{
			r=	r.Replace("betreff:", "");
			  r= r.Replace("wg:", "");
			  r= r.Replace("re:", "");
			  r= r.Replace("aw:", "");
			  r= r.Replace("fwd:", "");
			  r= r.Replace("subject:", "");
			  r=r.Trim();
			}
			
			return r;

		}

		public string SecondaryTriggers
		{
			get { return _SecondaryTriggers; }
			set {_SecondaryTriggers= value;}
		}
		public string ID
		{
			get { return _ID; }
			set {_ID= value;}
		}
		
		/// <summary>
		/// Takes the part before the first underscore and normalizes it: "Re: Plan_2" gives "plan".
		/// </summary>
		public static string GetTopic(string ID)
		{
			int b =ID.IndexOf("_");
			string id =ID;
			if (b!=-1)
				{
				id = ID.Substring(0,b);
				}
			
			return NormSubject(id);
		}
		
		/// <summary>
		/// The cached keyword array is not copied, so the copy splits its own array from the
		/// current SecondaryTriggers.
		/// </summary>
		internal Trigger Copy()
		{
			Trigger t = new Trigger();
			t._ID = this._ID;
			t._SecondaryTriggers= this._SecondaryTriggers;
			
			return t;
		}
		
		public override string ToString()
		{
			return "+"+ID+" +"+SecondaryTriggers;
		}

		string[] _secondaries=null;
		/// <summary>
		/// Checks in order: exact ID ignoring case, then the target against the normalized ID, then
		/// any secondary keyword contained in the normalized target. Example: ID "Plan" with
		/// secondaries "budget;;q3" matches "AW: Budget Q3" through "budget".
		/// </summary>
		internal bool Matches(string target)
		{
                if (_ID == "") return false;
                if ((target== "")) return false;

                if ((target.ToLower() == ID.ToLower()))
                {
                	Logger.LogToFile("matches00: "+target+"--"+ ID);
                    return true;
                }
                if ((target.ToLower() == NormSubject(ID)))
                {
                	Logger.LogToFile("ID matches directly: "+target+"--"+ ID);
                    return true;
                }
                if (_secondaries==null) _secondaries = SecondaryTriggers.ToLower().Split(';');
                string targetN = NormSubject(target).ToLower();
                for(int i=0; i< _secondaries.Length; i++)
                {
                    string secondary = _secondaries[i].Trim().ToLower();
                    // Empty entries from ";;" or a trailing ";" are skipped, since Contains("")
                    // would match any target.
                    if (secondary != "" && targetN.Contains(secondary))
                    {
                    	Logger.LogToFile("ID matches secondary for :>"+ID+"< secondary <"+secondary+"> is contained in "+targetN);
                        return true;
                    }
                }
                    
                return false;
		}
	}
}
