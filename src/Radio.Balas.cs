using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class Radio : MonoBehaviour
{
    public void LateUpdate()
    {
        StartCoroutine(muevebala());
    }

    public IEnumerator recagaSound()
    {
        bool flag = true;
        if (SonidoRecarga)
        {
            yield return new WaitForSeconds(TiempoSonidoRecarga);
            (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
            (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).Play();
            if ((((UI_Torretas)MiTorre.GetComponent(typeof(UI_Torretas))).SoyTorre8 == flag))
            {
                if ((((Tier2 == flag) && !Tier3) || (!Tier2 && (Tier3 == flag))))
                {
                    yield return new WaitForSeconds(0.1f);
                    (ReproductorXtra1.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (ReproductorXtra1.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                    yield return new WaitForSeconds(0.1f);
                    (ReproductorXtra2.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (ReproductorXtra2.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                    yield return new WaitForSeconds(0.1f);
                    (ReproductorXtra3.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (ReproductorXtra3.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                    yield return new WaitForSeconds(0.1f);
                    (ReproductorXtra4.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (ReproductorXtra4.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                    yield return new WaitForSeconds(0.1f);
                    (ReproductorXtra5.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (ReproductorXtra5.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                }
            }
            if ((((UI_Torretas)MiTorre.GetComponent(typeof(UI_Torretas))).SoyTorre3 == flag))
            {
                if ((!Tier2 && !Tier3))
                {
                    Torre3_misile_esconder.SetActive(true);
                }
                if (((Tier2 == flag) && !Tier3))
                {
                    Torre3_misile_esconderTier2A.SetActive(true);
                    yield return new WaitForSeconds(0.3f);
                    Torre3_misile_esconderTier2B.SetActive(true);
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                    yield return new WaitForSeconds(0.3f);
                    Torre3_misile_esconderTier2C.SetActive(true);
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                }
                if ((!Tier2 && (Tier3 == flag)))
                {
                    Torre3_misile_esconderTier3A.SetActive(true);
                    yield return new WaitForSeconds(0.2f);
                    Torre3_misile_esconderTier3B.SetActive(true);
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                    yield return new WaitForSeconds(0.2f);
                    Torre3_misile_esconderTier3C.SetActive(true);
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                    yield return new WaitForSeconds(0.2f);
                    Torre3_misile_esconderTier3D.SetActive(true);
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                    yield return new WaitForSeconds(0.2f);
                    Torre3_misile_esconderTier3E.SetActive(true);
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                    yield return new WaitForSeconds(0.2f);
                    Torre3_misile_esconderTier3F.SetActive(true);
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).clip = SonidoRecarga;
                    (((Component)this).gameObject.GetComponent(typeof(AudioSource)) as AudioSource).Play();
                }
            }
        }
    }

    public IEnumerator muevebala()
    {
        bool flag = true;
        if (((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala!=null)
        {
            if (((((UI_Torretas)MiTorre.GetComponent(typeof(UI_Torretas))).SoyTorre3 == flag) || ((UI_Torretas)MiTorre.GetComponent(typeof(UI_Torretas))).SoyTorre6 == flag) || (((UI_Torretas)MiTorre.GetComponent(typeof(UI_Torretas))).SoyTorre9 == flag))
            {
                if (!Tier2 && !Tier3)
                {
                    ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala).transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                }
                if ((Tier2 == flag) && !Tier3)
                {
                    if (((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala!=null)
                    {
                        ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala).transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.2f);
                    if (((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala2!=null)
                    {
                        ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala2).transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.2f);
                    if (((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala3!=null)
                    {
                        ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala3).transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                }
                if ((!Tier2 && (Tier3 == flag)))
                {
                    if (((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala!=null)
                    {
                        ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala).transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.1f);
                    if (((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala2!=null)
                    {
                        ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala2).transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.1f);
                    if (((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala3!=null)
                    {
                        ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala3).transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.1f);
                    if (((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala4!=null)
                    {
                        ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala4).transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.1f);
                    if (((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala5!=null)
                    {
                        ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala5).transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.1f);
                    if (((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala6!=null)
                    {
                        ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala6).transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                }
            }
            if ((((UI_Torretas)MiTorre.GetComponent(typeof(UI_Torretas))).SoyTorre4 == flag))
            {
                ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala).transform.Translate((Vector3.forward * Time.deltaTime) * 15);
            }
            else
            if ((((UI_Torretas)MiTorre.GetComponent(typeof(UI_Torretas))).SoyTorre3 != true) && (((UI_Torretas)MiTorre.GetComponent(typeof(UI_Torretas))).SoyTorre6 != true) && (((UI_Torretas)MiTorre.GetComponent(typeof(UI_Torretas))).SoyTorre9 != true))
            {
                if (((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala!=null)
                {
                    ((Component)((Radio)(((Component)this).gameObject.GetComponent(typeof(Radio)) as Radio)).bala).transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                }
            }
        }
    }

    public void Main()
    {
    }
}
