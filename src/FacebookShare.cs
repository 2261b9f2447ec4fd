/*
 * Opens the Facebook feed dialog in the browser, with the share fields taken from strings that can
 * be edited in the inspector.
 */
using UnityEngine;

public class FacebookShare : MonoBehaviour {

	public string AppID = "YOUR_FACEBOOK_APP_ID";
	public string Link = "https://play.google.com/store/apps/details?id=bigfoot.poo.panda.hunter";
	public string Picture = "https://images.example/share.png";
	public string Name = "Bigfoot Poo Panda Hunter";
	public string Caption = "Bigfoot Poo Panda Hunter: Awesome game. Do you download it yet?";
	public string Description = "Enjoy this free game! Challenge yourself. Download Now.";

	public void FbShare() {
		// Only name, caption and description get their spaces encoded; app id, link and picture
		// are appended raw, so they must already be URL-ready.
		Application.OpenURL("https://www.facebook.com/dialog/feed?"+"app_id="+AppID+"&link="+Link+"&picture="+Picture+"&name="+SpaceHere(Name)+"&caption="+SpaceHere(Caption)+"&description="+SpaceHere(Description)+"&redirect_uri=https://facebook.com/");
	}
	string SpaceHere (string val)
	{
		// Encodes only spaces, e.g. "Do you" becomes "Do%20you"; other characters pass through
		// unchanged.
		return val.Replace (" ", "%20");
	}
}
