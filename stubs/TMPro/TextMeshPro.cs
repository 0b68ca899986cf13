// Stand-in for TextMesh Pro (namespace TMPro): the game imports the namespace; its text keeps the value set.
namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.UI.MaskableGraphic
    {
        public string text { get; set; } = "";
    }
}
