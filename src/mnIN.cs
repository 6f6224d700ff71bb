/*
 * Slides the object right by 0.04 units per frame until x reaches 0, then snaps it to the origin,
 * clears GameManager.hideButttons and removes this component.
 */
using UnityEngine;

public class mnIN : MonoBehaviour
{
    private float motionSpeed = 0.04f;

    void Start()
    {
     
        // An object already at the origin has nothing to slide in.
        if (gameObject.transform.position == new Vector3(0,0,0))
        {
            Destroy(this);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.transform.position.x < 0)
        {
            gameObject.transform.position += new Vector3(motionSpeed, 0, 0);
        }
        else
        {
            gameObject.transform.position = new Vector2(0,0);
            GameManager.hideButttons = false;
            Destroy(this);
        }
    }
}
