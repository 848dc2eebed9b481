/*
 * Application service contract that returns every dashboard item as DTOs in one list result, with
 * no paging input.
 */
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Zalvotia.Ics.Dashboard.Infos.Dtos;

namespace Zalvotia.Ics.Dashboard.Infos;

public interface IDashboardItemAppService : IApplicationService
{
    Task<ListResultDto<DashboardItemDto>> GetAllListAsync();
}
