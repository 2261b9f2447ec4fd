using UnityEngine;

/// <summary>
/// Opens a Twitter intent in the browser with a prefilled message.
/// </summary>
public class TweeterShare : MonoBehaviour
{
    private const string Address = "http://twitter.com/intent/tweet";
    public string gameName;
    public string gameURL;

    public void Sharetweet()
    {
        // Each value is URL-escaped separately, so spaces and symbols in gameName and gameURL
        // survive in the text parameter.
        Application.OpenURL(Address + "?text=" + WWW.EscapeURL("Hurraahh! Get " + gameName + " free on Android " + gameURL) +
        "&amp;url=" + WWW.EscapeURL("\t") +
        "&amp;related=" + WWW.EscapeURL("\t") +
        "&amp;lang=" + WWW.EscapeURL("en"));
    }
}
