/*
 * The player's first-person controller. Update turns it by the "Mouse X" axis and moves it by
 * "Horizontal" and "Vertical" in scaled time. Fire1 fires one round along its forward: a zombie
 * that carries statusN is counted in countersN and flagged in isdieN, and its statusN kills it on
 * the third hit; a shooting-range target gets Hit with the weapon's power. The last round of the
 * magazine sets reloadanim, which anims and soundss play and clear, and the magazine refills.
 * Start sets every countersN back to 0, so a level's zombies take three hits again after a restart.
 */
using UnityEngine;

public class MSPFps : MonoBehaviour
{
	public static bool isfire;
	public static bool reloadanim;
	public static bool isdie2, isdie3, isdie4, isdie5, isdie6, isdie7, isdie8;
	public static bool isdie10, isdie11, isdie12, isdie13, isdie14, isdie15, isdie16;
	public static bool isdie17, isdie18, isdie19, isdie20, isdie21, isdie22, isdie23;
	public static bool isdie24, isdie25, isdie26, isdie27, isdie28, isdie29, isdie30;
	public static int counters2, counters3, counters4, counters5, counters6, counters7, counters8;
	public static int counters10, counters11, counters12, counters13, counters14, counters15, counters16;
	public static int counters17, counters18, counters19, counters20, counters21, counters22, counters23;
	public static int counters24, counters25, counters26, counters27, counters28, counters29, counters30;
	public float turnSpeed = 90.0f;
	public float moveSpeed = 5.0f;
	public float range = 100.0f;
	public int power = 1;
	public int magazine = 30;
	public int bullets = 30;

	void Start ()
	{
		counters2 = counters3 = counters4 = counters5 = counters6 = counters7 = counters8 = 0;
		counters10 = counters11 = counters12 = counters13 = counters14 = counters15 = counters16 = 0;
		counters17 = counters18 = counters19 = counters20 = counters21 = counters22 = counters23 = 0;
		counters24 = counters25 = counters26 = counters27 = counters28 = counters29 = counters30 = 0;
	}

	void Update ()
	{
		transform.Rotate (Vector3.up * Input.GetAxis ("Mouse X") * turnSpeed * Time.deltaTime);
		transform.Translate (new Vector3 (Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical")) * moveSpeed * Time.deltaTime);
		if (Input.GetButtonDown ("Fire1")) {
			Fire ();
		}
	}

	void Fire ()
	{
		isfire = true;
		RaycastHit hit;
		if (Physics.Raycast (transform.position, transform.forward, out hit, range)) {
			GameObject target = hit.collider.gameObject;
			if (target.GetComponent<status2> () != null) { counters2++; isdie2 = true; }
			if (target.GetComponent<status3> () != null) { counters3++; isdie3 = true; }
			if (target.GetComponent<status4> () != null) { counters4++; isdie4 = true; }
			if (target.GetComponent<status5> () != null) { counters5++; isdie5 = true; }
			if (target.GetComponent<status6> () != null) { counters6++; isdie6 = true; }
			if (target.GetComponent<status7> () != null) { counters7++; isdie7 = true; }
			if (target.GetComponent<status8> () != null) { counters8++; isdie8 = true; }
			if (target.GetComponent<status10> () != null) { counters10++; isdie10 = true; }
			if (target.GetComponent<status11> () != null) { counters11++; isdie11 = true; }
			if (target.GetComponent<status12> () != null) { counters12++; isdie12 = true; }
			if (target.GetComponent<status13> () != null) { counters13++; isdie13 = true; }
			if (target.GetComponent<status14> () != null) { counters14++; isdie14 = true; }
			if (target.GetComponent<status15> () != null) { counters15++; isdie15 = true; }
			if (target.GetComponent<status16> () != null) { counters16++; isdie16 = true; }
			if (target.GetComponent<status17> () != null) { counters17++; isdie17 = true; }
			if (target.GetComponent<status18> () != null) { counters18++; isdie18 = true; }
			if (target.GetComponent<status19> () != null) { counters19++; isdie19 = true; }
			if (target.GetComponent<status20> () != null) { counters20++; isdie20 = true; }
			if (target.GetComponent<status21> () != null) { counters21++; isdie21 = true; }
			if (target.GetComponent<status22> () != null) { counters22++; isdie22 = true; }
			if (target.GetComponent<status23> () != null) { counters23++; isdie23 = true; }
			if (target.GetComponent<status24> () != null) { counters24++; isdie24 = true; }
			if (target.GetComponent<status25> () != null) { counters25++; isdie25 = true; }
			if (target.GetComponent<status26> () != null) { counters26++; isdie26 = true; }
			if (target.GetComponent<status27> () != null) { counters27++; isdie27 = true; }
			if (target.GetComponent<status28> () != null) { counters28++; isdie28 = true; }
			if (target.GetComponent<status29> () != null) { counters29++; isdie29 = true; }
			if (target.GetComponent<status30> () != null) { counters30++; isdie30 = true; }
			if (target.GetComponent<TargetMSP> () != null) {
				target.GetComponent<TargetMSP> ().Hit (power);
			}
		}
		bullets--;
		if (bullets <= 0) {
			reloadanim = true;
			bullets = magazine;
		}
	}
}
