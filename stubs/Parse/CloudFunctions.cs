// Stand-in for the backend's cloud code: the functions the project calls through ParseCloud.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Parse
{
	internal static class CloudFunctions
	{
		internal static object Run(string name, IDictionary<string, object> parameters)
		{
			lock (Backend.Sync) {
				// Parse Server runs a function with the caller's session unless its code passes
				// the master key; here every function, and each trigger it sets off, skips the
				// ACLs.
				Backend.Master = true;
				try {
					switch (name) {
					case "AcceptSubmittal": return SetSubmittalStatus(parameters, "accepted");
					case "RejectSubmittal": return SetSubmittalStatus(parameters, "rejected");
					case "GetTrendingFeed": return TrendingFeed(parameters);
					case "SendEmailConfirmationEmail": return Record("_EmailConfirmation", "user", Stored("_User", (string)Parameter(parameters, "userId")));
					case "IndexPostViewing": return Record("_PostViewing", "post", Stored("Post", (string)Parameter(parameters, "postId")), (string)Parameter(parameters, "userId"));
					}
					throw new ParseException(ParseException.ErrorCode.ScriptFailed, "Invalid function: " + name);
				} finally {
					Backend.Master = false;
				}
			}
		}

		static object Parameter(IDictionary<string, object> parameters, string key) =>
			parameters.TryGetValue(key, out var value) ? value : null;

		static JObject Stored(string className, JToken idOrPointer) =>
			Target(className, idOrPointer) ?? throw new ParseException(ParseException.ErrorCode.ScriptFailed, className + " not found: " + (idOrPointer is JObject pointer ? pointer["objectId"] : idOrPointer));

		/// <summary>The stored object that a pointer or an id names, or null.</summary>
		static JObject Target(string className, JToken idOrPointer) =>
			(idOrPointer is JObject pointer ? pointer["objectId"] : idOrPointer) is JValue { Type: JTokenType.String } id
			&& Backend.Table(className).TryGetValue((string)id, out var target) ? target : null;

		/// <summary>Records a request the backend carries out by mail or indexing, with what it is about and who asked.</summary>
		static string Record(string className, string key, JObject target, string userId = null)
		{
			Insert(className, new JObject { [key] = (string)target["objectId"], ["userId"] = userId });
			Backend.Persist();
			return "ok";
		}

		static void Insert(string className, JObject fields)
		{
			var id = Guid.NewGuid().ToString("N").Substring(0, 10);
			fields["objectId"] = id;
			fields["createdAt"] = Backend.Encode(DateTime.UtcNow);
			Backend.Table(className)[id] = fields;
		}

		/// <summary>Sets the submittal's status; accepting also closes its spec and records the winner and the time there.</summary>
		static ParseObject SetSubmittalStatus(IDictionary<string, object> parameters, string status)
		{
			var submittal = Stored("Submittal", (string)Parameter(parameters, "id"));
			var now = Backend.Encode(DateTime.UtcNow);
			submittal["status"] = status;
			submittal["updatedAt"] = now;
			if (status == "accepted") {
				var spec = Stored("Spec", submittal["spec"]);
				spec["status"] = "closed";
				spec["acceptedSubmittal"] = Backend.Pointer("Submittal", (string)submittal["objectId"]);
				spec["acceptedUser"] = submittal["createdBy"]?.DeepClone();
				spec["updatedAt"] = now.DeepClone();
				spec["lastEventAt"] = now.DeepClone();
			}
			Backend.Persist();
			return Backend.Decode("Submittal", submittal, new[] { "spec" });
		}

		static string TrendingFeed(IDictionary<string, object> parameters)
		{
			var latitude = Parameter(parameters, "lat");
			var longitude = Parameter(parameters, "lon");
			var here = latitude != null && longitude != null
				? new ParseGeoPoint(Convert.ToDouble(latitude), Convert.ToDouble(longitude)) : (ParseGeoPoint?)null;
			var userId = Parameter(parameters, "userid") as string;
			var skip = Convert.ToInt32(Parameter(parameters, "skip") ?? 0);
			var take = Convert.ToInt32(Parameter(parameters, "take") ?? 20);
			var hits = Backend.Table("Post").Values.Select(post => {
				var point = Backend.GeoPointOf(post["geoPoint"]);
				var score = 1 + ((double?)post["voteCount"] ?? 0) + ((double?)post["commentCount"] ?? 0);
				if (here != null && point != null)
					score /= 1 + here.Value.DistanceTo(point.Value).Kilometers;
				return new JObject { ["_Score"] = score, ["_Source"] = IndexedPost(post, point, userId) };
			});
			return new JArray(hits.OrderByDescending(h => (double)h["_Score"]).Skip(skip).Take(take)).ToString();
		}

		/// <summary>The post flattened as the app's IndexedPost.</summary>
		static JObject IndexedPost(JObject post, ParseGeoPoint? point, string userId)
		{
			var id = (string)post["objectId"];
			var creator = post["createdBy"] is JObject pointer && Backend.Table("_User").TryGetValue((string)pointer["objectId"], out var user)
				? user : new JObject();
			var address = post["addressComponents"] as JObject ?? new JObject();
			string url(string key) => post[key] is JObject file ? Backend.FileUrl((string)file["name"]).AbsoluteUri : null;
			return new JObject {
				["Id"] = id,
				["CreatedAt"] = Backend.DecodeValue(post["createdAt"]) is DateTime created ? created : DateTime.UtcNow,
				["CreatedBy"] = new JObject {
					["Id"] = creator["objectId"], ["Handle"] = creator["handle"], ["Picture"] = creator["profilePictureUrl"],
					["Title"] = creator["title"], ["VoteCount"] = creator["voteCount"] ?? 0
				},
				["Text"] = post["text"],
				["ImageUrl"] = url("image"),
				["MediumImageUrl"] = url("mediumImage"),
				["GeoPoint"] = point is ParseGeoPoint p ? new JObject { ["Lat"] = p.Latitude, ["Lon"] = p.Longitude } : null,
				["Location"] = new JObject {
					["Street"] = address["street"] ?? post["address"], ["Neighborhood"] = address["neighborhood"],
					["City"] = address["city"], ["State"] = address["state"], ["Country"] = address["country"]
				},
				["Place"] = string.IsNullOrWhiteSpace((string)post["locationId"]) ? null : new JObject {
					["Id"] = post["locationId"], ["Name"] = post["locationName"], ["Types"] = post["locationTypes"] ?? new JArray()
				},
				["HasVoted"] = userId != null && Backend.Table("Vote").Values.Any(v =>
					(string)v["createdBy"]?["objectId"] == userId && (string)v["post"]?["objectId"] == id),
				["VoteCount"] = post["voteCount"] ?? 0,
				["CommentCount"] = post["commentCount"] ?? 0
			};
		}

		/// <summary>The backend's triggers: a new spec's last event is its creation; a vote counts on what it is
		/// for and in the points of its spec (or its submittal's spec), a comment on its post; a vote or comment
		/// on a post goes into the History; a new submittal's picture also serves as its medium image and
		/// thumbnail (this backend does not resize).</summary>
		internal static void AfterChange(string className, JObject stored, int delta)
		{
			// Only creation and deletion reach this, because Backend.Save passes 1 for a new
			// object and nothing on an update; so changing a vote's or comment's pointers moves no
			// counts. Parse Server runs afterSave triggers on updates as well.
			if (className == "Spec" && delta > 0 && stored["lastEventAt"]?.Type is null or JTokenType.Null)
				stored["lastEventAt"] = stored["createdAt"].DeepClone();
			if (className == "Submittal" && delta > 0 && stored["image"] is JObject image) {
				stored["mediumImage"] = stored["mediumImage"] ?? image.DeepClone();
				stored["thumbnail"] = stored["thumbnail"] ?? image.DeepClone();
			}
			var targets = className == "Vote" ? new[] { ("post", "Post"), ("spec", "Spec"), ("submittal", "Submittal") }
				: className == "Comment" ? new[] { ("post", "Post") } : new (string, string)[0];
			var counter = className == "Vote" ? "voteCount" : "commentCount";
			foreach (var (key, targetClass) in targets) {
				if (Target(targetClass, stored[key]) is JObject target)
					target[counter] = ((long?)target[counter] ?? 0) + delta;
			}
			if (className == "Vote" && Target("Spec", stored["spec"] ?? Target("Submittal", stored["submittal"])?["spec"]) is JObject spec)
				spec["points"] = ((double?)spec["points"] ?? 0) + delta;
			if (targets.Length > 0 && delta > 0 && Target("Post", stored["post"]) is JObject post)
				Insert("History", new JObject {
					["actionType"] = className == "Vote" ? "vote" : "comment", ["initiator"] = stored["createdBy"]?.DeepClone(),
					["affectedUser"] = post["createdBy"]?.DeepClone(), ["post"] = stored["post"].DeepClone(),
					["comment"] = className == "Comment" ? Backend.Pointer("Comment", (string)stored["objectId"]) : null
				});
		}
	}
}
