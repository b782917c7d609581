// Stand-in for the standard assets' noise image effect: a behaviour that draws nothing.
public class NoiseEffect : UnityEngine.MonoBehaviour { }
