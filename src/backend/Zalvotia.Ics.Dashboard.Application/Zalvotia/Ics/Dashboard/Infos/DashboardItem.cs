/*
 * Domain entity keyed by Guid whose only data is a name, defaulting to empty.
 */
using Volo.Abp.Domain.Entities;

namespace Zalvotia.Ics.Dashboard.Infos;

public class DashboardItem : Entity<Guid>
{
    public string Name { get; set; } = "";
}
