/*
 * HTTP endpoints over the application services under api/test-room. The abstract generic
 * controller gives list and delete to every CRUD service, and each concrete subclass only supplies
 * its route and service interface. The record controllers are read-only, with detail rows for W
 * and K, and a statistics endpoint reports per-kind figures. Actions return the services' tasks
 * directly, so results and exceptions come straight from the services.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Clients.Dtos;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Records.Dtos;
using Zalvotia.Ics.TestRoom.Rules;
using Zalvotia.Ics.TestRoom.Rules.Dtos;

namespace Zalvotia.Ics.TestRoom.Controllers;

/// <summary>
/// List and delete of one CRUD service; each concrete controller gives the route.
/// </summary>
[ApiController]
public abstract class TestRoomCrudController<TEntityDto, TGetListInput, TCreateUpdateInput> : ControllerBase
{
    /// <summary>
    /// Typed as ABP's generic CRUD interface, so any of the specific service interfaces passed by
    /// the subclasses fits.
    /// </summary>
    private readonly ICrudAppService<TEntityDto, Guid, TGetListInput, TCreateUpdateInput> _service;

    protected TestRoomCrudController(ICrudAppService<TEntityDto, Guid, TGetListInput, TCreateUpdateInput> service)
    {
        _service = service;
    }

    /// <summary>
    /// Binds the list input from the query string. For example, ?SkipCount=20&amp;MaxResultCount=10
    /// gives the third page of ten; ClientGroupController also accepts Name and Remark.
    /// </summary>
    [HttpGet]
    public Task<PagedResultDto<TEntityDto>> GetListAsync([FromQuery] TGetListInput input) => _service.GetListAsync(input);

    /// <summary>
    /// The guid constraint keeps a non-GUID id from matching this route, so such a request gets 404
    /// and never reaches the service.
    /// </summary>
    [HttpDelete("{id:guid}")]
    public Task DeleteAsync(Guid id) => _service.DeleteAsync(id);
}

/// <summary>
/// Being abstract, the base controller is not routed itself; each of these subclasses exposes its
/// actions under its own route.
/// </summary>
[Route("api/test-room/client-group")]
public class ClientGroupController(IClientGroupAppService service)
    : TestRoomCrudController<ClientGroupDto, ClientGroupGetListInput, CreateUpdateClientGroupDto>(service);

[Route("api/test-room/y-client")]
public class YClientController(IYClientAppService service)
    : TestRoomCrudController<YClientDto, PagedAndSortedResultRequestDto, CreateUpdateYClientDto>(service);

[Route("api/test-room/w-client")]
public class WClientController(IWClientAppService service)
    : TestRoomCrudController<WClientDto, PagedAndSortedResultRequestDto, CreateUpdateWClientDto>(service);

[Route("api/test-room/k-client")]
public class KClientController(IKClientAppService service)
    : TestRoomCrudController<KClientDto, PagedAndSortedResultRequestDto, CreateUpdateKClientDto>(service);

[Route("api/test-room/k-rule")]
public class KRuleController(IKRuleAppService service)
    : TestRoomCrudController<KRuleDto, PagedAndSortedResultRequestDto, CreateUpdateKRuleDto>(service);

[Route("api/test-room/w-rule")]
public class WRuleController(IWRuleAppService service)
    : TestRoomCrudController<WRuleDto, PagedAndSortedResultRequestDto, CreateUpdateWRuleDto>(service);

[Route("api/test-room/test-room-close")]
public class TestRoomCloseController(ITestRoomCloseAppService service)
    : TestRoomCrudController<TestRoomCloseDto, PagedAndSortedResultRequestDto, CreateUpdateTestRoomCloseDto>(service);

[ApiController]
[Route("api/test-room/y-record")]
public class YRecordController(IYRecordAppService service) : ControllerBase
{
    /// <summary>
    /// Y records get a list only; RecordGetListInput adds an optional State filter to paging.
    /// </summary>
    [HttpGet]
    public Task<PagedResultDto<YRecordDto>> GetListAsync([FromQuery] RecordGetListInput input) => service.GetListAsync(input);
}

[ApiController]
[Route("api/test-room/w-record")]
public class WRecordController(IWRecordAppService service) : ControllerBase
{
    /// <summary>
    /// WRecordGetListInput adds machine, group number and date filters on top of State.
    /// </summary>
    [HttpGet]
    public Task<PagedResultDto<WRecordDto>> GetListAsync([FromQuery] WRecordGetListInput input) => service.GetListAsync(input);

    /// <summary>
    /// Detail rows of one W record, ordered by Index; an unknown id yields an empty list.
    /// </summary>
    [HttpGet("{id:guid}/details")]
    public Task<List<WDetailDto>> GetDetailsAsync(Guid id) => service.GetDetailsAsync(id);
}

[ApiController]
[Route("api/test-room/k-record")]
public class KRecordController(IKRecordAppService service) : ControllerBase
{
    [HttpGet]
    public Task<PagedResultDto<KRecordDto>> GetListAsync([FromQuery] RecordGetListInput input) => service.GetListAsync(input);

    [HttpGet("{id:guid}/details")]
    public Task<List<KDetailDto>> GetDetailsAsync(Guid id) => service.GetDetailsAsync(id);
}

[ApiController]
[Route("api/test-room/statistics")]
public class TestRoomStatisticsController(ITestRoomStatisticsAppService service) : ControllerBase
{
    /// <summary>
    /// groupId and latestCount come from the query string; latestCount defaults to 5 when absent.
    /// </summary>
    [HttpGet]
    public Task<TestRoomStatisticsDto> GetAsync(Guid? groupId, int latestCount = 5) => service.GetAsync(groupId, latestCount);
}
