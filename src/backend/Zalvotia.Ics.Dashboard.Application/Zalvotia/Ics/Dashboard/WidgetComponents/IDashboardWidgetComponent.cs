/*
 * A widget: its type key, display name and async check whether its feature is on.
 */
namespace Zalvotia.Ics.Dashboard.WidgetComponents;

public interface IDashboardWidgetComponent
{
    string ComponentType { get; }
    string DisplayName { get; }
    Task<bool> CheckFeatureAsync();
}
