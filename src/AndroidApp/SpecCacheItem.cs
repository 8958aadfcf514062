/*
 * Pairs a spec list with its votes as one cached value.
 */
using System.Collections.Generic;
using Galratec.Core.Models;

namespace Galratec.AndroidApp
{
	public class SpecCacheItem
	{
		public IList<Spec> Specs;
		public IList<Vote> Votes;
	}
}
