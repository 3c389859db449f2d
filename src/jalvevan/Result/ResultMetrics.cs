/*
 * Small data holders for result measurements. CreateResultThroughputJSON fills ResultThroughput
 * from a reading's bytes, elapsed time and bandwidth, and fills ResultScaling from its connection
 * count.
 */
namespace Jalvevan.Result
{
	public class ResultThroughput
	{
		public long bytes;
		public long elapsed;
		public long speed;

		public ResultThroughput()
		{
		}
	}

	public class ResultScaling
	{
		public long finalConns;

		public ResultScaling()
		{
		}
	}

	public class ResultUtilization
	{

		public int CPU;
		public int MEM;

		public ResultUtilization()
		{

		}
	}
}
