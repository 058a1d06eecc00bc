/*
 * Lets the player drag objekat_koji_se_pomera along local y between -granica_ and granica_,
 * telling a tap on a child of parent_od_dugmica apart from a drag. After release the object glides
 * and snaps to a grid with 0.8 spacing. Update is a state machine: bool_prst_dole while held,
 * bool_prst_gore while the released object settles, and neither at rest. A press records the start
 * positions, a drag moves a target that the object follows by Lerp, and a release derives
 * brzina_kretanja and krajnja_pozicija_objekta_koji_se_pomera. The settling frames snap that
 * destination once and then lock it in.
 */
using UnityEngine;

public class SliderClicker1 : MonoBehaviour {

	public Transform objekat_koji_se_pomera;
	public Transform parent_od_dugmica;
	public Transform pozadina_za_kliktanje;

	bool pustena_animacija_dugmeta = false;
	Transform transform_koji_se_animira;

	bool prosao_kroz_petlju;

	/// <summary>
	/// korak is the snap spacing; levo_kraj and desno_kraj are the y limits, set from granica_ in
	/// Setuj_Vrednosti.
	/// </summary>
	float korak;
	float levo_kraj;
	float desno_kraj;
	/// <summary>
	/// When |brzina_kretanja| falls below this value during settling, the destination is snapped to
	/// the grid.
	/// </summary>
	float granicna_brzina = 2.0f;

	float razlika_po_x;
	float razlika_po_y;
	float brzina_kretanja;

	bool bool_prst_gore;
	public static bool bool_prst_dole = false;

	/// <summary>
	/// Direction of the last release, used to pick a snap direction when the speed is exactly zero:
	/// false after a positive speed, true after a negative one.
	/// </summary>
	bool prethodno_isao_na_desno = true;

	bool potencijalni_klik;
	/// <summary>
	/// Largest mouse movement in world units on either axis before a press stops counting as a
	/// click.
	/// </summary>
	float granica_za_klik = 0.3f;

	Vector3 pocetna_pozicija_misa;
	Vector3 trenutna_pozicija_misa;

	Vector3 pocetna_pozicija_objekta_koji_se_pomera;
	Vector3 trenutna_pozicija_objekta_koji_se_pomera;
	Vector3 krajnja_pozicija_objekta_koji_se_pomera;

	Vector3 temp_pozicija_misa;

	public float granica_;
	Vector3 granica_pozicije;


	private void Prst_Dole_Na_Dugme(int indeks)
	{
		
		
	}
	
	private void Prst_Gore_Dugme()
	{
		
		
	}

	public void Dugme_Selektovano(int indeks)
	{


	}

	public void Deselektuj_Sve_Dugmice()
	{
	

	
	}
	
	private void Klik_na_dole_na_dugme(Transform dugme)
	{
		transform_koji_se_animira = dugme;
	}
	
	private void Kliknuto_Dugme(int indeks_dugmeta)
	{
	

	}

	private void Kliknuto_OK()
	{
	
	}

	private void Kliknuto_Back()
	{
	  
	}

	void OnEnable () {
		
		// Each enable puts the object back at levo_kraj and syncs the three stored positions to
		// it.
		Setuj_Vrednosti(30);
	}

