/*
 * Each frame, sets the object's y scale from its x scale, the screen aspect and the texture's
 * aspect, leaving x and z unchanged.
 */
using UnityEngine;

public class resizegauge : MonoBehaviour {	
	
	float get_texture_X;
	float get_texture_Y;
	float resX;
	float resY;
	
	public GUITexture tex;
	// Use this for initialization
	void Start () {
		if (tex != null && tex.texture != null)
		{
			get_texture_X = tex.texture.width;
			get_texture_Y = tex.texture.height;
		}
	}
	
	// Update is called once per frame
	void Update () {
		resX = Screen.width;
		resY = Screen.height;
				
		// For a 1920x1080 screen (ratio 1.78) and a 256x128 texture (ratio 2), y becomes x times
		// 0.89.
		transform.localScale = new Vector3 (transform.localScale.x, transform.localScale.x * (resX/resY) / (get_texture_X/get_texture_Y), transform.localScale.z);		
	}
}
