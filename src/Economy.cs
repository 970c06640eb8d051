using UnityEngine;

/// <summary>
/// The store's prices and what the player has bought and switched on, kept in PlayerPrefs.
/// </summary>
public class Economy {

	static float[] levelPrices = { 0, 100, 300, 600 };

	static float[][] itemPrices = {
		new float[] { 10, 20, 40 },
		new float[] { 60, 80, 100 },
		new float[] { 150, 200, 250 },
		new float[] { 300, 400, 500 }
	};

	public static float thisLevelPrice(int level) {
		return levelPrices[level];
	}

	public static float price(int level, int item) {
		return itemPrices[level][item];
	}

	public static bool ifLocked(int level, int item) {
		return PlayerPrefs.GetInt("Item" + level + "_" + item) == 0;
	}

	/// <summary>
	/// Marks the item bought and takes its price. Buy checks the money first.
	/// </summary>
	public static void itemUnlocked(int level, int item) {
		PlayerPrefs.SetInt("Item" + level + "_" + item, 1);
		AppController.totalMoney -= price(level, item);
	}

	public static bool IsItOn(int level, int item) {
		return PlayerPrefs.GetInt("On" + level + "_" + item) == 1;
	}

	public static void OnIt(int level, int item) {
		PlayerPrefs.SetInt("On" + level + "_" + item, 1);
	}

	public static void OffIt(int level, int item) {
		PlayerPrefs.SetInt("On" + level + "_" + item, 0);
	}

	public static bool ifLevelLocked(int level) {
		return AppController.totalMoney < thisLevelPrice(level);
	}

	public static void AchievementUnlocked(int n) {
		PlayerPrefs.SetInt("Achievement" + n, 1);
	}
}
