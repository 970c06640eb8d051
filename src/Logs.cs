public class Logs {

	// One picture for each achievement 0 to 11; placeholder addresses.
	public static string[] feedPictureLink = new string[12];

	static Logs() {
		for(int i = 0; i < feedPictureLink.Length; i++) {
			feedPictureLink[i] = "https://example.com/achievement" + i + ".png";
		}
	}

	/// <summary>
	/// Unlocks the named event's achievement: "isFaceBookShare" is achievement 1 (People Person) and
	/// "BestCatcher" is achievement 3 (Best Catcher).
	/// </summary>
	public static void LogSetDone(string name) {
		if(name == "isFaceBookShare") {
			Economy.AchievementUnlocked(1);
		}
		else if(name == "BestCatcher") {
			Economy.AchievementUnlocked(3);
		}
	}
}
