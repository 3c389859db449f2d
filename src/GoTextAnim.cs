/*
 * When Start_Latency_Test is posted, the text fades out while its parent moves to local position
 * (-TextMoveByAmount, 0, 0), both over AnimationDuration.
 */
using Prime31.ZestKit;
using UnityEngine;
using Prime31.MessageKit;
using TMPro;

public class GoTextAnim : MonoBehaviour {
    public float AnimationDuration = 0.3f;
    public float TextMoveByAmount = 2f;

	void OnEnable () {
        MessageKit.addObserver(Events.Start_Latency_Test, animDisappearance);
    }

    private void animDisappearance()
    {
        TextMeshPro text = gameObject.GetComponent<TextMeshPro>();

        var textDisappearTween = new TweenParty(AnimationDuration);
        var fadeTween = text.FadeOut(AnimationDuration);
        // The target is absolute, not an offset: with the default 2, the parent ends at x = -2
        // wherever it started.
        var moveTween = transform.parent.ZKlocalPositionTo(new Vector3(-1f * this.TextMoveByAmount, 0, 0), AnimationDuration);

        textDisappearTween.addTween(fadeTween);
        textDisappearTween.addTween(moveTween);

        textDisappearTween.start();
    }

    void OnDisable()
    {
        MessageKit.removeObserver(Events.Start_Latency_Test, animDisappearance);
    }
}
