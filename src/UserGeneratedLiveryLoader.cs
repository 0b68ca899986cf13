/*
 * Declares UserGeneratedLiveryLoader, a MonoBehaviour component whose body holds no members.
 */
using System;

using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public class UserGeneratedLiveryLoader : MonoBehaviour
{
}
