/*
 * Lets the player tap a plane part, highlights it for two seconds, and then swap that part for one
 * of six variants chosen from buttons along the bottom of the screen. Update raycasts from the
 * main camera, finds which entry of tarst matches the hit object's tag, and stores that index in
 * broj. OnGUI then uses broj to decide which part array the six buttons replace. The chosen
 * variant index is saved to PlayerPrefs under a key built from the part name and the plane number
 * read from avbroj, so other components can rebuild the same plane.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript73 : MonoBehaviour
{
    public Material OriginalMaterial;
    public Material HighlightMaterial;
    /// <summary>
    /// A value of 0 routes a press to the first click block in Update and 1 routes it to the
    /// second. Because the first block sets it to 1 before the second block tests it, a held button
    /// runs both blocks in the same frame and leaves the value at 0.
    /// </summary>
    public int SelectionState;
    public Transform SelectedPart;
    public string[] tarst;
    public GameObject[] came;
    /// <summary>
    /// Index into tarst and came, and also the part category for OnGUI: 0 selects RightWingParts, 1
    /// lkrilo, and so on in field order up to 8 for propeler.
    /// </summary>
    public int broj;
    public GUISkin skin;
    public GameObject[] RightWingParts;
    public GameObject[] lkrilo;
    public GameObject[] NoseParts;
    public GameObject[] TailParts;
    public GameObject[] RearWingParts;
    public GameObject[] pogon;
    public GameObject[] oklop;
    public GameObject[] elisa;
    public GameObject[] propeler;
    public GameObject conect;
    public GameObject avioni;
    public GameObject avion;
    public Texture novcic;
    public Texture dijamant;
    public int PlaneChoice;
    public virtual void Start ()
    {
        this.PlaneChoice = PlayerPrefs.GetInt("avbroj");
    }
    public virtual void Update ()
    {
        // avbroj is read again every frame, so a plane change made elsewhere is picked up while
        // this panel is open.
        this.PlaneChoice = PlayerPrefs.GetInt("avbroj");
        if (Input.GetMouseButton(0) && this.SelectionState == 0)
        {
            this.SelectionState = 1;
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            var hit = default(RaycastHit);
            if (Physics.Raycast(ray, out hit))
            {
                // Before the selection moves, the previous part gets its material back and its
                // came entry is hidden, so the old selection's came object does not stay active.
                if (this.came[this.broj].active)
                {
                    this.SelectedPart.GetComponent<Renderer>().material = this.OriginalMaterial;
                    this.came[this.broj].active = false;
                }
                // The material is captured before FlashPartOnHit swaps in the highlight, so the
                // coroutine has something to restore after two seconds.
                this.OriginalMaterial = hit.transform.gameObject.GetComponent<Renderer>().material;
                this.SelectedPart = hit.transform;
                this.StartCoroutine(this.FlashPartOnHit());
                // Linear search over tarst for the hit tag. If several entries match, the last one
                // wins; if none match, broj keeps its previous value and the old category stays
                // selected.
                for (var i = 0; i < this.tarst.Length; i++)
                    if (hit.transform.tag == this.tarst[i])
                        this.broj = i;
                this.came[this.broj].active = true;
            }
        }
        if (Input.GetMouseButton(0) && this.SelectionState == 1)
        {
            this.SelectionState = 0;
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            var hit = default(RaycastHit);
            if (Physics.Raycast(ray, out hit))
            {
                this.SelectedPart.GetComponent<Renderer>().material = this.OriginalMaterial;
                this.came[this.broj].active = false;
                this.OriginalMaterial = hit.transform.gameObject.GetComponent<Renderer>().material;
                this.SelectedPart = hit.transform;
                this.StartCoroutine(this.FlashPartOnRelease());
                for (var i = 0; i < this.tarst.Length; i++)
                    if (hit.transform.tag == this.tarst[i])
                        this.broj = i;
                this.came[this.broj].active = true;
            }
        }
    }
    public virtual System.Collections.IEnumerator FlashPartOnHit ()
    {
        this.SelectedPart.GetComponent<Renderer>().material = this.HighlightMaterial;
        yield return new WaitForSeconds(2f);
        // SelectedPart and OriginalMaterial are read again after the wait. If a new part was
        // chosen in the meantime, this acts on the newer part, not the one highlighted first.
        this.SelectedPart.GetComponent<Renderer>().material = this.OriginalMaterial;
    }
    public virtual System.Collections.IEnumerator FlashPartOnRelease ()
    {
        this.SelectedPart.GetComponent<Renderer>().material = this.HighlightMaterial;
        yield return new WaitForSeconds(2f);
        this.SelectedPart.GetComponent<Renderer>().material = this.OriginalMaterial;
    }
    public virtual void OnGUI ()
    {
        GUI.skin = this.skin;
        // Font sizes scale with screen height; for example, a 1080-pixel screen gives 90-point
        // buttons and 60-point labels.
        this.skin.button.fontSize = Screen.height / 12;
        this.skin.label.fontSize = Screen.height / 18;
        GUI.Label(new Rect(Screen.width / 20, Screen.height / 8, Screen.width, Screen.height), "Touch the part of plane to upgrade");
        // Square close button near the top-right corner, one seventh of the screen height on each
        // side.
        if (GUI.Button(new Rect(Screen.width - Screen.height / 5.6f, Screen.height / 50, Screen.height / 7, Screen.height / 7), "X"))
        {
            // Closing notifies conect, hides this panel, shows avioni and hides avion.
            this.conect.SendMessage("zaza");
            this.gameObject.active = false;
            this.avioni.active = true;
            this.avion.active = false;
        }
        // Six empty buttons fill the bottom fifth of the screen in equal widths, and slot is the
        // variant index; on a 1920-wide screen, slot 2 spans x 640 to 960. Each part array must
        // hold at least six entries, since it is indexed by slot.
        for (var slot = 0; slot < 6; slot++)
            if (GUI.Button(new Rect(slot * Screen.width / 6, 4 * Screen.height / 5, Screen.width / 6, Screen.height / 5), string.Empty))
            {
                if (this.broj == 0)
                {
                    // Every variant is hidden first, so only the chosen slot is left active.
                    foreach (var part in this.RightWingParts)
                        part.active = false;
                    // The key is the part name plus the plane number, so plane 3 stores dkrilo3.
                    // NewBehaviourScript80 reads these same keys to rebuild the plane.
                    PlayerPrefs.SetInt("dkrilo" + this.PlaneChoice.ToString("f0"), slot);
                    this.RightWingParts[slot].active = true;
                }
                if (this.broj == 1)
                {
                    foreach (var part in this.lkrilo)
                        part.active = false;
                    PlayerPrefs.SetInt("lkrilo" + this.PlaneChoice.ToString("f0"), slot);
                    this.lkrilo[slot].active = true;
                }
                if (this.broj == 2)
                {
                    foreach (var part in this.NoseParts)
                        part.active = false;
                    PlayerPrefs.SetInt("kljun" + this.PlaneChoice.ToString("f0"), slot);
                    this.NoseParts[slot].active = true;
                }
                if (this.broj == 3)
                {
                    foreach (var part in this.TailParts)
                        part.active = false;
                    PlayerPrefs.SetInt("rep" + this.PlaneChoice.ToString("f0"), slot);
                    this.TailParts[slot].active = true;
                }
                if (this.broj == 4)
                {
                    foreach (var part in this.RearWingParts)
                        part.active = false;
                    PlayerPrefs.SetInt("zkrilo" + this.PlaneChoice.ToString("f0"), slot);
                    this.RearWingParts[slot].active = true;
                }
                if (this.broj == 5)
                {
                    foreach (var part in this.pogon)
                        part.active = false;
                    PlayerPrefs.SetInt("pogon" + this.PlaneChoice.ToString("f0"), slot);
                    this.pogon[slot].active = true;
                }
                if (this.broj == 6)
                {
                    foreach (var part in this.oklop)
                        part.active = false;
                    PlayerPrefs.SetInt("oklop" + this.PlaneChoice.ToString("f0"), slot);
                    this.oklop[slot].active = true;
                }
                if (this.broj == 7)
                {
                    foreach (var part in this.elisa)
                        part.active = false;
                    PlayerPrefs.SetInt("elisa" + this.PlaneChoice.ToString("f0"), slot);
                    this.elisa[slot].active = true;
                }
                if (this.broj == 8)
                {
                    foreach (var part in this.propeler)
                        part.active = false;
                    PlayerPrefs.SetInt("propeler" + this.PlaneChoice.ToString("f0"), slot);
                    this.propeler[slot].active = true;
                }
            }
    }
}
