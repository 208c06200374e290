/// <summary>
/// Constructing one asks the hosting web page to run getUserInfo.
/// </summary>
internal class FacebookConnector
{
    public static string MagicToken;

	public FacebookConnector ()
	{
        UnityEngine.Application.ExternalCall("getUserInfo");
	}
}
