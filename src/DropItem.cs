/*
 * Spawns a copy of the assigned item two units above this object, using the item's own current
 * rotation rather than this object's.
 */
using UnityEngine;

public class DropItem : MonoBehaviour{
    // The item to be dropped
    public GameObject redItem;

    private Vector3 finalLocation;
    private Quaternion finalRotation;

    public void DropItemInPlace() {
        finalLocation = new Vector3(transform.position.x, transform.position.y + 2, transform.position.z);
        finalRotation = redItem.transform.rotation;

        Instantiate(redItem, finalLocation, finalRotation);
    }
}
