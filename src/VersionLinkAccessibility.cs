/*
 * Accessibility button for the version link. It speaks the localized "Version" text, the executing
 * assembly's version and a localized update hint, and it always reports itself as interactable.
 */
using System;
using System.Reflection;
using Assets.Jalvevan.UI.Animation;
using Prime31.MessageKit;
using UnityEngine;

[AddComponentMenu("Accessibility/UI/Custom/VersionLinkAccessibility")]

// ReSharper disable once CheckNamespace
public class VersionLinkAccessibility : UAP_BaseElement_3D
{
	private VersionLinkAccessibility()
	{
		m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
	}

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

		// Since IsInteractable always returns true, this check never fails.
		if (!UAP_AccessibilityManager.GetSpeakDisabledInteractables() && !IsInteractable())
		{
			return false;
		}

		return true;
	}

	protected override string GetMainText()
	{
		var versionString = LocalizationText.GetText("Version");
		// The assembly version comes in major.minor.build.revision form and is concatenated with
		// the localized strings with no separators.
		var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
		return versionString + version + LocalizationText.GetText("Acc Update Hint");
	}

	public override float GetPixelHeight()
	{
		// Height follows screen height and width follows screen width: 1080×1920 gives 120 by 540
		// pixels.
		return Screen.height / 16f;
	}

	public override float GetPixelWidth()
	{
		return Screen.width/2f;
	}

	public override bool ShouldUseHighlightPositionDelta()
	{
		return true;
	}

	public override Vector2 GetHighlightPositionDelta()
	{
		return new Vector2(0f, 7f);
	}

	public override bool IsInteractable()
	{
		return true;
	}
}
