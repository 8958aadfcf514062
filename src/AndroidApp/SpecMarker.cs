/*
 * Groups a map Marker with the Spec it shows and an Id string.
 */
using Android.Gms.Maps.Model;
using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
	internal class SpecMarker
	{
		public SpecMarker ()
		{
		}

		public string Id { get; set; }

		public Spec Spec { get; set; }

		public Marker Marker { get; set; }
	}
}
