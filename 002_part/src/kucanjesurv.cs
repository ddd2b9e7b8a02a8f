/*
 * Types a fixed message onto the screen one character at a time with a sound, starting eight
 * seconds after load. Update reveals a character whenever IsTyping is clear, and ClickRoutine
 * clears it after a short random pause, so the two alternate to pace the text.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kucanjesurv : MonoBehaviour
{
    public string prica;
    public int TextLength;
    public int CharIndex;
    public int IsTyping;
    public GUISkin skin;
    public float Delay;
    public string DisplayText;
    public int broj;
    public int Level;
    public string[] pric;
    int uspeh=1;
    int typingStarted;
    public int RandomIndex;

    public IEnumerator  Start ()
    {
        // Random.Range with int arguments excludes the upper bound, giving 0 to 4.
        RandomIndex = Random.Range(0, 5);
        prica = "SURVIVLE";
        TextLength = prica.Length;
        yield return new WaitForSeconds(8);
        typingStarted = 1;
    }

    public void Update()
    {   Level = PlayerPrefs.GetInt("nivo")+ broj;
        
        // prica is overwritten every frame, so the text set in Start is never displayed.
        prica = "It’s here, the day of the last battle on Earth. Who will ultimately be victorious? You have only 4 min. and 15 sec. for battle. After that the Moon will destroy the planet!";
        TextLength=prica.Length;
        if (IsTyping == 0 && CharIndex < TextLength && typingStarted==1)
        {
            CharIndex++;
            // "lob" is sent once, one character before the last.
            if (CharIndex == TextLength - 1)
                gameObject.SendMessage("lob");
            // Remove drops everything from CharIndex on, leaving the first CharIndex characters.
            DisplayText = prica.Remove(CharIndex, TextLength - CharIndex);
            IsTyping = 1;
            StartCoroutine(ClickRoutine());
            GetComponent<AudioSource>().Play();
            Delay = Random.Range(0.03f, 0.1f);
        }

    }
    public IEnumerator ClickRoutine()
    {
        yield return new WaitForSeconds(Delay);
        IsTyping = 0;
        GetComponent<AudioSource>().Stop();
    }

    public void OnGUI()
    {
        GUI.skin = skin;
        skin.label.fontSize = Screen.height / 16;

        GUI.Label(new Rect(Screen.width / 20, 2.8f * Screen.height / 5, (9 * Screen.width / 10), (Screen.height/2)), DisplayText);
        
		

    }
}
