/*
 * Wires the dashboard application layer into ABP. The module registers AutoMapper as the object
 * mapper and loads this assembly's profiles. The abstract base service points localization and
 * object mapping at this module, so derived services use these profiles and the dashboard
 * resource.
 */
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AutoMapper;
using Volo.Abp.Application;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Dashboard;

[DependsOn(
    typeof(DashboardDomainModule),
    typeof(DashboardApplicationContractsModule),
    typeof(AbpDddApplicationModule),
    typeof(AbpAutoMapperModule)
)]

public class DashboardApplicationModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddAutoMapperObjectMapper<DashboardApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            // With validate set to true, map configuration is checked, so an unmapped member fails
            // when maps are loaded rather than going silently unset.
            options.AddMaps<DashboardApplicationModule>(validate: true);
        });
    }
}

public abstract class DashboardAppService : Volo.Abp.Application.Services.ApplicationService
{
    protected DashboardAppService()
    {
        LocalizationResource = typeof(Zalvotia.Ics.Dashboard.Localization.DashboardResource);
        // Derived services map only with the profiles registered under this module's context.
        ObjectMapperContext = typeof(DashboardApplicationModule);
    }
}
