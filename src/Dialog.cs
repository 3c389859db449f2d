using System;
using TMPro;
using UnityEngine;

/// <summary>
/// The notice dialog of "Prefabs/Dialog": its texts are the children named "Title" and "Body",
/// and any DialogButton in it (the OK button) dismisses it.
/// </summary>
public class Dialog : MonoBehaviour
{
	private Action onDismiss;

	void Awake()
	{
		foreach (DialogButton button in transform.root.GetComponentsInChildren<DialogButton>(true))
		{
			button.Clicked = Dismiss;
		}
	}

	public void SetTitle(string title)
	{
		findText("Title").text = title;
	}

	public void SetBody(string body)
	{
		findText("Body").text = body;
	}

	public void SetOnDismiss(Action onDismiss)
	{
		this.onDismiss = onDismiss;
	}

	/// <summary>
	/// The dismiss action closes the dialog; its caller decides how.
	/// </summary>
	public void Dismiss()
	{
		if (onDismiss != null)
		{
			onDismiss();
		}
	}

	private TMP_Text findText(string name)
	{
		foreach (TMP_Text text in transform.root.GetComponentsInChildren<TMP_Text>(true))
		{
			if (text.name.Equals(name))
			{
				return text;
			}
		}
		return null;
	}
}
