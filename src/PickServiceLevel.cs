/*
 * Two service levels numbered 1 and 2, so zero matches neither of them.
 */
namespace Gunslinger
{
    public enum PickServiceLevel
    {
        RequiredBy = 1,
        RequiredOn = 2
    }
}
