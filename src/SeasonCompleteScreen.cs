/*
 * Declares an empty Unity component that adds no behaviour to the GameObject it is attached to.
 */
using UnityEngine;
using UnityEngine.UI;

public class SeasonCompleteScreen : MonoBehaviour {

}
