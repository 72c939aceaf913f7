/*
 * Checks LocalManager's lookups, its language-change event and how picker labels map to Language
 * values. Each test puts Common.currentLanguage back to EN, so the next test in the shared
 * collection starts in English.
 */
using scissorsPractice;
using Xunit;

namespace scissorsPractice.Tests;

/// <summary>
/// Tests in one xUnit collection run one at a time, so these changes to the static language do not
/// race with other UI tests.
/// </summary>
[Collection("ui")]
public class LocalManagerTests
{
    [Fact]
    public void MissingKeyOrLanguageFallsBackToTheKey()
    {
        Common.currentLanguage = Language.ZH_CN;
        Assert.Equal("训练", LocalManager.GetString("Training"));
        // An unknown key comes back unchanged.
        Assert.Equal("Conect", LocalManager.GetString("Conect"));
        // For language value 7, the lookup returns "Training", the same text as the key.
        Common.currentLanguage = (Language)7;
        Assert.Equal("Training", LocalManager.GetString("Training"));
        Common.currentLanguage = Language.EN;
    }

    [Fact]
    public void CurrentLanguageRaisesTheEventOnlyOnARealChange()
    {
        Common.currentLanguage = Language.EN;
        var seen = new List<string>();
        EventHandler handler = (s, e) => seen.Add(LocalManager.GetString("Name"));
        LocalManager.OnLanguageChanged += handler;
        try
        {
            // EN to EN raises nothing, EN to ZH_TW raises once, and a second ZH_TW raises nothing.
            // The handler already reads the Traditional Chinese text, so the language changes
            // before the event fires.
            LocalManager.CurrentLanguage = Language.EN;
            LocalManager.CurrentLanguage = Language.ZH_TW;
            LocalManager.CurrentLanguage = Language.ZH_TW;
        }
        finally
        {
            LocalManager.OnLanguageChanged -= handler;
            Common.currentLanguage = Language.EN;
        }
        Assert.Equal(new[] { "名稱" }, seen);
    }

    [Theory]
    [InlineData("English", Language.EN)]
    [InlineData("繁體中文", Language.ZH_TW)]
    [InlineData("简体中文", Language.ZH_CN)]
    [InlineData("Deutsch", Language.EN)]
    [InlineData(null, Language.EN)]
    public void PickerLabelsMapToLanguages(string name, Language expected)
    {
        // An unlisted label and null both give EN.
        Assert.Equal(expected, LocalManager.GetLanguageFromName(name));
    }
}
