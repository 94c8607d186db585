// Stand-in for Unity's UI components (UnityEngine.UI): plain state, nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        float fill = 1f;
        internal float alpha = 1f;
        public Sprite overrideSprite;

        public float fillAmount
        {
            get { return fill; }
            set { fill = value < 0f ? 0f : value > 1f ? 1f : value; }
        }

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            // Sets alpha at once, while Unity fades over the duration.
            this.alpha = alpha;
        }
    }

    public class Button : Component
    {
        public bool interactable = true;

        public Image image
        {
            get { return GetComponent<Image>(); }
        }
    }

    public class Text : Component
    {
        public string text = "";
    }
}
