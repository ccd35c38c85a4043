// Stand-in for UnityEngine.UI.ScrollRect: dragging moves the content with the pointer (content
// position at the start of the drag plus how far the pointer has moved, in the view's local
// units); no inertia, elasticity or clamping to the content's bounds.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public RectTransform content;
        public RectTransform viewport;
        [NonSerialized] Vector2 m_PointerStartLocalCursor, m_ContentStartPosition;
        [NonSerialized] bool m_Dragging;

        protected ScrollRect() { }

        RectTransform viewRect => viewport != null ? viewport : (RectTransform)transform;
        Camera EventCamera => GetComponentInParent<Canvas>()?.worldCamera;

        /// <summary>Unity stops the inertia here; the stand-in has none.</summary>
        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (!isActiveAndEnabled || content == null) return;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, EventCamera, out m_PointerStartLocalCursor);
            m_ContentStartPosition = content.anchoredPosition;
            m_Dragging = true;
        }

        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || !isActiveAndEnabled || content == null) return;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(viewRect, eventData.position, EventCamera, out Vector2 local)) return;
            SetContentAnchoredPosition(m_ContentStartPosition + (local - m_PointerStartLocalCursor));
        }

        public virtual void OnEndDrag(PointerEventData eventData) => m_Dragging = false;

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (position != content.anchoredPosition) content.anchoredPosition = position;
        }
    }
}
