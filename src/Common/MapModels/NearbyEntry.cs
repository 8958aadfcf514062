using System.Collections.Generic;

namespace Galratec.Common.MapModels
{
	/// <summary>
	/// A place near the device, as the location picker lists it and hands it back.
	/// </summary>
	public class NearbyEntry
	{
		public string PlaceId { get; set; }
		public string Name { get; set; }
		public string Vicinity { get; set; }
		public IList<string> Types { get; set; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}
}
