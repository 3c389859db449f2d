/*
 * Speaks the provider name on the result detail screen as a label, prefixed with a localized
 * caption. The name is read from a UI text at each call. Activity follows the base check, the
 * reference element and the inherited interactable check.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/ResultDetailProviderAccessibility")]
public class ResultDetailProviderAccessibility : UAP_BaseElement_3D
{
    public TextMeshProUGUI ProviderName;

    private ResultDetailProviderAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.ELabel;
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
        // Caption and name are separated by one space; ProviderName must be assigned or this
        // throws.
        return LocalizationText.GetText("Acc Provider Prefix") + " " + ProviderName.text;
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/13f);
    }

    public override float GetPixelWidth()
    {
        // About 831 at 1080 wide, with a height of one thirteenth of the screen height.
        return (Screen.width/1.3f);
    }

    // Var functions
    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(80, 30);
    }
}
