/*
 * Announces the menu button and hides it from accessibility navigation during some phases. Four
 * messages drive showButton: starting a scan or an upload hides the button, and stopping a scan or
 * a download shows it again. IsElementActive checks that flag before the usual base, reference and
 * interactable checks. Because IsInteractable is fixed at true, only showButton and the base
 * checks decide whether the button is reachable.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;
using Prime31.MessageKit;

[AddComponentMenu("Accessibility/UI/Custom/MenuButtonAccessibility")]
public class MenuButtonAccessibility : UAP_BaseElement_3D
{
    /// <summary>
    /// Starts true, so the button is reachable until a hiding message arrives. After that, the most
    /// recent of the four messages decides the value.
    /// </summary>
    bool showButton = true;

    private MenuButtonAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
    }

    void OnEnable()
    {
        MessageKit.addObserver((int)GameManager.EMessageIDs.StartScanning, Disable);
        MessageKit.addObserver((int)GameManager.EMessageIDs.StopScanning, Enable);
        MessageKit.addObserver((int)GameManager.EMessageIDs.Upload, Disable);
        MessageKit.addObserver((int)GameManager.EMessageIDs.Download, Enable);
    }

    private void Enable()
    {
        showButton = true;
    }

    private void Disable()
    {
        showButton = false;
    }

    public override bool IsElementActive()
    {
        // Checked first, so a hidden button is skipped without running the other checks.
        if(!showButton)
        {
            return false;
        }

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
        return LocalizationText.GetText("Acc Menu Button");
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/16f);
    }

    public override float GetPixelWidth()
    {
        // Square box: both sides are one sixteenth of the screen height, 120 at a height of 1920.
        return (Screen.height/16f);
    }

    public override bool IsInteractable()
    {
        return true;
    }

    void OnDisable()
    {
        MessageKit.removeObserver((int)GameManager.EMessageIDs.StartScanning, Disable);
        MessageKit.removeObserver((int)GameManager.EMessageIDs.StopScanning, Enable);
        MessageKit.removeObserver((int)GameManager.EMessageIDs.Upload, Disable);
        MessageKit.removeObserver((int)GameManager.EMessageIDs.Download, Enable);
    }
}
