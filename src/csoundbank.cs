using UnityEngine;

/// <summary>
/// The sound objects that csound.Init takes: clips indexed by effect id, and the pooled sources, of
/// which the first nSrc take positioned sounds.
/// </summary>
public class csoundbank : MonoBehaviour{
	public AudioClip[] aclips;
	public AudioSource[] audiosrc;
	public int nSrc;
}
