/*
 * Drives a Pong-style ball: Start launches it on a random diagonal, paddle hits play a sound and
 * speed it up, and triggers matched by name grow it, boost it or score a goal. A goal restores
 * scale, recentres the ball, serves it on a fixed diagonal and bumps a score, and both scores
 * reset at 11.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
    public Rigidbody rb;
    public float speed = 10f;
    public int Lscore, Rscore;
    public Vector3 originalScale = Vector3.zero;

    // Start is called before the first frame update
    void Start()
    {
        // World scale is stored but later written back into localScale, so the two only agree when
        // parents are unscaled.
        originalScale = transform.lossyScale;
        rb = GetComponent<Rigidbody>();
        // Integer Range(0, 2) yields 0 or 1, mapped to -1 or 1; with speed 10 the launch is one of
        // four diagonals such as (-10, 10, 0).
        float x = Random.Range(0, 2);
        if (x == 0)
        {
            x = -1;
        }
        else
        {
            x = 1;
        }
        float y = Random.Range(0, 2);
        if (y == 0)
        {
            y = -1;
        }
        else
        {
            y = 1;
        }
        GetComponent<Rigidbody>().velocity = new Vector3(speed * x, speed * y, 0);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Paddle")
        {
            SoundManager.PlaySound("clack");
            // Hits compound: three take a speed of 10 to about 15.2.
            rb.velocity *= 1.15f;
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.name == "Pw1")
        {
           // Growth stacks with each pickup until a goal restores the scale.
           transform.localScale += new Vector3(0.5f, 0.5f, 0.5f);
        }
        if (other.name == "Pw2")
        {       
            rb.velocity *= 3.15f;
        }
        if (other.name == "R-goal")
        {
            transform.localScale = originalScale;
            transform.position = new Vector3(0, 0, 0);
            GetComponent<Rigidbody>().velocity = new Vector3(speed * 1, speed * -1, 0);
            Lscore += 1;
            Debug.Log("Left-score:" + Lscore);
            if (Lscore == 11)
            {
                Debug.Log("Game over, Left-side wins!");
                Rscore = 0;
                Lscore = 0;
            }
        }
        else if(other.name == "L-goal")
        {
            transform.localScale = originalScale;
            transform.position = new Vector3(0, 0, 0);
            GetComponent<Rigidbody>().velocity = new Vector3(speed * -1, speed * 1 , 0);
            Rscore += 1;
            Debug.Log("Right-score:" + Rscore);
            if (Rscore == 11)
            {
                Debug.Log("Game over, Right-side wins!");

                Rscore = 0;
                Lscore = 0;
            }
        }
    }
}
