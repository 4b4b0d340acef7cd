/*
 * Runs a five-page world selection screen that scrolls with horizontal swipes. Update keeps the
 * last touch movement in touchDelta. Once the finger stops moving, Update passes that movement to
 * mover1 or mover2, which play an Animation clip and move the page index anim one step within 0 to
 * 4. OnGUI draws a background and, inside each page rect, either a button that loads a scene or a
 * lock image, chosen by a PlayerPrefs flag. The movers and esperar clear touchDelta.x so each
 * swipe is used only once.
 */
using UnityEngine;

[System.Serializable]
public class au : MonoBehaviour {
	
	
	 /// <summary>
	 /// Start replaces these Inspector values with screen-sized rects.
	 /// </summary>
	 public Rect level_1 = new Rect(0.0f,0.0f,0.0f,0.0f);
	 public Rect level_2 = new Rect(0.0f,0.0f,0.0f,0.0f);
	 public Rect level_3 = new Rect(0.0f,0.0f,0.0f,0.0f);
	 public Rect level_4 = new Rect(0.0f,0.0f,0.0f,0.0f);
	 public Rect level_5 = new Rect(0.0f,0.0f,0.0f,0.0f);
	 
	 public Texture imagen_block_world;
	 
	 public Texture fondo;
	
	
	
	public GUIStyle nivel_1;
	public GUIStyle nivel_2;
	public GUIStyle nivel_3;
	public GUIStyle nivel_4;
	public GUIStyle nivel_5;
	
public virtual void  Start (){
	
// The pages sit side by side, one screen width apart, so only page one starts on screen; at 1280
// wide, page three begins at x 2560.
level_1 = new Rect(0,0,Screen.width,Screen.height);
level_2 = new Rect(Screen.width*1,0,Screen.width,Screen.height);
level_3 = new Rect(Screen.width*2,0,Screen.width,Screen.height);
level_4 = new Rect(Screen.width*3,0,Screen.width,Screen.height);
level_5 = new Rect(Screen.width*4,0,Screen.width,Screen.height);

}	
	
	
	
	/// <summary>
	/// Keeps the last drag delta until a mover or esperar sets x to zero; while a clip is still
	/// playing the swipe stays pending and is retried every frame.
	/// </summary>
	public Vector2 touchDelta;
	
	
	
       public virtual void  Update (){
	
		if (Input.touchCount > 0  && Input.GetTouch(0).phase == TouchPhase.Moved)  
        {  
            touchDelta = Input.GetTouch(0).deltaPosition;  
        }else{
        
        
        // Runs on every frame without a moving touch, including frames with no touch at all; an x
        // strictly between -1 and 1 does nothing and is left as it is.
        if(touchDelta.x < -1 && anim == 4)esperar();
        else if(touchDelta.x > 1 && anim == 0)esperar();
        
        else if(touchDelta.x <= -1)mover1();
        else if(touchDelta.x >= 1)mover2();
        
        }
	
	
	}
	
	
	
	/// <summary>
	/// Index of the current page, from 0 to 4.
	/// </summary>
	int anim;
public virtual void  OnGUI (){
	


GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fondo);












GUI.BeginGroup(level_1);
    // The button is centred and then shifted left by Screen.width/27, which is integer division;
    // at 1280x720 it is about 388 by 450 at x 399, y 135.
    if(GUI.Button (new Rect(Screen.width/2-Screen.width/3.3f/2-Screen.width/27 ,Screen.height/2-Screen.height/1.6f/2,Screen.width/3.3f,Screen.height/1.6f), string.Empty,nivel_1)) {
		 Application.LoadLevel("mundo1");
    }
GUI.EndGroup();

GUI.BeginGroup(level_2);

// GetInt returns 0 for a missing key, so worlds two to five stay locked until their key is set to
// 1.
if(PlayerPrefs.GetInt("mundo2") == 1){

    if(GUI.Button (new Rect(Screen.width/2-Screen.width/3.3f/2-Screen.width/27 ,Screen.height/2-Screen.height/1.6f/2,Screen.width/3.3f,Screen.height/1.6f),string.Empty, nivel_2)) {
		 Application.LoadLevel("mundo2");
    }
	
	}else{

GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/3.3f/2-Screen.width/27 ,Screen.height/2-Screen.height/1.6f/2,Screen.width/3.3f,Screen.height/1.6f),imagen_block_world,ScaleMode.StretchToFill,true,10);

}

GUI.EndGroup();

