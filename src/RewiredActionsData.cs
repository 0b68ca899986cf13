/*
 * A ScriptableObject type that declares no fields or methods of its own.
 */
using UnityEngine;

public class RewiredActionsData : ScriptableObject
{
}
