<%@ Page Inherits="System.Web.Mvc.ViewPage" %>
<%@ Assembly Name="System.Web.Mvc" %>
<%@ Import Namespace="System.Web.Mvc" %>
<%@ Import Namespace="System.Web.Mvc.Html" %>
<% var regions = (IEnumerable)ViewBag.PossibleRegions; %>
<% foreach (NorthwindWeb.Models.Territory territory in (IEnumerable)Model) { %>
<form method="post" action="/Territory/Edit">
	<%: territory.TerritoryID %><%: Html.Hidden("TerritoryID", territory.TerritoryID) %>
	<%: Html.TextBox("TerritoryDescription", territory.TerritoryDescription) %>
	<%: Html.DropDownList("RegionID", new SelectList(regions, "RegionID", "RegionDescription", territory.RegionID)) %>
	<%: territory.Employees.Count %> employees
	<button>Edit</button><button formaction="/Territory/Delete/<%: territory.TerritoryID %>">Delete</button>
</form>
<% } %>
<form method="post" action="/Territory/Create">
	<%: Html.TextBox("TerritoryDescription") %>
	<%: Html.DropDownList("RegionID", new SelectList(regions, "RegionID", "RegionDescription"), "") %>
	<button>Create</button>
</form>
