/*
 * Accessibility button for the terms link that speaks the logo description followed by the
 * terms-of-use text. It always reports itself as interactable.
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using UnityEngine;

[AddComponentMenu("Accessibility/UI/Custom/TermsLinkAccessibility")]

// ReSharper disable once CheckNamespace
public class TermsLinkAccessibility : UAP_BaseElement_3D
{
	private bool showButton = false;
	private TermsLinkAccessibility()
	{
		m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
	}

	/// <summary>
	/// Since IsInteractable always returns true, the last check never fails, so only the base check
	/// and the reference element's activity decide.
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
		var logoDescText = LocalizationText.GetText("Acc Logo Description");
		var termsOfUseText = LocalizationText.GetText("Acc Terms of Use");
		// The two localized strings are joined with no separator between them.
		return logoDescText + termsOfUseText;
	}

	/// <summary>
	/// Height follows screen height and width follows screen width: 1080×1920 gives 120 by about
	/// 393 pixels.
	/// </summary>
	public override float GetPixelHeight()
	{
		return Screen.height / 16f;
	}

	public override float GetPixelWidth()
	{
		return Screen.width / 2.75f;
	}

	public override bool ShouldUseHighlightPositionDelta()
	{
		return true;
	}

	public override Vector2 GetHighlightPositionDelta()
	{
		// A fixed highlight offset that does not depend on screen size.
		return new Vector2(110f, -175f);
	}

	public override bool IsInteractable()
	{
		return true;
	}
}
