/*
 * Input carrying the new name when an item is changed, empty by default.
 */
namespace Zalvotia.Ics.Dashboard.Infos.Dtos;

public class UpdateDashboardItemDto
{
    public string Name { get; set; } = "";
}
