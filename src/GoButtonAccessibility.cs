/*
 * Speaks the main start button for the screen reader and takes it out of navigation while a test
 * runs. The scanning start and stop messages flip testIsRunning, and IsInteractable returns the
 * inverse of that flag. IsElementActive then drops the button when the manager does not speak
 * disabled interactables. When highlighted, the button announces one of two texts chosen by the
 * same flag. StartTestForAccessibility only posts a start message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;
using Prime31.MessageKit;

[AddComponentMenu("Accessibility/UI/Custom/GoButtonAccessibility")]
public class GoButtonAccessibility : UAP_BaseElement_3D
{
    /// <summary>
    /// Written only by the two message handlers. It starts false, so the button is usable before
    /// any scan message arrives.
    /// </summary>
    bool testIsRunning = false;

    private GoButtonAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.EButton;
    }

    void OnEnable()
    {
        // Registered here and removed in OnDisable, so the flag only follows scan messages while
        // the component is enabled.
        MessageKit.addObserver((int)GameManager.EMessageIDs.StartScanning, SetTestIsRunning);
        MessageKit.addObserver((int)GameManager.EMessageIDs.StopScanning, SetTestIsNotRunning);
    }

    void OnDisable()
    {
        MessageKit.removeObserver((int)GameManager.EMessageIDs.StartScanning, SetTestIsRunning);
        MessageKit.removeObserver((int)GameManager.EMessageIDs.StopScanning, SetTestIsNotRunning);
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
        // Box is 1/3 the size the screen
        return (Screen.height/3f);
    }

    /// <summary>
    /// Uses Screen.height like GetPixelHeight, so the box is square: at a height of 1920 both sides
    /// are 640.
    /// </summary>
    public override float GetPixelWidth()
    {
        // Box is 1/3 the size the screen
        return (Screen.height/3f);
    }

    // Var functions
    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(0, 82);
    }

    public void AccessibilityHighlighted(bool highlighted, UAP_BaseElement.EHighlightSource source)
    {
        if(highlighted)
        {
            // Interrupts all queued speech so the new state is heard at once. Nothing is said when
            // highlighted is false.
            if(testIsRunning)
            {
                UAP_AccessibilityManager.Say(LocalizationText.GetText("Acc Test Running"), true, true, UAP_AudioQueue.EInterrupt.All);
            } else
            {
                UAP_AccessibilityManager.Say(LocalizationText.GetText("Acc Go Button"), true, true, UAP_AudioQueue.EInterrupt.All);
            }
        }
    }

    public void StartTestForAccessibility()
    {
        // Only posts the message; testIsRunning changes later, when the scanning messages reach
        // the handlers registered in OnEnable.
        MessageKit.post((int)ScreenManager.EMessageIDs.StartScanning);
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
