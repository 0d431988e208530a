/*
 * Keeps the camera at a fixed offset from the player object, set once on load and reapplied every
 * frame, and hands that player out on request.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

    [SerializeField] private GameObject player;
    [SerializeField] private Vector3 offset;

    [ExecuteInEditMode]
    private void Awake() {
        transform.position = player.transform.position + offset;
    }

    private void Update() {
       transform.position = player.transform.position + offset; 
    }

    public GameObject GetPlayer() {
        return player;
    }
}
