/*
 * Activity codes with gapped explicit values (1 to 3, 10, 99, 100), so a value is not a position
 * in the list.
 */
namespace Gunslinger
{
    public enum ActivityType
    {
        Pick = 1,
        Collect = 2,
        Booking = 3,
        Return = 10,
        ReturnCount = 99,
        Consignment = 100,
    }
}
