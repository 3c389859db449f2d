/*
 * Speaks the ping panel as one label, built from ping, jitter and packet loss read from three UI
 * labels. Ping and jitter share the same unit text. Packet loss is spoken in one of two forms,
 * chosen by what its label currently shows. Activity uses the base check, the reference element
 * and the inherited interactable check.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.EventSystems;
using System;

using TMPro;

[AddComponentMenu("Accessibility/UI/Custom/ResultDetailPingAccessibility")]
public class ResultDetailPingAccessibility : UAP_BaseElement_3D
{
    public TextMeshProUGUI PingValue;
    public TextMeshProUGUI JitterValue;
    public TextMeshProUGUI PacketLossValue;

    private ResultDetailPingAccessibility()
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
        string pingString = LocalizationText.GetText("Acc EOT Ping") +
            " " + PingValue.text + LocalizationText.GetText("Acc EOT Ping Unit") + " ";
        string jitterString = LocalizationText.GetText("JITTER") +
            " " + JitterValue.text + LocalizationText.GetText("Acc EOT Ping Unit") + " ";
        // Overwritten in both branches below.
        string packetLossString = "";

        // A label containing three dots is spoken as the no-data text instead of a number. Any
        // other text, such as 0.5, becomes the caption, a space, 0.5 and a percent sign.
        if(PacketLossValue.text.Contains("..."))
        {
            packetLossString = LocalizationText.GetText("No Packet Loss Data");
        } else
        {
            packetLossString = LocalizationText.GetText("PACKET LOSS") +
                " " + PacketLossValue.text + "%";
        }

        // The ping and jitter parts each end in a space, so the three parts join as separate
        // phrases.
        return pingString + jitterString + packetLossString;
    }

    public override float GetPixelHeight()
    {
        return (Screen.height/16f);
    }

    public override float GetPixelWidth()
    {
        // Two thirds of the screen width, 720 at 1080.
        return (Screen.width/1.5f);
    }

    public override bool ShouldUseHighlightPositionDelta()
    {
        return true;
    }

    public override Vector2 GetHighlightPositionDelta()
    {
        return new Vector2(-52, 256);
    }
}
