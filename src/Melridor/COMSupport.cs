/*
 * Keeps counts of COM objects registered for release and of the releases done, in total and per
 * runtime type name, in static fields shared by the whole process. AddCOMObjectToRelease raises
 * the added counts, and ReleaseCOM calls Marshal.ReleaseComObject on a non-null item, ignores any
 * exception, then raises the removed counts. Per-type pairs live in a hashtable keyed by the
 * type's name, or "null" for a null object. GetOverview reports the totals plus each type whose
 * counts differ.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Melridor
{
	/// <summary>
	/// Management helper for COM objects, just in case reference counts on COM objects 
	/// weren't done properly or would be messy because of cross dependencies 
	/// </summary>
	public class COMSupport
	{
		public static int COMAdded = 0;
		public static int COMRemoved = 0;
		/// <summary>
		/// Maps type name strings to COMSupportItem counter pairs; entries are created on first use
		/// and never removed.
		/// </summary>
		public static System.Collections.Hashtable _typeCounters = new System.Collections.Hashtable(); 
		public static Hashtable _objectReferenceCounter = new Hashtable();

		internal static void AddCOMObjectToRelease(object obj)
		{
			AddObject(obj);
			COMAdded++;
		}
		static void AddObject(object obj)
		{
			COMSupportItem csi=GetCSItem(obj);
			csi.added++;
		}
		static void SubObject(object obj)
		{
			COMSupportItem csi = GetCSItem(obj);
			csi.substracted++;
		}
		private static COMSupportItem GetCSItem(object obj)
		{
			string typename="";
			if(obj==null) typename="null"; else typename=obj.GetType().ToString();
			// Creating the entry lazily lets the add and release paths share one counter pair per
			// type name.
			if (!_typeCounters.ContainsKey(typename)) _typeCounters.Add(typename, new COMSupportItem());
			return (COMSupportItem)_typeCounters[typename];
		}

		/// <summary>
		/// Release, if COMobject then in hard way
		/// </summary>
		/// <param name="item">COMobject</param>
		public static void ReleaseCOM(object item)
		{
			try
			{
				if (item != null) 
				{
					Marshal.ReleaseComObject (item);
				}
			}
			catch(System.Exception)
			{ 
			}
			// Counted even when the release threw or the item was null, so releasing null adds to
			// the "null" entry.
			SubObject (item);
			COMRemoved++;
		}
		public static string GetOverview()
		{
			string overview="COM +"+COMAdded.ToString()+" -"+ COMRemoved.ToString();
			if (_typeCounters == null) return overview;
			foreach(DictionaryEntry de in _typeCounters)
			{
				string Typename=(string)de.Key;
				COMSupportItem csi=(COMSupportItem)de.Value;
				if(csi.added!=csi.substracted)
				{
					// For example, a type added 3 times and released 2 times appends "TypeName +3
					// -2; " after the totals.
					overview=overview+Typename+ " +"+csi.added.ToString()+" -"+csi.substracted.ToString()+"; ";
				}
			}
			return overview;
		}
		public static void CleanUp()
		{
			return;
		}
	}
	public class COMSupportItem
	{
		public int added = 0;
		public int substracted = 0;
	}
}
