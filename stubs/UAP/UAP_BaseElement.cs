// Stand-in for the UI Accessibility Plugin's UAP_BaseElement and UAP_BaseElement_3D (the plugin is not here); only what
// the project's *Accessibility components call or override.
using UnityEngine;

public abstract class UAP_BaseElement : MonoBehaviour
{
    public enum EHighlightSource { UserInput, Internal }

    public AccessibleUIGroupRoot.EUIElement m_Type = AccessibleUIGroupRoot.EUIElement.ELabel;
    public GameObject m_ReferenceElement;
    // The spoken text; when empty, the text of a TextMeshPro label on the same object.
    public string m_Text = "";
    public bool m_IsLocalizationKey;
    public string m_Prefix = "";
    // The callback the plugin's inspector wires to a script's method, called when the element is highlighted.
    public System.Action<bool, EHighlightSource> m_CallbackOnHighlight;

    public virtual bool IsElementActive()
    {
        return enabled && gameObject.activeInHierarchy;
    }

    protected virtual string GetMainText()
    {
        string text = m_Text;
        if (string.IsNullOrEmpty(text))
        {
            TMPro.TMP_Text label = GetComponent<TMPro.TMP_Text>();
            text = label != null ? label.text : "";
        }
        return IsNameLocalizationKey() ? CombinePrefix(UAP_AccessibilityManager.Localize(text)) : text;
    }

    internal string SpokenText() { return GetMainText(); }

    protected bool IsNameLocalizationKey() { return m_IsLocalizationKey; }

    protected string CombinePrefix(string text)
    {
        return string.IsNullOrEmpty(m_Prefix) ? text : m_Prefix + " " + text;
    }

    public virtual bool IsInteractable() { return true; }

    public virtual float GetPixelHeight() { return 0f; }

    public virtual float GetPixelWidth() { return 0f; }

    public virtual bool ShouldUseHighlightPositionDelta() { return false; }

    public virtual Vector2 GetHighlightPositionDelta() { return Vector2.zero; }

    public virtual void ScrollIfNeeded(bool up = false) { }

    // Makes this the selected element and reads it out; forceRepeatItem reads it again when it already is.
    public void SelectItem(bool forceRepeatItem = false)
    {
        UAP_AccessibilityManager.SelectElement(this, forceRepeatItem);
    }

    protected virtual void OnInteract() { }
}

public abstract class UAP_BaseElement_3D : UAP_BaseElement
{
}
