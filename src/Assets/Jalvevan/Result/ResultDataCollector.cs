namespace Assets.Jalvevan.Result
{
	/// <summary>
	/// Collects one test's result data; posted on ResultDataCollectorEvent.READY once created.
	/// </summary>
	public interface ResultDataCollector
	{
		void AppSuspended();
		bool IsDataCollectionInProgress();
	}

	/// <summary>
	/// Something that follows the test's life: told when the app is suspended and asked whether a
	/// test is running.
	/// </summary>
	public interface TestLifeCycle
	{
		void AppSuspended();
		bool IsTestInProgress();
	}
}
