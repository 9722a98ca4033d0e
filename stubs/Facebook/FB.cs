// Stands in for the Facebook SDK (FB, FBResult, delegates): a sign-in service that is not rebuilt, so nobody is ever logged in.
using System.Collections.Generic;

namespace Facebook
{
	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isUnityShown);
	public delegate void FacebookDelegate(FBResult result);

	public class FBResult
	{
		public FBResult(string text) { Text = text; }

		/// <summary>The JSON answer of the call.</summary>
		public string Text { get; private set; }
	}

	public static class FB
	{
		public static bool IsLoggedIn { get { return false; } }
		public static string UserId { get { return ""; } }

		/// <summary>Calls onInitComplete back at once.</summary>
		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			if (onInitComplete != null) onInitComplete();
		}

		/// <summary>Answers that the player is not logged in.</summary>
		public static void Login(string scope = "", FacebookDelegate callback = null)
		{
			if (callback != null) callback(new FBResult("{\"is_logged_in\":false}"));
		}

		/// <summary>Answers that the post was cancelled.</summary>
		public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture,
			string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, FacebookDelegate callback)
		{
			if (callback != null) callback(new FBResult("{\"cancelled\":true}"));
		}

		/// <summary>Answers that the request was cancelled.</summary>
		public static void AppRequest(string message, string[] to, List<object> filters, string[] excludeIds, int? maxRecipients,
			string data, string title, FacebookDelegate callback)
		{
			if (callback != null) callback(new FBResult("{\"cancelled\":true}"));
		}
	}
}
