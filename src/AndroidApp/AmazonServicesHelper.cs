using System.Threading.Tasks;
using Parse;
using Galratec.Core.ViewModels;

namespace Galratec.AndroidApp
{
	/// <summary>
	/// Reports to the backend's indexing what users look at.
	/// </summary>
	class AmazonServicesHelper
	{
		private readonly string _postId;

		public AmazonServicesHelper (string postId)
		{
			_postId = postId;
		}

		/// <summary>
		/// Records in the backend that the current user viewed the post.
		/// </summary>
		public Task IndexPostViewing ()
		{
			var parameters = new System.Collections.Generic.Dictionary<string, object> {
				{ "postId", _postId },
				{ "userId", UserViewModel.Current.User?.ObjectId }
			};
			return ParseCloud.CallFunctionAsync<string> ("IndexPostViewing", parameters);
		}
	}
}
