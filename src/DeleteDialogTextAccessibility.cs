using UnityEngine;

/// <summary>
/// Reads out the delete dialog's question, which DeleteButtonBase sets in dialogText.
/// </summary>
[AddComponentMenu("Accessibility/UI/Custom/DeleteDialogTextAccessibility")]
public class DeleteDialogTextAccessibility : UAP_BaseElement_3D
{
    public string dialogText = "";

    private DeleteDialogTextAccessibility()
    {
        m_Type = AccessibleUIGroupRoot.EUIElement.ELabel;
    }

    protected override string GetMainText()
    {
        return dialogText;
    }
}
