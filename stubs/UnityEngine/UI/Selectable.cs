// Stand-ins for UnityEngine.UI's Selectable, Button, Slider and Toggle. The host clicks a button
// through IPointerClickHandler.OnPointerClick; the others hold their values.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        /// <summary>Invokes onClick, only while the button is active, enabled and interactable.</summary>
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled && interactable) onClick.Invoke();
        }
    }

    public class Slider : Selectable
    {
        public float minValue = 0f, maxValue = 1f;
        float m_Value;
        /// <summary>Kept within minValue..maxValue.</summary>
        public float value { get => Mathf.Clamp(m_Value, minValue, maxValue); set => m_Value = Mathf.Clamp(value, minValue, maxValue); }
    }

    public class Toggle : Selectable
    {
        public bool isOn;
    }
}
