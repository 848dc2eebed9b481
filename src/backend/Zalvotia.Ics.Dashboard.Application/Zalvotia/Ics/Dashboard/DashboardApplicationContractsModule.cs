/*
 * Empty ABP module: it overrides nothing, so loading it configures nothing itself.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Dashboard;

public class DashboardApplicationContractsModule : AbpModule
{
}
