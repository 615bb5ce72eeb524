// Stand-in for Unity's UI (UnityEngine.UI): a plain replacement with only the members the game's
// scripts call. Nothing is drawn; the player's show command prints what these hold.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class RawImage : MonoBehaviour
    {
        public Material material = new Material();
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Slider : MonoBehaviour
    {
        float current;

        /// <summary>Held to 0..1, the slider's range.</summary>
        public float value
        {
            get { return current; }
            set { current = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Button : MonoBehaviour
    {
        public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>What runs when the button is clicked.</summary>
        public class ButtonClickedEvent
        {
            readonly List<Action> calls = new List<Action>();

            public void AddListener(Action call)
            {
                calls.Add(call);
            }

            public void RemoveAllListeners()
            {
                calls.Clear();
            }

            public void Invoke()
            {
                foreach (Action call in calls.ToArray())
                {
                    call();
                }
            }
        }
    }

    /// <summary>A component that changes the vertices of its object's UI mesh when it is rebuilt.</summary>
    public abstract class BaseVertexEffect : MonoBehaviour
    {
        public abstract void ModifyVertices(List<UIVertex> verts);

        public bool IsActive()
        {
            return gameObject != null && gameObject.activeInHierarchy;
        }
    }
}
