using UnityEngine;

public class RotateAuto : MonoBehaviour
{
    public float speed = 10f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Speed is in degrees per second about z and does not depend on frame rate.
        this.transform.Rotate(0f, 0f, speed*Time.deltaTime);
    }

}
