// Stand-in for the UI Accessibility Plugin's UAP_AccessibilityManager, UAP_AudioQueue and AccessibleUIGroupRoot (the
// plugin is not here); only what the project calls. Speech is printed to stdout as "[speech] TEXT". Focus is the host's
// handle: it selects the element on a GameObject as a screen-reader swipe would.
using System;
using UnityEngine;

public static class UAP_AccessibilityManager
{
    static UAP_BaseElement selected;
    static bool speakDisabledInteractables = false;

    public static void Say(string textToSay, bool canBeInterrupted = true, bool allowVoiceOver = true, UAP_AudioQueue.EInterrupt interrupts = UAP_AudioQueue.EInterrupt.None)
    {
        Console.WriteLine("[speech] " + textToSay);
    }

    public static bool GetSpeakDisabledInteractables() { return speakDisabledInteractables; }

    // There are no plugin localisation tables here: the key is the text.
    public static string Localize(string key) { return key; }

    internal static void SelectElement(UAP_BaseElement element, bool forceRepeatItem)
    {
        if ((element == selected && !forceRepeatItem) || !element.IsElementActive())
            return;
        selected = element;
        if (element.m_CallbackOnHighlight != null)
            element.m_CallbackOnHighlight(true, UAP_BaseElement.EHighlightSource.UserInput);
        string text = element.SpokenText();
        if (!string.IsNullOrEmpty(text))
            Say(text);
    }

    public static void Focus(GameObject go)
    {
        UAP_BaseElement element = go == null ? null : go.GetComponent<UAP_BaseElement>();
        if (element == null)
            Console.WriteLine("[focus] " + (go == null ? "nothing" : go.name) + " has no accessibility element");
        else if (!element.IsElementActive())
            Console.WriteLine("[focus] " + go.name + " is inactive");
        else
            element.SelectItem(true);
    }
}

public static class UAP_AudioQueue
{
    public enum EInterrupt { None, All }
}

public class AccessibleUIGroupRoot : MonoBehaviour
{
    public enum EUIElement { EButton, ELabel }
}
