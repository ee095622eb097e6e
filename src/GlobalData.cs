/// <summary>
/// Holds static state shared across scenes: level and selection numbers, game state flags, stat
/// purchase flags, and the store links opened by the more and rate buttons.
/// </summary>
public class GlobalData
{
	public static int iLevelNo = 2;

	public static int iGunNo;

	public static int iTigerNo = 2;

	public static int kill;

	public static int Star;

	public static bool startScreen;

	public static bool deathBool = true;

	public static bool MyhealthINCBool;

	public static bool servivalMode;

	public static bool IsComplete;

	public static bool IsPause;

	public static bool IsFail;

	public static bool IsPopup;

	/// <summary>
	/// These four flags are set by a failed stat purchase and cleared by FS_NotEnoughCanvasFun
	/// after it shows the shortfall.
	/// </summary>
	public static bool IsHealth;

	public static bool IsHunger;

	public static bool IsEnergy;

	public static bool IsWater;

	public static bool isShopBtnClick;

	public static bool isInput = true;

	public static bool AnimalsTask;

	public static bool BagsTask;

	public static float iSpeed;

	public static float Helth = 200f;

	public const string MoreGame = "https://play.google.com/store/apps/developer?id=Example+Studio";

	public const string RateGame = "https://play.google.com/store/apps/details?id=com.example.wildtigersurvival";

	public static bool Atck;
}
