// Stand-in for Unity's immediate-mode GUI: there is no screen, so a label is drawn nowhere.
namespace UnityEngine
{
    public static class GUI
    {
        public static void Label(Rect position, string text)
        {
        }
    }
}
