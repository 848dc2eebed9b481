/*
 * Holds the widget components supplied by dependency injection and answers which ones are usable.
 * The full list is filtered by each component's feature check. Name lookups go through a
 * dictionary keyed by ComponentType. The service is scoped, so the list and dictionary are rebuilt
 * once per scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.Dashboard.WidgetComponents;

public class DashboardWidgetComponentAppService : DashboardAppService, IDashboardWidgetComponentAppService, IScopedDependency
{

    protected List<IDashboardWidgetComponent> WidgetComponentList { get; set; }
    protected Dictionary<string, IDashboardWidgetComponent> DicWidgetComponent { get; set; }

    public DashboardWidgetComponentAppService(IEnumerable<IDashboardWidgetComponent> widgetComponentList)
    {
        WidgetComponentList = widgetComponentList.ToList();
        DicWidgetComponent = new Dictionary<string, IDashboardWidgetComponent>();
        foreach (var item in WidgetComponentList)
        {
            // Indexer assignment lets a later component with the same ComponentType replace an
            // earlier one in lookups, while both stay in the list.
            DicWidgetComponent[item.ComponentType] = item;
        }

    }

    public virtual async Task<List<IDashboardWidgetComponent>> GetAllListAsync()
    {
        var result = new List<IDashboardWidgetComponent>();
        foreach (var item in WidgetComponentList)
        {
            // The feature check runs on every call, so the result can differ between calls.
            if (await item.CheckFeatureAsync())
            {
                result.Add(item);
            }
        }

        return result;
    }

    public virtual async Task<string> GetDisplayNameAsync(string name)
    {
        // Unknown or feature-disabled names fall back to the name itself, so callers such as the
        // item list always receive a label.
        if (!DicWidgetComponent.ContainsKey(name) || !await DicWidgetComponent[name].CheckFeatureAsync())
        {
            return name;
        }
        else
        {
            return DicWidgetComponent[name].DisplayName;
        }
    }

    public virtual async Task<IDashboardWidgetComponent?> GetAsync(string name)
    {
        // Unlike the display-name lookup, a missing or feature-disabled component yields null
        // here.
        if (!DicWidgetComponent.ContainsKey(name) || !await DicWidgetComponent[name].CheckFeatureAsync())
        {
            return null;
        }
        else
        {
            return DicWidgetComponent.GetOrDefault(name);
        }
    }
}
