/*
 * Defines two configuration values: SISO as 1 and MIMO as 2.
 */
namespace GlenGui
{
    public enum LoConfig
    {
        SISO = 1,
        MIMO = 2
    }
}
