/*
 * Status strings shared by Spec and Submittal: specs start as open and submittals start as
 * submitted.
 */
namespace Galratec.Core
{
	public static class StatusOptions
	{
		public static readonly string Open = "open";
		public static readonly string Closed = "closed";
		public static readonly string Rejected = "rejected";
		public static readonly string Submitted = "submitted";
		public static readonly string Accepted = "accepted";
	}
}
