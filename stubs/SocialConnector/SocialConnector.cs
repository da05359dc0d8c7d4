// Stand-in for the SocialConnector share plug-in. The phone's share sheet is not rebuilt: the
// last share request is recorded.
namespace SocialConnector{
	public static class SocialConnector {
		public static string[] shared;

		public static void Share(string text, string url, string imagePath){
			shared = new string[]{ text, url, imagePath };
		}
	}
}
