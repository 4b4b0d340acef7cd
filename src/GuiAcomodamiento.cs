using UnityEngine;

[System.Serializable]
public class GuiAcomodamiento : MonoBehaviour {
	public int tamX = 128;
	public int tamY = 128;
	// Update is called once per frame
	public void Update () {
		// Anchors the texture at the top-left corner with a fixed pixel size, whatever the
		// resolution.
		guiTexture.pixelInset = new Rect( 0, Screen.height - tamY, tamX, tamY );
	}
}
