/*
 * Looks up Code records stored in Parse by type and active flag, either returning the matching
 * records or checking whether a given value exists among them; both default to active "beta"
 * codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Parse;
using Galratec.Core.Models;

namespace Galratec.Core.ViewModels
{
	public class CodeViewModel : ViewModelBase<Code>
	{
		public CodeViewModel ()
		{
		}

		public async Task<IList<Code>> GetCodes(string type = "beta", bool active = true)
		{
			var codes = await (from c in new ParseQuery<Code> ()
				where c.Type == type && c.Active == active
				select c).FindAsync ();
			return codes.ToList ();
		}

		public async Task<bool> IsCodeValid(string value, string type = "beta", bool active = true)
		{
			// Counts matches instead of fetching them; a value stored more than once is still
			// valid.
			var count = await (from c in new ParseQuery<Code> ()
				where c.Active == active && c.Type == type && c.Value == value
				select c).CountAsync ();
			return count > 0;
		}

	}
}
