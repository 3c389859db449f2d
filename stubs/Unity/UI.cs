// Stand-in for Unity's event system (UnityEngine.EventSystems) and the UI namespaces the project imports
// (UnityEngine.UI, UnityEngine.UI.Extensions, UnityEngine.SceneManagement); only what the project calls.
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current;
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem) { }
    }
}

// The project imports these namespaces but calls none of their members; one type each keeps the import valid.
namespace UnityEngine.UI { public abstract class Graphic : MonoBehaviour { } }

namespace UnityEngine.UI.Extensions { public abstract class UIPrimitiveBase : UnityEngine.UI.Graphic { } }

namespace UnityEngine.SceneManagement { public static class SceneManager { } }
