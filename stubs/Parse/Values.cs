// Stand-in for the Parse .NET SDK: geo points, distances, ACLs, files and errors.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Parse
{
	public struct ParseGeoPoint
	{
		public ParseGeoPoint(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		/// <summary>
		/// Latitude and longitude take any value here, unlike the Parse SDK, whose ParseGeoPoint
		/// throws for a latitude outside -90 to 90 or a longitude outside -180 to 180.
		/// </summary>
		public double Latitude { get; set; }
		public double Longitude { get; set; }

		/// <summary>Great-circle distance to another point.</summary>
		public ParseGeoDistance DistanceTo(ParseGeoPoint point)
		{
			double rad = Math.PI / 180;
			double dLat = (point.Latitude - Latitude) * rad, dLon = (point.Longitude - Longitude) * rad;
			double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(Latitude * rad) * Math.Cos(point.Latitude * rad) * Math.Pow(Math.Sin(dLon / 2), 2);
			return new ParseGeoDistance(2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
		}
	}

	public struct ParseGeoDistance
	{
		const double EarthMeanRadiusKilometers = 6371.0, EarthMeanRadiusMiles = 3958.8;
		public ParseGeoDistance(double radians) { Radians = radians; }
		public double Radians { get; }
		public double Kilometers => Radians * EarthMeanRadiusKilometers;
		public static ParseGeoDistance FromMiles(double miles) => new ParseGeoDistance(miles / EarthMeanRadiusMiles);
		public static ParseGeoDistance FromKilometers(double km) => new ParseGeoDistance(km / EarthMeanRadiusKilometers);
	}

	/// <summary>Read and write rights by user id; "*" is everyone.</summary>
	public class ParseACL
	{
		internal readonly Dictionary<string, (bool read, bool write)> Rights = new Dictionary<string, (bool, bool)>();
		public ParseACL() { }
		public ParseACL(ParseUser owner) { Rights[owner.ObjectId] = (true, true); }
		public bool PublicReadAccess { get => Get("*").read; set => Rights["*"] = (value, Get("*").write); }
		public bool PublicWriteAccess { get => Get("*").write; set => Rights["*"] = (Get("*").read, value); }
		internal (bool read, bool write) Get(string id) => id != null && Rights.TryGetValue(id, out var r) ? r : (false, false);
	}

	public class ParseException : Exception
	{
		public enum ErrorCode
		{
			OtherCause = -1, ObjectNotFound = 101, InvalidQuery = 102, ScriptFailed = 141, UsernameMissing = 200,
			PasswordMissing = 201, UsernameTaken = 202, EmailTaken = 203, EmailNotFound = 205
		}
		public ParseException(ErrorCode code, string message) : base(message) { Code = code; }
		public ErrorCode Code { get; }
	}

	/// <summary>A file stored by the backend and served from its loopback file server.</summary>
	public class ParseFile
	{
		byte[] data;
		public ParseFile(string name, byte[] data) { Name = name; this.data = data; }
		internal ParseFile(string storedName) { Name = storedName; IsSaved = true; }
		public string Name { get; private set; }
		internal bool IsSaved { get; private set; }
		public Uri Url => IsSaved ? Backend.FileUrl(Name) : null;

		public Task SaveAsync() => Backend.Call(() => {
			if (!IsSaved) {
				Name = Backend.SaveFile(Name, data);
				IsSaved = true;
			}
		});
	}

	public static class ParseClient
	{
		/// <summary>Starts the backend empty, or from the file named by PARSE_STANDIN_DATA.</summary>
		public static void Initialize(string applicationId, string dotnetKey) => Backend.Reset(applicationId);
	}
}
