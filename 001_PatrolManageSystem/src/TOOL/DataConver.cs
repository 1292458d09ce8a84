/*
 * An empty placeholder class with no members.
 */
namespace PatrolManageSystem.TOOL
{
    class DataConver
    {
    }
}
