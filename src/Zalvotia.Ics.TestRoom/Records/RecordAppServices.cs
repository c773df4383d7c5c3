/*
 * Application services of test-room records. TestRoomCloseAppService is full CRUD over close
 * entries, while the Y, W and K services are read-only and share TestRoomRecordAppService for the
 * State filter and the newest-first order. The W service narrows lists further, reads detail rows
 * and looks up the rule matching a record's material. The K service reads detail rows and closes
 * alerts by writing close fields onto the record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.TestRoom.EntityFrameworkCore;
using Zalvotia.Ics.TestRoom.Records.Dtos;
using Zalvotia.Ics.TestRoom.Rules;
using Zalvotia.Ics.TestRoom.Rules.Dtos;

namespace Zalvotia.Ics.TestRoom.Records;

public interface ITestRoomCloseAppService : ICrudAppService<TestRoomCloseDto, Guid, PagedAndSortedResultRequestDto, CreateUpdateTestRoomCloseDto>
{
}

public interface IYRecordAppService : IApplicationService
{
    Task<YRecordDto> GetAsync(Guid id);

    Task<PagedResultDto<YRecordDto>> GetListAsync(RecordGetListInput input);
}

public interface IWRecordAppService : IApplicationService
{
    Task<WRecordDto> GetAsync(Guid id);

    Task<PagedResultDto<WRecordDto>> GetListAsync(WRecordGetListInput input);

    Task<List<WDetailDto>> GetDetailsAsync(Guid id);

    /// <summary>
    /// The rule whose Name is the record's MaterialType; null when there is none.
    /// </summary>
    Task<WRuleDto?> GetRuleAsync(Guid id);
}

public interface IKRecordAppService : IApplicationService
{
    Task<KRecordDto> GetAsync(Guid id);

    Task<PagedResultDto<KRecordDto>> GetListAsync(RecordGetListInput input);

    Task<List<KDetailDto>> GetDetailsAsync(Guid id);

    Task<KRecordDto> CloseAsync(Guid id, CloseKRecordDto input);
}

public class TestRoomCloseAppService(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomCrudAppService<TestRoomClose, TestRoomCloseDto, PagedAndSortedResultRequestDto, CreateUpdateTestRoomCloseDto>(dbContext, objectMapper),
        ITestRoomCloseAppService, ITransientDependency
{
    /// <summary>
    /// Lists close entries newest first by CloseTime.
    /// </summary>
    protected override IQueryable<TestRoomClose> ApplySorting(IQueryable<TestRoomClose> query) => query.OrderByDescending(c => c.CloseTime);
}

/// <summary>
/// Lists records of one kind, newest first, of the input's State when set.
/// </summary>
public abstract class TestRoomRecordAppService<TRecord, TRecordDto, TGetListInput>(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomReadOnlyAppService<TRecord, TRecordDto, TGetListInput>(dbContext, objectMapper)
    where TRecord : TestRoomEntity, ITestRoomRecord
    where TGetListInput : RecordGetListInput
{
    /// <summary>
    /// WhereIf adds the State test only when a state is given, so a null State lists every record.
    /// </summary>
    protected override IQueryable<TRecord> ApplyFilter(IQueryable<TRecord> query, TGetListInput input) =>
        query.WhereIf(input.State.HasValue, r => r.State == input.State);

    /// <summary>
    /// Newest first; the RecordTime indexes in TestRoomDbContext serve this order.
    /// </summary>
    protected override IQueryable<TRecord> ApplySorting(IQueryable<TRecord> query) => query.OrderByDescending(r => r.RecordTime);
}

public class YRecordAppService(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomRecordAppService<YRecord, YRecordDto, RecordGetListInput>(dbContext, objectMapper), IYRecordAppService, ITransientDependency;

public class WRecordAppService(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomRecordAppService<WRecord, WRecordDto, WRecordGetListInput>(dbContext, objectMapper), IWRecordAppService, ITransientDependency
{
    public virtual async Task<List<WDetailDto>> GetDetailsAsync(Guid id)
    {
        // Queries the details directly by RecordId without loading the record, so an unknown id
        // gives an empty list rather than an error.
        var details = await DbContext.WDetails.Where(d => d.RecordId == id).OrderBy(d => d.Index).ToListAsync();
        return ObjectMapper.Map<List<WDetail>, List<WDetailDto>>(details);
    }

    public virtual async Task<WRuleDto?> GetRuleAsync(Guid id)
    {
        var materialType = (await GetEntityAsync(id)).MaterialType;
        // A record without MaterialType skips the query; otherwise the first rule whose Name
        // equals it is taken.
        var rule = materialType == null ? null : await DbContext.WRules.FirstOrDefaultAsync(r => r.Name == materialType);
        return rule == null ? null : ObjectMapper.Map<WRule, WRuleDto>(rule);
    }

    protected override IQueryable<WRecord> ApplyFilter(IQueryable<WRecord> query, WRecordGetListInput input)
    {
        // Both dates are cut to midnight and EndDate is moved one day on, so the pair forms a
        // half-open range. For example, EndDate at 15:00 on some day yields the next midnight, and
        // RecordTime < that keeps the whole of that day.
        var beginDate = input.BeginDate?.Date;
        var endDate = input.EndDate?.Date.AddDays(1);
        // The base State filter is applied first, and each criterion below adds an AND only when
        // its input is set.
        return base.ApplyFilter(query, input)
            .WhereIf(!string.IsNullOrEmpty(input.Machine), r => r.Machine == input.Machine)
            .WhereIf(!string.IsNullOrEmpty(input.GroupNo), r => r.GroupNo.Contains(input.GroupNo))
            .WhereIf(beginDate.HasValue, r => r.RecordTime >= beginDate)
            .WhereIf(endDate.HasValue, r => r.RecordTime < endDate)
            .WhereIf(input.StartTime.HasValue, r => r.StartTime >= input.StartTime)
            .WhereIf(input.EndTime.HasValue, r => r.EndTime <= input.EndTime);
    }
}

public class KRecordAppService(TestRoomDbContext dbContext, IObjectMapper objectMapper)
    : TestRoomRecordAppService<KRecord, KRecordDto, RecordGetListInput>(dbContext, objectMapper), IKRecordAppService, ITransientDependency
{
    public virtual async Task<List<KDetailDto>> GetDetailsAsync(Guid id)
    {
        // Rows are grouped by Type, in the order of its underlying values, then ordered by Index
        // within each type.
        var details = await DbContext.KDetails.Where(d => d.RecordId == id).OrderBy(d => d.Type).ThenBy(d => d.Index).ToListAsync();
        return ObjectMapper.Map<List<KDetail>, List<KDetailDto>>(details);
    }

    public virtual async Task<KRecordDto> CloseAsync(Guid id, CloseKRecordDto input)
    {
        // Copies the input's close fields onto the record loaded by id, in place, instead of
        // creating a new entity.
        var record = ObjectMapper.Map(input, await GetEntityAsync(id));
        // CloseKRecordDto carries no IsClosed, so the flag is set here before the save.
        record.IsClosed = true;
        await DbContext.SaveChangesAsync();
        // Returns the record as it stands after the close, so callers see IsClosed and the close
        // fields.
        return ObjectMapper.Map<KRecord, KRecordDto>(record);
    }
}
