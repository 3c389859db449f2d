/*
 * Back button shown on every screen except Gauge; a click or the accessibility hook goes back
 * through NavigationManager.
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using Prime31.ZestKit;
using UnityEngine.EventSystems;

public class BackButton : ButtonBase,IPointerClickHandler {

    protected override void onTransition(string prev, string next, object context)
    {
        if (!next.Equals("Gauge"))
        {
            this.enable();
        }
        else
        {
            MessageKit.post(Events.Reset_Play_Jalvevan_Button);
            this.disable();
        }
    }

    void Start()
    {
        // A near-zero duration hides it almost at once if its collider starts enabled.
        disable(0.0001f);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        NavigationManager.Back();
    }

    public void AccessibilityHook()
    {
        NavigationManager.Back();
        // GaugeBackButton listens for this and cancels a running test.
        MessageKit.post(Events.Disable_Back_Button);
    }
}
