/*
 * Holds the territory, region and employee models and their in-memory repositories. Regions come
 * from a fixed two-item list built anew on each read. Each territory repository copies a shared
 * static list when constructed, edits its own copy, and publishes it only through Save; new IDs
 * come from a counter shared by all instances.
 */
using System;
using System.Collections.Generic;

namespace NorthwindWeb.Models
{
	public class Territory
	{
		public string TerritoryID { get; set; }

		public string TerritoryDescription { get; set; }

		public int RegionID { get; set; }

		public Region Region { get; set; }

		public ICollection<Employee> Employees { get; set; } = new List<Employee>();
	}

	public class Region
	{
		public int RegionID { get; set; }

		public string RegionDescription { get; set; }
	}

	public class Employee
	{
	}

	public interface IRegionRepository
	{
		IEnumerable<Region> All { get; }
	}

	public class RegionRepository : IRegionRepository
	{
		public IEnumerable<Region> All { get { return new[] { new Region { RegionID = 1, RegionDescription = "Eastern" }, new Region { RegionID = 2, RegionDescription = "Western" } }; } }
	}

	public interface ITerritoryRepository
	{
		IEnumerable<Territory> All { get; }
		IEnumerable<Territory> AllIncluding(params Func<Territory, object>[] includeProperties);
		void InsertOrUpdate(Territory territory);
		void Delete(string id);
		void Save();
	}

	public class TerritoryRepository : ITerritoryRepository
	{
		private static List<Territory> saved = new List<Territory>();

		private static int lastID;

		private List<Territory> territories = new List<Territory>(saved);

		public IEnumerable<Territory> All { get { return territories; } }

		public IEnumerable<Territory> AllIncluding(params Func<Territory, object>[] includeProperties)
		{
			// includeProperties is ignored, so this returns the same list as All.
			return All;
		}

		public void InsertOrUpdate(Territory territory)
		{
			// A null ID takes the next counter value (lastID 3 gives "4"), while an existing ID is
			// kept.
			territory.TerritoryID = territory.TerritoryID ?? (++lastID).ToString();
			// Removing first makes this replace any territory with the same ID instead of adding a
			// duplicate.
			Delete(territory.TerritoryID);
			territories.Add(territory);
		}

		public void Delete(string id)
		{
			territories.RemoveAll(territory => territory.TerritoryID == id);
		}

		public void Save()
		{
			// This stores the list reference, not a copy, so later edits through this instance
			// also show in saved.
			saved = territories;
		}
	}
}
