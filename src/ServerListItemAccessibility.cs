/*
 * Speaks one entry of the server list as a button and forwards scroll requests to its list view.
 * GetMainText joins a localized prefix with the ServerName, Location and Distance strings. Those
 * strings are public fields that this class never writes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;
using Prime31.MessageKit;

[AddComponentMenu("Accessibility/UI/Custom/ServerListItemAccessibility")]
public class ServerListItemAccessibility : UAP_BaseElement_3D
{
    public string[] subItemTexts;
    public Endgame.ListView listView;
    public string ServerName;
    public string Location;
    public string Distance;

    private ServerListItemAccessibility()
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
        string selectServerText = LocalizationText.GetText("Acc Select Server");
        // The parts are joined with bare commas and no spaces, and the prefix meets the name
        // directly. With name A, location B and distance C, the tail reads A,B,C.
        return selectServerText + ServerName + "," + Location + "," + Distance;
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/14f);
    }

    public override float GetPixelWidth()
    {
        // About 240 at 1080 wide, and a fourteenth of the screen height tall.
        return (Screen.width/4.5f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(200, -48);
    }

    public override void ScrollIfNeeded(bool up = false)
    {
        // Passes the direction flag straight on; listView must be assigned before this is called.
        listView.AccIncrementVerticalScrollBarValue(up);
    }

    public override bool IsInteractable()
    {
        return true;
    }
}
