using UnityEngine;

public class paddle : MonoBehaviour
{
    public bool paddle1;
    public float speed = 5;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (paddle1)
        {
            // The axis value is scaled by deltaTime so paddle speed does not depend on frame rate.
            transform.Translate(0, Input.GetAxis("Control1") * speed * Time.deltaTime, 0);
        }
        else
        {
            transform.Translate(0, Input.GetAxis("Control2") * speed * Time.deltaTime, 0);
        }
    }
}
