using System;
using UnityEngine;

/// <summary>
/// The confirmation of "Prefabs/DeleteDialog". Its DialogButton named "Cancel" cancels, any other
/// accepts; either one closes the dialog before its handlers run.
/// </summary>
public class DeleteDialog : MonoBehaviour
{
	public event Action accept;
	public event Action cancel;

	void Awake()
	{
		foreach (DialogButton button in GetComponentsInChildren<DialogButton>(true))
		{
			if (button.name.Equals("Cancel"))
			{
				button.Clicked = onCancel;
			}
			else
			{
				button.Clicked = onAccept;
			}
		}
	}

	private void onAccept()
	{
		Destroy(gameObject);
		if (accept != null)
		{
			accept();
		}
	}

	private void onCancel()
	{
		Destroy(gameObject);
		if (cancel != null)
		{
			cancel();
		}
	}
}
