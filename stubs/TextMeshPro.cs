// Plain stand-in for TextMeshPro, not TextMeshPro: it keeps the text it is given, for the host to show.
namespace TMPro
{
    public class TextMeshPro : UnityEngine.Component
    {
        public string text = "";

        public void SetText(string sourceText)
        {
            text = sourceText;
        }
    }
}
