/*
 * Lists territories with their region and employees, and handles posted creates, edits and deletes
 * through the territory repository. Each change is followed by Save and a redirect to Index. The
 * region repository only fills ViewBag.PossibleRegions. territoryGridData returns one page of
 * territories as JSON for a grid.
 */
using System;
using System.Linq;

namespace NorthwindWeb.Controllers 
{
	using System.Web.Mvc;
	using NorthwindWeb.Models;

	public class TerritoryController : Controller
	{
		private readonly IRegionRepository regionRepository;

		private readonly ITerritoryRepository territoryRepository;

		/// <summary>
		/// Builds the concrete repositories; the other constructor lets callers supply their own.
		/// </summary>
		public TerritoryController()
			: this(new RegionRepository(), new TerritoryRepository())
		{
		}

		public TerritoryController(
			IRegionRepository regionRepository, ITerritoryRepository territoryRepository )
		{
			this.regionRepository = regionRepository;
			this.territoryRepository = territoryRepository;
		}

		//
		// GET: /Territory/

		public ViewResult Index()
		{
			ViewBag.PossibleRegions = regionRepository.All;
			return View(territoryRepository.AllIncluding(territory => territory.Region, territory => territory.Employees));
		}

		//
		// POST: /Territory/Create

		[HttpPost]
		public ActionResult Create([Bind(Exclude = "TerritoryID")] Territory territory )
		{
			// TerritoryID is excluded from binding, so the posted form cannot set the key before
			// InsertOrUpdate.
			if (ModelState.IsValid)
			{
				this.territoryRepository.InsertOrUpdate(territory);
				this.territoryRepository.Save();
				return RedirectToAction("Index");
			}
			else
			{
				ViewBag.PossibleRegions = regionRepository.All;
				return RedirectToAction("Index");
			}

		}

		//
		// POST: /Territory/Edit/5

		[HttpPost]
		public ActionResult Edit(Territory territory)
		{
			if (ModelState.IsValid)
			{
				this.territoryRepository.InsertOrUpdate(territory);
				this.territoryRepository.Save();
				return RedirectToAction("Index");
			}
			else
			{
				ViewBag.PossibleRegions = regionRepository.All;
				return RedirectToAction("Index");
			}
		}

		//
		// POST: /Territory/Delete/5

		[HttpPost, ActionName("Delete")]
		public ActionResult DeleteConfirmed(string id)
		{
            // The string id is passed straight to the repository, and Save commits the removal.
            this.territoryRepository.Delete(id);
            this.territoryRepository.Save();
            return RedirectToAction("Index");

		}

		public JsonResult territoryGridData( int rows, int page )
		{
			var totalCount = territoryRepository.All.Count();

			var data = territoryRepository.All
				.OrderBy(x => x.TerritoryID);

			// Sorting by TerritoryID first keeps pages stable. For example, rows 10 and page 3
			// skip 20 records and take up to 10.
			var jsonData = data.Skip(( page - 1 ) * rows)
				.Take(rows)
				.Select(o => new { o.TerritoryID, o.TerritoryDescription, o.RegionID });

			// total is the page count. For example, 25 records with rows 10 give ceiling(2.5) = 3.
			// AllowGet lets GET requests receive the JSON.
			return Json(new
			{
				page,
				records = totalCount,
				rows = jsonData,
				total = Math.Ceiling((decimal)totalCount / rows)
			}, JsonRequestBehavior.AllowGet);
		}
	}
}
