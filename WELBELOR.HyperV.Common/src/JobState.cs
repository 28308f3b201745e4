/*
 * Lists job lifecycle states with fixed numeric values, so integers cast to this enum map onto
 * these names.
 */
namespace WELBELOR.HyperV.Common
{
    public enum JobState
    {
        New = 2,
        Starting = 3,
        Running = 4,
        Suspended = 5,
        ShuttingDown = 6,
        Completed = 7,
        Terminated = 8,
        Killed = 9,
        Exception = 10,
        CompletedWithWarnings = 32768
    }
}
