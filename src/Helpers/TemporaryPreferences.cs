/*
 * Process-wide toggles for save and archive messages, both on by default.
 */
namespace DALNETEC.Helpers
{
    public static class TemporaryPreferences
    {
        public static bool ShowSaveMsg { get; set; } = true;
        public static bool ShowArchiveMsg { get; set; } = true;
    }
}
