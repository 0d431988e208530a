using UnityEngine;

public class HeightSampling : MonoBehaviour
{
    //this is what you will attach as the terrain to be sampled 
    public Terrain terrain;
    
    //two normal vectors so that we can get the normal of all 4 wheels
    private Vector3 normal;

    private Vector3 normal2;
    
    //the 4 wheels of the car
    public GameObject[] wheels = new GameObject[4];

    //vectors of the 4 wheels respectively
    public Vector3[] vert = new Vector3[4];
    
    //array of the heights of the 4 points...
    private float[] heights = new float[4];

    private void Start()
    {
    }

    private void LateUpdate()
    {
        //finds height, and sets a vector of the wheels position and the sampled height
        for (int i = 0; i < 4; i++)
        {
            heights[i] = terrain.SampleHeight(wheels[i].transform.position);
            vert[i].Set(wheels[i].transform.position.x, heights[i], wheels[i].transform.position.z);
        }
        
        normal = Vector3.Cross(vert[1] - vert[0], vert[2] - vert[0]);
        normal2 = -Vector3.Cross(vert[1] - vert[0], vert[3] - vert[0]);
        
        //averages the normals
        normal = (normal + normal2)/2;
        
        normal.Normalize();
        Debug.DrawLine(transform.position, transform.position + normal * 50, Color.blue);
    }

}
