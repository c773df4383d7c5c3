using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Routing;
using Xunit;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Clients.Dtos;
using Zalvotia.Ics.TestRoom.Controllers;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Records.Dtos;
using Zalvotia.Ics.TestRoom.Rules;
using Zalvotia.Ics.TestRoom.Rules.Dtos;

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
        Assert.Equal(expected.Split(',').Length, result.TotalCount);
    }

    [Fact]
    public async Task Update_and_delete_change_the_stored_entity()
    {
        var service = Get<IKRuleAppService>();
        var created = await service.CreateAsync(new CreateUpdateKRuleDto { Age = 3 });

        await service.UpdateAsync(created.Id, new CreateUpdateKRuleDto { Age = 28 });
        Assert.Equal(28, (await service.GetAsync(created.Id)).Age);

        await service.DeleteAsync(created.Id);
        await Assert.ThrowsAsync<EntityNotFoundException>(() => service.GetAsync(created.Id));
    }

    [Fact]
    public async Task An_unknown_id_fails_with_not_found_which_the_filter_answers_with_404()
    {
        var unknown = Guid.NewGuid();
        await Assert.ThrowsAsync<EntityNotFoundException>(() => Get<IWClientAppService>().UpdateAsync(unknown, new CreateUpdateWClientDto()));
        await Assert.ThrowsAsync<EntityNotFoundException>(() => Get<IYRecordAppService>().GetAsync(unknown));
        await Assert.ThrowsAsync<EntityNotFoundException>(() => Get<IKRecordAppService>().CloseAsync(unknown, new CloseKRecordDto()));

        var context = new ExceptionContext(new ActionContext(new DefaultHttpContext(), new RouteData(), new ActionDescriptor()), new List<IFilterMetadata>())
        {
            Exception = new EntityNotFoundException(typeof(KRule), unknown)
        };
        new TestRoomNotFoundFilter().OnException(context);
        Assert.IsType<NotFoundResult>(context.Result);
        Assert.True(context.ExceptionHandled);
    }
}
