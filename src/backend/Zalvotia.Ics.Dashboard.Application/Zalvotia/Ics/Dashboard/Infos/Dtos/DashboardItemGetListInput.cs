/*
 * Carries no fields, so a list request has nothing to filter or page by.
 */
namespace Zalvotia.Ics.Dashboard.Infos.Dtos;

public class DashboardItemGetListInput
{
}