	private void Setuj_Vrednosti(int broj_elemenata){

		korak = 0.8f;//12/15;

		levo_kraj = -granica_;
		desno_kraj = granica_;

		objekat_koji_se_pomera.localPosition = new Vector3(objekat_koji_se_pomera.localPosition.x, levo_kraj, objekat_koji_se_pomera.localPosition.z);
		
		trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
		pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
		krajnja_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			if (Physics.Raycast(ray, out hit))
			{

				//Dugmici levo desno
				for (int i=0;i<parent_od_dugmica.childCount+1;i++)
				{
					if (i < parent_od_dugmica.childCount){
						if (hit.transform == parent_od_dugmica.GetChild(i))
						{
							// A press while the object is still settling does not set
							// potencijalni_klik, so it keeps whatever value it last had.
							if(!bool_prst_gore)
							{
								potencijalni_klik = true;
								Prst_Dole_Na_Dugme(i);
							}


							bool_prst_dole = true;
							bool_prst_gore = false;

							// These are the baselines: later frames move the object by the mouse
							// offset from this point.
							pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
							trenutna_pozicija_misa = pocetna_pozicija_misa;

							trenutna_pozicija_objekta_koji_se_pomera = new Vector3( objekat_koji_se_pomera.localPosition.x , objekat_koji_se_pomera.localPosition.y , objekat_koji_se_pomera.localPosition.z );
							pocetna_pozicija_objekta_koji_se_pomera = new Vector3( objekat_koji_se_pomera.localPosition.x , objekat_koji_se_pomera.localPosition.y , objekat_koji_se_pomera.localPosition.z );

							razlika_po_x = 0;
							razlika_po_y = 0;



						} 
					}
					else if (hit.transform == pozadina_za_kliktanje){

						if(!bool_prst_gore)
						{
							potencijalni_klik = true;
						}
						
						
						bool_prst_dole = true;
						bool_prst_gore = false;
						
						pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
						trenutna_pozicija_misa = pocetna_pozicija_misa;
						
						trenutna_pozicija_objekta_koji_se_pomera = new Vector3( objekat_koji_se_pomera.localPosition.x , objekat_koji_se_pomera.localPosition.y , objekat_koji_se_pomera.localPosition.z );
						pocetna_pozicija_objekta_koji_se_pomera = new Vector3( objekat_koji_se_pomera.localPosition.x , objekat_koji_se_pomera.localPosition.y , objekat_koji_se_pomera.localPosition.z );
						
						razlika_po_x = 0;
						razlika_po_y = 0;

					}
				} 
			} 

		}
		else if(Input.GetMouseButtonUp(0))
		{
			Prst_Gore_Dugme();
			
			
			// Rewinding to time 0 before Play restarts Bounce3 from its first frame, even if it is
			// still running.
			if (pustena_animacija_dugmeta){
				
				transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
				transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
				
				
				pustena_animacija_dugmeta = false;
			}
			
			
			// Still a click: switch to settling and dispatch the button under the release point;
			// brzina_kretanja and the destination keep their earlier values.
			if(bool_prst_dole && potencijalni_klik)
			{
				bool_prst_dole = false;
				bool_prst_gore = true;
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast(ray, out hit))
				{
					
					//Dugmici levo desno
					for (int i=0;i<parent_od_dugmica.childCount;i++)
					{
						if (i < parent_od_dugmica.childCount){
							if (hit.transform == parent_od_dugmica.GetChild(i))
							{
								Kliknuto_Dugme(i);
								
							} 
						} 
					}
					
				} 
			}
			else if (bool_prst_dole)
			{
				prosao_kroz_petlju = false;

				// The drag target leads the object because of the 20% Lerp, so the remaining gap
				// per frame gives the fling speed: target 1.0, object 0.8 and deltaTime 0.02 give
				// 0.05 * 0.2 / 0.02 = 0.5.
				brzina_kretanja = 0.05f * (trenutna_pozicija_objekta_koji_se_pomera.y - objekat_koji_se_pomera.localPosition.y) / Time.deltaTime;

				bool_prst_dole = false;
				bool_prst_gore = true;

				// Released past a limit: aim at that limit with a small speed pointing back
				// inside.
				if (objekat_koji_se_pomera.localPosition.y < levo_kraj){
					krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
					brzina_kretanja = 0.1f;
				}
				else if (objekat_koji_se_pomera.localPosition.y > desno_kraj){
					krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
					brzina_kretanja = -0.1f;			
				}						
				else {
					// Inside the limits the speed is added directly as a y distance, so a speed of
					// 0.5 puts the destination 0.5 units further on.
					krajnja_pozicija_objekta_koji_se_pomera.y = objekat_koji_se_pomera.localPosition.y + brzina_kretanja;
				}

				// A speed of zero leaves the previous direction unchanged.
				if (brzina_kretanja > 0){
					prethodno_isao_na_desno = false;						
				}
				else if (brzina_kretanja < 0){
					prethodno_isao_na_desno = true;
				}
				
			}

			
			
		}
		else if (bool_prst_dole)
		{		
			trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			razlika_po_x = trenutna_pozicija_misa.x - pocetna_pozicija_misa.x;
			razlika_po_y = trenutna_pozicija_misa.y - pocetna_pozicija_misa.y;
			
			if (potencijalni_klik){
				// Once the mouse moves past 0.3 units on either axis, the press is a drag for the
				// rest of this hold.
				if (razlika_po_x > granica_za_klik || razlika_po_x < -granica_za_klik || razlika_po_y > granica_za_klik || razlika_po_y < -granica_za_klik){
					potencijalni_klik = false;
					Prst_Gore_Dugme();
				}
			}
			if(!potencijalni_klik)
			{
				// Only the y offset moves the object; x counts only toward the click threshold.
				trenutna_pozicija_objekta_koji_se_pomera.y = razlika_po_y + pocetna_pozicija_objekta_koji_se_pomera.y;


				// Overscroll is capped: a target more than 1.25 beyond an end is pulled to 1.0
				// beyond it, so with levo_kraj -4 a target of -5.3 becomes -5.0.
				if (trenutna_pozicija_objekta_koji_se_pomera.y < levo_kraj - 1.25f){
					trenutna_pozicija_objekta_koji_se_pomera.y = levo_kraj - 1.0f;
				}
				if (trenutna_pozicija_objekta_koji_se_pomera.y > desno_kraj + 1.25f){
					trenutna_pozicija_objekta_koji_se_pomera.y = desno_kraj + 1.0f;
				}

				// Moving 20% of the gap each frame smooths the drag and creates the lag that the
				// release turns into a speed.
				objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, trenutna_pozicija_objekta_koji_se_pomera, 0.2f);

			}

			
		}
		else if (bool_prst_gore)
		{
			// Each frame keeps 90% of the speed, so a speed of 1.5 drops below 0.15 after 22
			// frames.
			brzina_kretanja = Mathf.Lerp (brzina_kretanja, 0 , 0.1f);
			
			objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, krajnja_pozicija_objekta_koji_se_pomera, 0.17f);
			
			// The snap runs at most once per release (prosao_kroz_petlju), and only when the speed
			// is under 2 and the destination lies strictly inside the limits.
			if(Mathf.Abs(brzina_kretanja) < granicna_brzina && !prosao_kroz_petlju && krajnja_pozicija_objekta_koji_se_pomera.y > levo_kraj && krajnja_pozicija_objekta_koji_se_pomera.y < desno_kraj)
			{

				if (Mathf.Abs (brzina_kretanja) > 0.2f){
					int p = 0;
					
					if(brzina_kretanja > 0)
					{
						// Rounds the destination up to a grid point counted from levo_kraj:
						// levo_kraj -4, step 0.8 and destination -2.5 give p = 2 and -2.4.
						while(krajnja_pozicija_objekta_koji_se_pomera.y > (levo_kraj + p*korak))	{p++;}
						krajnja_pozicija_objekta_koji_se_pomera.y = (p)*korak + levo_kraj;
						
						prosao_kroz_petlju = true;
					}
					else if(brzina_kretanja < 0)
					{
						// Rounds down to a grid point counted from desno_kraj: desno_kraj 4 and
						// destination 2.5 give p = 2 and 2.4.
						while(krajnja_pozicija_objekta_koji_se_pomera.y < (desno_kraj - p*korak))	{p++;}
						krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj - (p)*korak;
						
						prosao_kroz_petlju = true;
					}
				}
				else {
					int p = 0;
					
					// Too slow for the speed to set the direction: a positive speed, or zero after
					// a positive move, snaps upward, and the speed is raised to 1.5 so the stop
					// branch waits for it to decay.
					if(brzina_kretanja > 0 || (brzina_kretanja == 0 && !prethodno_isao_na_desno))
					{
						brzina_kretanja = 1.5f;

						while(krajnja_pozicija_objekta_koji_se_pomera.y > (levo_kraj + p*korak))	{p++;}
						krajnja_pozicija_objekta_koji_se_pomera.y = (p)*korak + levo_kraj;
						
						prosao_kroz_petlju = true;
					}
					else if(brzina_kretanja < 0 || (brzina_kretanja == 0 && prethodno_isao_na_desno))
					{
						brzina_kretanja = -1.5f;
						
						while(krajnja_pozicija_objekta_koji_se_pomera.y < (desno_kraj - p*korak))	{p++;}
						krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj - (p)*korak;
						
						prosao_kroz_petlju = true;
					}
				}
			}
			else if(Mathf.Abs(brzina_kretanja) < 0.15f)
			{
				// An object still more than 0.001 outside a limit is aimed back at that limit and
				// keeps settling instead of stopping.
				if (objekat_koji_se_pomera.localPosition.y < levo_kraj - 0.001f){
					krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
				}
				else if (objekat_koji_se_pomera.localPosition.y > desno_kraj + 0.001f){
					krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
				}
				else {
					
					// Motion ends when speed drops under 0.15 inside the limits; the object is
					// placed exactly on the target, kept within the limits.
					brzina_kretanja = 0;
					bool_prst_gore = false;
					krajnja_pozicija_objekta_koji_se_pomera.y = Mathf.Clamp(krajnja_pozicija_objekta_koji_se_pomera.y, levo_kraj, desno_kraj);
					
					if(objekat_koji_se_pomera.localPosition != krajnja_pozicija_objekta_koji_se_pomera)
					{
						objekat_koji_se_pomera.localPosition = krajnja_pozicija_objekta_koji_se_pomera;
					}
				}
			}
			
			
			// Hard limit while settling: an object more than 2 units past an end is placed exactly
			// 2 past it and aimed back at that end.
			if(objekat_koji_se_pomera.localPosition.y > desno_kraj + 2.0f)
			{
				trenutna_pozicija_objekta_koji_se_pomera.y = desno_kraj + 2.0f;
				objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
				krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
			}
			else if (objekat_koji_se_pomera.localPosition.y < levo_kraj - 2.0f)
			{
				trenutna_pozicija_objekta_koji_se_pomera.y = levo_kraj - 2.0f;
				objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
				krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
			}
		}	
	}
}
