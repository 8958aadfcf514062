/*
 * Loads pages of History records from Parse into the public HistoryFeed list, newest first, either
 * across all records or only those where one user is initiator or affected user. Each method
 * hand-builds expression trees from property getters, passes them to a ParseQuery, then replaces
 * HistoryFeed with the awaited results, so it should be read only after the task completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Parse;
using Galratec.Core.Models;
using Galratec.Core.ViewModels;
using Galratec.Core.Helpers;
using System.Threading.Tasks;
using System.Linq.Expressions;

namespace Galratec.Core.ViewModels
{
	public class HistoryFeedViewModel : ViewModelBase<History>
	{
		public IList<History> HistoryFeed;

		public HistoryFeedViewModel ()
		{

		}

		public async Task LoadRecentActivity(int limit = 20, int skip = 0)
		{

			var parameter = Expression.Parameter (typeof(History), "x");
			// CreatedAt is bound through the getter declared on ParseObject, the base of History.
			var createdAtExpr = Expression.Property (parameter, typeof (ParseObject).GetMethod ("get_CreatedAt"));
			var lambda = Expression.Lambda<Func<History, DateTime?>>(createdAtExpr, parameter);
			// With skip 20 and limit 20 this returns the 21st to 40th newest records.
			var query = new ParseQuery<History>().OrderByDescending (lambda).Skip(skip).Limit(limit);
			HistoryFeed = (await query.FindAsync()).ToList();
		}

		public async Task LoadMyRecentActivity(string userId, int limit = 20, int skip = 0)
		{
			//swithced this to limit to the user viewing it. 


			var activityParam = Expression.Parameter (typeof (History), "activity");
			var initiatorExpr = Expression.Property (activityParam, typeof (Core.Models.History).GetMethod ("get_Initiator"));
			// A user object holding only its id is enough to compare against both user properties
			// below.
			var user = ParseObject.CreateWithoutData<ParseUser> (userId);
			var affectedExpr = Expression.Property (activityParam, typeof (History).GetMethod ("get_AffectedUser"));
			// OrElse keeps a record when the user is on either side, initiator or affected.
			var whereExpression = Expression.Lambda<Func<History, Boolean>> (Expression.OrElse (
				Expression.Equal (initiatorExpr,
					Expression.Constant (user)),
				Expression.Equal (affectedExpr,
					Expression.Constant (user))), activityParam);

			var dateParam = Expression.Parameter (typeof(History), "activity");
			var dateExpr = Expression.Property (dateParam, typeof (ParseObject).GetMethod ("get_CreatedAt"));
			var orderExpression = Expression.Lambda<Func<History, DateTime?>> (dateExpr, dateParam);

			var query = new ParseQuery<History>().Where (whereExpression).OrderByDescending (orderExpression);
			// Skip and limit apply after the filter and descending sort, so pages count only this
			// user's records.
			HistoryFeed = (await query.Skip(skip).Limit(limit).FindAsync()).ToList();
		}
	}
}
