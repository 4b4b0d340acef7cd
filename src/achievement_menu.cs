/*
 * Displays ten achievement slots as images in the same two-row grid as the stage picker, choosing
 * a completed or a blocked texture for each. Start reads one integer per slot from PlayerPrefs,
 * and OnGUI redraws all ten from those cached values on every GUI event. Nothing here writes
 * PlayerPrefs or handles input. The screen therefore reflects only values stored elsewhere, and
 * only as they were when Start ran.
 */
using UnityEngine;

public class achievement_menu : MonoBehaviour {
	
	public Rect logro_1, logro_2, logro_3, logro_4, logro_5, logro_6, logro_7, logro_8, logro_9, logro_10;
	/// <summary>
	/// Cached copies of the PlayerPrefs keys of the same names. A value of exactly 1 means
	/// completed, and every other value, including 0, 2 or -1, means blocked.
	/// </summary>
	public int logro_1_status, logro_2_status, logro_3_status, logro_4_status, logro_5_status, logro_6_status, logro_7_status, logro_8_status, logro_9_status, logro_10_status;
	/// <summary>
	/// This code sets none of the textures, so they have to be assigned outside it, for example in
	/// the Inspector.
	/// </summary>
	public Texture2D logro_1_image_block, logro_2_image_block, logro_3_image_block, logro_4_image_block, logro_5_image_block, logro_6_image_block, logro_7_image_block, logro_8_image_block, logro_9_image_block, logro_10_image_block;
	public Texture2D logro_1_image_completed, logro_2_image_completed, logro_3_image_completed, logro_4_image_completed, logro_5_image_completed, logro_6_image_completed, logro_7_image_completed, logro_8_image_completed, logro_9_image_completed, logro_10_image_completed;
	// Use this for initialization
	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so on a fresh install every
		// slot shows its blocked image.
		logro_1_status = PlayerPrefs.GetInt("logro_1_status");
		logro_2_status = PlayerPrefs.GetInt("logro_2_status");
		logro_3_status = PlayerPrefs.GetInt("logro_3_status");
		logro_4_status = PlayerPrefs.GetInt("logro_4_status");
		logro_5_status = PlayerPrefs.GetInt("logro_5_status");
		logro_6_status = PlayerPrefs.GetInt("logro_6_status");
		logro_7_status = PlayerPrefs.GetInt("logro_7_status");
		logro_8_status = PlayerPrefs.GetInt("logro_8_status");
		logro_9_status = PlayerPrefs.GetInt("logro_9_status");
		logro_10_status = PlayerPrefs.GetInt("logro_10_status");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnGUI()
	{
		// These use the same positions as Stage_selection. At 800x600 the columns start at x 40,
		// 194, 348, 502 and 657, each 100 by 120, with the top row at y 120. A status of 1 shows
		// the completed image.
		GUI.DrawTexture(new Rect(Screen.width / 20,Screen.height/5,(Screen.width / 8),(Screen.height/5)), logro_1_status == 1 ? logro_1_image_completed : logro_1_image_block);
		GUI.DrawTexture(new Rect(2* Screen.width / 20 + (Screen.width / 7),Screen.height/5,(Screen.width / 8),(Screen.height/5)), logro_2_status == 1 ? logro_2_image_completed : logro_2_image_block);
		GUI.DrawTexture(new Rect(3*Screen.width / 20 + 2* Screen.width / 7,Screen.height/5,(Screen.width / 8),(Screen.height/5)), logro_3_status == 1 ? logro_3_image_completed : logro_3_image_block);
		GUI.DrawTexture(new Rect(4*Screen.width / 20 + 3*Screen.width / 7,Screen.height/5,(Screen.width / 8),(Screen.height/5)), logro_4_status == 1 ? logro_4_image_completed : logro_4_image_block);
		// The fifth column ends at 5*width/20 + 4*width/7 + width/8. At 800 wide that is 757,
		// leaving 43 pixels of margin on the right.
		GUI.DrawTexture(new Rect(5*Screen.width / 20 + 4*Screen.width / 7,Screen.height/5,(Screen.width / 8),(Screen.height/5)), logro_5_status == 1 ? logro_5_image_completed : logro_5_image_block);
		
		
		// The second row sits at 2.2 fifths of the screen height. At 600 pixels that is y 264,
		// which leaves a 24 pixel gap under the first row.
		GUI.DrawTexture(new Rect(Screen.width / 20,2.2f*Screen.height/5,(Screen.width / 8),(Screen.height/5)), logro_6_status == 1 ? logro_6_image_completed : logro_6_image_block);
		GUI.DrawTexture(new Rect(2* Screen.width / 20 + (Screen.width / 7),2.2f*Screen.height/5,(Screen.width / 8),(Screen.height/5)), logro_7_status == 1 ? logro_7_image_completed : logro_7_image_block);
		GUI.DrawTexture(new Rect(3*Screen.width / 20 + 2* Screen.width / 7,2.2f*Screen.height/5,(Screen.width / 8),(Screen.height/5)), logro_8_status == 1 ? logro_8_image_completed : logro_8_image_block);
		GUI.DrawTexture(new Rect(4*Screen.width / 20 + 3*Screen.width / 7,2.2f*Screen.height/5,(Screen.width / 8),(Screen.height/5)), logro_9_status == 1 ? logro_9_image_completed : logro_9_image_block);
		GUI.DrawTexture(new Rect(5*Screen.width / 20 + 4*Screen.width / 7,2.2f*Screen.height/5,(Screen.width / 8),(Screen.height/5)), logro_10_status == 1 ? logro_10_image_completed : logro_10_image_block);
		
	}
}
