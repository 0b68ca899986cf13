// Stand-in for the Beautify image effect (namespace BeautifyEffect): a camera component that is switched on and off.
using UnityEngine;

namespace BeautifyEffect
{
    public class Beautify : MonoBehaviour
    {
    }
}
