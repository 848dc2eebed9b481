/*
 * Memberless class: only its Type identity can be used, not any data.
 */
namespace Zalvotia.Ics.Dashboard.Localization;

public class DashboardResource
{
}
