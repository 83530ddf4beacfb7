using UnityEngine;

public class TitleButton : MonoBehaviour
{

    //better, but not that much better, titlebutton explosion scripted
    bool exploded;
    Rigidbody2D r;
    Animator anim;
    Transform spriteT, t;

    //get our lovely values
    void Start()
    {
        //cache transform
        t = transform;
        exploded = false;
        //cache rigidbody
        r = transform.rigidbody2D;
        //set it to not move by gravity
        r.isKinematic = true;

        //get the children object
        spriteT = transform.FindChild("TitleSprite");
        //cache the animator
        anim = spriteT.GetComponent<Animator>();
    }


    /// <summary>
    /// Each click kicks the title, with a force between world up and its own up, scaled 20–35.
    /// Dividing by fixedDeltaTime makes a single call act like an impulse.
    /// </summary>
    void clickKey()
    {
        // Only the first click releases the body to physics and stops the animator. Later clicks
        // only add spin and force.
        if (!exploded)
        {
            //change our kinematicness
            r.isKinematic = false;
            //change our explodedness
            exploded = true;
            //disable our animator
            anim.enabled = false;
        }

        //play a sound
        AudioManager.PlayJumpSound(true);

        //move us with a sRandom turn
        r.AddTorque(Random.Range(-5f, 5f) / Time.fixedDeltaTime);

        //and a semi-random force
        r.AddForce((t.up + Vector3.up * 1.5f) / 2f * Random.Range(20f, 35f) / Time.fixedDeltaTime);
    }
}
