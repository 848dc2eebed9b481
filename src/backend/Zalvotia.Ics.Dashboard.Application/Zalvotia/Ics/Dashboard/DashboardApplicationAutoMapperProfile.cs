/*
 * Registers AutoMapper maps between dashboard item entities and their DTOs, which the application
 * module loads with validation.
 */
using AutoMapper;
using Zalvotia.Ics.Dashboard.Infos;
using Zalvotia.Ics.Dashboard.Infos.Dtos;

namespace Zalvotia.Ics.Dashboard;

public class DashboardApplicationAutoMapperProfile : Profile
{
    public DashboardApplicationAutoMapperProfile()
    {
        // DisplayName is skipped here because the item app service fills it after mapping, from
        // the widget component lookup.
        CreateMap<DashboardItem, DashboardItemDto>()
            .ForMember(_ => _.DisplayName, opts => opts.Ignore());
        // MemberList.Source makes validation require every input DTO member to map onto the
        // entity, not every entity member.
        CreateMap<CreateDashboardItemDto, DashboardItem>(MemberList.Source);
        CreateMap<UpdateDashboardItemDto, DashboardItem>(MemberList.Source);
    }
}
