/*
 * Holds the access string Spec.SetDefaults writes into a spec's Access field.
 */
namespace Galratec.Core
{
	public static class AccessOptions
	{
		public static readonly string Public = "public";
	}
}
