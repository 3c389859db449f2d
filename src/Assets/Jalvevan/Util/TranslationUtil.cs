/*
 * Walks every TextMeshPro and TextMeshProUGUI under a root object and replaces each text with its
 * translation, using the current trimmed text as the lookup key. Objects tagged NotLocalized are
 * skipped. When a translation exists and FontManager supplies a font, that font is applied as
 * well; a missing translation leaves the text unchanged and logs the key. Because the translated
 * text replaces the key, a second pass over the same objects looks up the translations themselves
 * as keys.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;
using Assets.Jalvevan.UI.Animation;

namespace Assets.Jalvevan.Util
{
    public static class TranslationUtil
    {

        public static void updateLocalization(GameObject root)
        {
            // Passing true includes inactive children, so hidden panels are localized before they
            // are first shown.
            TextMeshPro[] texts = root.GetComponentsInChildren<TextMeshPro>(true);
            foreach (TextMeshPro tmp in texts)
            {
                if (!"NotLocalized".Equals(tmp.gameObject.tag))
                {
                    string key = tmp.text.Trim();
                    string translated = LocalizationText.GetText(key);
                    if (translated != null)
                    {
                        tmp.text = translated;
                        if (FontManager.Font() != null)
                        {
                            tmp.font = FontManager.Font();
                        }
                    }
                    else
                    {
                        Debug.Log("Did not find translation for string \"" + key + "\"");
                    }
                }
            }

            // World-space and UI text are separate component types, so the same pass is repeated
            // for the UGUI variant.
            TextMeshProUGUI[] tmpTexts = root.GetComponentsInChildren<TextMeshProUGUI>(true);
            foreach (TextMeshProUGUI tmp in tmpTexts)
            {
                if (!"NotLocalized".Equals(tmp.gameObject.tag))
                {
                    string key = tmp.text.Trim();
                    string translated = LocalizationText.GetText(key);
                    if (translated != null)
                    {
                        tmp.text = translated;
                        if (FontManager.Font() != null)
                        {
                            tmp.font = FontManager.Font();
                        }
                    }
                    else
                    {
                        Debug.Log("Did not find translation for string \"" + key + "\"");
                    }
                }
            }
        }
    }
}