GUI.BeginGroup(level_3);
if(PlayerPrefs.GetInt("mundo3") == 1){

    if(GUI.Button (new Rect(Screen.width/2-Screen.width/3.3f/2-Screen.width/27 ,Screen.height/2-Screen.height/1.6f/2,Screen.width/3.3f,Screen.height/1.6f),string.Empty,nivel_3)) {
		 Application.LoadLevel("mundo3");
    }
	}else{
	GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/3.3f/2-Screen.width/27 ,Screen.height/2-Screen.height/1.6f/2,Screen.width/3.3f,Screen.height/1.6f),imagen_block_world,ScaleMode.StretchToFill,true,10);
}
GUI.EndGroup();

GUI.BeginGroup(level_4);
if(PlayerPrefs.GetInt("mundo4") == 1){

    if(GUI.Button (new Rect(Screen.width/2-Screen.width/3.3f/2-Screen.width/27 ,Screen.height/2-Screen.height/1.6f/2,Screen.width/3.3f,Screen.height/1.6f),string.Empty,nivel_4)) {
    }
	}else{
		GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/3.3f/2-Screen.width/27 ,Screen.height/2-Screen.height/1.6f/2,Screen.width/3.3f,Screen.height/1.6f),imagen_block_world,ScaleMode.StretchToFill,true,10);
	}
GUI.EndGroup();

GUI.BeginGroup(level_5);
if(PlayerPrefs.GetInt("mundo5") == 1){

    if(GUI.Button (new Rect(Screen.width/2-Screen.width/3.3f/2-Screen.width/27 ,Screen.height/2-Screen.height/1.6f/2,Screen.width/3.3f,Screen.height/1.6f),string.Empty,nivel_5)) {
    }
	}else{
		GUI.DrawTexture(new Rect(Screen.width/2-Screen.width/3.3f/2-Screen.width/27 ,Screen.height/2-Screen.height/1.6f/2,Screen.width/3.3f,Screen.height/1.6f),imagen_block_world,ScaleMode.StretchToFill,true,10);
	}
GUI.EndGroup();


	
	
	
	
	
	
	
	
	
	
	
	
	
}

 /// <summary>
 /// Throws away a swipe that would move past the first or last page.
 /// </summary>
 public virtual void  esperar (){
	touchDelta.x = 0;
}


/// <summary>
/// On a left swipe, plays the clip for the current index and raises anim by one; nothing happens
/// while a clip is playing.
/// </summary>
public virtual void  mover1 (){
	if(anim == 0 && !animation.isPlaying){
	animation.Stop();
	touchDelta.x = 0;
	animation.Play("animacion12");
	Debug.Log("ok1");
	anim = 1;
	touchDelta.x = 0;
	}else if(anim == 1 && !animation.isPlaying){
	animation.Stop();
	touchDelta.x = 0;
	animation.Play("animacion23");
	Debug.Log("ok2");
	anim = 2;
		touchDelta.x = 0;
	}else if(anim == 2 && !animation.isPlaying){
	animation.Stop();
	touchDelta.x = 0;
	animation.Play("animacion34");
	Debug.Log("ok3");
	anim = 3;
		touchDelta.x = 0;
	}else if(anim == 3 && !animation.isPlaying){
	animation.Stop();
	touchDelta.x = 0;
	animation.Play("animacion45");
	Debug.Log("ok4");
	anim = 4;
		touchDelta.x = 0;}
}

/// <summary>
/// Does the same as mover1 for right swipes, lowering anim by one.
/// </summary>
public virtual void  mover2 (){
	if(anim == 1 && !animation.isPlaying){
	animation.Stop();
	touchDelta.x = 0;
	animation.Play("animacion21");
	Debug.Log("ok1");
	anim = 0;
		touchDelta.x = 0;
	}else if(anim == 2 && !animation.isPlaying){
	animation.Stop();
	touchDelta.x = 0;
	animation.Play("animacion32");
	Debug.Log("ok2");
	anim = 1;
		touchDelta.x = 0;
	}else if(anim == 3 && !animation.isPlaying){
	animation.Stop();
	touchDelta.x = 0;
	animation.Play("animacion43");
	Debug.Log("ok3");
	anim = 2;
		touchDelta.x = 0;
	}else if(anim == 4 && !animation.isPlaying){
	animation.Stop();
	touchDelta.x = 0;
	animation.Play("animacion54");
	Debug.Log("ok3");
	anim = 3;
touchDelta.x = 0;
}
}
}
