/*
 * Two-state switch; On is zero, so default(OnOffEnum) is On.
 */
namespace Evritra.Modern.Contracts.PaperDisplay
{
    public enum OnOffEnum
    {
        On = 0,
        Off = 1
    }
}
