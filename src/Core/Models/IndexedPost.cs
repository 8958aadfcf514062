/*
 * Converts a stored Post into a plain object built from nested creator, coordinate, address and
 * place records that hold only strings, numbers and arrays. FromPost fills every field except
 * HasVoted, which stays false unless something else sets it. The nested classes carry data only
 * and have no logic of their own.
 */
using System;
using System.Linq;

namespace Galratec.Core.Models
{
	public class IndexedPost
	{
		public IndexedPost() { }

		public static IndexedPost FromPost(Post post) {
			return new IndexedPost {
				Id = post.ObjectId,
				CreatedAt = post.CreatedAt ?? DateTime.UtcNow,
				CreatedBy = new PostCreator {
					Id = post.CreatedBy.ObjectId,
					Handle = post.CreatedBy.Handle,
					Picture = post.CreatedBy.ProfilePictureUrl,
					Title = post.CreatedBy.Title,
					VoteCount = post.CreatedBy.VoteCount
				},
				Text = post.Text,
				ImageUrl = post.Image != null ? post.Image.Url.AbsoluteUri : null,
				MediumImageUrl = post.MediumImage != null ? post.MediumImage.Url.AbsoluteUri : null,
				GeoPoint = new Geolocation {
					Lat = post.GeoPoint.Latitude,
					Lon = post.GeoPoint.Longitude
				},
				Location = new PostLocation {
					Street = post.GetAddressComponentsSafe<string>(Post.AddressComponentKeys.Street) ?? post.Address,
					Neighborhood = post.GetAddressComponentsSafe<string>(Post.AddressComponentKeys.Neighborhood),
					City = post.GetAddressComponentsSafe<string>(Post.AddressComponentKeys.City),
					State = post.GetAddressComponentsSafe<string>(Post.AddressComponentKeys.State),
					Country = post.GetAddressComponentsSafe<string>(Post.AddressComponentKeys.Country),
				},
				Place = !string.IsNullOrWhiteSpace(post.LocationId) ? new PostPlace {
					Id = post.LocationId,
					Name = post.LocationName,
					Types = post.LocationTypes != null ? post.LocationTypes.ToArray() : new string[] { }
				} : null,
				VoteCount = post.VoteCount,
				CommentCount = post.CommentCount
			};
		}


		public string Id { get; set; }
		public DateTime CreatedAt { get; set; }

		public PostCreator CreatedBy { get; set; }

		public string Text { get; set; }
		public string ImageUrl { get; set; }
		public string MediumImageUrl { get; set; }

		public Geolocation GeoPoint { get; set; }
		public PostLocation Location { get; set; }
		public PostPlace Place { get; set; }

		public bool HasVoted { get; set; }
		public int VoteCount { get; set; }
		public int CommentCount { get; set; }

		// -----------------------------
		//  embedded sub-classes
		// -----------------------------
		public class PostCreator {
			public PostCreator() {
			}

			public string Id { get; set; }
			public string Handle { get; set; }
			public string Picture { get; set; }
			public string Title { get; set; }
			public int VoteCount { get; set; }
		}

		public class PostLocation {
			public PostLocation() {
			}

			public string Street { get; set; }
			public string Neighborhood { get; set; }
			public string City { get; set; }
			public string State { get; set; }
			public string Country { get; set; }
		}

		public class PostPlace {
			public PostPlace() {
			}

			public string Id { get; set; }
			public string Name { get; set; }
			public string[] Types { get;set; }
		}

		public class Geolocation
		{
			public Geolocation() { }

			public double Lat { get; set; }
			public double Lon { get; set; }
		}

	}
}
