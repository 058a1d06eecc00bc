/*
 * Turns press-and-drag input into vertical scrolling of objekat_koji_se_pomera, with a fling after
 * release and a snap to evenly spaced stops. Update runs one phase per frame, chosen by the mouse
 * events and the bool_prst_dole and bool_prst_gore flags. A press on a child of parent_od_dugmica
 * or on pozadina_za_kliktanje records the start positions. While the button is held, pointer
 * movement past granica_za_klik turns a possible tap into a drag that the object follows. Release
 * either reports a tap on a child through Kliknuto_Dugme or computes a fling target, and the
 * object then eases to that target until it rests. OnEnable calls Setuj_Vrednosti, which sets the
 * ends and the step that every phase reads, so granica_ must be set before the object is enabled.
 */
using UnityEngine;

public class SliderClicker2 : MonoBehaviour
{

    public Transform objekat_koji_se_pomera;
    public Transform parent_od_dugmica;
    public Transform pozadina_za_kliktanje;

    private bool pustena_animacija_dugmeta = false;
    private Transform transform_koji_se_animira;

    private bool prosao_kroz_petlju = false;
    /// <summary>
    /// Speed magnitude below which the settle phase snaps the target to a stop; a release speed of
    /// 3 decays 10% per frame (3, 2.7, 2.43, 2.19, 1.97), so it glides four frames before the snap.
    /// </summary>
    private float granicna_brzina = 2f;
    /// <summary>
    /// Direction of the last non-zero release speed: true when it was negative, false when
    /// positive; read only when the speed is exactly zero and a snap side must be chosen.
    /// </summary>
    private bool prethodno_isao_na_desno = true;

    /// <summary>
    /// Static, so it is shared by every instance; true from an accepted press until the release
    /// that ends it.
    /// </summary>
    public static bool bool_prst_dole = false;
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

    void OnEnable()
    {
        // Runs on each enable, so the object jumps back to levo_kraj every time it becomes active.
        Setuj_Vrednosti(30);
    }

    private void Setuj_Vrednosti(int broj_elemenata)
    {

        // The ends are symmetric around zero: with granica_ = 2 the range is -2 to 2, and with
        // korak 0.8 the stops counted from levo_kraj are -2, -1.2, -0.4, 0.4, 1.2 and 2.
        korak = 0.8f;
        levo_kraj = -granica_;
        desno_kraj = granica_;

        // Moves only y to the lower end and keeps x and z; the three stored positions below all
        // start equal to that point, so no phase begins with an old target.
        objekat_koji_se_pomera.localPosition = new Vector3(objekat_koji_se_pomera.localPosition.x, levo_kraj, objekat_koji_se_pomera.localPosition.z);

        trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
        pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
        krajnja_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
    }
    private float korak;
    private float levo_kraj;
    private float desno_kraj;
    private float razlika_po_x;
    private float razlika_po_y;

    private float brzina_kretanja;

    private bool bool_prst_gore = false;
    private bool potencijalni_klik = false;

