/*
 * Shows a short text message that fades in, stays visible for VisibleDuration, fades out and then
 * destroys its own object, so each toast appears only once.
 */
using TMPro;
using UnityEngine;
using Prime31.MessageKit;
using Prime31.ZestKit;

public class Toast : MonoBehaviour {
    
    public float FadeDuration = 0.5f;
    public float VisibleDuration = 1f;
    public TMP_Text Body;
    
    void Awake () {
        Body.text = string.Empty;
		// A near-zero fade makes the toast start hidden.
		this.gameObject.FadeOut(0.00001f).start();
    }
    
    public void SetBody (string body) {
        Body.text = body;
    }
    
    public void Show () {
        // With the default values the whole sequence takes 0.5 + 1 + 0.5 = 2 seconds.
        this.gameObject.FadeIn(FadeDuration).setCompletionHandler((tw) => {
            ActionTask.afterDelay(VisibleDuration, null, act => {
                this.gameObject.FadeOut(FadeDuration).setCompletionHandler((tw1) => { 
                    Destroy(this.gameObject); 
                }).start();
            });
        }).start();
    }
}
