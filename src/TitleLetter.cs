using UnityEngine;

public class TitleLetter : MonoBehaviour
{
    Rigidbody2D r;
    bool grounded;

    //ini
    void Start()
    {
        //cache rigidbody
        r = rigidbody2D;
        //set it to not move by gravity
        r.isKinematic = true;
        //set it to not be on the ground
        grounded = false;
    }

    //too lazy to convert the movement script, this is fine
    void OnCollisionStay2D(Collision2D col)
    {
        //groundness
        if (col.transform.tag == "Ground")
        {
            // While resting on Ground, a low center of mass and a mass of 7 keep the letter
            // upright and heavy. A jump restores 1 and (0, -0.5).
            grounded = true;
            //make it so its stable
            r.centerOfMass = new Vector2(0, -6);
            //make it weigh a lot
            r.mass = 7;
        }
    }

    //a click lets physics take the letter
    void clickKey()
    {
        r.isKinematic = false;
    }

    //and get rid of it if its no longer visible
    void OnTriggerEnter2D(Collider2D col)
    {
        // Letters that leave through the level bounds are removed.
        if (col.transform.tag == "LevelBounds")
        {
            Destroy(gameObject);
        }
    }

    //each fixed update, add a large jump
    //ok this is slightly better
    void FixedUpdate()
    {
        //if kinematic, ignore
        if (!r.isKinematic)
        {
            //chance of jumping
            if (Random.value < 0.005f)
            {
                //jump
                r.AddForce(transform.up * Random.Range(1f, 12f) / Time.fixedDeltaTime);
                //rotate
                r.AddTorque(Random.Range(-2f, 2f) / Time.fixedDeltaTime);
                //let us know the is airborne
                grounded = false;

                // About one jump in 200 fixed steps. Start sets the body kinematic, so no jumps
                // happen until a click clears that.
                AudioManager.PlayJumpSound(false);
                //return to normal physics props
                r.centerOfMass = new Vector2(0, -0.5f);
                r.mass = 1;
            }
        }
    }
}
