/*
 * Holds the permission group name as a compile-time constant string.
 */
namespace Zalvotia.Ics.Dashboard.Permissions;

public static class DashboardPermissions
{
    public const string GroupName = "Dashboard";
}
