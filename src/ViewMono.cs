using System;
using Assets.Scripts.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.View
{
    /// <summary>
    /// Base of the views: InitPanel hooks every button under the panel to HandButton, and
    /// OnSendMessage passes a view's events on to whoever subscribed to ViewEventSent.
    /// </summary>
    public abstract class ViewMono : MonoBehaviour
    {
        public event Action<ViewEvent, object> ViewEventSent;

        public GameObject ViewObject
        {
            get { return gameObject; }
        }

        protected virtual void Awake()
        {
            InitPanel();
        }

        protected virtual void InitPanel()
        {
            foreach (Button button in GetComponentsInChildren<Button>())
            {
                button.onClick.AddListener(() => HandButton(button.gameObject));
            }
        }

        /// <summary>
        /// Returns true when the base handled the press; no view shares a button yet.
        /// </summary>
        protected virtual bool HandButton(GameObject btn)
        {
            return false;
        }

        protected void OnSendMessage(ViewEvent viewEvent, object data)
        {
            if (ViewEventSent != null)
            {
                ViewEventSent(viewEvent, data);
            }
        }
    }
}
