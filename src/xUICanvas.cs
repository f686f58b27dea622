/*
 * A UI panel root that localizes itself once. Start walks the whole child tree through StartChild,
 * then runs Init, which swaps texts and textures, unless Init was already called.
 */
using UnityEngine;

public class xUICanvas : MonoBehaviour{
	private bool initDone = false;
	public GameObject[] localized;
	public string[] localkeys;
	public exSprite[] localizedSprite;
	
	
	
	public virtual void Init(){
		initDone = true;		
		localizing();
	}
	
	/// <summary>
	/// localkeys is read in parallel with localized by the same index. Entries without a shadowText
	/// are skipped.
	/// </summary>
	protected void localizing(){
		if(localized != null && localized.Length>0){
			for(int i=0;i<localized.Length;i++){
				shadowText utxt = localized[i].GetComponent<shadowText>();											
				if(utxt!=null){ 
					utxt.SetText(LocalStrings.meshTexts[localkeys[i]][LocalStrings.LANG]);
				}
			}	
		}		
		
		// Japanese keeps the textures as authored; other languages load a texture named after
		// the current one plus the language suffix.
		if(LocalStrings.LANG != LocalStrings.JPN && localizedSprite != null && localizedSprite.Length>0){
			for(int i=0;i<localizedSprite.Length;i++){	
				Renderer ren = localizedSprite[i].GetComponent<Renderer>();
				Texture2D tex = Resources.Load("images/Localize/" + ren.material.mainTexture.name + LocalStrings.LANG_EXT) as Texture2D;
				if(tex!=null){
					ren.material.mainTexture = tex;
				}else{
					Debug.LogError(ren.name + " not found images/Localize/" + ren.material.mainTexture.name + LocalStrings.LANG_EXT);
				}
			}
		}
	}

	
	
	
	protected virtual void OnDestroy () {
	
	}
	
	
	protected virtual void Start () {
		foreach(Transform chil in this.transform){
			StartChild(chil);
		}
		if(!initDone) Init();
	}
	
	/// <summary>
	/// A recursive, depth-first visit that does nothing per child in this class. Overrides can act
	/// on each descendant.
	/// </summary>
	protected virtual void StartChild(Transform child){
		foreach(Transform chil in child){
			StartChild(chil);
		}
	}	
}
