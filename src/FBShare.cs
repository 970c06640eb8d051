/*
 * Posts an unlocked achievement to the player's Facebook feed when its button is tapped. Start
 * initializes the SDK and picks the feed picture for achievementNo. Update waits for a tap on an
 * unlocked achievement and logs the player in first if needed. CallFBFeed then posts the feed with
 * a description chosen by achievementNo, and Callback records the share in Logs when the response
 * JSON carries an id.
 */
using UnityEngine;
using System.Collections.Generic;
public class FBShare : MonoBehaviour {

	/// <summary>
	/// Zero-based index used in the PlayerPrefs key, the picture table and the description switch.
	/// </summary>
	public int achievementNo;

	protected string lastResponse = string.Empty;
	protected Texture2D lastResponseTexture;
	
	public string FeedToId = string.Empty;
	public string FeedLink = string.Empty;
	public string FeedLinkName = string.Empty;
	public string FeedLinkCaption = string.Empty;
	public string FeedLinkDescription = string.Empty;
	public string FeedPicture = string.Empty;
	public string FeedMediaSource = string.Empty;
	public string FeedActionName = string.Empty;
	public string FeedActionLink = string.Empty;
	public string FeedReference = string.Empty;
	public bool IncludeFeedProperties = false;
	
	private static string currentScore;

	public static void SetCurrentScore(string score) {
		currentScore = score;
	}
	
	
	void Start () 
	{	
		FB.Init(OnInitComplete, OnHideUnity);
		InitializeFBFeed();
		
	}
	
	void SetFeedLinkDescription() {
		// The switch counts from one, so achievementNo 0 picks case 1 and 11 picks case 12. Any
		// other value leaves FeedLinkDescription unchanged.
		switch(achievementNo + 1) {
			
		case 1:
			FeedLinkDescription =  "Loyal Customer - We are the best kind of customers; Yes we are.";
			break;
		case 2:
			FeedLinkDescription =  "People Person - Because sharing is caring.";
			break;
		case 3:
			FeedLinkDescription =  "Grabber - Grab it and get rich.";
			break;
		case 4:
			FeedLinkDescription =  "Best Catcher - Gems, Gems are truly outrageous!!!";
			break;
		case 5:
			FeedLinkDescription =  "Best Collector - All you want is fame.";
			break;
		case 6:
			FeedLinkDescription =  "Hero Donut - I love trophies!!!";
			break;
		case 7:
			FeedLinkDescription =  "Star Donut - Shine like a star.";
			break;
		case 8:
			FeedLinkDescription =  "Awesome Grabber - Grabbing money with both hands is awesome.";
			break;
		case 9:
			FeedLinkDescription =  "Best Money Catcher - Hey you Richie Rich !!!";
			break;
		case 10:
			FeedLinkDescription =  "Style Icon - Dressup like a celebrity.";
			break;
		case 11:
			FeedLinkDescription =  "Best Player - I love grabbing money.";
			break;
		case 12:
			FeedLinkDescription =  "Money Grabber - I am rich man and I love this game.";
			break;
		default:
			
			break;
		}
	}
	
	void InitializeFBFeed() {
		// achievementNo must be a valid index into Logs.feedPictureLink.
		FeedPicture = Logs.feedPictureLink[achievementNo];
	}
	void Update() {
		
		
		// Acts only when the SDK is initialized, the key such as "Achievement3" is 1, the collider
		// was tapped and no dialogue is open.
		if (FB.IsInitialized &&  PlayerPrefs.GetInt("Achievement" + achievementNo) == 1 &&  Utility.isClicked_2D(this.collider2D) && !AppController.isDialogue) {
			GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "FBBtns" , "FBShare" + achievementNo , null);
			if (!FB.IsLoggedIn)  {
				// After login, posting continues in LoginCallback.
				FB.Login("public_profile,user_friends,email", LoginCallback);
			}else 			CallFBFeed();
			
			
			
			
		}
	}
	void OnGUI()
	{

	}
	private void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		
	}
	
	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}
	
	
	void LoginCallback(FBResult result) {	
		if( result.Error != null)
			lastResponse = "Error Response:\n" + result.Error;
		
		else if (!FB.IsLoggedIn)
		{
			lastResponse = "Login cancelled by Player";
			// After a cancelled login the SDK is initialized again and no feed is posted.
			FB.Init(OnInitComplete, OnHideUnity);
			
			
		}
		else
		{	
			lastResponse = "Login was successful!";
			GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "FBBtns" , "FBLogin" , null);
			CallFBFeed();
			Debug.Log(lastResponse);
		}
		
	}

	void CallFBFeed() {
		// Sets the description just before posting so that it matches the current achievementNo.
		SetFeedLinkDescription();
		Dictionary<string, string[]> feedProperties = null;
		if (IncludeFeedProperties ) {
		}
		
		FB.Feed(
			toId: FeedToId,
			link: FeedLink,
			linkName: FeedLinkName,
			linkCaption: FeedLinkCaption,
			linkDescription: FeedLinkDescription,
			picture: FeedPicture,
			mediaSource: FeedMediaSource,
			actionName: FeedActionName,
			actionLink: FeedActionLink,
			reference: FeedReference,
			properties: feedProperties,
			callback: Callback);
	}
	
	
	
	
	
	protected void Callback(FBResult result)
	{
		// Cleared first so that a texture from an earlier response is not kept with a new one.
		lastResponseTexture = null;
		
		if (!string.IsNullOrEmpty(result.Error))
		{
			lastResponse = "Error Response:\n" + result.Error;
			Debug.Log("lastResponse " + lastResponse);
		}
		else if (!string.IsNullOrEmpty(result.Text))
		{
			lastResponse = "Success Response:\n" + result.Text;
			Debug.Log("lastResponse " + lastResponse);
			
			
			// The share is recorded through Logs.LogSetDone only when the JSON response has an
			// "id" key. Text without one is only logged.
			var dict = Facebook.MiniJSON.Json.Deserialize(result.Text) as Dictionary<string, object>;
			object value;
			if (dict.TryGetValue("id", out value)) {
				Debug.Log("success");
				Logs.LogSetDone("isFaceBookShare");
			}
			
		}
		else if (result.Texture != null)
		{
			lastResponseTexture = result.Texture;
			lastResponse = "Success Response: texture\n";
			Debug.Log("lastResponse " + lastResponse);
		}
		else
		{
			lastResponse = "Empty Response\n";
			Debug.Log("lastResponse " + lastResponse);
		}
		
		
	}
}
