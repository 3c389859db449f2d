// Stand-in for the Executors package (Java-style executors for .NET, not here); only what the project calls.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Executors
{
	public interface ICallable<T>
	{
		T Call();
	}

	public enum ShutdownMode { FinishAll }

	public interface IExecutor
	{
		Task<T> Submit<T>(ICallable<T> callable);
		int GetQueueSize();
		void Shutdown();
	}

	/// <summary>
	/// Runs submitted callables one at a time, in submission order, on its own background thread.
	/// The returned task is the future of each call. After Shutdown no new work is taken and,
	/// with FinishAll, what is queued still runs before the thread ends.
	/// </summary>
	public class SingleThreadExecutor : IExecutor
	{
		private readonly Queue<Action> queue = new Queue<Action>();
		private bool isShutdown;

		public SingleThreadExecutor(ShutdownMode mode)
		{
			new Thread(Run) { IsBackground = true, Name = "SingleThreadExecutor" }.Start();
		}

		public Task<T> Submit<T>(ICallable<T> callable)
		{
			TaskCompletionSource<T> future = new TaskCompletionSource<T>();
			lock (queue)
			{
				if (isShutdown) { throw new InvalidOperationException("The executor is shut down"); }
				queue.Enqueue(() =>
				{
					try { future.SetResult(callable.Call()); }
					catch (Exception e)
					{
						Console.Error.WriteLine(e);
						future.SetException(e);
					}
				});
				Monitor.Pulse(queue);
			}
			return future.Task;
		}

		public int GetQueueSize()
		{
			lock (queue) { return queue.Count; }
		}

		public void Shutdown()
		{
			lock (queue)
			{
				isShutdown = true;
				Monitor.Pulse(queue);
			}
		}

		private void Run()
		{
			while (true)
			{
				Action next;
				lock (queue)
				{
					while (queue.Count == 0 && !isShutdown) { Monitor.Wait(queue); }
					if (queue.Count == 0) { return; }
					next = queue.Dequeue();
				}
				next();
			}
		}
	}
}
