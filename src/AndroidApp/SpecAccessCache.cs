namespace Galratec.AndroidApp
{
	/// <summary>
	/// The access code in use, logged with the spec list's errors.
	/// </summary>
	static class SpecAccessCache
	{
		public static string AccessCode { get; set; }
	}
}
