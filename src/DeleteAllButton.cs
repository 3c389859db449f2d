/*
 * Delete-all variant of the confirmation button. Its prompt asks about removing all results. On
 * acceptance it clears the persisted results, logs deleteResults, posts DeleteAllResults and
 * navigates back.
 */
using Assets.Jalvevan.UI.Animation;
using Jalvevan.Analytics;
using Prime31.MessageKit;
using UnityEngine;

public class DeleteAllButton : DeleteButtonBase
{
    protected override string getPromptText()
    {
        return LocalizationText.GetTextOrKey("Are you sure you want to remove all your results?");
    }

    protected override void onDeleteClicked(GameObject currentPage)
    {
        Jalvevan.GlobalTestConfiguration.Instance.GetResultPersistenceManager().RemoveAll();
        AnalyticsFactory.addEvent("deleteResults");
        MessageKit.post(ApplicationEvent.DeleteAllResults);
        NavigationManager.Back();
    }
}
