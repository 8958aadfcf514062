/*
 * Maps a backend Post record to typed properties for its author, text, two images, place and
 * counters. SetAcl builds the access list from CreatedBy, so the author must be assigned first.
 * Address components are a loose dictionary; GetAddressComponentsSafe reads one with a type check,
 * and AddressComponentKeys lists the keys it is read by.
 */
using System.Collections.Generic;
using Parse;

namespace Galratec.Core.Models
{
	/// <summary>
	/// A user's post at a place; IndexedPost flattens it for the feeds.
	/// </summary>
	[ParseClassName("Post")]
	public class Post : ParseObject
	{
		public Post ()
		{
		}

		/// <summary>
		/// Call after CreatedBy is set: everyone can read, only the creator can write.
		/// </summary>
		public void SetAcl() {
			// ParseACL(CreatedBy) grants that user read and write; the initialiser then opens
			// reading to everyone and keeps writing closed to others.
			this.ACL = new ParseACL (CreatedBy) {
				PublicReadAccess = true,
				PublicWriteAccess = false
			};
		}

		[ParseFieldName ("createdBy")]
		public User CreatedBy {
			get { return GetProperty<User> ("CreatedBy"); }
			set { SetProperty<User> (value, "CreatedBy"); }
		}

		[ParseFieldName ("text")]
		public string Text {
			get { return GetProperty<string> ("Text"); }
			set { SetProperty<string> (value, "Text"); }
		}

		[ParseFieldName ("image")]
		public ParseFile Image {
			get { return GetProperty<ParseFile> ("Image"); }
			set { SetProperty<ParseFile> (value, "Image"); }
		}

		[ParseFieldName ("mediumImage")]
		public ParseFile MediumImage {
			get { return GetProperty<ParseFile> ("MediumImage"); }
			set { SetProperty<ParseFile> (value, "MediumImage"); }
		}

		[ParseFieldName ("geoPoint")]
		public ParseGeoPoint GeoPoint {
			get { return GetProperty<ParseGeoPoint> ("GeoPoint"); }
			set { SetProperty<ParseGeoPoint> (value, "GeoPoint"); }
		}

		[ParseFieldName ("address")]
		public string Address {
			get { return GetProperty<string> ("Address"); }
			set { SetProperty<string> (value, "Address"); }
		}

		/// <summary>
		/// Keyed by the AddressComponentKeys.
		/// </summary>
		[ParseFieldName ("addressComponents")]
		public IDictionary<string, object> AddressComponents {
			get { return GetProperty<IDictionary<string, object>> ("AddressComponents"); }
			set { SetProperty<IDictionary<string, object>> (value, "AddressComponents"); }
		}

		[ParseFieldName ("locationId")]
		public string LocationId {
			get { return GetProperty<string> ("LocationId"); }
			set { SetProperty<string> (value, "LocationId"); }
		}

		[ParseFieldName ("locationName")]
		public string LocationName {
			get { return GetProperty<string> ("LocationName"); }
			set { SetProperty<string> (value, "LocationName"); }
		}

		[ParseFieldName ("locationTypes")]
		public IList<string> LocationTypes {
			get { return GetProperty<IList<string>> ("LocationTypes"); }
			set { SetProperty<IList<string>> (value, "LocationTypes"); }
		}

		[ParseFieldName ("voteCount")]
		public int VoteCount {
			get { return GetProperty<int> ("VoteCount"); }
			set { SetProperty<int> (value, "VoteCount"); }
		}

		[ParseFieldName ("commentCount")]
		public int CommentCount {
			get { return GetProperty<int> ("CommentCount"); }
			set { SetProperty<int> (value, "CommentCount"); }
		}

		/// <summary>
		/// The address component, or default(T) when there is none.
		/// </summary>
		public T GetAddressComponentsSafe<T> (string key)
		{
			var components = AddressComponents;
			object value;
			// Returns default(T) in three cases: no components dictionary, no entry for the key,
			// or a value of another type. For example, reading City as int when it holds "Paris"
			// gives 0 instead of throwing InvalidCastException.
			if (components == null || !components.TryGetValue (key, out value) || !(value is T))
				return default(T);
			return (T)value;
		}

		/// <summary>
		/// These are the keys GetAddressComponentsSafe is read with; AddressComponents itself
		/// accepts any key.
		/// </summary>
		public static class AddressComponentKeys
		{
			public const string Street = "street";
			public const string Neighborhood = "neighborhood";
			public const string City = "city";
			public const string State = "state";
			public const string Country = "country";
		}
	}
}
