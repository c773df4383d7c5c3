namespace Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Shared;

/// <summary>
/// The list card of a list screen: the API it reads, the page whose modals it opens, and its columns
/// (field of the API's items, label key).
/// </summary>
public record CrudList(string Api, string Page, params (string Field, string Label)[] Columns);
