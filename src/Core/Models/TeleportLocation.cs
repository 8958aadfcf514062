/*
 * A named map point with an on/off Active flag, read and written as a Parse object. Unlike the
 * other models, its name field is stored as capitalised Name, and validation requires the geo
 * point.
 */
using Galratec.Core.Helpers;
using Parse;
using System.ComponentModel.DataAnnotations;


namespace Galratec.Core.Models
{
	[ParseClassName("TeleportLocation")]
	public class TeleportLocation : ParseObject
	{
		public TeleportLocation () { }

		[ParseFieldName ("Name")]
		public string Name {
			get { return GetProperty<string>("Name"); }
			set { SetProperty<string>(value, "Name"); }
		}

		[GeoPointNotEmpty (ErrorMessage = "Location Required")]
		[ParseFieldName ("geoPoint")]
		public ParseGeoPoint GeoPoint {
			get { return GetProperty<ParseGeoPoint> ("GeoPoint"); }
			set { SetProperty<ParseGeoPoint> (value, "GeoPoint"); }
		}

		[ParseFieldName ("active")]
		public bool Active {
			get { return GetProperty<bool> ("Active"); }
			set { SetProperty<bool> (value, "Active"); }
		}
	}
}
