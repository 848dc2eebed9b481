/*
 * Registers the item repository as a singleton, so every resolve from one provider shares the same
 * instance and its stored items.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Zalvotia.Ics.Dashboard.Infos;

namespace Zalvotia.Ics.Dashboard;

public class DashboardDomainModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddSingleton<IDashboardItemRepository, DashboardItemRepository>();
    }
}
