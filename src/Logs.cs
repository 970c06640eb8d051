using UnityEngine;

public class Logs {

	// One picture for each achievement 0 to 11; placeholder addresses.
	public static string[] feedPictureLink = new string[12];

	static Logs() {
		for(int i = 0; i < feedPictureLink.Length; i++) {
			feedPictureLink[i] = "https://example.com/achievement" + i + ".png";
		}
	}

	/// <summary>
	/// Records that the named event happened and unlocks its achievement: "isFaceBookShare" is
	/// achievement 1 (People Person) and "BestCatcher" is achievement 3 (Best Catcher).
	/// </summary>
	public static void LogSetDone(string name) {
		PlayerPrefs.SetInt(name, 1);
		if(name == "isFaceBookShare") {
			Economy.AchievementUnlocked(1);
		}
		else if(name == "BestCatcher") {
			Economy.AchievementUnlocked(3);
		}
	}
}
