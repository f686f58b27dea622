/*
 * Draws a drop-shadowed label from two TextMesh objects, front in fColor and back in bColor, both
 * showing text at the same character size. Start pushes the settings to both meshes and places
 * back at an offset from front chosen by the integer part of size, one unit further along z. The
 * setters update fields and meshes together, and SetMaterial gives each mesh its own material copy
 * so SetMaterialAlpha can fade both without touching the shared material. In the Windows or macOS
 * editor, Update copies the fields again every frame, so inspector edits show at once.
 */
using UnityEngine;

[ExecuteInEditMode]
public class shadowText : MonoBehaviour {
	public TextMesh front;
	public TextMesh back;
	public Color fColor = Color.white;
	public Color bColor = Color.black;
	public string text = string.Empty;
	public float size = 6f;
	
	Material frontM;
	Material backM;

	// Use this for initialization
	void Start () {
		front.color = fColor;
		back.color = bColor;
		front.text = text;
		back.text = text;
		front.characterSize = size;
		back.characterSize = size;
		
		// Truncation picks the case: size 6.8 becomes 6 and takes the 0.6, -0.8 offset; sizes of
		// 11 and up take the largest offset, and anything below 3 takes the smallest.
		int isize = (int)size;
		// calculate shadow position for each different size
		switch(isize) {
			case 10:
				back.transform.localPosition = front.transform.localPosition + new Vector3(1.4f, -1.5f, 1f);
				break;
			case 9:
				back.transform.localPosition = front.transform.localPosition + new Vector3(1f, -1.2f, 1f);
				break;
			case 8:
				back.transform.localPosition = front.transform.localPosition + new Vector3(0.9f, -1.1f, 1f);
				break;
			case 7:
				back.transform.localPosition = front.transform.localPosition + new Vector3(0.7f, -1.0f, 1f);
				break;
			case 6:
				back.transform.localPosition = front.transform.localPosition + new Vector3(0.6f, -0.8f, 1f);
				break;
			case 5:
				back.transform.localPosition = front.transform.localPosition + new Vector3(0.55f, -0.7f, 1f);
				break;
			case 4:
				back.transform.localPosition = front.transform.localPosition + new Vector3(0.44f, -0.64f, 1f);
				break;
			case 3:
				back.transform.localPosition = front.transform.localPosition + new Vector3(0.31f, -0.51f, 1f);
				break;
			default:
				if(size > 10) {
					back.transform.localPosition = front.transform.localPosition + new Vector3(1.5f, -1.7f, 1f);
				}
				else {
					back.transform.localPosition = front.transform.localPosition + new Vector3(0.28f, -0.45f, 1f);
				}
				break;
		}
	}
	public void SetText(string txt) {
		text = txt;
		front.text = txt;
		back.text = txt;
	}
	public void SetColor(Color fc , Color bc) {
		fColor = fc;
		bColor = bc;
		front.color = fc;
		back.color = bc;
	}
	public void SetMaterial() {
		// Destroys earlier copies first, so repeated calls leave no materials behind.
		OnDestroy();
		frontM = new Material(front.GetComponent<Renderer>().sharedMaterial);
		front.GetComponent<Renderer>().material = frontM;
		backM = new Material(back.GetComponent<Renderer>().sharedMaterial);
		back.GetComponent<Renderer>().material = backM;
	}
	/// <summary>
	/// Needs SetMaterial first, since frontM and backM stay null until then; only alpha changes,
	/// and each copy's RGB is kept.
	/// </summary>
	public void SetMaterialAlpha(float a) {
		frontM.color = new Color(frontM.color.r, frontM.color.g, frontM.color.b, a);
		backM.color = new Color(backM.color.r, backM.color.g, backM.color.b, a);
	}
	public void SetSize(float s) {
		size = s;
		front.characterSize = s;
		back.characterSize = s;
		// Start also sets the shadow offset for the new size.
		Start();
	}
	
	// The material copies are this text's own, so they go with it or with the next SetMaterial.
	void OnDestroy() {
		if(frontM != null) Destroy(frontM);
		if(backM != null) Destroy(backM);
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.platform==RuntimePlatform.WindowsEditor || Application.platform==RuntimePlatform.OSXEditor) {
			if(front!=null && back!=null) {
				front.color = fColor;
				back.color = bColor;
				front.text = text;
				back.text = text;
				front.characterSize = size;
				back.characterSize = size;
			}
		}
	}
}
