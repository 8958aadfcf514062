namespace Galratec.AndroidApp
{
	/// <summary>
	/// The web site that shared links point to.
	/// </summary>
	static class ServerInfo
	{
		public static string HostUrl = "https://specs-site.example";
	}
}
