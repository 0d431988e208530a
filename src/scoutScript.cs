/*
 * Pins the object to the terrain surface after each frame's movement, or to the bridge's height
 * while touching the bridge. It also estimates the ground slope into gradient by finite
 * differences.
 */
using UnityEngine;

public class scoutScript : MonoBehaviour
{
public Terrain terrain;
public float deltaH = 0.0001f;  

private float height;

private float height_xminus;
private float height_zminus;

public Vector3 gradient;
private Quaternion initialRotation;
Quaternion rot;

GameObject bridge;
public bool onBridge;

void Start() {
    try
	{
		bridge = GameObject.Find("Bridge");
	}
	catch
	{ }
}

void LateUpdate() {

	if((transform.position.z > -194.66) || (transform.position.z < -285.27))
	{
		onBridge = false;
	}

    if(!onBridge)
	{
		// SampleHeight is relative to the terrain, so the terrain's world y is added.
		height = terrain.SampleHeight(transform.position) + terrain.transform.position.y;
	}
	
	transform.position = new Vector3(transform.position.x, height, transform.position.z);
   
    height_xminus = terrain.SampleHeight(transform.position - deltaH * transform.right) + terrain.transform.position.y;
    height_zminus = terrain.SampleHeight(transform.position - deltaH * transform.forward) + terrain.transform.position.y;

    // Each slope component is the height drop over deltaH; with deltaH 0.0001 and a side sample
    // 0.0001 lower, the x part is 1.
    gradient = new Vector3( (height - height_xminus) / deltaH, -1, (height - height_zminus) / deltaH );
	}
    void OnCollisionStay(Collision col)
	{
		if(col.transform.name == "Bridge")
		{
			height = bridge.transform.position.y;
			onBridge = true;
		} 	
	}

}
