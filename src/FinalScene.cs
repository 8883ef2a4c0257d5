using UnityEngine;

/// <summary>
/// Added to Scene_5 by SceneFive. Starts the end screen's effects with the scene.
/// </summary>
public class FinalScene : MonoBehaviour {

	void Start () {
		GameObject.Find ("Particle_1").particleSystem.Play ();
		GameObject.Find ("Particle_2").particleSystem.Play ();
		GameObject.Find ("Smoke_Particle").particleSystem.Play ();
	}
}
