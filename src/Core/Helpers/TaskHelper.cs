using System;
using System.Threading;
using System.Threading.Tasks;

namespace Galratec.Core.Helpers
{
	public static class TaskHelper
	{
		/// <summary>
		/// Attempts made when the caller names no count.
		/// </summary>
		private const int DefaultAttempts = 3;

		/// <summary>
		/// Runs the task again after a failure, up to attempts times in all; the last failure faults
		/// the returned task. A cancelled token stops further attempts.
		/// </summary>
		public static async Task<T> RunWithRetry<T> (Func<Task<T>> action, int attempts = DefaultAttempts, CancellationToken cancellationToken = default(CancellationToken))
		{
			for (var attempt = 1; ; attempt++) {
				cancellationToken.ThrowIfCancellationRequested ();
				try {
					return await action ();
				} catch (Exception) when (attempt < attempts && !cancellationToken.IsCancellationRequested) {
				}
			}
		}

		public static Task RunWithRetry (Func<Task> action, int attempts = DefaultAttempts)
		{
			return RunWithRetry (async () => {
				await action ();
				return true;
			}, attempts);
		}

		/// <summary>
		/// Runs the continuation on the caller's synchronization context (the UI thread).
		/// </summary>
		public static Task ContinueOnCurrentThread (this Task task, Action<Task> action)
		{
			return task.ContinueWith (action, CurrentScheduler ());
		}

		public static Task ContinueOnCurrentThread<T> (this Task<T> task, Action<Task<T>> action)
		{
			return task.ContinueWith (action, CurrentScheduler ());
		}

		private static TaskScheduler CurrentScheduler ()
		{
			return SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext () : TaskScheduler.Current;
		}
	}
}
