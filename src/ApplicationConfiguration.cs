/*
 * Turns on visual styles and GDI text rendering; must run before any window is created.
 */
namespace scissorsPractice;

static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
