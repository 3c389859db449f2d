/*
 * Data holder for device state in a start or end snapshot, holding only whether the app was
 * minimized.
 */
using UnityEngine;
using Jalvevan.Result;
using Jalvevan;

namespace Jalvevan.Result
{	
	public class ResultEndDevice
	{
		public bool minimized;

		public ResultEndDevice()
		{
		}
	}
}
