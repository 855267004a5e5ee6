/*
 * Loads whichever scene build index the caller passes to LoadScene.
 */
using UnityEngine;

public class startButton : MonoBehaviour {


	public void LoadScene(int level) {
		Application.LoadLevel(level);
	}
}
