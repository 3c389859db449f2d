using UnityEngine;
using Prime31.MessageKit;

namespace Jalvevan.Server
{
	/// <summary>
	/// Slides the object down on message 1 and back up on message 5.
	/// </summary>
	public class ServerSelectionAnim : MonoBehaviour
	{
		public float MovementDelta = 4f;
		public float MovementDurationSeconds = 0.3f;

		void OnEnable()
		{
			MessageKit.addObserver(1, goDown);
			MessageKit.addObserver(5, goUp);
		}
			
		void goDown()
		{
			gameObject.MoveDown (MovementDelta, MovementDurationSeconds).start ();
		}

		void goUp()
		{
			// The upward move waits one movement duration before starting.
			gameObject.MoveUp (MovementDelta, MovementDurationSeconds).setDelay(MovementDurationSeconds).start ();
		}

		void OnDisable()
		{
			MessageKit.removeObserver(1, goDown);
			MessageKit.removeObserver(5, goUp);
		}
	}
}
