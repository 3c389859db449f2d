/*
 * Deletes one result chosen through SetResult. After confirmation it removes that result from
 * persistence, logs deleteResults, posts DeleteSingleResult carrying it, navigates back and clears
 * the reference.
 */
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using Jalvevan.Store.DataModel;
using Prime31.MessageKit;
using UnityEngine;

public class DeleteButton : DeleteButtonBase
{
	private JalvevanResult result;

	protected override string getPromptText()
	{
		return LocalizationText.GetTextOrKey("Are you sure you want to delete this result?");
	}

	protected override void onDeleteClicked(GameObject currentPage){
		// With no result set, accepting the dialog does nothing and navigation stays where it is.
		if (result == null)
		{
			return;
		}
		Jalvevan.GlobalTestConfiguration.Instance.GetResultPersistenceManager().RemoveResult(result);
		AnalyticsFactory.addEvent("deleteResults");
		MessageKit<JalvevanResult>.post(ApplicationEvent.DeleteSingleResult, result);
		NavigationManager.Back();
		// Clearing the reference makes a second acceptance a no-op until SetResult is called
		// again.
		result = null;
	}

	public void SetResult(JalvevanResult result){
		this.result = result;
	}
}
