using System.Configuration;

namespace scissorsPractice;

/// <summary>
/// Values shared by every screen: the product, the signed-in member and the current language.
/// </summary>
public static class Common
{
    public static bool debugMode = false;
    public static Point debugWindowsPosition = new Point(0, 0);

    // Ends in '/', the login service path is appended to it.
    public static string apiUrl = ConfigurationManager.AppSettings["apiUrl"];
    public static int productId = 1;
    public static string version = "1.0.0";

    public static string productName;
    public static string productNameVersion;
    public static string productNameTW;
    public static string productNameEN;
    public static string productNameCN;

    public static string userId;
    public static string cardName;
    public static string token;

    public static Image logoImg;
    public static Language currentLanguage = Language.EN;
}
