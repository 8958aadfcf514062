// Stand-in for a Parse server: the store behind the SDK stand-in, in the same process. Objects are kept
// in Parse's REST JSON encoding, read and written back to the file named by PARSE_STANDIN_DATA, and files
// are served on 127.0.0.1.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Parse
{
	internal static class Backend
	{
		internal static readonly object Sync = new object();
		static Dictionary<string, Dictionary<string, JObject>> classes = new Dictionary<string, Dictionary<string, JObject>>();
		static Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
		static string applicationId = "app", dataPath;
		static HttpListener listener;
		static int port;
		/// <summary>Set while cloud code runs: it reads and writes past the ACLs.</summary>
		internal static bool Master;

		/// <summary>Runs a backend call as the SDK does: its failure comes back as a faulted task.</summary>
		internal static Task<T> Call<T>(Func<T> call)
		{
			// The call runs to its end on the calling thread before the task is returned, so the
			// task is already completed or faulted when the caller gets it; the SDK's calls go
			// over the network and finish later.
			try {
				return Task.FromResult(call());
			} catch (Exception e) {
				return Task.FromException<T>(e);
			}
		}

		internal static Task Call(Action call) => Call(() => { call(); return true; });

		internal static void Reset(string appId)
		{
			lock (Sync) {
				applicationId = appId;
				classes = new Dictionary<string, Dictionary<string, JObject>>();
				files = new Dictionary<string, byte[]>();
				ParseUser.CurrentUser = null;
				dataPath = Environment.GetEnvironmentVariable("PARSE_STANDIN_DATA");
				if (Environment.GetEnvironmentVariable("PARSE_FILES_PORT") != null)
					StartFileServer();
				if (string.IsNullOrEmpty(dataPath) || !File.Exists(dataPath))
					return;
				JObject root;
				using (var reader = new JsonTextReader(new StreamReader(dataPath)) { DateParseHandling = DateParseHandling.None })
					root = JObject.Load(reader);
				foreach (var table in (root["classes"] as JObject ?? new JObject()).Properties())
					foreach (JObject stored in table.Value)
						Table(table.Name)[(string)stored["objectId"]] = stored;
				foreach (var file in (root["files"] as JObject ?? new JObject()).Properties())
					files[file.Name] = Convert.FromBase64String((string)file.Value);
				var current = (string)root["currentUser"];
				if (current != null && Table("_User").TryGetValue(current, out var user))
					ParseUser.CurrentUser = (ParseUser)Decode("_User", user, new string[0]);
			}
		}

		internal static void Persist()
		{
			if (string.IsNullOrEmpty(dataPath))
				return;
			var root = new JObject {
				["classes"] = new JObject(classes.Select(c => new JProperty(c.Key, new JArray(c.Value.Values)))),
				["files"] = new JObject(files.Select(f => new JProperty(f.Key, Convert.ToBase64String(f.Value)))),
				["currentUser"] = ParseUser.CurrentUser?.ObjectId
			};
			File.WriteAllText(dataPath, root.ToString());
		}

		internal static Dictionary<string, JObject> Table(string className)
		{
			if (!classes.TryGetValue(className, out var table))
				classes[className] = table = new Dictionary<string, JObject>();
			return table;
		}

		/// <summary>
		/// Only the public "*" entry and the current user's id are checked, so an ACL entry for a
		/// role never grants access here, while Parse Server grants it to the role's members.
		/// </summary>
		static bool Allowed(JObject stored, bool write)
		{
			if (Master || !(stored["ACL"] is JObject acl))
				return true;
			var right = write ? "write" : "read";
			return (bool?)acl["*"]?[right] == true
				|| (ParseUser.CurrentUser?.ObjectId is string id && (bool?)acl[id]?[right] == true);
		}

		internal static IEnumerable<JObject> Readable(string className) => Table(className).Values.Where(o => Allowed(o, false));

		static string NewId() => Convert.ToHexString(RandomNumberGenerator.GetBytes(5)).ToLowerInvariant();

		static JObject Date(DateTime date) => new JObject { ["__type"] = "Date", ["iso"] = date.ToUniversalTime().ToString("o") };

		internal static JObject Pointer(string className, string objectId) =>
			new JObject { ["__type"] = "Pointer", ["className"] = className, ["objectId"] = objectId };

		internal static JToken Encode(object value)
		{
			switch (value) {
			case null: return JValue.CreateNull();
			case JToken token: return token;
			case string s: return new JValue(s);
			case bool b: return new JValue(b);
			case DateTime d: return Date(d);
			case ParseGeoPoint g: return new JObject { ["__type"] = "GeoPoint", ["latitude"] = g.Latitude, ["longitude"] = g.Longitude };
			case ParseFile f: return new JObject { ["__type"] = "File", ["name"] = f.Name };
			case ParseObject o: return Pointer(o.ClassName, o.ObjectId);
			case IDictionary dictionary:
				var obj = new JObject();
				foreach (DictionaryEntry entry in dictionary)
					obj[entry.Key.ToString()] = Encode(entry.Value);
				return obj;
			case IEnumerable list: return new JArray(list.Cast<object>().Select(Encode));
			case float _: case double _: case decimal _: return new JValue(Convert.ToDouble(value));
			default: return new JValue(Convert.ToInt64(value));
			}
		}

		internal static object DecodeValue(JToken token)
		{
			switch (token) {
			case JArray array: return array.Select(DecodeValue).ToList();
			case JObject obj:
				switch ((string)obj["__type"]) {
				case "Pointer": return ParseObject.CreateWithoutData((string)obj["className"], (string)obj["objectId"]);
				case "GeoPoint": return new ParseGeoPoint((double)obj["latitude"], (double)obj["longitude"]);
				case "File": return new ParseFile((string)obj["name"]);
				case "Date": return DateTime.Parse((string)obj["iso"], null, System.Globalization.DateTimeStyles.RoundtripKind);
				}
				return obj.Properties().ToDictionary(p => p.Name, p => DecodeValue(p.Value));
			case JValue value: return value.Type == JTokenType.Null ? null : value.Value;
			}
			return null;
		}

		/// <summary>Parse's equality: a missing field equals nothing, an array field equals each of its items.</summary>
		internal static bool Matches(JToken stored, JToken value)
		{
			if (stored == null || stored.Type == JTokenType.Null)
				return false;
			if (stored is JArray array && !(value is JArray))
				return array.Any(item => JToken.DeepEquals(item, value));
			return JToken.DeepEquals(stored, value);
		}

		internal static ParseGeoPoint? GeoPointOf(JToken token) =>
			token is JObject o && (string)o["__type"] == "GeoPoint" ? (ParseGeoPoint)DecodeValue(o) : null;

		internal static IComparable Sortable(JToken token)
		{
			switch (token) {
			case JObject o when (string)o["__type"] == "Date": return (DateTime)DecodeValue(o);
			case JValue v when v.Type == JTokenType.Integer || v.Type == JTokenType.Float: return Convert.ToDouble(v.Value);
			case JValue v: return v.Value as IComparable;
			}
			return token?.ToString(Formatting.None);
		}

		internal static readonly IComparer<IComparable> Comparer = Comparer<IComparable>.Create((a, b) =>
			a == null ? (b == null ? 0 : -1) : b == null ? 1 : a is string s ? string.CompareOrdinal(s, b as string) : a.CompareTo(b));

		internal static ParseObject Decode(string className, JObject stored, IEnumerable<string> includes)
		{
			lock (Sync) {
				var obj = ParseObject.Create(className);
				Fill(obj, stored, includes);
				return obj;
			}
		}

		static void Fill(ParseObject obj, JObject stored, IEnumerable<string> includes)
		{
			obj.Fields.Clear();
			obj.Dirty.Clear();
			foreach (var property in stored.Properties()) {
				switch (property.Name) {
				case "objectId": obj.ObjectId = (string)property.Value; break;
				case "createdAt": obj.CreatedAt = (DateTime)DecodeValue(property.Value); break;
				case "updatedAt": obj.UpdatedAt = (DateTime)DecodeValue(property.Value); break;
				case "ACL": obj.AclValue = DecodeAcl((JObject)property.Value); break;
				default:
					if (!property.Name.StartsWith("_"))
						obj.Fields[property.Name] = DecodeValue(property.Value);
					break;
				}
			}
			obj.IsDataAvailable = true;
			foreach (var path in includes.Select(i => i.Split(new[] { '.' }, 2)).GroupBy(p => p[0])) {
				if (obj.Fields.TryGetValue(path.Key, out var value) && value is ParseObject pointer
					&& Table(pointer.ClassName).TryGetValue(pointer.ObjectId, out var child) && Allowed(child, false))
					Fill(pointer, child, path.Where(p => p.Length > 1).Select(p => p[1]).ToList());
			}
		}

		static ParseACL DecodeAcl(JObject stored)
		{
			var acl = new ParseACL();
			foreach (var entry in stored.Properties())
				acl.Rights[entry.Name] = ((bool?)entry.Value["read"] == true, (bool?)entry.Value["write"] == true);
			return acl;
		}

		static JObject EncodeAcl(ParseACL acl) =>
			acl == null ? null : new JObject(acl.Rights.Select(r => {
				var rights = new JObject();
				if (r.Value.read) rights["read"] = true;
				if (r.Value.write) rights["write"] = true;
				return new JProperty(r.Key, rights);
			}));

		static void SaveChildren(object value, HashSet<ParseObject> saving)
		{
			switch (value) {
			case ParseFile file: file.SaveAsync().GetAwaiter().GetResult(); break;
			case ParseObject obj when obj.ObjectId == null || obj.Dirty.Count > 0: Save(obj, false, saving); break;
			case string _: break;
			case IDictionary dictionary: foreach (var item in dictionary.Values) SaveChildren(item, saving); break;
			case IEnumerable list: foreach (var item in list) SaveChildren(item, saving); break;
			}
		}

		/// <summary>Creates or updates the object with its changed fields; the new or changed objects and
		/// the files it points to are saved first (each once, so objects pointing at each other end).</summary>
		internal static void Save(ParseObject obj, bool signingUp = false, HashSet<ParseObject> saving = null)
		{
			lock (Sync) {
				saving = saving ?? new HashSet<ParseObject>();
				if (!saving.Add(obj)) {
					if (obj.ObjectId == null)
						throw new InvalidOperationException("Found a circular dependency while saving.");
					return;
				}
				foreach (var key in obj.Dirty.Where(k => k != "ACL").ToList())
					SaveChildren(obj.Fields[key], saving);
				var table = Table(obj.ClassName);
				var now = DateTime.UtcNow;
				JObject stored;
				var created = false;
				if (obj.ObjectId == null) {
					if (obj is ParseUser && !signingUp)
						throw new InvalidOperationException("Cannot save a ParseUser until it has been signed up.");
					obj.ObjectId = NewId();
					table[obj.ObjectId] = stored = new JObject { ["objectId"] = obj.ObjectId, ["createdAt"] = Date(now) };
					obj.CreatedAt = now;
					obj.IsNew = true;
					created = true;
				} else {
					if (!table.TryGetValue(obj.ObjectId, out stored) || !Allowed(stored, false))
						throw new ParseException(ParseException.ErrorCode.ObjectNotFound, "Object not found.");
					if (!Allowed(stored, true))
						throw new ParseException(ParseException.ErrorCode.ObjectNotFound, "Object not found for update: no write access.");
					obj.IsNew = false;
				}
				foreach (var key in obj.Dirty)
					stored[key] = key == "ACL" ? EncodeAcl(obj.ACL) : Encode(obj.Fields[key]);
				stored["updatedAt"] = Date(now);
				obj.UpdatedAt = now;
				if (created)
					CloudFunctions.AfterChange(obj.ClassName, stored, 1);
				obj.Dirty.Clear();
				Persist();
			}
		}

		internal static void Delete(ParseObject obj)
		{
			lock (Sync) {
				var table = Table(obj.ClassName);
				if (obj.ObjectId == null || !table.TryGetValue(obj.ObjectId, out var stored) || !Allowed(stored, true))
					throw new ParseException(ParseException.ErrorCode.ObjectNotFound, "Object not found.");
				table.Remove(obj.ObjectId);
				CloudFunctions.AfterChange(obj.ClassName, stored, -1);
				Persist();
			}
		}

		internal static void Fetch(ParseObject obj)
		{
			lock (Sync) {
				if (obj.ObjectId == null || !Table(obj.ClassName).TryGetValue(obj.ObjectId, out var stored) || !Allowed(stored, false))
					throw new ParseException(ParseException.ErrorCode.ObjectNotFound, "Object not found.");
				Fill(obj, stored, new string[0]);
			}
		}

		/// <summary>
		/// This is a SHA-256 hex digest of the password; Parse Server stores a bcrypt hash in
		/// _hashed_password instead.
		/// </summary>
		static string Hash(string password) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(password)));

		internal static void SetCurrentUser(ParseUser user)
		{
			lock (Sync) {
				ParseUser.CurrentUser = user;
				Persist();
			}
		}

		/// <summary>A new user is readable by everyone and writable only by itself.</summary>
		static void CreateUser(ParseUser user, JObject extra)
		{
			Save(user, true);
			var stored = Table("_User")[user.ObjectId];
			foreach (var field in extra.Properties())
				stored[field.Name] = field.Value;
			user.AclValue = new ParseACL(user) { PublicReadAccess = true };
			stored["ACL"] = EncodeAcl(user.AclValue);
			SetCurrentUser(user);
		}

		internal static void SignUp(ParseUser user)
		{
			lock (Sync) {
				if (string.IsNullOrEmpty(user.Username))
					throw new ParseException(ParseException.ErrorCode.UsernameMissing, "Cannot sign up user with an empty name.");
				if (string.IsNullOrEmpty(user.password))
					throw new ParseException(ParseException.ErrorCode.PasswordMissing, "Cannot sign up user with an empty password.");
				if (Table("_User").Values.Any(u => (string)u["username"] == user.Username))
					throw new ParseException(ParseException.ErrorCode.UsernameTaken, "Account already exists for this username.");
				if (!string.IsNullOrEmpty(user.Email) && Table("_User").Values.Any(u => (string)u["email"] == user.Email))
					throw new ParseException(ParseException.ErrorCode.EmailTaken, "Account already exists for this email address.");
				CreateUser(user, new JObject { ["_hashed_password"] = Hash(user.password) });
			}
		}

		internal static ParseUser LogIn(string username, string password)
		{
			// No session is created or stored here; Parse Server gives the logged-in user a
			// session token.
			lock (Sync) {
				var stored = Table("_User").Values.FirstOrDefault(u => (string)u["username"] == username
					&& password != null && (string)u["_hashed_password"] == Hash(password));
				if (stored == null)
					throw new ParseException(ParseException.ErrorCode.ObjectNotFound, "Invalid username/password.");
				var user = (ParseUser)Decode("_User", stored, new string[0]);
				SetCurrentUser(user);
				return user;
			}
		}

		internal static ParseUser LogInWithFacebook(string facebookId, string accessToken, DateTime expiration)
		{
			lock (Sync) {
				// The access token is not checked against the id, and nothing goes to Facebook;
				// Parse Server validates Facebook auth data with Facebook before it logs in or
				// creates the user.
				var stored = Table("_User").Values.FirstOrDefault(u => (string)u["authData"]?["facebook"]?["id"] == facebookId);
				ParseUser user;
				if (stored != null) {
					user = (ParseUser)Decode("_User", stored, new string[0]);
					SetCurrentUser(user);
				} else {
					user = (ParseUser)ParseObject.Create("_User");
					user.Username = NewId() + NewId();
					CreateUser(user, new JObject { ["authData"] = new JObject { ["facebook"] = new JObject { ["id"] = facebookId } } });
				}
				var facebook = (JObject)Table("_User")[user.ObjectId]["authData"]["facebook"];
				facebook["access_token"] = accessToken;
				facebook["expiration_date"] = Date(expiration);
				Persist();
				return user;
			}
		}

		internal static void RequestPasswordReset(string email)
		{
			lock (Sync) {
				// No mail is sent here: the request only becomes a _PasswordReset object, where
				// Parse Server mails a reset link through its email adapter.
				if (string.IsNullOrEmpty(email) || !Table("_User").Values.Any(u => (string)u["email"] == email))
					throw new ParseException(ParseException.ErrorCode.EmailNotFound, "No user found with email " + email + ".");
				var id = NewId();
				Table("_PasswordReset")[id] = new JObject { ["objectId"] = id, ["createdAt"] = Date(DateTime.UtcNow), ["email"] = email };
				Persist();
			}
		}

		internal static string SaveFile(string name, byte[] data)
		{
			lock (Sync) {
				if (data == null)
					throw new ParseException(ParseException.ErrorCode.OtherCause, "A file must have data.");
				var stored = NewId() + "-" + name;
				files[stored] = data;
				Persist();
				return stored;
			}
		}

		/// <summary>The file's address on the loopback file server, started on first use.</summary>
		internal static Uri FileUrl(string name)
		{
			lock (Sync) {
				StartFileServer();
				return new Uri("http://127.0.0.1:" + port + "/files/" + applicationId + "/" + Uri.EscapeDataString(name));
			}
		}

		/// <summary>Starts the file server once: on PARSE_FILES_PORT, else on a free port.</summary>
		static void StartFileServer()
		{
			if (listener != null)
				return;
			port = int.TryParse(Environment.GetEnvironmentVariable("PARSE_FILES_PORT"), out var p) ? p : FreePort();
			listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			listener.BeginGetContext(Serve, null);
		}

		static int FreePort()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var free = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return free;
		}

		static void Serve(IAsyncResult result)
		{
			var context = listener.EndGetContext(result);
			listener.BeginGetContext(Serve, null);
			byte[] data;
			lock (Sync)
				files.TryGetValue(Uri.UnescapeDataString(context.Request.Url.Segments.Last()), out data);
			context.Response.StatusCode = data != null ? 200 : 404;
			if (data != null)
				context.Response.OutputStream.Write(data, 0, data.Length);
			context.Response.Close();
		}
	}
}
