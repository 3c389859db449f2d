/*
 * Accessibility label for the logo that speaks the localized logo description. It is switched off
 * by the show or enable disclaimer-modal events and switched back on by the hide or disable ones.
 */
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using UnityEngine;

[ AddComponentMenu( "Accessibility/UI/Custom/Jalvevan Logo Label" ) ]

// ReSharper disable once CheckNamespace
public class JalveVanLogoLabel : UAP_BaseElement_3D
{
	private bool showLabel = true;
	private JalveVanLogoLabel()
	{
		m_Type = AccessibleUIGroupRoot.EUIElement.ELabel;
	}

	private void OnEnable()
	{
		// Enable and Show both hide the label while Disable and Hide both restore it, so the last
		// of these events received decides.
		MessageKit.addObserver(ApplicationEvent.EnableDisclaimerModal, DisableLabel);
		MessageKit.addObserver(ApplicationEvent.DisableDisclaimerModal, EnableLabel);
		MessageKit.addObserver(ApplicationEvent.ShowDisclaimerModal, DisableLabel);
		MessageKit.addObserver(ApplicationEvent.HideDisclaimerModal, EnableLabel);
	}

	private void OnDisable()
	{
		MessageKit.removeObserver(ApplicationEvent.EnableDisclaimerModal, DisableLabel);
		MessageKit.removeObserver(ApplicationEvent.DisableDisclaimerModal, EnableLabel);
		MessageKit.removeObserver(ApplicationEvent.ShowDisclaimerModal, DisableLabel);
		MessageKit.removeObserver(ApplicationEvent.HideDisclaimerModal, EnableLabel);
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
	/// Checks run in order and stop at the first failure: the label flag, the base check, the
	/// reference element's activity, then interactability when the manager does not speak disabled
	/// interactables.
	/// </summary>
	public override bool IsElementActive()
	{
		if (!showLabel)
		{
			return false;
		}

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
		var text = LocalizationText.GetText("Acc Logo Description");
		// Only when the name is a localization key is the text passed through UAP localization and
		// prefixed; otherwise it is returned as fetched.
		if (IsNameLocalizationKey())
		{
			return CombinePrefix(UAP_AccessibilityManager.Localize(text));
		}
		return text;

	}

	/// <summary>
	/// Both sides scale with screen height: a 1920-pixel-high screen gives about 137 by 427 pixels.
	/// </summary>
	public override float GetPixelHeight()
	{
		return Screen.height / 14f;
	}

	public override float GetPixelWidth()
	{
		return Screen.height / 4.5f;
	}


}
