using UnityEngine;
using System.Collections;

public class pause : MonoBehaviour 
{    
    
	public Color ColorON;
	public Color ColorOFF;
	public SpriteRenderer ButtonEnabledSprite; // The sprite that fills the button graphic.
	public bool isPaused; // Check if game is paused.
	private float savedTimeScale;
    public int cdt=0;
	private bool soundEnabled; // Tracks whether game sound is enabled or disabled.
	public GameObject pausePlane; // Used for pausing the game.


    private enum Page { PLAY, PAUSE }; // Tracks whether game is paused or not.
    /// <summary>
    /// Static, so this value is shared by every pause instance and outlives scene loads.
    /// </summary>
    private static Page currentPage = Page.PLAY;

    private void Awake() {
			soundEnabled = true;
			isPaused = false; // Game is on at start, so not paused initially.
			Time.timeScale = 1; // This needs to be initialized, because if player restarts level, Time.timeScale may not be returned to original value before death.
			UnityEngine.Advertisements.Advertisement.Initialize ("UNITY_ADS_GAME_ID");

        // Make sure the pause menu is hidden when game starts.
		if (pausePlane) { 
			pausePlane.SetActive(false);
		}
    }	

	public void OnPress_IE () // Pause or resume the game.
	    {
		// A time scale of zero means the game is paused, so any nonzero value pauses here and zero
		// resumes.
		if (Time.timeScale != 0){
			PauseGame();
					ButtonEnabledSprite.color = ColorON; // Change colors					
					ShowAd ();
					if (pausePlane) { // Show the pause plane
						pausePlane.SetActive(true);
					}
		}
		else
		{
			UnPauseGame();			
			soundEnabled = true;
			ButtonEnabledSprite.color = ColorOFF;			
		}
	}

    public void PauseGame() 
	{
		print ("Game in Paused...");
		isPaused = true; // The game is now paused,  so this variable is set to true.
		// Saved before zeroing, so resuming restores the prior speed, e.g. 1 or a slowed 0.5,
		// rather than forcing 1.
		savedTimeScale = Time.timeScale; // Save the original time settings.
		Time.timeScale = 0; // Set time settings to zero (which is 'paused').
		AudioListener.volume = 0;
		currentPage = Page.PAUSE;
        if (pausePlane) { // Show the pause plane
            pausePlane.SetActive(true);
        }
    }

    public void UnPauseGame() 
	{
		print ("Unpause");
	    isPaused = false; // The game has been unpaused,  so this variable goes back to false.
		Time.timeScale = savedTimeScale; // Restore original time settings.
		AudioListener.volume = 1;
		if (pausePlane) { // Hide the pause plane
            pausePlane.SetActive(false);
        }
        AudioListener.volume = 1; // Enable the game sound.
        currentPage = Page.PLAY;
    }


	private IEnumerator WaitForAd() {

		// The prior time scale is kept so play resumes at the same speed after the ad.
		float currentTimeScale = Time.timeScale;
		Time.timeScale = 0.0f;
		
		// Waits one frame first so isShowing has a chance to become true before the loop checks
		// it.
		yield return null;
		
		while (UnityEngine.Advertisements.Advertisement.isShowing)
			yield return null;
		
		Time.timeScale = currentTimeScale;
	}

	public void ShowAd() {
		// If no ad is ready, nothing is shown and pausing still goes ahead without waiting.
		if(UnityEngine.Advertisements.Advertisement.IsReady())
			UnityEngine.Advertisements.Advertisement.Show();
	}

	private IEnumerator ShowAdWhenReady(){
		while (!UnityEngine.Advertisements.Advertisement.IsReady(null)) {
			yield return null;
		}
		UnityEngine.Advertisements.Advertisement.Show ();
	}

}
