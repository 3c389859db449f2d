namespace Assets.Jalvevan.Server
{
	/// <summary>
	/// A fetch that can be started once and cancelled; after Cancel it reports nothing.
	/// </summary>
	public interface RemoteRequest
	{
		void Start();
		void Cancel();
	}
}
