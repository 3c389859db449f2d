using UnityEngine;
using Prime31.MessageKit;

namespace Jalvevan.Server
{
	/// <summary>
	/// Slides the object down when the Go animation starts and back up when the gauge animation ends.
	/// </summary>
	public class ServerSelectionAnim : MonoBehaviour
	{
		public float MovementDelta = 4f;
		public float MovementDurationSeconds = 0.3f;

		void OnEnable()
		{
			MessageKit.addObserver(AnimEvent.ANIM_GO_START, goDown);
			MessageKit.addObserver(AnimEvent.ANIM_GAUGE_END, goUp);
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
			MessageKit.removeObserver(AnimEvent.ANIM_GO_START, goDown);
			MessageKit.removeObserver(AnimEvent.ANIM_GAUGE_END, goUp);
		}
	}
}
