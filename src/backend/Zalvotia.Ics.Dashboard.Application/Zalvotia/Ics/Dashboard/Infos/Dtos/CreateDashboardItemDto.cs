/*
 * Input carrying the name for a new dashboard item, empty by default.
 */
namespace Zalvotia.Ics.Dashboard.Infos.Dtos;

public class CreateDashboardItemDto
{
    public string Name { get; set; } = "";
}
