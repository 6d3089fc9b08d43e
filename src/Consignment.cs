/*
 * Consignment mode is numbered implicitly 0 to 4 and status explicitly 1 to 5, so a zero status
 * matches no named member.
 */
namespace Gunslinger
{
    public enum ConsignmentMode
    {
        Pick,
        Configure,
        Dispatch,
        Collect,
        PickAndPack
    }

    public enum ConsignmentStatuses
    {
        Pending = 1,
        Picked = 2,
        Configured = 3,
        Dispatched = 4,
        Cancelled = 5
    }
}
