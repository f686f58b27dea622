using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Helpers on ex2D sprites: alpha fades over a tree, and sprite rects in another transform's space.
/// </summary>
public class xUtil{
	
	/// <summary>
	/// Saves the alpha of every sprite in the tree, so SetExAlpha can scale from it.
	/// </summary>
	public static void SetInitGUIColors(GameObject go, ref Dictionary<GameObject, float> alphas){
		exSpriteBase spr = go.GetComponent<exSpriteBase>();
		if(spr != null) alphas[go] = spr.color.a;
		foreach(Transform child in go.transform){
			SetInitGUIColors(child.gameObject, ref alphas);
		}
	}
	
	/// <summary>
	/// Sets each saved sprite in the tree to its saved alpha times a; unsaved sprites are left alone.
	/// </summary>
	public static void SetExAlpha(GameObject go, float a, Dictionary<GameObject, float> alphas){
		exSpriteBase spr = go.GetComponent<exSpriteBase>();
		if(spr != null && alphas.ContainsKey(go)){
			Color c = spr.color;
			c.a = alphas[go] * a;
			spr.color = c;
			spr.Commit();
		}
		foreach(Transform child in go.transform){
			SetExAlpha(child.gameObject, a, alphas);
		}
	}
	
	public static Rect GetSpriteRect(Transform space, exSprite spr){
		return GetRect(space, spr);
	}
	
	public static Rect GetSpriteFontRect(Transform space, exSpriteFont spr){
		return GetRect(space, spr);
	}
	
	public static Rect GetSpriteBorderRect(Transform space, exSpriteBorder spr){
		return GetRect(space, spr);
	}
	
	// The sprite is centred on its transform.
	static Rect GetRect(Transform space, exSpriteBase spr){
		Vector3 p = spr.transform.position - space.position;
		return new Rect(p.x - spr.width * 0.5f, p.y - spr.height * 0.5f, spr.width, spr.height);
	}
}
