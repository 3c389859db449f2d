// Stand-in for TextMesh Pro (TMPro.TMP_Text, TextMeshPro, TextMeshProUGUI, TMP_FontAsset); only what the project calls.
// The texts hold their values; nothing is drawn.
using UnityEngine;

namespace TMPro
{
    public class TMP_FontAsset : Object { }

    public class TMP_Text : MonoBehaviour
    {
        string m_text = "";
        Color m_color = Color.white;
        Color32 m_faceColor = new Color32(255, 255, 255, 255);
        public TMP_FontAsset font;

        public string text { get { return m_text; } set { m_text = value ?? ""; } }
        public Color color { get { return m_color; } set { m_color = value; } }
        public float alpha { get { return m_color.a; } set { m_color.a = value; } }
        public Color32 faceColor { get { return m_faceColor; } set { m_faceColor = value; } }
    }

    public class TextMeshPro : TMP_Text { }

    public class TextMeshProUGUI : TMP_Text { }
}
