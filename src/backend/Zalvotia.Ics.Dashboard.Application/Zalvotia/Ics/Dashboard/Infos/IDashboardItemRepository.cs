/*
 * Repository contract for dashboard items keyed by Guid, adding no members.
 */
using Volo.Abp.Domain.Repositories;

namespace Zalvotia.Ics.Dashboard.Infos;

public interface IDashboardItemRepository : IRepository<DashboardItem, Guid>
{
}