    private Vector3 pocetna_pozicija_misa, trenutna_pozicija_misa;
    /// <summary>
    /// pocetna_* is the object position at press, trenutna_* the drag target it eases toward while
    /// held, and krajnja_* the target after release; the phases change only y, and x and z stay as
    /// they were captured.
    /// </summary>
    private Vector3 pocetna_pozicija_objekta_koji_se_pomera, trenutna_pozicija_objekta_koji_se_pomera, krajnja_pozicija_objekta_koji_se_pomera,temp_pozicija_misa;
    private Vector3 granica_pozicije;
    public float granica_;
    /// <summary>
    /// World-space distance on either axis that the pointer may move from the press point before
    /// the press stops counting as a tap.
    /// </summary>
    private float granica_za_klik = 0.3f;
    private void Update()
    {
        //-------------------------- PRVI KLIK NA EKRANU -----------------------------
        if (Input.GetMouseButtonDown(0))
        {
            Ray raycast = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(raycast, out hit))
            {
                // Runs one index past the last child: indices below childCount test the buttons,
                // and the extra index tests the background, so a press on the background also
                // starts a drag but calls no button handler.
                for (int i = 0; i < parent_od_dugmica.childCount + 1; i++)
                {
                    if (i < parent_od_dugmica.childCount)
                    {
                        if (hit.transform == parent_od_dugmica.GetChild(i))
                        {
                            Debug.Log("KLIK NA NEKO DETE");
                            // While bool_prst_gore is true the earlier motion is still settling; a
                            // press then leaves potencijalni_klik as it was and skips
                            // Prst_Dole_Na_Dugme.
                            if (!bool_prst_gore)
                            {
                                potencijalni_klik = true;
                                Prst_Dole_Na_Dugme(i);
                            }
                            bool_prst_dole = true;
                            // Clearing bool_prst_gore stops the settle phase, so grabbing the
                            // object halts any glide where it is.
                            bool_prst_gore = false;

                            // Pointer and object positions are sampled in the same frame; the drag
                            // later adds the pointer's world-space y offset directly to this local
                            // y.
                            pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                            trenutna_pozicija_misa = pocetna_pozicija_misa;
                            trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
                            pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
                            razlika_po_x = 0;
                            razlika_po_y = 0;
                        }
                    }
                    else if (hit.transform == pozadina_za_kliktanje)
                    {
                        if (!bool_prst_gore)
                        {
                            potencijalni_klik = true;
                        }
                        bool_prst_dole = true;
                        bool_prst_gore = false;

                        pocetna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        trenutna_pozicija_misa = pocetna_pozicija_misa;
                        trenutna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
                        pocetna_pozicija_objekta_koji_se_pomera = new Vector3(objekat_koji_se_pomera.localPosition.x, objekat_koji_se_pomera.localPosition.y, objekat_koji_se_pomera.localPosition.z);
                        razlika_po_x = 0;
                        razlika_po_y = 0;
                    }
                }

            }
        }
        //-------------------------- PRIVDIZIVANJE PO Y KOORDINATI -----------------------------
        else if (Input.GetMouseButtonUp(0))
        {
            Prst_Gore_Dugme();
            if (pustena_animacija_dugmeta)
            {
                transform_koji_se_animira.GetComponent<Animation>()["Bounce3"].time = 0;
                transform_koji_se_animira.GetComponent<Animation>().Play("Bounce3");
                pustena_animacija_dugmeta = false;
            }
            // A release that still counts as a tap raycasts again and reports the child under the
            // pointer at release, if any; a tap on the background reports nothing. Setting
            // bool_prst_gore still starts the settle phase, toward whatever krajnja target is
            // stored.
            if (bool_prst_dole && potencijalni_klik)
            {
                bool_prst_dole = false;
                bool_prst_gore = true;
                Ray raycast = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(raycast, out hit))
                {
                    for (int i = 0; i < parent_od_dugmica.childCount; i++)
                    {
                        if (i < parent_od_dugmica.childCount)
                        {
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
                // Allows exactly one snap in the settle phase that follows.
                prosao_kroz_petlju = false;
                // Fling speed comes from how far the object lags its drag target, which grows with
                // drag speed because the object closes only 20% of the gap per frame. With target
                // y 1.0, object at 0.8 and deltaTime 0.02, the speed is 0.05 * 0.2 / 0.02 = 0.5,
                // and the glide target becomes 0.5 above the current position.
                brzina_kretanja = 0.05f * (trenutna_pozicija_objekta_koji_se_pomera.y - objekat_koji_se_pomera.localPosition.y) / Time.deltaTime;

                bool_prst_dole = false;
                bool_prst_gore = true;

                // Released past an end: the target becomes that end and the speed a small value
                // pointing back inside. Because 0.1 is under 0.15 and the target is not strictly
                // inside the range, the settle phase goes straight to its return-to-end branch.
                if (objekat_koji_se_pomera.localPosition.y < levo_kraj)
                {
                    krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
                    brzina_kretanja = 0.1f;
                }
                else if (objekat_koji_se_pomera.localPosition.y > desno_kraj)
                {
                    krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
                    brzina_kretanja = -0.1f;
                }
                else
                {
                    krajnja_pozicija_objekta_koji_se_pomera.y = (objekat_koji_se_pomera.localPosition.y + (brzina_kretanja));
                }
                // Records the direction for a later zero-speed snap; a speed of exactly zero
                // leaves the previous value.
                if (brzina_kretanja > 0)
                {
                    prethodno_isao_na_desno = false;
                }
                else if (brzina_kretanja < 0)
                {
                    prethodno_isao_na_desno = true;
                }
            }
        }
        //-------------------------- POMERANJE PO Y KOORDINATI -----------------------------
        else if (bool_prst_dole)
        {
            trenutna_pozicija_misa = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Offsets are measured from the press point, not from the previous frame, so moving
            // the pointer back to its start brings the target back to where the object was
            // grabbed.
            razlika_po_x = trenutna_pozicija_misa.x - pocetna_pozicija_misa.x;
            razlika_po_y = trenutna_pozicija_misa.y - pocetna_pozicija_misa.y;

            //-------- provera da li je potencijalni klik ili ne -----------
            if (potencijalni_klik)
            {
                // Leaving a square of half-width granica_za_klik ends the tap; for example, moving
                // 0.35 in x alone is enough. Once false, potencijalni_klik stays false until a new
                // press sets it.
                if (razlika_po_x > granica_za_klik || razlika_po_x < -granica_za_klik || razlika_po_y > granica_za_klik || razlika_po_y < -granica_za_klik)
                {
                    potencijalni_klik = false;
                    Prst_Gore_Dugme();
                }
            }
            //--------------------------------------------------------------

            if (!potencijalni_klik)
            {
                trenutna_pozicija_objekta_koji_se_pomera.y = razlika_po_y + pocetna_pozicija_objekta_koji_se_pomera.y;
                // The target may overshoot an end by up to 1.25 and is otherwise pulled back to 1
                // past the end: with levo_kraj -2, a target of -3.3 becomes -3, while -3.2 is
                // kept.
                if (trenutna_pozicija_objekta_koji_se_pomera.y < levo_kraj - 1.25f)
                {
                    trenutna_pozicija_objekta_koji_se_pomera.y = levo_kraj - 1f;
                }
                if (trenutna_pozicija_objekta_koji_se_pomera.y > desno_kraj + 1.25f)
                {
                    trenutna_pozicija_objekta_koji_se_pomera.y = desno_kraj + 1f;
                }
                // Closes 20% of the remaining gap each frame instead of jumping, which smooths the
                // drag and creates the lag that the release uses to estimate speed.
                objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, trenutna_pozicija_objekta_koji_se_pomera, 0.2f);
            }
        }
        //-------------------------- SMIRIVANJE INERCIJE -----------------------------
        else if (bool_prst_gore)
        {
            // Each frame, speed loses 10% of its value and the object closes 17% of its distance
            // to krajnja; both steps are per frame, so the motion depends on frame rate.
            brzina_kretanja = Mathf.Lerp(brzina_kretanja, 0, 0.1f);
            objekat_koji_se_pomera.localPosition = Vector3.Lerp(objekat_koji_se_pomera.localPosition, krajnja_pozicija_objekta_koji_se_pomera, 0.17f);
            // Snaps at most once per release (prosao_kroz_petlju), only after the speed drops
            // below granicna_brzina, and only if the glide target is strictly inside the ends; a
            // target on or past an end is left to the branch below.
            if (Mathf.Abs(brzina_kretanja) < granicna_brzina && !prosao_kroz_petlju && krajnja_pozicija_objekta_koji_se_pomera.y > levo_kraj && krajnja_pozicija_objekta_koji_se_pomera.y < desno_kraj)
            {
                if (Mathf.Abs(brzina_kretanja) > 0.2f)
                {
                    int temp = 0;
                    if (brzina_kretanja > 0)
                    {
                        // Counts stops upward from levo_kraj until one is at or above the target.
                        // With levo_kraj -2, korak 0.8 and target -0.5, the values -2, -1.2 and
                        // -0.4 are tested, the loop ends at temp 2, and the target becomes -0.4.
                        for (; krajnja_pozicija_objekta_koji_se_pomera.y > (levo_kraj + temp * korak); temp++) ;
                        krajnja_pozicija_objekta_koji_se_pomera.y = temp * korak + levo_kraj;
                        prosao_kroz_petlju = true;
                    }
                    else if (brzina_kretanja < 0)
                    {
                        // Mirror of the loop above, counting down from desno_kraj to the first
                        // stop at or below the target: with desno_kraj 2, korak 0.8 and target
                        // -0.5, it ends at temp 4 and gives -1.2.
                        for (; krajnja_pozicija_objekta_koji_se_pomera.y < (desno_kraj - temp * korak); temp++) ;
                        krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj - temp * korak;
                        prosao_kroz_petlju = true;
                    }
                }
                else
                {
                    // A nearly spent speed is replaced by ±1.5 so the object still glides into the
                    // chosen stop; 1.5 needs 22 frames of 10% decay to fall below 0.15, where the
                    // resting branch takes over.
                    int temp = 0;
                    // At a speed of exactly zero, prethodno_isao_na_desno chooses the snap side.
                    if ((brzina_kretanja > 0) || ((brzina_kretanja == 0) && (!prethodno_isao_na_desno)))
                    {
                        brzina_kretanja = 1.5f;
                        for (; krajnja_pozicija_objekta_koji_se_pomera.y > (levo_kraj + temp * korak); temp++) ;
                        krajnja_pozicija_objekta_koji_se_pomera.y = temp * korak + levo_kraj;
                        prosao_kroz_petlju = true;
                    }
                    else if ((brzina_kretanja < 0) || ((brzina_kretanja == 0) && (prethodno_isao_na_desno)))
                    {
                        brzina_kretanja = -1.5f;
                        for (; krajnja_pozicija_objekta_koji_se_pomera.y < (desno_kraj - temp * korak); temp++) ;
                        krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj - temp * korak;
                        prosao_kroz_petlju = true;
                    }
                }
            }
            else if (Mathf.Abs(brzina_kretanja) < 0.15f)
            {
                // Once the speed is small, a position more than 0.001 past an end retargets to
                // that end and keeps easing until it is within that margin.
                if (objekat_koji_se_pomera.localPosition.y < levo_kraj - 0.001f)
                {
                    krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
                }
                else if (objekat_koji_se_pomera.localPosition.y > desno_kraj + 0.001f)
                {
                    krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
                }
                else
                {
                    // Inside the range: stop settling and set the exact target, kept within the
                    // ends, so easing leaves no leftover fraction.
                    brzina_kretanja = 0;
                    bool_prst_gore = false;
                    krajnja_pozicija_objekta_koji_se_pomera.y = Mathf.Clamp(krajnja_pozicija_objekta_koji_se_pomera.y, levo_kraj, desno_kraj);
                    if (objekat_koji_se_pomera.localPosition != krajnja_pozicija_objekta_koji_se_pomera)
                    {
                        objekat_koji_se_pomera.localPosition = krajnja_pozicija_objekta_koji_se_pomera;
                    }
                }
            }
            //METER KOJI SLUCAJNO NEDA SE DE ZAGLAVI NEGDE
            if (objekat_koji_se_pomera.localPosition.y > desno_kraj + 2f)
            {
                // An object more than 2 past an end is put back at exactly 2 past and retargeted
                // to the end, which limits how far it can drift while settling; trenutna_*
                // supplies the x and z it holds.
                trenutna_pozicija_objekta_koji_se_pomera.y = desno_kraj + 2f;
                objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
                krajnja_pozicija_objekta_koji_se_pomera.y = desno_kraj;
            }
            else if (objekat_koji_se_pomera.localPosition.y < levo_kraj - 2f)
            {
                trenutna_pozicija_objekta_koji_se_pomera.y = levo_kraj - 2f;
                objekat_koji_se_pomera.localPosition = trenutna_pozicija_objekta_koji_se_pomera;
                krajnja_pozicija_objekta_koji_se_pomera.y = levo_kraj;
            }
        }
    }
}
