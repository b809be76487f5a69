/*
 * Licence kinds that the About window maps to display text.
 */
namespace ZalsaRix
{
    public enum ZalsaRixLicense
    {
        FreeForEducational,
    }
}
