// Stand-in for Mono.Android's Java.* binding types: the Java object base, strings and exceptions.
using System;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		public Object() { }
		public IntPtr Handle => IntPtr.Zero;
		public virtual void Dispose() { }
		public static implicit operator Object(string value) => value == null ? null : new String(value);
	}

	public interface ICharSequence
	{
		int Length();
		string ToString();
	}

	public class String : Object, ICharSequence
	{
		readonly string value;
		public String(string value) { this.value = value ?? ""; }
		public int Length() => value.Length;
		public override string ToString() => value;
		public override bool Equals(object obj) => obj is String other && other.value == value;
		public override int GetHashCode() => value.GetHashCode();
	}

	public class Exception : System.Exception
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
	}

	public static class JavaSystem
	{
		public static long CurrentTimeMillis() => AndroidHost.Phone.Now;
	}
}

// The app imports Java.IO and Java.Util and names nothing of them: one type each keeps the namespaces.
namespace Java.IO
{
	public class File : Java.Lang.Object { }
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object { }
}

namespace Android.Runtime
{
	public enum JniHandleOwnership { }

	public static class ResourceIdManager
	{
		/// <summary>The ids are the constants compiled into the app: nothing to update.</summary>
		public static void UpdateIdValues() { }
	}
}
