/*
 * Drives a tower's fired projectiles and its reload cues. LateUpdate starts a new muevebala
 * coroutine every frame. Each one pushes whatever Transforms usarArma last stored in bala to bala6
 * one step along their own forward axis, and moves the later slots after short delays. recagaSound
 * is started by usarArma after shots. After TiempoSonidoRecarga seconds it replays the reload clip
 * and, for SoyTorre3, switches back on the missile objects that usarArma hid at launch.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public partial class Radio : MonoBehaviour
{
    /// <summary>
    /// Runs once per frame after every Update. Each frame starts one coroutine, and each coroutine
    /// moves a given slot once. So every projectile advances once per frame at 50 units per second
    /// (15 for SoyTorre4). The waits inside muevebala only shift when a later slot gets its step,
    /// and the steps of coroutines started on different frames overlap.
    /// </summary>
    public void LateUpdate()
    {
        StartCoroutine(muevebala());
    }

    /// <summary>
    /// Returns at once when SonidoRecarga is unassigned, since a Unity object tests false when
    /// null. The wait length is read when the coroutine reaches its first yield, so usarArma sets
    /// TiempoSonidoRecarga before starting it. The main AudioSource is left holding SonidoRecarga
    /// as its clip, which is why every shot in usarArma assigns its clip again before Play.
    /// </summary>
    public IEnumerator recagaSound()
    {
        if (SonidoRecarga)
        {
            yield return new WaitForSeconds(TiempoSonidoRecarga);
            GetComponent<AudioSource>().clip = SonidoRecarga;
            GetComponent<AudioSource>().Play();
            // For SoyTorre8 at exactly one upgrade tier, the same reload clip also plays on
            // ReproductorXtra1 to ReproductorXtra5 at 0.1 s intervals, so the fifth one starts 0.5
            // s after the main one.
            if ((MiTorre.GetComponent<UI_Torretas>().SoyTorre8 == true))
            {
                if ((((Tier2 == true) && !Tier3) || (!Tier2 && (Tier3 == true))))
                {
                    yield return new WaitForSeconds(0.1f);
                    ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoRecarga;
                    ReproductorXtra1.GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(0.1f);
                    ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoRecarga;
                    ReproductorXtra2.GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(0.1f);
                    ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoRecarga;
                    ReproductorXtra3.GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(0.1f);
                    ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoRecarga;
                    ReproductorXtra4.GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(0.1f);
                    ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoRecarga;
                    ReproductorXtra5.GetComponent<AudioSource>().Play();
                }
            }
            // Turns back on the objects that usarArma deactivated at launch: one at base tier,
            // three 0.3 s apart at Tier2, and six 0.2 s apart at Tier3. From the second object on,
            // each one replays the reload clip on the main source, which restarts it.
            if ((MiTorre.GetComponent<UI_Torretas>().SoyTorre3 == true))
            {
                if ((!Tier2 && !Tier3))
                {
                    Torre3_misile_esconder.SetActive(true);
                }
                if (((Tier2 == true) && !Tier3))
                {
                    Torre3_misile_esconderTier2A.SetActive(true);
                    yield return new WaitForSeconds(0.3f);
                    Torre3_misile_esconderTier2B.SetActive(true);
                    GetComponent<AudioSource>().clip = SonidoRecarga;
                    GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(0.3f);
                    Torre3_misile_esconderTier2C.SetActive(true);
                    GetComponent<AudioSource>().clip = SonidoRecarga;
                    GetComponent<AudioSource>().Play();
                }
                if ((!Tier2 && (Tier3 == true)))
                {
                    Torre3_misile_esconderTier3A.SetActive(true);
                    yield return new WaitForSeconds(0.2f);
                    Torre3_misile_esconderTier3B.SetActive(true);
                    GetComponent<AudioSource>().clip = SonidoRecarga;
                    GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(0.2f);
                    Torre3_misile_esconderTier3C.SetActive(true);
                    GetComponent<AudioSource>().clip = SonidoRecarga;
                    GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(0.2f);
                    Torre3_misile_esconderTier3D.SetActive(true);
                    GetComponent<AudioSource>().clip = SonidoRecarga;
                    GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(0.2f);
                    Torre3_misile_esconderTier3E.SetActive(true);
                    GetComponent<AudioSource>().clip = SonidoRecarga;
                    GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(0.2f);
                    Torre3_misile_esconderTier3F.SetActive(true);
                    GetComponent<AudioSource>().clip = SonidoRecarga;
                    GetComponent<AudioSource>().Play();
                }
            }
        }
    }

    /// <summary>
    /// Translate defaults to local space, so forward is the rotation each projectile copied from
    /// its cannon at Instantiate. While bala is null or destroyed nothing moves, and bala2 to bala6
    /// also stay still for that frame.
    /// </summary>
    public IEnumerator muevebala()
    {
        if (GetComponent<Radio>().bala!=null)
        {
            // SoyTorre3, 6 and 9 are the towers that fill separate slots. One step is 50 ×
            // deltaTime; at 50 fps that is 50 × 0.02 = 1 unit per frame.
            if (((MiTorre.GetComponent<UI_Torretas>().SoyTorre3 == true) || MiTorre.GetComponent<UI_Torretas>().SoyTorre6 == true) || (MiTorre.GetComponent<UI_Torretas>().SoyTorre9 == true))
            {
                if (!Tier2 && !Tier3)
                {
                    GetComponent<Radio>().bala.transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                }
                // Tier2 moves bala now, bala2 after 0.2 s and bala3 after 0.4 s. Each slot is
                // null-checked again because it may be empty or may have been destroyed during the
                // waits.
                if ((Tier2 == true) && !Tier3)
                {
                    if (GetComponent<Radio>().bala!=null)
                    {
                        GetComponent<Radio>().bala.transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.2f);
                    if (GetComponent<Radio>().bala2!=null)
                    {
                        GetComponent<Radio>().bala2.transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.2f);
                    if (GetComponent<Radio>().bala3!=null)
                    {
                        GetComponent<Radio>().bala3.transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                }
                // Tier3 moves six slots 0.1 s apart, so bala6 gets the step from the coroutine
                // started 0.5 s earlier. If Tier2 and Tier3 were both true, none of the three tier
                // branches would run.
                if ((!Tier2 && (Tier3 == true)))
                {
                    if (GetComponent<Radio>().bala!=null)
                    {
                        GetComponent<Radio>().bala.transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.1f);
                    if (GetComponent<Radio>().bala2!=null)
                    {
                        GetComponent<Radio>().bala2.transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.1f);
                    if (GetComponent<Radio>().bala3!=null)
                    {
                        GetComponent<Radio>().bala3.transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.1f);
                    if (GetComponent<Radio>().bala4!=null)
                    {
                        GetComponent<Radio>().bala4.transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.1f);
                    if (GetComponent<Radio>().bala5!=null)
                    {
                        GetComponent<Radio>().bala5.transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                    yield return new WaitForSeconds(0.1f);
                    if (GetComponent<Radio>().bala6!=null)
                    {
                        GetComponent<Radio>().bala6.transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                    }
                }
            }
            // SoyTorre4 moves only bala, at 15 instead of 50: at 50 fps that is 15 × 0.02 = 0.3
            // units per frame. The else branch covers every tower outside 3, 4, 6 and 9, and each
            // of those moves only bala.
            if ((MiTorre.GetComponent<UI_Torretas>().SoyTorre4 == true))
            {
                GetComponent<Radio>().bala.transform.Translate((Vector3.forward * Time.deltaTime) * 15);
            }
            else
            if ((MiTorre.GetComponent<UI_Torretas>().SoyTorre3 != true) && (MiTorre.GetComponent<UI_Torretas>().SoyTorre6 != true) && (MiTorre.GetComponent<UI_Torretas>().SoyTorre9 != true))
            {
                if (GetComponent<Radio>().bala!=null)
                {
                    GetComponent<Radio>().bala.transform.Translate((Vector3.forward * Time.deltaTime) * 50);
                }
            }
        }
    }

    public void Main()
    {
    }
}
