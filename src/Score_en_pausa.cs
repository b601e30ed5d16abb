/*
 * Copies the GameManager's Score into the Text on this object every frame, as the bare number, or
 * after a "Score : " label when pausa is true.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Score_en_pausa : MonoBehaviour
{
    public Text myText;
    public int score;
    public GameObject GManager;
    public bool pausa = false;

    public virtual void Start()
    {
        myText = gameObject.GetComponent<Text>();

        GManager = GameObject.Find("GameManager");
    }

    public virtual void Update()
    {
        score = GManager.GetComponent<GameManager>().Score;

        if (pausa == false)
            myText.text = "" + score;
        else
            myText.text = "Score : " + score;
    }

    public virtual void Main()
    {
    }
}
