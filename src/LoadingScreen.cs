/*
 * Keeps a single static loading texture. show() turns it on, and each Update turns it off once
 * Unity is no longer loading a level.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {

	public Texture2D texture;
	static LoadingScreen instance;

	// Use this for initialization
	void Awake () {
	
		// A second copy destroys itself and hides the existing instance's texture.
		if(instance) {
		
			Destroy(this.gameObject);
			hide();
			
		}
		else {
			
			instance = this; 
			this.gameObject.AddComponent<GUITexture>().enabled = false;
			this.guiTexture.texture = texture;
			// GUITexture positions are in viewport units, so 0.5, 0.5 centres it.
			this.transform.position = new Vector3(0.5f, 0.5f, 1f);
			
		}
	}
	
	public static void show() {
	
		if(!InstanceExists()) {
			return;
		}
		instance.guiTexture.enabled = true;
		
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
		if(!Application.isLoadingLevel) {
		
			hide();
			
		}
	}
	
	public static void hide() {
	
		if(!InstanceExists()) {
			return;
		}
		instance.guiTexture.enabled = false;
		
	}
	
	static bool InstanceExists() {
	
		if(!instance) {
		
			return false;
			
		}
		return true;
		
	}
}
