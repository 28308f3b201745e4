/*
 * Enumerates selectable browsers with fixed integer values, zero meaning Default.
 */
namespace VMHelper
{
    public enum BrowserType
    {
        Default = 0,
        IE = 1,
        Google = 2,
        Firefox = 3,
        Edge = 4,
        Chrome360 = 5,
    }
}
