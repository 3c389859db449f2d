using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Jalvevan.UI
{
    /// <summary>
    /// A text link on the About page (version, privacy policy, terms of use); a click opens its
    /// Url, which the scene sets.
    /// </summary>
    public class UrlLink : MonoBehaviour, IPointerClickHandler
    {
        public string Url;

        public void OnPointerClick(PointerEventData eventData)
        {
            Application.OpenURL(Url);
        }
    }
}
