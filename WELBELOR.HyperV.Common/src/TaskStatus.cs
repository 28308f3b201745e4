/*
 * Lists task states; TaskStatUnknown is 0 and the default, and later members count up implicitly
 * from 1 to 5.
 */
namespace WELBELOR.HyperV.Common
{
    public enum TaskStatus
    {
        TaskStatUnknown = 0,
        TaskStatCreated,
        TaskStatPending,
        TaskStatRunning,
        TaskStatFinnish,
        TaskStatCancel,
    }
}
