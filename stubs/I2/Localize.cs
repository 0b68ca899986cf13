// Stand-in for I2 Localization's Localize component: keeps the term of a localized UI element.
using UnityEngine;

namespace I2.Loc
{
    public class Localize : MonoBehaviour
    {
        public string mTerm = string.Empty;
    }
}
