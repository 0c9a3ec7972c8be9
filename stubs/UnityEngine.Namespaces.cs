// Stand-in for Unity's UI, event-system and social namespaces.
namespace UnityEngine.UI
{
    /// <summary>
    /// A bare Component with a text field, unlike Unity's Text, which is a MonoBehaviour with a
    /// text property.
    /// </summary>
    public class Text : Component { public string text; }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.SocialPlatforms { }
