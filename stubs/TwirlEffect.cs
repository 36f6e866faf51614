// Stand-in for Unity's twirl image effect (standard assets): it keeps its angle and whether it is
// enabled, and renders nothing.
using UnityEngine;

public class TwirlEffect : MonoBehaviour
{
	public float angle;
}
