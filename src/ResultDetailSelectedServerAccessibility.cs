/*
 * Speaks the chosen test server as a label: the primary server's name and location, then an
 * optional extra text about secondary servers. The primary parts come from UI labels read at each
 * call. secondaryServersText is a plain public string that this class never writes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/ResultDetailSelectedServerAccessibility")]
public class ResultDetailSelectedServerAccessibility : UAP_BaseElement_3D
{
    public TextMeshProUGUI PrimaryServerName;
    public TextMeshProUGUI PrimaryServerLocation;
    public string secondaryServersText;

    private ResultDetailSelectedServerAccessibility()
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
        // Yields the caption, a space, the name, a comma and space, the location, then a closing
        // period and space, so any appended text starts as a new sentence.
        string serverString = LocalizationText.GetText("Server:") + " " +
            PrimaryServerName.text + ", " + PrimaryServerLocation.text + ". ";

        // Appended only when non-empty. The field must not be null, since Length is read directly.
        if(secondaryServersText.Length > 0)
        {
            serverString += secondaryServersText;
        }

        return serverString;
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/13f);
    }

    public override float GetPixelWidth()
    {
        return (Screen.width/1.3f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        // A fixed offset, applied because ShouldUseHighlightPositionDelta returns true.
        return new Vector2(80, -17);
    }
}
