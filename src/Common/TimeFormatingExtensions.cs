using System;

namespace Galratec.Common
{
	public static class TimeFormatingExtensions
	{
		/// <summary>
		/// The time elapsed since the date, shortest unit first: "now", "5m", "3h", "2d", then weeks.
		/// No date gives an empty text.
		/// </summary>
		public static string ToGalratecDisplayTime (this DateTime? value)
		{
			if (value == null)
				return string.Empty;
			var date = value.Value.Kind == DateTimeKind.Local ? value.Value.ToUniversalTime () : value.Value;
			var elapsed = DateTime.UtcNow - date;
			if (elapsed.TotalMinutes < 1)
				return "now";
			if (elapsed.TotalHours < 1)
				return (int)elapsed.TotalMinutes + "m";
			if (elapsed.TotalDays < 1)
				return (int)elapsed.TotalHours + "h";
			if (elapsed.TotalDays < 7)
				return (int)elapsed.TotalDays + "d";
			return (int)(elapsed.TotalDays / 7) + "w";
		}
	}
}
