/*
 * Holds the shared show and hide logic for sprite buttons: the BoxCollider's enabled flag is the
 * button's visible state, and the sprite fades in or out around it. A subclass can override
 * onTransition, which ButtonBase registers with NavigationManager in OnEnable and removes in
 * OnDisable. Subclasses call enable or disable from their own events.
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.ZestKit;
using UnityEngine;

public abstract class ButtonBase : MonoBehaviour
{

    public float Duration = 0.2f;

    /// <summary>
    /// Holds only the fade-in tween; the fade-out started by disable is not kept.
    /// </summary>
    private ITween<float> fadeTween;

    void OnEnable()
    {
        NavigationManager.AddTransitionCallback(onTransition);
    }

    protected virtual void onTransition(string prev, string next, object context)
    {
    }

    protected void disable()
    {
        disable(Duration);
    }

    protected void disable(float duration)
    {
        // The collider is turned off before the fade, so clicks stop at once. A button that is
        // still fading in stops there, so its collider is never turned on.
        if (fadeTween != null && fadeTween.isRunning())
            fadeTween.stop();
        else if (!isEnabled())
            return;

        gameObject.GetComponent<BoxCollider>().enabled = false;

        SpriteRenderer spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        if (spriteRenderer != null)
        {
            spriteRenderer.FadeOut(duration).start();
        }

    }

    protected void enable()
    {
        // Skips when the button is already shown or a fade-in is running, so repeated calls start
        // only one fade.
        if (isEnabled() || (fadeTween != null && fadeTween.isRunning()))
            return;

        if (gameObject.GetComponent<SpriteRenderer>() != null)
        {
            fadeTween = gameObject.GetComponent<SpriteRenderer>().FadeIn(Duration);
            // The collider, and so clicks, come on only when the fade-in ends.
            fadeTween.setCompletionHandler(tw =>
            {
                gameObject.GetComponent<BoxCollider>().enabled = true;
            }).start();
        }
        else
        {
            gameObject.GetComponent<BoxCollider>().enabled = true;
        }
    }

    protected bool isEnabled()
    {
        return gameObject.GetComponent<BoxCollider>().enabled;
    }

    void OnDisable()
    {
        NavigationManager.RemoveTransitionCallback(onTransition);
    }
}
