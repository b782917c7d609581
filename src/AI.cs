using UnityEngine;

// The kid's own AI, whose coroutines kidscape stops.
public class AI : MonoBehaviour {
}
