/*
 * Empty marker: adjustToMatchBackground resizes the UILabel font of any child carrying it.
 */
using UnityEngine;

public class adjustFontSize : MonoBehaviour {
}
