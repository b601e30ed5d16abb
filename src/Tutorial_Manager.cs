/*
 * On start, hides Boton_Start and activates cubo_block_tuto, then runs a coroutine that shows
 * PanelTutorial two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Tutorial_Manager : MonoBehaviour
{

    public GameObject PanelTutorial;
    public GameObject SGT_Says;
    public Text TxT_SGT;
    public GameObject Boton_Start;
    public GameObject cubo_block_tuto;

    public virtual void Start()
    {
        Boton_Start.SetActive(false);
        cubo_block_tuto.SetActive(true);

        StartCoroutine(esperaunpoco());

    }
    public virtual void Update()
    {
    }

    public virtual IEnumerator esperaunpoco()
    {
        // WaitForSeconds counts scaled time, so while Time.timeScale is zero the panel does not
        // appear.
        yield return new WaitForSeconds(2);
        PanelTutorial.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
