/*
 * Turns saved per-level scores into a star total, shows it in a UI text, and hides the objects w2
 * to w5 as star and level goals are reached. Start reads the fifty level scores from PlayerPrefs,
 * converts most of them to stars and stores the running sum under the key sc. FixedUpdate reads sc
 * back on every physics step and writes it to the text. It then deactivates each w object once the
 * total reaches that object's threshold and the matching gate level has a score of at least 5. A
 * stored unlimited value of 1 deactivates w2, w3 and w4 whatever the star total is.
 */
using UnityEngine;
using UnityEngine.UI;

public class totalstarcounter : MonoBehaviour {
	/// <summary>
	/// Copy of the unlimited preference, refreshed on every FixedUpdate; only the value 1 has any
	/// effect.
	/// </summary>
	int unlimited;
	/// <summary>
	/// Label that FixedUpdate rewrites on every physics step with the current star total.
	/// </summary>
	public Text starcounter;
	/// <summary>
	/// Star total. It starts at the int default of 0 and grows during Start, and each FixedUpdate
	/// replaces it with the stored sc value.
	/// </summary>
	private int mystarcounter;
	/// <summary>
	/// Objects hidden when their goals are met. Start activates w2 to w4 but not w5, so w5 keeps
	/// the active state the scene gives it until its own gate turns it off.
	/// </summary>
	public GameObject w2, w3, w4, w5;
		/// <summary>
		/// Scores are read once in Start. GetInt returns 0 for a key that was never saved, and 0
		/// earns no stars and fails every gate check.
		/// </summary>
		private int level1score, level2score, level3score, level4score, level5score,
	level6score, level7score, level8score, level9score, level10score,
	level11score, level12score, level13score, level14score, level15score,
	level16score, level17score, level18score, level19score, level20score,
	level21score, level22score, level23score, level24score, level25score,
	level26score, level27score, level28score, level29score, level30score,
	level31score, level32score, level33score, level34score, level35score,
	level36score, level37score, level38score, level39score, level40score,
	level41score, level42score, level43score, level44score, level45score,
	level46score, level47score, level48score, level49score, level50score;
	// Use this for initialization
	void Start () {
		// w2..w4 start shown; FixedUpdate deactivates each, and w5, when its threshold is met.
		w2.SetActive (true);
		w3.SetActive (true);
		w4.SetActive (true);
		// Resets the stored total before the tally so that an earlier sum never carries over. If
		// no level earns a star, sc stays 0, because the tally writes sc only after an increment.
		PlayerPrefs.SetInt ("sc", 0);
		// Loads every level score, including levels 12, 24, 36 and 48. The tally below skips those
		// four, and FixedUpdate uses them only as gates.
		level1score=PlayerPrefs.GetInt("level1score");
		level2score=PlayerPrefs.GetInt("level2score");
		level3score=PlayerPrefs.GetInt("level3score");
		level4score=PlayerPrefs.GetInt("level4score");
		level5score=PlayerPrefs.GetInt("level5score");
		level6score=PlayerPrefs.GetInt("level6score");
		level7score=PlayerPrefs.GetInt("level7score");
		level8score=PlayerPrefs.GetInt("level8score");
		level9score=PlayerPrefs.GetInt("level9score");
		level10score=PlayerPrefs.GetInt("level10score");
		level11score=PlayerPrefs.GetInt("level11score");
		level12score=PlayerPrefs.GetInt("level12score");
		level13score=PlayerPrefs.GetInt("level13score");
		level14score=PlayerPrefs.GetInt("level14score");
		level15score=PlayerPrefs.GetInt("level15score");
		level16score=PlayerPrefs.GetInt("level16score");
		level17score=PlayerPrefs.GetInt("level17score");
		level18score=PlayerPrefs.GetInt("level18score");
		level19score=PlayerPrefs.GetInt("level19score");
		level20score=PlayerPrefs.GetInt("level20score");
		level21score=PlayerPrefs.GetInt("level21score");
		level22score=PlayerPrefs.GetInt("level22score");
		level23score=PlayerPrefs.GetInt("level23score");
		level24score=PlayerPrefs.GetInt("level24score");
		level25score=PlayerPrefs.GetInt("level25score");
		level26score=PlayerPrefs.GetInt("level26score");
		level27score=PlayerPrefs.GetInt("level27score");
		level28score=PlayerPrefs.GetInt("level28score");
		level29score=PlayerPrefs.GetInt("level29score");
		level30score=PlayerPrefs.GetInt("level30score");
		level31score=PlayerPrefs.GetInt("level31score");
		level32score=PlayerPrefs.GetInt("level32score");
		level33score=PlayerPrefs.GetInt("level33score");
		level34score=PlayerPrefs.GetInt("level34score");
		level35score=PlayerPrefs.GetInt("level35score");
		level36score=PlayerPrefs.GetInt("level36score");
		level37score=PlayerPrefs.GetInt("level37score");
		level38score=PlayerPrefs.GetInt("level38score");
		level39score=PlayerPrefs.GetInt("level39score");
		level40score=PlayerPrefs.GetInt("level40score");
		level41score=PlayerPrefs.GetInt("level41score");
		level42score=PlayerPrefs.GetInt("level42score");
		level43score=PlayerPrefs.GetInt("level43score");
		level44score=PlayerPrefs.GetInt("level44score");
		level45score=PlayerPrefs.GetInt("level45score");
		level46score=PlayerPrefs.GetInt("level46score");
		level47score=PlayerPrefs.GetInt("level47score");
		level48score=PlayerPrefs.GetInt("level48score");
		level49score=PlayerPrefs.GetInt("level49score");
		// The reads happen once, so a score saved after Start is not counted until the component
		// starts again, although sc itself is re-read on every step.
		level50score=PlayerPrefs.GetInt("level50score");

		// Star rule for each tallied level: a score of 5 to 9 gives 1 star, 10 to 14 gives 2, and
		// 15 or more gives 3, while anything below 5 gives none. The ranges do not overlap, so at
		// most one branch adds for each level. For example, scores of 12, 15 and 4 on levels 1 to
		// 3 add 2, 3 and 0, leaving sc at 5.
		if (level1score >= 5 && level1score <= 9) {
			// Writing sc after each increment keeps the stored value equal to mystarcounter, so by
			// the end of Start it holds the full total.
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		// Scores are ints, so the <= 9 above and the >= 10 here leave no gap: a score of 9 gives 1
		// star and 10 gives 2.
		if (level1score >= 10 && level1score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		// There is no upper bound, so a score of 40 still gives exactly 3 stars.
		if (level1score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}
		
		// Every level block repeats the same rule, so changing a threshold means editing each
		// block the same way.
		if (level2score >= 5 && level2score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level2score >= 10 && level2score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level2score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}
		
		if (level3score >= 5 && level3score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level3score >= 10 && level3score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level3score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}
		
		if (level4score >= 5 && level4score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level4score >= 10 && level4score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level4score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level5score >= 5 && level5score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level5score >= 10 && level5score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level5score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level6score >= 5 && level6score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level6score >= 10 && level6score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level6score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level7score >= 5 && level7score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level7score >= 10 && level7score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level7score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level8score >= 5 && level8score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level8score >= 10 && level8score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level8score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level9score >= 5 && level9score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level9score >= 10 && level9score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level9score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level10score >= 5 && level10score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level10score >= 10 && level10score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level10score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);} 

		if (level11score >= 5 && level11score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level11score >= 10 && level11score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level11score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}
 
		// Level 12 has no block, so its score never adds stars; the tally continues at level 13.
		if (level13score >= 5 && level13score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level13score >= 10 && level13score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level13score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level14score >= 5 && level14score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level14score >= 10 && level14score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level14score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level15score >= 5 && level15score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level15score >= 10 && level15score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level15score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level16score >= 5 && level16score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level16score >= 10 && level16score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level16score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level17score >= 5 && level17score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level17score >= 10 && level17score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level17score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level18score >= 5 && level18score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }

		if (level18score >= 10 && level18score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level18score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level19score >= 5 && level19score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level19score >= 10 && level19score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level19score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level20score >= 5 && level20score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level20score >= 10 && level20score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level20score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level21score >= 5 && level21score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level21score >= 10 && level21score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level21score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level22score >= 5 && level22score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level22score >= 10 && level22score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level22score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level23score >= 5 && level23score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level23score >= 10 && level23score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level23score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		// Level 24 is likewise left out of the tally, and its score serves only as the gate for
		// w3.
		if (level25score >= 5 && level25score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level25score >= 10 && level25score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level25score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level26score >= 5 && level26score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level26score >= 10 && level26score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level26score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level27score >= 5 && level27score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level27score >= 10 && level27score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level27score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level28score >= 5 && level28score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level28score >= 10 && level28score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level28score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level29score >= 5 && level29score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level29score >= 10 && level29score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level29score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level30score >= 5 && level30score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level30score >= 10 && level30score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level30score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level31score >= 5 && level31score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level31score >= 10 && level31score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level31score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level32score >= 5 && level32score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level32score >= 10 && level32score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level32score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level33score >= 5 && level33score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level33score >= 10 && level33score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level33score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level34score >= 5 && level34score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level34score >= 10 && level34score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level34score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level35score >= 5 && level35score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level35score >= 10 && level35score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level35score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		// Level 36 is left out of the tally and serves only as the gate for w4.
		if (level37score >= 5 && level37score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level37score >= 10 && level37score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level37score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level38score >= 5 && level38score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level38score >= 10 && level38score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level38score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level39score >= 5 && level39score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level39score >= 10 && level39score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level39score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level40score >= 5 && level40score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level40score >= 10 && level40score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level40score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level41score >= 5 && level41score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level41score >= 10 && level41score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level41score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level42score >= 5 && level42score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level42score >= 10 && level42score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level42score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level43score >= 5 && level43score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level43score >= 10 && level43score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level43score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level44score >= 5 && level44score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level44score >= 10 && level44score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level44score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level45score >= 5 && level45score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level45score >= 10 && level45score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level45score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level46score >= 5 && level46score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level46score >= 10 && level46score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level46score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		if (level47score >= 5 && level47score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level47score >= 10 && level47score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level47score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		// Level 48 is left out of the tally and serves only as the gate for w5.
		if (level49score >= 5 && level49score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level49score >= 10 && level49score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level49score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}

		// With 46 levels tallied at up to 3 stars each, the largest possible total is 138, which
		// is above the highest threshold of 110.
		if (level50score >= 5 && level50score <= 9) {
			++mystarcounter;PlayerPrefs.SetInt("sc", mystarcounter); }
		if (level50score >= 10 && level50score < 15) {
			mystarcounter+=2;PlayerPrefs.SetInt("sc", mystarcounter);}
		if (level50score >= 15) {
			mystarcounter+=3;PlayerPrefs.SetInt("sc", mystarcounter);}
								
	}

	/// <summary>
	/// Runs on every physics step and re-reads both preferences, so any later change to the stored
	/// sc or unlimited values shows on the next step without a restart.
	/// </summary>
	void FixedUpdate () {
		// A missing unlimited key reads as 0, which leaves the star gates alone in deciding what
		// is hidden.
		unlimited = PlayerPrefs.GetInt ("unlimited");
		// Replaces the in-memory total with the stored one. Right after Start the two are equal,
		// and they differ only if the stored sc changes later.
		mystarcounter=PlayerPrefs.GetInt("sc");

		// Adding string.Empty turns the int into its decimal text, so 27 becomes "27".
		starcounter.text = mystarcounter + string.Empty;
		// Each gate needs both the star threshold and a score of at least 5, the one-star score,
		// on its gate level. For example, 9 levels at 3 stars give 27, which hides w2 only if
		// level 12 also has 5 or more; with level 12 at 3 and 30 stars, w2 stays shown.
		if (mystarcounter >= 27 && level12score>=5) {
						// Deactivation is one-way, because nothing after Start reactivates w2 to
						// w5. A later drop in sc therefore leaves an already hidden object hidden.
						w2.SetActive (false);
				}
		// Second gate: 54 stars plus a score of 5 or more on level 24.
		if (mystarcounter >= 54 && level24score>=5) {
			w3.SetActive (false);
		}
		// Third gate: 83 stars plus a score of 5 or more on level 36.
		if (mystarcounter >= 83 && level36score>=5) {
			w4.SetActive (false);
		}
		// Fourth gate: 110 stars plus a score of 5 or more on level 48. Start never activates w5,
		// so this gate can only hide it.
		if (mystarcounter >= 110 && level48score>=5) {
			w5.SetActive (false);
		}
		// An unlimited value of 1 hides w2, w3 and w4 on every step regardless of stars. w5 is not
		// in this group and still depends on its own gate.
		if (unlimited == 1) {
			w2.SetActive (false);
			w3.SetActive (false);
			w4.SetActive (false);
		}
	
	}
}
