/*
 * Runs the client-group list filter and the not-found path of several app services, each against a
 * fresh database from the base class. The theory seeds three groups in the reverse of the order it
 * expects, so a pass checks the order of the result as well as its members.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Clients.Dtos;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Records.Dtos;

namespace Zalvotia.Ics.TestRoom.Tests.Core;

public class CrudTests : TestRoomCoreTestBase
{
    [Theory]
    [InlineData("Line", null, "Line 1,Line 2")]
    [InlineData(null, "north", "Line 1,Other")]
    [InlineData("Line", "north", "Line 1")]
    [InlineData(null, null, "Line 1,Line 2,Other")]
    public async Task Client_groups_are_filtered_by_name_and_remark_when_set(string? name, string? remark, string expected)
    {
        var service = Get<IClientGroupAppService>();
        await service.CreateAsync(new CreateUpdateClientGroupDto { Name = "Other", Remark = "north side" });
        await service.CreateAsync(new CreateUpdateClientGroupDto { Name = "Line 2", Remark = "south" });
        await service.CreateAsync(new CreateUpdateClientGroupDto { Name = "Line 1", Remark = "north" });

        var result = await service.GetListAsync(new ClientGroupGetListInput { Name = name, Remark = remark });

        Assert.Equal(expected, string.Join(",", result.Items.Select(g => g.Name)));
        // The total must equal the number of expected names, so the filter applies to the count as
        // well as to the page of items.
        Assert.Equal(expected.Split(',').Length, result.TotalCount);
    }

    [Fact]
    public async Task An_unknown_id_fails_with_not_found()
    {
        // Nothing is seeded here, so a new Guid cannot match any row.
        var unknown = Guid.NewGuid();
        // Reads, updates and closes must all fail alike with EntityNotFoundException for an id the
        // service does not hold.
        await Assert.ThrowsAsync<EntityNotFoundException>(() => Get<IWClientAppService>().UpdateAsync(unknown, new CreateUpdateWClientDto()));
        await Assert.ThrowsAsync<EntityNotFoundException>(() => Get<IYRecordAppService>().GetAsync(unknown));
        await Assert.ThrowsAsync<EntityNotFoundException>(() => Get<IKRecordAppService>().CloseAsync(unknown, new CloseKRecordDto()));
    }
}
