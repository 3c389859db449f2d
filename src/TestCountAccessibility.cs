/*
 * Accessibility label for the test count. It speaks a localized prefix followed by the text of
 * TestCountValue, read afresh each time the main text is requested.
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using TMPro;
using UnityEngine;

[AddComponentMenu("Accessibility/UI/Custom/TestCountAccessibility")]

// ReSharper disable once CheckNamespace
public class TestCountAccessibility : UAP_BaseElement_3D {

	public TextMeshPro TestCountValue;
	private bool showLabel = false;
	private TestCountAccessibility()
	{
		// Marks the element as a label for the accessibility system.
		m_Type = AccessibleUIGroupRoot.EUIElement.ELabel;
	}

	private void OnEnable()
	{
		MessageKit.addObserver(ApplicationEvent.EnableTestCountLabel, EnableLabel);
		MessageKit.addObserver(ApplicationEvent.DisableTestCountLabel, DisableLabel);
    }

	private void OnDisable()
	{
		MessageKit.removeObserver(ApplicationEvent.EnableTestCountLabel, EnableLabel);
		MessageKit.removeObserver(ApplicationEvent.DisableTestCountLabel, DisableLabel);
	}

	private void EnableLabel()
	{
		showLabel = true;
	}

	private void DisableLabel()
	{
		showLabel = false;
	}


    /// <summary>
    /// Passes unless the base check fails, the reference element is inactive in the hierarchy, or
    /// the element is non-interactable while the manager does not speak disabled interactables.
    /// </summary>
    public override bool IsElementActive()
	{

		if (!base.IsElementActive())
		{
			return false;
		}

		if ((m_ReferenceElement != null) && (m_ReferenceElement.gameObject.activeInHierarchy == false))
		{
			return false;
		}

		if (!UAP_AccessibilityManager.GetSpeakDisabledInteractables() && !IsInteractable())
		{
			return false;
		}

		return true;
	}

	protected override string GetMainText()
	{
		// TestCountValue must be assigned, and its current text is appended directly, so the
		// spoken count follows changes to the label.
		return LocalizationText.GetText("Acc Tests Taken") + TestCountValue.text;
	}

	public override float GetPixelHeight()
	{
        // Height follows screen height and width follows screen width: 1080×1920 gives about 213
        // by 240 pixels.
        return Screen.height / 9f;
    }

	public override float GetPixelWidth()
	{
		return Screen.width/4.5f;
	}

	public override bool ShouldUseHighlightPositionDelta()
	{
		return true;
	}

	public override Vector2 GetHighlightPositionDelta()
	{
		// A fixed highlight offset that does not depend on screen size.
		return new Vector2(-15f, -20f);
	}
}
