/*
 * Kinds of history entries, with explicit values 0 to 14. PickStart is 0, so an unset HistoryType
 * reads as PickStart.
 */
using System.Xml.Serialization;

namespace Gunslinger
{
    public enum HistoryType
    {
        PickStart = 0,
        PickSuspend = 1,
        PickComplete = 2,
        PickItem = 3,
        VanCollection = 4,
        StockMovement = 5,
        StockCheck = 6,
        PutAwayComplete = 7,
        PutAwayPause = 8,
        PutAwayStart = 9,
        PutAwayMovement = 10,

        ReturnComplete = 11,
        ReturnPause = 12,
        ReturnStart = 13,
        ReturnMovement = 14
    }
}
