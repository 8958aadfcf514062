using Parse;

namespace Galratec.Core.Models
{
	/// <summary>
	/// An access code of a type (such as "beta"), active or not.
	/// </summary>
	[ParseClassName("Code")]
	public class Code : ParseObject
	{
		public Code ()
		{
		}

		[ParseFieldName ("type")]
		public string Type {
			get { return GetProperty<string> ("Type"); }
			set { SetProperty<string> (value, "Type"); }
		}

		[ParseFieldName ("active")]
		public bool Active {
			get { return GetProperty<bool> ("Active"); }
			set { SetProperty<bool> (value, "Active"); }
		}

		[ParseFieldName ("value")]
		public string Value {
			get { return GetProperty<string> ("Value"); }
			set { SetProperty<string> (value, "Value"); }
		}
	}
}
