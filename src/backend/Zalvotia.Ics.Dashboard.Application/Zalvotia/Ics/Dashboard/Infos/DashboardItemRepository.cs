/*
 * Repository for dashboard items built on the memory repository, adding no members.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Dashboard.Infos;

public class DashboardItemRepository : MemoryDbRepository<DashboardItem, Guid>, IDashboardItemRepository
{
}
