/*
 * Declares a Unity component whose Start and Update bodies are empty.
 */
using UnityEngine;
public class RefreshGeniusFragUI : MonoBehaviour {
    void Start () {
	
    }
	
    void Update () {
	
    }
}
