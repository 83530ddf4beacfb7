using UnityEngine;

public class ShadowGround : MonoBehaviour
{
    //ground mirror
    //just the flipping and the y tranlstaion
    private Transform t, p;
    void Start()
    {
        // When the "lowend" pref is 1 the shadow is hidden, but the rest of Start still runs.
        if (PlayerPrefs.GetInt("lowend") == 1)
        {
            gameObject.SetActive(false);
        }
        //cache the transform
        t = transform;
        //get the parent
        p = t.parent;
        //flip
        t.localScale = new Vector3(t.localScale.x, -t.localScale.y, t.localScale.z);
        //afjust size
        t.localScale *= 1.05f;
    }

    /// <summary>
    /// The mirror line is y = -0.4: a parent at y = 1 puts the shadow at -1.8.
    /// </summary>
    void Update()
    {
        //move it
        t.position = new Vector3(p.position.x, -p.position.y - 0.8f, p.position.z);
        //rotate
        t.eulerAngles = new Vector3(p.eulerAngles.x, p.eulerAngles.y, -p.eulerAngles.z);
    }
}
