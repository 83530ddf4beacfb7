/*
 * Builds a one-line label of the round's active modifiers from preferences and commits it to a
 * tk2d text mesh once, in Start. Each active modifier appends a format code and its name. The
 * total counter makes sure the separator string is added only before the second and later entries.
 */
using UnityEngine;

public class Info : MonoBehaviour 
{
	private tk2dTextMesh tm;
	private int total;
	
	void Start () 
	{
		tm = transform.GetComponent<tk2dTextMesh>();

		total = 0;
		tm.text = string.Empty;
		
		if (PlayerPrefs.GetInt("Ground") == 2)
		{
			if (total > 0)
			{
				tm.text += "^C8ae379FF + ";
			}
			tm.text += "^CFFFFFFFF";
			tm.text += "SLIPPERY";
			total++;
		}
		
		if (PlayerPrefs.GetInt("Splits") == 1)
		{
			if (total > 0)
			{
				tm.text += "^C8ae379FF + ";
			}
			tm.text += "^CFFFFFFFF";
			tm.text += "ACROBATIC";
			total++;
		}
		
		if (PlayerPrefs.GetInt("LowG") == 1)
		{
			if (total > 0)
			{
				tm.text += "^C8ae379FF + ";
			}
			tm.text += "^CFFFFFFFF";
			tm.text += "LOW GRAVITY";
			total++;
		}
		
		if (PlayerPrefs.GetInt("bbOn") == 1)
		{
			if (total > 0)
			{
				tm.text += "^C8ae379FF + ";
			}
			tm.text += "^CFFFFFFFF";
			tm.text += "BASKETBALL";
			total++;
		}
		
		if (PlayerPrefs.GetInt("MiniGoals") == 1)
		{
			if (total > 0)
			{
				tm.text += "^C8ae379FF + ";	
			}
			tm.text += "^CFFFFFFFF";
			tm.text += "SMALL GOALS";
			total++;
		}
		
		if (PlayerPrefs.GetInt("BigGoals") == 1)
		{
			if (total > 0)
			{
				tm.text += "^C8ae379FF + ";
			}
			tm.text += "^CFFFFFFFF";
			tm.text += "HUGE GOALS";
			total++;
		}
		
		if (PlayerPrefs.GetInt("Ball") == 1)
		{
			if (total > 0)
			{
				tm.text += "^C8ae379FF + ";
			}
			tm.text += "^CFFFFFFFF";
			tm.text += "AMERICAN";
			total++;
		}
		
		// Ball is a single key, so AMERICAN and BEACH BALL never both appear.
		if (PlayerPrefs.GetInt("Ball") == 2)
		{
			if (total > 0)
			{
				tm.text += "^C8ae379FF + ";
			}
			tm.text += "^CFFFFFFFF";
			tm.text += "BEACH BALL";
			total++;
		}
		
		if (PlayerPrefs.GetInt("Headless") == 1)
		{
			if (total > 0)
			{
				tm.text += "^C8ae379FF + ";
			}
			tm.text += "^CFFFFFFFF";
			tm.text += "NO HEADS";
			total++;
		}

		// Commit applies the built text. For example, Ground 2 plus Headless 1 gives SLIPPERY, one
		// separator, then NO HEADS.
		tm.Commit();
	}
}
