/*
 * Moves a physics ball for a two-sided game. It launches diagonally with a random sign on each
 * axis, speeds up on paddle hits and one trigger, and grows on another. Goal triggers restore
 * scale, recenter and relaunch it at a fixed diagonal, add to one side's score and show both
 * scores.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Ball : MonoBehaviour
{

    public float speed = 10f;
    public Rigidbody rb;


    public Vector3 originalScale = Vector3.zero;
    public int Lscore, Rscore;

    public Text scoreTxt;


    // Start is called before the first frame update
    void Start()
    {
        originalScale = transform.localScale;

        rb = GetComponent<Rigidbody>();

        // The int overload of Random.Range excludes its upper bound, so this yields 0 or 1, which
        // is then mapped to -1 or +1.
        float RanX = UnityEngine.Random.Range(0, 2);
        if (RanX == 0)
        {
            RanX = -1f;
        }
        else
        {
            RanX = 1f;
        }

        float RanY = UnityEngine.Random.Range(0, 2);
        if (RanY == 0)
        {
            RanY = -1f;
        }
        else
        {
            RanY = 1f;
        }

        // With speed 10, the start velocity is one of (±10, ±10, 0), a 45-degree diagonal.
        GetComponent<Rigidbody>().velocity = new Vector3(speed * RanX, speed * RanY, 0);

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
            // Paddle hits compound: after two hits, a speed of 10 becomes 10 × 1.15² ≈ 13.2.
            rb.velocity *= 1.15f;

        }

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Pw1")
        {
            transform.localScale += new Vector3(0.5f, 0.5f, 0.5f);
        }
        if (other.name == "Pw2")
        {
            rb.velocity *= 25.15f;
        }
        if (other.name == "R-goal")
        {
            transform.localScale = originalScale;
            transform.position = Vector3.zero;
            GetComponent<Rigidbody>().velocity = new Vector3(speed * 1, speed * -1, 0);
            Lscore++;
            Debug.Log("Left-score:" + Lscore);
            scoreTxt.text = Lscore.ToString() + "-" + Rscore.ToString();
            // Exact equality works because the score rises by one per goal; on reaching 11, both
            // scores return to 0.
            if (Lscore == 11)
            {
                Debug.Log("Game over, Left-side wins!");
                Rscore = 0;
                Lscore = 0;
                //Left player wins
                return;
            }
        }
        else if (other.name == "L-goal")
        {
            transform.localScale = originalScale;
            transform.position = Vector3.zero;
            GetComponent<Rigidbody>().velocity = new Vector3(speed * -1, speed * 1, 0);
            Rscore++;
            Debug.Log("Right-score:" + Rscore);
            scoreTxt.text = Lscore.ToString() + "-" + Rscore.ToString();
            if (Rscore == 11)
            {
                Debug.Log("Game over, Right-side wins!");
                Rscore = 0;
                Lscore = 0;
                //Player 2 wins
            }
        }
    }
}
