/*
 * Pick states numbered 1 to 9, so the default zero matches no named state.
 */
namespace Gunslinger
{

    public enum PickStatus
    {
        Waiting = 1,
        Picking = 2,
        Picked = 3,
        Collected = 4,
        Cancelled = 5,
        Hidden = 6,
        InTransit = 7,
        ArrivedAtDestination = 8,
        Counting = 9,
    }
}
