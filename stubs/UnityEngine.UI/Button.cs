// Stand-in for Unity UI: Button. Press() is the stand-in's own host side: it does what a tap does, onClick when the
// button is active and interactable.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;

        public Image image => GetComponent<Image>();

        public UnityEvent onClick { get; } = new UnityEvent();

        public void Press()
        {
            if (gameObject.activeInHierarchy && interactable)
                onClick.Invoke();
        }
    }
}
