/*
 * Exercises the Razor Pages screens end to end through a test host: it posts each screen's create
 * and edit modal forms, then reads, deletes and checks again through the JSON API under
 * /api/test-room. Form fields carry the prefix "ViewModel.", the names a dynamic form gives to the
 * properties of a model bound as ViewModel. The API returns camel-case properties inside an items
 * array. Each test builds its own host, so no data carries between them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TestRoom.Clients;

namespace Zalvotia.Ics.TestRoom.Tests.Web;

public class CrudPageTests
{
    /// <summary>
    /// Creates through the create modal's form, edits through the edit modal's, deletes through the API,
    /// reading the list from the API as the page's script does.
    /// </summary>
    [Theory]
    [InlineData("/TestRoom/Clients/ClientGroup", "client-group", "Name")]
    [InlineData("/TestRoom/Clients/YClient", "y-client", "Name", "Code", "AlarmRule=Alarm_Single")]
    [InlineData("/TestRoom/Clients/WClient", "w-client", "Name", "Code", "RoundingType=Five")]
    [InlineData("/TestRoom/Clients/KClient", "k-client", "Name", "Code")]
    [InlineData("/TestRoom/Rules/KRule", "k-rule", "Code", "Age=28")]
    [InlineData("/TestRoom/Rules/WRule", "w-rule", "Name", "MinRm=540")]
    [InlineData("/TestRoom/Records/TestRoomClose", "test-room-close", "CloserName", "CloseTime=2026-12-01T08:00")]
    public async Task Screen_creates_lists_edits_and_deletes(string page, string api, string textField, params string[] otherFields)
    {
        using var host = new TestRoomHostFactory();
        var fields = new Dictionary<string, string> { ["ViewModel." + textField] = "A-1" };
        foreach (var field in otherFields.Select(f => f.Split('=')))
        {
            // For example, "Age=28" becomes ViewModel.Age = 28, and "Code" becomes ViewModel.Code
            // = C-1.
            fields["ViewModel." + field[0]] = field.Length > 1 ? field[1] : "C-1";
        }

        var created = await host.PostFormAsync(page + "/CreateModal", page + "/CreateModal", fields);
        // A successful modal post answers 204 No Content instead of rendering a page.
        Assert.Equal(HttpStatusCode.NoContent, created.StatusCode);
        var item = Assert.Single(await ListAsync(host, api));
        Assert.Equal("A-1", item.GetProperty(JsonNamingPolicy.CamelCase.ConvertName(textField)).GetString());
        // The id read from the list is then used in the edit URL, in the form's Id field and in
        // the delete call.
        var id = item.GetProperty("id").GetString();

        fields["ViewModel." + textField] = "B-2";
        fields["Id"] = id;
        // The other fields keep their create values, and only the text field changes from A-1 to
        // B-2.
        var edited = await host.PostFormAsync($"{page}/EditModal?id={id}", page + "/EditModal", fields);
        Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
        Assert.Equal("B-2", Assert.Single(await ListAsync(host, api)).GetProperty(JsonNamingPolicy.CamelCase.ConvertName(textField)).GetString());

        (await host.Client.DeleteAsync($"/api/test-room/{api}/{id}")).EnsureSuccessStatusCode();
        Assert.Empty(await ListAsync(host, api));
        // Once the record is deleted, opening its edit modal must answer 404.
        Assert.Equal(HttpStatusCode.NotFound, (await host.Client.GetAsync($"{page}/EditModal?id={id}")).StatusCode);
    }

    [Fact]
    public async Task Empty_required_field_answers_400_and_stores_nothing()
    {
        using var host = new TestRoomHostFactory();
        var page = "/TestRoom/Clients/KClient/CreateModal";
        // An empty Name with a valid Code must answer 400, name the failing field in the response
        // body and leave the list empty.
        var response = await host.PostFormAsync(page, page, new() { ["ViewModel.Code"] = "K1", ["ViewModel.Name"] = "" });
        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Contains("ViewModel.Name", await response.Content.ReadAsStringAsync());
        Assert.Empty(await ListAsync(host, "k-client"));
    }

    [Fact]
    public async Task Client_forms_offer_the_groups_and_y_clients_start_with_cumulative_alarms()
    {
        using var host = new TestRoomHostFactory();
        await host.SeedAsync(new ClientGroup { Name = "Line-7" });
        var form = await host.GetPageAsync("/TestRoom/Clients/YClient/CreateModal");
        // The seeded group must appear as an option whose value is a 36-character Guid.
        Assert.Matches("<option value=\"[0-9a-f-]{36}\">Line-7</option>", form);
        // A new Y client form must preselect Alarm_Cumulative.
        Assert.Contains("<option selected=\"selected\" value=\"Alarm_Cumulative\">", form);
    }

    [Fact]
    public async Task Client_group_list_is_filtered_by_the_filter_form_fields()
    {
        using var host = new TestRoomHostFactory();
        await host.SeedAsync(new ClientGroup { Name = "North", Remark = "a" }, new ClientGroup { Name = "South", Remark = "b" });
        // The page's filter form names its field ClientGroupFilter.Name, while the list API takes
        // name and remark as query parameters; "Nor" matches "North" by part of its text.
        Assert.Contains("ClientGroupFilter.Name", await host.GetPageAsync("/TestRoom/Clients/ClientGroup"));
        var items = await ListAsync(host, "client-group", "&name=Nor&remark=a");
        Assert.Equal("North", Assert.Single(items).GetProperty("name").GetString());
    }

    /// <summary>
    /// The query must start with "&amp;" because it is appended after maxResultCount, which is
    /// raised so that the default page size cannot hide rows.
    /// </summary>
    private static async Task<JsonElement[]> ListAsync(TestRoomHostFactory host, string api, string query = "")
    {
        var json = await host.Client.GetStringAsync($"/api/test-room/{api}?maxResultCount=100{query}");
        return JsonDocument.Parse(json).RootElement.GetProperty("items").EnumerateArray().ToArray();
    }
}
