/*
 * Runs the pause overlay, built from GUITexture elements found by name. Start sizes and places
 * each one from Screen.width, so the layout scales with screen width. On each press, Update first
 * passes the point to MovementControl, which handles the close button. Then, only if a physics ray
 * hits a collider, it checks home and retry. The close, home and retry paths all set
 * Time.timeScale back to 1 and set the audio volume from mute.mute1.
 */
using System;
using UnityEngine;

public class pausescreen : MonoBehaviour
{
    private GUITexture menuBg;
    private GUITexture audioBtn;
    private GUITexture resetBtn;
    private GUITexture homeBtn;
    private GUITexture mGamesBtn;
    private GUITexture closeBtn;
    private GUITexture pausetitle;
    public String levelName;
    private bool mgamesclicked;
	
	
	public Color selectedOverColor;
	
	void Start ()
	{
        levelName = Application.loadedLevelName;
        // Each named object must exist and be active when Start runs. Otherwise Find returns null
        // and reading its guiTexture throws.
        resetBtn = GameObject.Find("retry").guiTexture;
        // With a 1280-pixel-wide screen: x = 1280/4.2f ≈ 304.8, y = -1280/9 = -142 (integer
        // division), width 1280/13 = 98, height 1280/14 = 91.
        resetBtn.pixelInset = new Rect(Screen.width / 4.2f, -Screen.width  / 9, Screen.width / 13, Screen.width / 14);
        audioBtn = GameObject.Find("mute").guiTexture;
        audioBtn.pixelInset = new Rect(Screen.width / 2.1f, -Screen.width / 9, Screen.width / 13, Screen.width / 14);
        homeBtn  = GameObject.Find("home").guiTexture;
        homeBtn.pixelInset = new Rect( Screen.width / 9, -Screen.width / 9, Screen.width / 13, Screen.width / 14);
        mGamesBtn = GameObject.Find("mgames").guiTexture;
        mGamesBtn.pixelInset = new Rect(Screen.width / 2.8f, -Screen.width / 9, Screen.width / 13, Screen.width / 14);
        closeBtn = GameObject.Find("close").guiTexture;
        closeBtn.pixelInset = new Rect(Screen.width/1.8f, Screen.width /20, Screen.width /16, Screen.width /17);
        pausetitle = GameObject.Find("pausetitle").guiTexture;
        pausetitle.pixelInset = new Rect(Screen.width/4f, Screen.width/20, Screen.width /8, Screen.width /22);
	}	
	void Update ()
	{
        if (Input.GetMouseButtonDown(0))
        {
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Runs before the raycast and whether or not it hits, so close works without a
			// collider.
			MovementControl (Input.mousePosition);
			// Home and retry respond only when the ray hits a collider within 100 units.
			if (Physics.Raycast (ray, out hit, 100.0f)) {
				if (homeBtn.HitTest (Input.mousePosition)) {
                   
                    // timeScale is global and survives a scene load, so it is reset here.
                    Time.timeScale = 1;
                    Application.LoadLevel("Menu");
                    // Muted gives volume 0; otherwise 1.
                    if (!mute.mute1)
                    {
                        AudioListener.volume = 1;
                    }
                    else
                    {
                        AudioListener.volume = 0;
                    }
				}
				if (closeBtn.HitTest (Input.mousePosition)) {
				}
                if (resetBtn.HitTest(Input.mousePosition))
                {
                // These static camera settings outlive the reload, so they are reset first.
                JControlledCar.passcamera = false;
                JControlledCar.camview=5;
                

                Application.LoadLevel(Application.loadedLevel);
				
                newsmoothfollow.showbtns = false;
					Time.timeScale =1;
                    if (!mute.mute1)
                    {
                        AudioListener.volume = 1;
                    } else
                    {
                        AudioListener.volume = 0;
                    }
				}
			}
		}
	}

	private void MovementControl (Vector2 position)
	{
		

		if (resetBtn.GetScreenRect().Contains (position)) {
		} 
		if(closeBtn.GetScreenRect().Contains(position))
		{
			// Resuming clears the pause flag and restores time. Deactivating this object stops
			// Update until it is re-enabled. The in-game buttons are then shown again.
			JControlledCar.gamepause=false;
			Time.timeScale =1;
			gameObject.SetActive(false);
			if (!mute.mute1)
			{
				AudioListener.volume = 1;
			}
			else
			{
				AudioListener.volume = 0;
			}
			newsmoothfollow.showbtns = true;
		}
		
		if(homeBtn.GetScreenRect().Contains(position)){
		}
		if (audioBtn.GetScreenRect ().Contains (position)) {
		}
	}
}
