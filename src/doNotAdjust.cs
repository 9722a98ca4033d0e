/*
 * Empty marker that makes adjustToMatchBackground leave a child's position and scale as they are.
 */
using UnityEngine;

public class doNotAdjust : MonoBehaviour {
}
