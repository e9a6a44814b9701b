// Stand-in for UnityEngine.UI's Graphic, MaskableGraphic and CanvasRenderer: colours and colour cross-fades over Host frames.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public sealed class CanvasRenderer : Component
    {
        [NonSerialized] Color colorValue = Color.white;

        public Color GetColor() { return colorValue; }
        public void SetColor(Color color) { colorValue = color; }
        public float GetAlpha() { return colorValue.a; }
        public void SetAlpha(float alpha) { colorValue.a = alpha; }
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        [NonSerialized] Color fadeFrom;
        [NonSerialized] Color fadeTo;
        [NonSerialized] float fadeDuration;
        [NonSerialized] float fadeElapsed = -1f;

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }

        public CanvasRenderer canvasRenderer
        {
            get
            {
                CanvasRenderer r = GetComponent<CanvasRenderer>();
                return r != null ? r : gameObject.AddComponent<CanvasRenderer>();
            }
        }

        /// <summary>
        /// ignoreTimeScale is ignored here: the fade always advances by the dt handed to
        /// EngineTick, while Unity can run the fade on unscaled time.
        /// </summary>
        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            CanvasRenderer r = canvasRenderer;
            Color from = r.GetColor();
            if (!useAlpha) targetColor.a = from.a;
            if (duration <= 0f)
            {
                r.SetColor(targetColor);
                fadeElapsed = -1f;
                return;
            }
            fadeFrom = from;
            fadeTo = targetColor;
            fadeDuration = duration;
            fadeElapsed = 0f;
        }

        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            Color target = canvasRenderer.GetColor();
            target.a = alpha;
            CrossFadeColor(target, duration, ignoreTimeScale, true);
        }

        internal override void EngineTick(float dt)
        {
            if (fadeElapsed < 0f) return;
            fadeElapsed += dt;
            float t = Math.Min(1f, fadeElapsed / fadeDuration);
            canvasRenderer.SetColor(Color.Lerp(fadeFrom, fadeTo, t));
            if (t >= 1f) fadeElapsed = -1f;
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }
}
