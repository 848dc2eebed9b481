/*
 * Builds a provider from the application module with two test widgets, Chart enabled and Clock
 * disabled, and checks how items and widgets resolve. xUnit creates a new instance for each test,
 * so each test gets its own provider and an empty singleton repository.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Xunit;
using Zalvotia.Ics.Dashboard.Infos;
using Zalvotia.Ics.Dashboard.WidgetComponents;

namespace Zalvotia.Ics.Dashboard;

public class DashboardApplicationTests
{
    /// <summary>
    /// Test widget whose feature check just reports FeatureOn.
    /// </summary>
    private record Widget(string ComponentType, string DisplayName, bool FeatureOn) : IDashboardWidgetComponent
    {
        public Task<bool> CheckFeatureAsync() => Task.FromResult(FeatureOn);
    }

    private readonly IServiceProvider _provider;

    public DashboardApplicationTests()
    {
        var services = new ServiceCollection();
        AbpModule.Load(typeof(DashboardApplicationModule), services);
        services.AddSingleton<IDashboardWidgetComponent>(new Widget("Chart", "Sales chart", true));
        services.AddSingleton<IDashboardWidgetComponent>(new Widget("Clock", "World clock", false));
        _provider = services.BuildServiceProvider();
    }

    [Fact]
    public async Task Items_are_listed_with_the_display_name_of_their_widget()
    {
        var repository = _provider.GetRequiredService<IDashboardItemRepository>();
        foreach (var name in new[] { "Chart", "Clock", "Notes" })
            await repository.InsertAsync(new DashboardItem { Name = name });
        var items = (await _provider.GetRequiredService<IDashboardItemAppService>().GetAllListAsync()).Items;
        Assert.Equal(["Chart", "Clock", "Notes"], items.Select(i => i.Name));
        // Chart takes its widget's display name; Clock keeps its own name because its feature is
        // off, and Notes does because no widget has that type.
        Assert.Equal(["Sales chart", "Clock", "Notes"], items.Select(i => i.DisplayName));
    }

    [Fact]
    public async Task Widgets_whose_feature_is_off_or_that_are_unknown_are_left_out()
    {
        var service = _provider.GetRequiredService<IDashboardWidgetComponentAppService>();
        // Clock is dropped because its feature check returns false, which leaves only Chart.
        Assert.Equal("Chart", Assert.Single(await service.GetAllListAsync()).ComponentType);
        Assert.Equal("Sales chart", (await service.GetAsync("Chart"))?.DisplayName);
        Assert.Null(await service.GetAsync("Clock"));
        Assert.Null(await service.GetAsync("Notes"));
    }
}
