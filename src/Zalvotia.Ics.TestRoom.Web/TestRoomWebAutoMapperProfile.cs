/*
 * Each pair maps a page's form model to the DTO its service writes, and a read DTO back to the
 * form for editing; AutoMapper matches properties by name. Read DTOs such as YClientDto derive
 * from their create/update DTO, so every form field has a same-named source. For the Y form, which
 * has no Id, the DTO's Id is not copied. TestRoomWebModule registers this profile.
 */
using AutoMapper;
using Zalvotia.Ics.TestRoom.Clients.Dtos;
using Zalvotia.Ics.TestRoom.Records.Dtos;
using Zalvotia.Ics.TestRoom.Rules.Dtos;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.ClientGroup.ViewModels;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.KClient.ViewModels;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.WClient.ViewModels;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Clients.YClient.ViewModels;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.KRecord.ViewModels;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Records.TestRoomClose.ViewModels;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Rules.KRule.ViewModels;
using Zalvotia.Ics.TestRoom.Web.Pages.TestRoom.Rules.WRule.ViewModels;

namespace Zalvotia.Ics.TestRoom.Web;

/// <summary>
/// The maps between the pages' view models and the services' DTOs.
/// </summary>
public class TestRoomWebAutoMapperProfile : Profile
{
    public TestRoomWebAutoMapperProfile()
    {
        CreateMap<CreateEditClientGroupViewModel, CreateUpdateClientGroupDto>();
        CreateMap<ClientGroupDto, CreateEditClientGroupViewModel>();
        CreateMap<CreateEditYClientViewModel, CreateUpdateYClientDto>();
        CreateMap<YClientDto, CreateEditYClientViewModel>();
        CreateMap<CreateEditWClientViewModel, CreateUpdateWClientDto>();
        CreateMap<WClientDto, CreateEditWClientViewModel>();
        CreateMap<CreateEditKClientViewModel, CreateUpdateKClientDto>();
        CreateMap<KClientDto, CreateEditKClientViewModel>();
        CreateMap<CreateEditKRuleViewModel, CreateUpdateKRuleDto>();
        CreateMap<KRuleDto, CreateEditKRuleViewModel>();
        CreateMap<CreateEditWRuleViewModel, CreateUpdateWRuleDto>();
        CreateMap<WRuleDto, CreateEditWRuleViewModel>();
        CreateMap<CreateEditTestRoomCloseViewModel, CreateUpdateTestRoomCloseDto>();
        CreateMap<TestRoomCloseDto, CreateEditTestRoomCloseViewModel>();
        // Prefills the close form of the K record detail modal from the record's own close fields;
        // the next map turns the submitted form into the input of KRecordAppService.CloseAsync.
        CreateMap<KRecordDto, CloseKRecordViewModel>();
        CreateMap<CloseKRecordViewModel, CloseKRecordDto>();
    }
}
