/*
 * Plays the game's sound effects on request. Other scripts set one of the static play flags, such
 * as playButton from buttons and purchaseAds. Each frame Update plays the matching AudioSource and
 * clears the flag. Start loads six clips from Resources/Sound, while zump keeps whatever clip it
 * already has. If two of these components exist, the first to update clears a flag, so a sound
 * plays once.
 */
using UnityEngine;

public class Sounds : MonoBehaviour
{
    public AudioSource Sursa1;
    public AudioSource Sursa2;
    public AudioSource Sursa3;
    public AudioSource Sursa4;
    public AudioSource Sursa5;
    public AudioSource Sursa6;
	public AudioSource zump;

    public static bool playSwipe;
    public static bool playButton;
    public static bool playGameOver;
    public static bool playHighScore;
    public static bool playColor;
    public static bool playDiamond;
	public static bool playZump;


    void Start()
    {
        Sursa1.clip = Resources.Load("Sound/swipe") as AudioClip;
        Sursa2.clip = Resources.Load("Sound/button") as AudioClip;
        Sursa3.clip = Resources.Load("Sound/game_over") as AudioClip;
        Sursa4.clip = Resources.Load("Sound/highscore") as AudioClip;
        Sursa5.clip = Resources.Load("Sound/new_color") as AudioClip;
        Sursa6.clip = Resources.Load("Sound/diamond") as AudioClip;

        playSwipe = false;
        playButton = false;
        playGameOver = false;
        // Set to true, so the highscore clip plays on the first frame with sound enabled.
        playHighScore = true;
        playColor = false;
        playDiamond = false;
		playZump = false;
    }

    void Update()
    {

        // GetInt returns 0 when "Sound" was never saved, so sound is on by default. While it is
        // non-zero, the flags are left set and the sounds play once it returns to 0.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            if (playSwipe)
            {
                Sursa1.Play();
                playSwipe = false;
            }

            if (playButton)
            {
                Sursa2.Play();
                playButton = false;
            }

            if (playGameOver)
            {
                Sursa3.Play();
                playGameOver = false;
            }

            if (playHighScore)
            {
                Sursa4.Play();
                playHighScore = false;
            }

            if (playColor)
            {
                Sursa5.Play();
                playColor = false;
            }

            if (playDiamond)
            {
                Sursa6.Play();
                playDiamond = false;
            }
			
			
				if (playZump)
				{
					zump.Play();
					playZump = false;
				}
			
        }
    }
}
