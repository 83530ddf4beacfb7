/*
 * On iOS, gives the "Up" or pressed child of a player button its iOS sprite, using plain names on
 * iPad and "Big" ones elsewhere. Parents named Button1, Button1p or Button1g get button1 art, and
 * any other parent gets button2. Off iOS the sprite is left unchanged.
 */
using UnityEngine;

public class ButtonIOS : MonoBehaviour
{
	private Transform t;

	private Transform p;

	private tk2dSprite s;

	private void Start()
	{
		t = base.transform;
		p = t.parent;
		s = t.GetComponent<tk2dSprite>();
		if (PlayerPrefs.GetInt("isIOS") == 1)
		{
			if (p.name == "Button1p" || p.name == "Button1g" || p.name == "Button1")
			{
				if (PlayerPrefs.GetInt("iPad") == 1)
				{
					// Any child not named "Up" gets the pressed sprite.
					if (t.name == "Up")
					{
						s.SetSprite("button1ios");
					}
      else
      {
       s.SetSprite("button1Pressedios");
      }
				}
    else if (t.name == "Up")
    {
     s.SetSprite("button1iosBig");
    }
    else
    {
     s.SetSprite("button1PressediosBig");
    }
			}
   else if (PlayerPrefs.GetInt("iPad") == 1)
   {
    if (t.name == "Up")
    {
     s.SetSprite("button2ios");
    }
    else
    {
     s.SetSprite("button2Pressedios");
    }
   }
   else if (t.name == "Up")
   {
    s.SetSprite("button2iosBig");
   }
   else
   {
    s.SetSprite("button2PressediosBig");
   }
		}
	}
}
