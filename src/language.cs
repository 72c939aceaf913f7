/*
 * Lists the three UI languages, each with a fixed numeric value.
 */
namespace scissorsPractice {
    public enum Language {
        EN = 0,
        ZH_TW = 1,
        ZH_CN = 2,
    };
}
