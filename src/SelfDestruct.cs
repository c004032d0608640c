/*
 * Destroys its GameObject selfdestruct_in seconds after Start, four unless set otherwise.
 */
using UnityEngine;


public class SelfDestruct : MonoBehaviour {

    public float selfdestruct_in = 4.0f;

    void Start()
    {
        Destroy(gameObject, selfdestruct_in);
    }
}
