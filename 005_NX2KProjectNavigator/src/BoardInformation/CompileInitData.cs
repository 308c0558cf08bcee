/*
 * Resolves UM and USM variable references against lookup tables held for one compile, either by
 * name or by a numeric address written in square brackets. The unit count bounds which addresses
 * are accepted; by default it is the number of entries in UnitData. A UM lookup by address always
 * returns an entry: when the address is not stored, a new entry named after it is inserted into
 * UMData. A USM lookup by address inserts nothing; when the address is not stored, it returns a
 * standalone USMData whose unit and in-unit address are computed from the global address.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NX2K_Project_Navigator.BoardInformation
{
	public class CompileInitData
	{
		private List<UnitData> m_unitData;
		private Dictionary<string, UMData> m_umData;
		private Dictionary<string, USMData> m_usmData;
		private List<UTData> m_utData;

		public List<UnitData> UnitData { get { return this.m_unitData; } set { this.m_unitData = value; } }
		public Dictionary<string, UMData> UMData { get { return this.m_umData; } set { this.m_umData = value; } }
		public Dictionary<string, USMData> USMData { get { return this.m_usmData; } set { this.m_usmData = value; } }
		public List<UTData> UTData { get { return this.m_utData; } set { this.m_utData = value; } }

		public CompileInitData()
		{
			this.m_unitData = new List<UnitData>();
			this.m_umData = new Dictionary<string, UMData>();
			this.m_usmData = new Dictionary<string, USMData>();
			this.m_utData = new List<UTData>();
		}

		public bool FindUM(string key, out UMData retUM)
		{
			// Uses the number of loaded units as the unit count, so with no units every bracketed
			// key falls outside the accepted range and returns false.
			return FindUM(key, out retUM, this.m_unitData.Count);
		}

		public bool FindUM(string key, out UMData retUM, int unitNum)
		{
			retUM = null;
			int adr = 0;
			if (key.Contains('[') && key.Contains(']'))
			{ // UM変数名の場合、添え字に番地を記述しているか調べて番地検索
				int start = key.IndexOf('[') + 1;
				// end is one less than the index of ']', so the subscript runs from start to end.
				// For "UM[12]" this reads "12".
				int end = key.IndexOf(']') - 1;
				// A subscript that does not parse leaves adr at 0, which fails both range checks
				// below.
				int.TryParse(key.Substring(start, end - start + 1), out adr);
				// The two accepted bands grow with unitNum: 1 to 40000 per unit, or 1000001 up to
				// 1000000 plus 10000 per unit. With unitNum 2 that is 1..80000 or
				// 1000001..1020000.
				if ((1L <= adr && adr <= 40000L * unitNum) ||
					(1000001L <= adr && adr <= 1000000L + 10000L * unitNum))
				{
					retUM = FindUMbyAddress(adr);
				}
				else
				{
					return false;
				}
			}
			else
			{
				// Keeps only the text after ']'. When the key has no ']', IndexOf gives -1 and the
				// whole key is kept.
				key = key.Substring(key.IndexOf(']') + 1, key.Length - key.IndexOf(']') - 1);
				retUM = FindUMbyName(key);
			}

			if (retUM != null)
			{
				return true;
			}

			return false;
		}

		public BoardInformation.UMData FindUMbyName(string UMName)
		{
			BoardInformation.UMData ret = null;
			if (this.UMData.ContainsKey(UMName))
			{
				ret = this.UMData[UMName];
			}
				
			return ret;
		}

		public BoardInformation.UMData FindUMbyAddress(int address)
		{
			BoardInformation.UMData ret;

			foreach (string key in this.UMData.Keys)
			{
				if (this.UMData[key].FitAddress == address)
				{
					ret = this.UMData[key];
					return ret;
				}
			}

			string name = "adr_" + address.ToString();

			// Appends underscores until the key is unused, so if "adr_5" already exists the new
			// entry becomes "adr_5_". The new entry stays in UMData for later lookups.
			while(this.UMData.ContainsKey(name))
			{
				name += "_";
			}
			this.UMData[name] = new UMData();
			this.UMData[name].FitAddress = address;

			return this.UMData[name];
		}

		public bool FindUSM(string key, out USMData retUSM)
		{
			return FindUSM(key, out retUSM, this.m_unitData.Count);
		}

		public bool FindUSM(string key, out USMData retUSM, int unitNum)
		{
			retUSM = null;
			int adr = 0;
			if (key.Contains('[') && key.Contains(']'))
			{ // USM変数名の場合、添え字に番地を記述しているか調べて番地検索
				int start = key.IndexOf('[') + 1;
				int end = key.IndexOf(']') - 1;
				int.TryParse(key.Substring(start, end - start + 1), out adr);
				// Valid USM addresses run from 1 to 100 per unit, for example 1..300 for three
				// units.
				if (1 <= adr && adr <= 100 * unitNum)
				{
					retUSM = FindUSMbyAddress(adr);
				}
				else
				{
					return false;
				}
			}
			else
			{
				retUSM = FindUSMbyName(key);
			}

			if (retUSM == null)
			{
				// For an in-range address with no stored entry, this returns a new USMData that is
				// not added to USMData. For adr 250 it gives UnitID 3 and Address 50.
				if (0 < adr)
				{
					retUSM = new USMData();
					retUSM.UnitID = (adr - 1) / 100 + 1;
					retUSM.Address = (uint)(adr - (retUSM.UnitID - 1) * 100);
					return true;
				}
				return false;
			}

		    // A found entry with UnitID 0 gets its unit derived from Address in blocks of 100, so
		    // Address 150 gives UnitID 2.
		    if(retUSM.UnitID == 0)
		    {
		        retUSM.UnitID =(int)((retUSM.Address - 1)/100)+1;
		    }
			return true;
		}

		public BoardInformation.USMData FindUSMbyName(string USMName)
		{
			BoardInformation.USMData ret = null;
			if (this.USMData.ContainsKey(USMName))
			{
				ret = this.USMData[USMName];
			}
				
			return ret;
		}

		public BoardInformation.USMData FindUSMbyAddress(int address)
		{
			BoardInformation.USMData ret = null;
			foreach (string key in this.USMData.Keys)
			{
				if (this.USMData[key].Address == address)
				{
					ret = this.USMData[key];
					break;
				}
			}

			return ret;
		}
	}
}
