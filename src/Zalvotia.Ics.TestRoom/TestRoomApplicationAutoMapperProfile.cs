/*
 * Registers every AutoMapper mapping the services use. Entities map to DTOs for reads, and
 * Create/Update DTOs map to entities for writes, matching properties by name. Records other than K
 * and all detail rows map one way only, from entity to DTO.
 */
using AutoMapper;
using Zalvotia.Ics.TestRoom.Clients;
using Zalvotia.Ics.TestRoom.Clients.Dtos;
using Zalvotia.Ics.TestRoom.Records;
using Zalvotia.Ics.TestRoom.Records.Dtos;
using Zalvotia.Ics.TestRoom.Rules;
using Zalvotia.Ics.TestRoom.Rules.Dtos;

namespace Zalvotia.Ics.TestRoom;

public class TestRoomApplicationAutoMapperProfile : Profile
{
    public TestRoomApplicationAutoMapperProfile()
    {
        CreateMap<ClientGroup, ClientGroupDto>();
        CreateMap<CreateUpdateClientGroupDto, ClientGroup>();
        CreateMap<YClient, YClientDto>();
        CreateMap<CreateUpdateYClientDto, YClient>();
        CreateMap<WClient, WClientDto>();
        CreateMap<CreateUpdateWClientDto, WClient>();
        CreateMap<KClient, KClientDto>();
        CreateMap<CreateUpdateKClientDto, KClient>();

        CreateMap<KRule, KRuleDto>();
        CreateMap<CreateUpdateKRuleDto, KRule>();
        CreateMap<WRule, WRuleDto>();
        CreateMap<CreateUpdateWRuleDto, WRule>();

        CreateMap<TestRoomClose, TestRoomCloseDto>();
        CreateMap<CreateUpdateTestRoomCloseDto, TestRoomClose>();
        CreateMap<YRecord, YRecordDto>();
        CreateMap<WRecord, WRecordDto>();
        CreateMap<WDetail, WDetailDto>();
        CreateMap<KRecord, KRecordDto>()
            .ForMember(d => d.Creator, o => o.MapFrom(s => string.IsNullOrEmpty(s.CreatorName) ? null : new RecordCreatorDto { UserName = s.CreatorName }));
        CreateMap<KDetail, KDetailDto>();
        // Close input maps straight onto KRecord, whose own close fields (IsClosed, CloseTime,
        // CloserName and the rest) receive it by name.
        CreateMap<CloseKRecordDto, KRecord>();
    }
}
