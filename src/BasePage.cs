/*
 * Gives pages a Localize call that passes the root object of the page's transform hierarchy, not
 * the page itself, to TranslationUtil.updateLocalization.
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using Jalvevan.SharedSuite;
using Assets.Jalvevan.Util;
using UnityEngine;
using UnityEngine.EventSystems;

public class BasePage : MonoBehaviour
{

	protected void Localize()
    {
        setLocalization();
    }

    private void setLocalization()
    {
       TranslationUtil.updateLocalization(transform.root.gameObject);
    }
}
