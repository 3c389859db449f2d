/*
 * Shared confirmation flow for delete buttons. A click or the accessibility hook hides the current
 * page's root, instantiates the DeleteDialog prefab with the subclass prompt, and wires accept and
 * cancel callbacks. Accept runs onDeleteClicked and then re-shows the root; cancel only re-shows
 * it. The button is enabled only while a transition leads to ResultDetail or Results.
 */
using System;
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Store.DataModel;
using UnityEngine;
using UnityEngine.EventSystems;

public abstract class DeleteButtonBase : ButtonBase, IPointerClickHandler
{
	public void OnPointerClick(PointerEventData eventData)
	{
		PresentConfirmationModal();
	}

	public void AccessibilityHook()
	{
		PresentConfirmationModal();
	}

	private void PresentConfirmationModal()
	{
		var currentPage = NavigationManager.GetCurrentPage();
		// The root stays hidden while the dialog is up, and both callbacks below restore it.
		currentPage.transform.root.gameObject.SetActive(false);
		var dialog = (GameObject)Instantiate(Resources.Load("Prefabs/DeleteDialog"));
		dialog.transform.position = new Vector3(0f, 10f);
		DeleteDialog del = dialog.GetComponent<DeleteDialog>();

		foreach (TMPro.TextMeshProUGUI text in dialog.GetComponentsInChildren<TMPro.TextMeshProUGUI>())
		{
			// Only the child named "Text" receives the prompt, and the same prompt is copied into
			// the first DeleteDialogTextAccessibility found.
			if (text.name.Equals("Text"))
			{
				text.text = getPromptText();
				dialog.GetComponentsInChildren<DeleteDialogTextAccessibility>()[0].dialogText = getPromptText();
			}
		}
		Assets.Jalvevan.Util.TranslationUtil.updateLocalization(dialog);

		del.accept += () =>
		{
			onDeleteClicked(currentPage);
			currentPage.transform.root.gameObject.SetActive(true);
		};
		del.cancel += () =>
		{
			currentPage.transform.root.gameObject.SetActive(true);
		};
	}

	protected override void onTransition(String prev, String next, object context)
	{
		if (next.Equals("ResultDetail") || next.Equals("Results"))
		{
			enable();

		}
		else
		{
			disable();
		}
	}

	protected abstract void onDeleteClicked(GameObject currentPage);

	protected abstract string getPromptText();
}
