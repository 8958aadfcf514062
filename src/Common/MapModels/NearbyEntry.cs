namespace Galratec.Common.MapModels
{
	/// <summary>
	/// A place near the device, as the location picker lists it.
	/// </summary>
	public class NearbyEntry
	{
		public string Name { get; set; }
		public string Vicinity { get; set; }
	}
}
