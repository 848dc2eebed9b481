/*
 * Service contract to list widgets and to look up one widget, or its display name, by name; the
 * single lookup may return null.
 */
using Volo.Abp.Application.Services;

namespace Zalvotia.Ics.Dashboard.WidgetComponents;

public interface IDashboardWidgetComponentAppService : IApplicationService
{
    Task<List<IDashboardWidgetComponent>> GetAllListAsync();
    Task<string> GetDisplayNameAsync(string name);
    Task<IDashboardWidgetComponent?> GetAsync(string name);
}
