/*
 * Shows one of six pipe objects chosen at random, then moves the whole object up and down between
 * y -0.5 and 1.15. Start picks the pipe, direction and speed; the first Update drops the object at
 * a random height in that band, and later frames step it by speedMove, reversing at each bound.
 */
using UnityEngine;

public class flyingPipeAnim : MonoBehaviour
{
    public GameObject pipe1;
    public GameObject pipe2;
    public GameObject pipe3;
    public GameObject pipe4;
    public GameObject pipe5;
    public GameObject pipe6;
    private float pipeNum;
    private bool  locker;
    private float oritentation;
    private float speedMove;

    void Start()
    {
        // The 0.1 to 6.1 range is split into six slices one unit wide; for example 2.5 falls in
        // [2.1, 3.1) and activates pipe3.
        pipeNum = Random.Range(0.1f, 6.1f);

        if(pipeNum >= 0.1f & pipeNum < 1.1f)
        {
            pipe1.SetActive(true);
        }

        if (pipeNum >= 1.1f & pipeNum < 2.1f)
        {
            pipe2.SetActive(true);
        }

        if (pipeNum >= 2.1f & pipeNum < 3.1f)
        {
            pipe3.SetActive(true);
        }

        if (pipeNum >= 3.1f & pipeNum < 4.1f)
        {
            pipe4.SetActive(true);
        }

        if (pipeNum >= 4.1f & pipeNum < 5.1f)
        {
            pipe5.SetActive(true);
        }

        // The last slice uses <= so the top value 6.1 still selects pipe6.
        if (pipeNum >= 5.1f & pipeNum <= 6.1f)
        {
            pipe6.SetActive(true);
        }

        // Only the sign is read: above zero starts upward, zero or below starts downward.
        oritentation = Random.Range(-1.0f, 1.0f);
        speedMove    = Random.Range(0.01f, 0.02f);
    }

    void Update()
    {
        // Runs on the first frame only, so the start height is random.
        if (locker == false)
        {
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, Random.Range(-0.5f, 1.15f), 0);
            locker = true;
        }

        if (locker == true)
        {
            if (oritentation > 0)
            {
                if (gameObject.transform.position.y < 1.15f)
                {
                    gameObject.transform.position += new Vector3(0, speedMove, 0);
                }
                else
                {
                    // Snapping to the bound keeps an overshoot from the last step from carrying
                    // past 1.15 before the direction flips.
                    gameObject.transform.position = new Vector3(gameObject.transform.position.x, 1.15f, 0);
                    oritentation = -1;
                }
            }
            else
            {
                if (gameObject.transform.position.y>-0.5f)
                {
                    gameObject.transform.position -= new Vector3(0, speedMove, 0);
                }
                else
                {
                    gameObject.transform.position = new Vector3(gameObject.transform.position.x, -0.5f, 0);
                    oritentation = 1;
                }
            
            }

        }
        

    }
}
