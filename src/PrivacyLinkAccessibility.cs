/*
 * Speaks the logo description followed by the privacy policy caption as a single button. Because
 * IsInteractable is fixed at true, the disabled-interactable check in IsElementActive never
 * removes it. Only the base check and the reference element can do that.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;
using Prime31.MessageKit;

[AddComponentMenu("Accessibility/UI/Custom/PrivacyLinkAccessibility")]
public class PrivacyLinkAccessibility : UAP_BaseElement_3D
{
    bool showButton = false;

    private PrivacyLinkAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
    }

    public override bool IsElementActive()
    {
        if (!base.IsElementActive())
        {
            return false;
        }

        // Check if our reference element is active
        if (m_ReferenceElement != null)
        {
            if (!m_ReferenceElement.gameObject.activeInHierarchy)
            {
                return false;
            }
        }

        // Check for disabled interactables
        if(!UAP_AccessibilityManager.GetSpeakDisabledInteractables())
        {
            if(!IsInteractable())
            {
                return false;
            }
        }

        return true;
    }

    protected override string GetMainText()
    {
        string logoDescText = LocalizationText.GetText("Acc Logo Description");
        string privacyPolicyText =  LocalizationText.GetText("Privacy Policy");
        // The two localized texts are joined directly, so any space or punctuation between them
        // has to come from the strings themselves.
        return logoDescText + privacyPolicyText;
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/16f);
    }

    public override float GetPixelWidth()
    {
        return (Screen.height/3.5f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        // Applied to the highlight because ShouldUseHighlightPositionDelta returns true. It is a
        // constant, unlike the size methods, which scale with the screen.
        return new Vector2(-105, -175);
    }

    public override bool IsInteractable()
    {
        return true;
    }
}
