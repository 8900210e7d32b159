/*
 * Closing the object clears gc.PistaReciente on the GameController found by name, saves the game
 * status, then destroys it.
 */
using UnityEngine;

public class DestroyBook : MonoBehaviour
{


    GameController gc;

    void OnEnable ()
    {
        if(gc == null)
        {
        gc = GameObject.Find("GameController").GetComponent< GameController > ();
        }
    }

    void close()
    {
        gc.PistaReciente = false;
        gc.SaveGameStatus();
        Destroy(gameObject);
    }
}
