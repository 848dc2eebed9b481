/*
 * Output for one item: Guid Id from EntityDto, Name and a separate DisplayName.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Dashboard.Infos.Dtos;

public class DashboardItemDto : EntityDto<Guid>
{
    public string Name { get; set; } = "";
    public string DisplayName { get; set; } = "";
}
