/*
 * Declares no members; it is only an attachable component type.
 */
using UnityEngine;

public class ReverseGate : MonoBehaviour
{
}
