/*
 * Presents the server selection control as a button that drops out of navigation while a scan is
 * running. Scan start and stop messages set testIsRunning, and they are observed only while the
 * component is enabled. IsInteractable returns the inverse of that flag. IsElementActive consults
 * it only when the manager does not speak disabled interactables, so with that setting on, the
 * button stays reachable during a scan.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/ServerSelectionAccessibility")]
public class ServerSelectionAccessibility : UAP_BaseElement_3D
{
    /// <summary>
    /// False until a start message arrives; after that, the latest start or stop message decides
    /// the value.
    /// </summary>
    bool testIsRunning = false;

    private ServerSelectionAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
    }

    void OnEnable()
    {
        Prime31.MessageKit.MessageKit.addObserver((int)GameManager.EMessageIDs.StartScanning, SetTestIsRunning);
        Prime31.MessageKit.MessageKit.addObserver((int)GameManager.EMessageIDs.StopScanning, SetTestIsNotRunning);
    }

    void OnDisable()
    {
        // Removes the same handlers added in OnEnable. A disabled component stops tracking scans
        // and keeps its last flag value.
        Prime31.MessageKit.MessageKit.removeObserver((int)GameManager.EMessageIDs.StartScanning, SetTestIsRunning);
        Prime31.MessageKit.MessageKit.removeObserver((int)GameManager.EMessageIDs.StopScanning, SetTestIsNotRunning);
    }

    void SetTestIsRunning()
    {
        testIsRunning = true;
    }

    void SetTestIsNotRunning()
    {
        testIsRunning = false;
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

    public override float GetPixelHeight()
    {
        return (Screen.height/14f);
    }

    public override float GetPixelWidth()
    {
        // Width comes from the screen height, 640 at a height of 1920.
        return (Screen.height/3f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(34, 0);
    }

    public override bool IsInteractable()
    {
        if(testIsRunning)
        {
            return false;
        } else
        {
            return true;
        }
    }
}
