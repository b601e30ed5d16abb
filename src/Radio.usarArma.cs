/*
 * Runs one full firing cycle of a tower as a coroutine. It raises esperandoCadencia, records this
 * tower on the target, then plays the volley of every SoyTorre flag set on MiTorre's UI_Torretas,
 * choosing the base, Tier2 or Tier3 pattern. A volley combines muzzle particle effects, shot
 * sounds on the main and extra AudioSources, and copies of Municion placed at cannon positions.
 * Those copies are stored in the bala slots that muevebala moves, alongside cannon animations and
 * recagaSound reload cues. Afterwards it copies damage data onto the target's Enemigo and waits
 * Cadencia before clearing esperandoCadencia.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class Radio : MonoBehaviour
{
    /// <summary>
    /// esperandoCadencia stays true from the first line to the last, so the busy span is the
    /// volley's own waits plus Cadencia. For example, SoyTorre1 at Tier3 waits 6 × 0.05 = 0.3 s
    /// while firing; with Cadencia 1 the flag clears about 1.3 s after the start.
    /// </summary>
    System.Collections.IEnumerator usarArma()
    {
        esperandoCadencia = true;
        // Written before any yield, so the target carries this tower as TorreMatadora even if it
        // dies partway through the volley. The target is reached through the Radio component found
        // on this GameObject.
        if (GetComponent<Radio>().Objetivo) GetComponent<Radio>().Objetivo.GetComponent<Enemigo>().TorreMatadora = GetComponent<Radio>().MiTorre;

        // The tower checks that follow are separate ifs, not else-ifs, so every SoyTorre flag that
        // is true runs its block in turn, and their waits add up. Inside each block the tier
        // branches expect at most one of Tier2 and Tier3 to be true.
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre1 == true)
        {
            // Base tier fires a single projectile from Posicioncanon after 0.02 s, with the shot
            // sound on the main AudioSource.
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.02f);
                MuzzleFlash.Play();
                // The clip is assigned before every Play because recagaSound leaves the main
                // source holding SonidoRecarga.
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                // Each recagaSound is an independent coroutine, so its reload cue plays
                // TiempoSonidoRecarga after this shot, whatever else happens in the volley.
                StartCoroutine(recagaSound());

                Transform bala;
                // The copy takes the cannon's position and rotation; that rotation fixes the
                // forward axis muevebala translates along. Storing it in bala replaces any earlier
                // reference, and muevebala moves only bala for SoyTorre1.
                bala = UnityEngine.Object.Instantiate(Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
                GetComponent<Radio>().bala = bala;


                // anim keeps the Animation last played. Play with no argument starts that
                // component's default clip.
                anim = CannonAnim.GetComponent<Animation>();
                CannonAnim.GetComponent<Animation>().Play();
            };

            // Tier2 fires three shots 0.1 s apart from cannons A, B and C. Their sounds go to the
            // main source, Xtra1 and Xtra2, so one playback does not restart another.
            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier2A.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
                // Like the two following shots, this one writes bala. Once the volley ends, bala
                // holds the C projectile, which is the only one muevebala keeps moving for this
                // tower.
                GetComponent<Radio>().bala = bala;

                anim = CannonAnimB.GetComponent<Animation>();
                CannonAnimB.GetComponent<Animation>().Play();

                //------------------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier2B.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                // A recagaSound per shot means three reload cues, each TiempoSonidoRecarga after
                // its own shot, 0.1 s apart.
                StartCoroutine(recagaSound());

                Transform bala2;
                bala2 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
                GetComponent<Radio>().bala = bala2;

                anim = CannonAnimB.GetComponent<Animation>();
                CannonAnimB.GetComponent<Animation>().Play();
                //-------------------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier2C.Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala3;
                bala3 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
                GetComponent<Radio>().bala = bala3;

                anim = CannonAnimB.GetComponent<Animation>();
                CannonAnimB.GetComponent<Animation>().Play();
            };
            

            // Tier3 fires six shots 0.05 s apart from cannons A to F. The sounds rotate through
            // the main source and Xtra1 to Xtra5, and all six shots share CannonAnimC, so the
            // animation restarts with each one.
            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.05f);
                MuzzleFlashTier3A.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
                // As at Tier2, every projectile goes into bala, so after 0.3 s it holds the F
                // projectile.
                GetComponent<Radio>().bala = bala;
                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
                //---------------------
                yield return new WaitForSeconds(0.05f);
                MuzzleFlashTier3B.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala2;
                bala2 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
                GetComponent<Radio>().bala = bala2;
                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
                //---------------------
                yield return new WaitForSeconds(0.05f);
                MuzzleFlashTier3C.Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala3;
                bala3 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
                GetComponent<Radio>().bala = bala3;
                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
                //---------------------
                yield return new WaitForSeconds(0.05f);
                MuzzleFlashTier3D.Play();
                ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra3.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala4;
                bala4 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3D.transform.position, PosicioncanonTier3D.transform.rotation);
                GetComponent<Radio>().bala = bala4;
                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
                //---------------------
                yield return new WaitForSeconds(0.05f);
                MuzzleFlashTier3E.Play();
                ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra4.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala5;
                bala5 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3E.transform.position, PosicioncanonTier3E.transform.rotation);
                GetComponent<Radio>().bala = bala5;
                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
                //---------------------
                yield return new WaitForSeconds(0.05f);
                MuzzleFlashTier3F.Play();
                ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra5.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala6;
                bala6 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3F.transform.position, PosicioncanonTier3F.transform.rotation);
                GetComponent<Radio>().bala = bala6;
                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
            }
        };


        // SoyTorre2 spawns no projectile. Each shot slows the target by setting its SplineAnimator
        // speed from Originalspeed rather than from the current speed, so repeated shots never
        // compound. The divisor is 2 at base tier, 3 at Tier2 and 4 at Tier3; with Originalspeed 6
        // the result is 3, 2 or 1.5.
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre2 == true)
        {
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.05f);
                MuzzleFlash.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                // Checked per shot because the target may be gone after the wait. This coroutine
                // never restores speed or clears ralentizado.
                if (Objetivo)
                {
                    Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 2;
                    Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
                }
                StartCoroutine(recagaSound());
            };

            
            // Tier2 fires two slowing shots 0.05 s apart, with flashes A and B and sounds on the
            // main source and Xtra1. Both set the same value, so the second only refreshes the
            // slow.
            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.05f);
                MuzzleFlashTier2A.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                if (Objetivo)
                {
                    Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 3;
                    Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
                }
                StartCoroutine(recagaSound());
                //-------------
                yield return new WaitForSeconds(0.05f);
                MuzzleFlashTier2B.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                if (Objetivo)
                {
                    Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 3;
                    Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
                }
                StartCoroutine(recagaSound());
            };
           
            
           // Tier3 fires three slowing shots 0.05 s apart on the main source, Xtra1 and Xtra2,
           // each setting speed to a quarter of Originalspeed.
           if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.05f);
                MuzzleFlashTier3A.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                if (Objetivo)
                {
                    Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 4;
                    Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
                }
                StartCoroutine(recagaSound());
                //--------------
                yield return new WaitForSeconds(0.05f);
                MuzzleFlashTier3B.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                if (Objetivo)
                {
                    Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 4;
                    Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
                }
                StartCoroutine(recagaSound());
                //--------------
                yield return new WaitForSeconds(0.05f);
                MuzzleFlashTier3C.Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                if (Objetivo)
                {
                    Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 4;
                    Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
                }
                StartCoroutine(recagaSound());
            };
        };


        //Misiles
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre3 == true)
        {
            // The launched missile's model is hidden, and recagaSound switches it back on later.
            // TiempoSonidoRecarga is set to 2.5 before recagaSound starts so that the restore
            // comes 2.5 s after launch. The field keeps that value for every later recagaSound
            // started on this component.
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.05f);
                Torre3_misile_esconder.SetActive(false);
                MuzzleFlash.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                TiempoSonidoRecarga = 2.5f;
                StartCoroutine(recagaSound());

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
                // A single missile lives in bala. muevebala's base-tier branch for SoyTorre3 moves
                // it at 50 units per second.
                GetComponent<Radio>().bala = bala;
            };

            // Tier2 fires three missiles 0.2 s apart, matching the 0.2 s slot delay in muevebala.
            // Only the first shot starts recagaSound, and that one call restores all three hidden
            // models, 0.3 s apart, after 2.5 s.
            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.05f);
                Torre3_misile_esconderTier2A.SetActive(false);
                MuzzleFlashTier2A.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                TiempoSonidoRecarga = 2.5f;
                StartCoroutine(recagaSound());

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
                GetComponent<Radio>().bala = bala;
                //---------------
                yield return new WaitForSeconds(0.2f);
                Torre3_misile_esconderTier2B.SetActive(false);
                MuzzleFlashTier2B.Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                TiempoSonidoRecarga = 2.5f;

                Transform bala2;
                bala2 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
                // Unlike SoyTorre1, each missile gets its own slot, because muevebala moves bala2
                // and bala3 for SoyTorre3.
                GetComponent<Radio>().bala2 = bala2;
                //---------------
                yield return new WaitForSeconds(0.2f);
                Torre3_misile_esconderTier2C.SetActive(false);
                MuzzleFlashTier2C.Play();
                ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra3.GetComponent<AudioSource>().Play();
                TiempoSonidoRecarga = 2.5f;

                Transform bala3;
                bala3 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
                GetComponent<Radio>().bala3 = bala3;
            };
            
           
            // Tier3 fires six missiles 0.1 s apart into bala to bala6, matching muevebala's 0.1 s
            // Tier3 delay. The sounds go to Xtra1, Xtra3, Xtra4, Xtra5, Xtra2 and then
            // ReproductorXtra.
            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.05f);
                Torre3_misile_esconderTier3A.SetActive(false);
                MuzzleFlashTier3A.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                TiempoSonidoRecarga = 2.5f;
                // The only recagaSound in this branch. After 2.5 s it reactivates the six Tier3
                // models 0.2 s apart, so the last returns about 3.5 s after the first launch.
                StartCoroutine(recagaSound());

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
                GetComponent<Radio>().bala = bala;
                //----------
                yield return new WaitForSeconds(0.1f);
                Torre3_misile_esconderTier3B.SetActive(false);
                MuzzleFlashTier3B.Play();
                ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra3.GetComponent<AudioSource>().Play();
                TiempoSonidoRecarga = 2.5f;

                Transform bala2;
                bala2 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
                GetComponent<Radio>().bala2 = bala2;
                //-----------
                yield return new WaitForSeconds(0.1f);
                Torre3_misile_esconderTier3C.SetActive(false);
                MuzzleFlashTier3C.Play();
                ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra4.GetComponent<AudioSource>().Play();
                TiempoSonidoRecarga = 2.5f;

                Transform bala3;
                bala3 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
                GetComponent<Radio>().bala3 = bala3;
                //-----------
                yield return new WaitForSeconds(0.1f);
                Torre3_misile_esconderTier3D.SetActive(false);
                MuzzleFlashTier3D.Play();
                ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra5.GetComponent<AudioSource>().Play();
                TiempoSonidoRecarga = 2.5f;

                Transform bala4;
                bala4 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3D.transform.position, PosicioncanonTier3D.transform.rotation);
                GetComponent<Radio>().bala4 = bala4;
                //-----------
                yield return new WaitForSeconds(0.1f);
                Torre3_misile_esconderTier3E.SetActive(false);
                MuzzleFlashTier3E.Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                TiempoSonidoRecarga = 2.5f;

                Transform bala5;
                bala5 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3E.transform.position, PosicioncanonTier3E.transform.rotation);
                GetComponent<Radio>().bala5 = bala5;
                //-----------
                yield return new WaitForSeconds(0.1f);
                Torre3_misile_esconderTier3F.SetActive(false);
                MuzzleFlashTier3F.Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra.GetComponent<AudioSource>().Play();
                TiempoSonidoRecarga = 2.5f;

                Transform bala6;
                bala6 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3F.transform.position, PosicioncanonTier3F.transform.rotation);
                // The sixth missile ends the volley 0.5 s after the first, and the damage hand-off
                // and Cadencia wait follow.
                GetComponent<Radio>().bala6 = bala6;
            }
        };

        // SoyTorre4 has no initial wait and spawns nothing. Each cycle is flashes, sounds and
        // reload cues, while muevebala keeps moving whatever bala already holds at 15 units per
        // second.
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre4 == true)
        {
            if (!Tier2 && !Tier3)
            {
                MuzzleFlash.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
            };

            // All three Tier2 flashes and sounds fire in the same frame, on Xtra1 to Xtra3, each
            // with its own reload cue.
            if (Tier2 == true && !Tier3)
            {
                MuzzleFlashTier2A.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier2B.Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier2C.Play();
                ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra3.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
            };

           
            // Tier3 sets volume 0.5 on all six sources before playing. AudioSource volume
            // persists, so later sounds from these sources, including reload cues and other
            // towers' shots, also play at 0.5.
            if (Tier2 != true && Tier3 == true)
            {
                MuzzleFlashTier3A.Play();
                ReproductorXtra1.GetComponent<AudioSource>().volume = 0.5f;
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier3B.Play();
                ReproductorXtra2.GetComponent<AudioSource>().volume = 0.5f;
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier3C.Play();
                ReproductorXtra3.GetComponent<AudioSource>().volume = 0.5f;
                ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra3.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier3D.Play();
                ReproductorXtra4.GetComponent<AudioSource>().volume = 0.5f;
                ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra4.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier3E.Play();
                ReproductorXtra5.GetComponent<AudioSource>().volume = 0.5f;
                ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra5.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier3F.Play();
                GetComponent<AudioSource>().volume = 0.5f;
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
            }
        }


        //EMP
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre5 == true)
        {
            // SoyTorre5 at base tier hides CannonAnim itself with SetActive(false). The cooldown
            // block at the end turns it back on 0.7 s before esperandoCadencia clears.
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.01f);
                MuzzleFlash.Play();
                CannonAnim.SetActive(false);
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
            };
            
            // Tier2 hides the three Tier2 missile objects, one per flash, all in the same frame
            // after 0.01 s. The cooldown block reactivates the same three.
            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.01f);
                MuzzleFlashTier2A.Play();
                Torre3_misile_esconderTier2A.SetActive(false);
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier2B.Play();
                Torre3_misile_esconderTier2B.SetActive(false);
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier2C.Play();
                Torre3_misile_esconderTier2C.SetActive(false);
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
            };

            // Tier3 hides five objects, A to E, with five flashes and sounds in one frame. The
            // cooldown block reactivates exactly these five.
            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.01f);
                MuzzleFlashTier3A.Play();
                Torre3_misile_esconderTier3A.SetActive(false);
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier3B.Play();
                Torre3_misile_esconderTier3B.SetActive(false);
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier3C.Play();
                Torre3_misile_esconderTier3C.SetActive(false);
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier3D.Play();
                Torre3_misile_esconderTier3D.SetActive(false);
                ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra3.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                MuzzleFlashTier3E.Play();
                Torre3_misile_esconderTier3E.SetActive(false);
                ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra4.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
            }
        }

        //Hidraulico
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre6 == true)
        {
            // SoyTorre6 at base tier fires one projectile into bala after 0.1 s. muevebala moves
            // SoyTorre6 slots through its per-slot branches.
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.1f);
                MuzzleFlash.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
                GetComponent<Radio>().bala = bala;
                anim = CannonAnim.GetComponent<Animation>();
                CannonAnim.GetComponent<Animation>().Play();
            };
            
            
            // The three Tier2 projectiles spawn in the same frame into separate slots, and
            // muevebala moves each with the 0.2 s spacing of its Tier2 branch. The animation plays
            // once, after all three spawns.
            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier2A.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
                GetComponent<Radio>().bala = bala;
                //----------------
                MuzzleFlashTier2B.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala2;
                bala2 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
                GetComponent<Radio>().bala2 = bala2;
                //----------------
                MuzzleFlashTier2C.Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala3;
                bala3 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
                GetComponent<Radio>().bala3 = bala3;
                //----------------
                anim = CannonAnimB.GetComponent<Animation>();
                CannonAnimB.GetComponent<Animation>().Play();
            };
            
           
            // The six Tier3 projectiles spawn in one frame from A to F into bala to bala6. Each
            // shot starts its own recagaSound, and CannonAnimC plays once at the end.
            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3A.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
                GetComponent<Radio>().bala = bala;
                //-------------------
                MuzzleFlashTier3B.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala2;
                bala2 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
                GetComponent<Radio>().bala2 = bala2;
                //-----------------
                MuzzleFlashTier3C.Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala3;
                bala3 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
                GetComponent<Radio>().bala3 = bala3;
                //-----------------
                MuzzleFlashTier3D.Play();
                ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra3.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala4;
                bala4 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3D.transform.position, PosicioncanonTier3D.transform.rotation);
                GetComponent<Radio>().bala4 = bala4;
                //-----------------
                MuzzleFlashTier3E.Play();
                ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra4.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala5;
                bala5 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3E.transform.position, PosicioncanonTier3E.transform.rotation);
                GetComponent<Radio>().bala5 = bala5;
                //-------------------
                MuzzleFlashTier3F.Play();
                ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra5.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());

                Transform bala6;
                bala6 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3F.transform.position, PosicioncanonTier3F.transform.rotation);
                GetComponent<Radio>().bala6 = bala6;
                //------------------
                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
            }
        };


        //PULSO
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre7 == true)
        {
            // SoyTorre7 spawns nothing and writes no slot. At base tier it is one flash and sound
            // after 0.1 s, plus a reload cue.
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.1f);
                MuzzleFlash.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
            };



            // The three Tier2 flashes play in one frame. The second and third sounds both use
            // ReproductorXtra1, and Play on a source that is already playing restarts it, so one
            // playback from that source is heard.
            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier2A.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
                //-------------
                MuzzleFlashTier2B.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
                //-------------
                MuzzleFlashTier2C.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
            };

           
            // Tier3 plays six flashes in one frame, five sounds on ReproductorXtra1 that restart
            // one another, and six reload cues.
            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3A.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
                //----------------
                MuzzleFlashTier3B.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
                //-----------------
                MuzzleFlashTier3C.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
                //------------------
                MuzzleFlashTier3D.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
                //------------------
                MuzzleFlashTier3E.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
                //-------------
                MuzzleFlashTier3F.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                StartCoroutine(recagaSound());
            }
        };

        //RAFAGA
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre8 == true)
        {
            // SoyTorre8 at base tier fires a burst of six projectiles 0.1 s apart, all from
            // Posicioncanon and all written to bala, so bala holds the newest one. No shot sound
            // is assigned in this block.
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.1f);
                MuzzleFlash.Play();
                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
                GetComponent<Radio>().bala = bala;

                yield return new WaitForSeconds(0.1f);
                MuzzleFlash.Play();
                Transform bala1;
                bala1 = UnityEngine.Object.Instantiate(Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
                GetComponent<Radio>().bala = bala1;

                yield return new WaitForSeconds(0.1f);
                MuzzleFlash.Play();
                Transform bala2;
                bala2 = UnityEngine.Object.Instantiate(Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
                GetComponent<Radio>().bala = bala2;

                yield return new WaitForSeconds(0.1f);
                MuzzleFlash.Play();
                Transform bala3;
                bala3 = UnityEngine.Object.Instantiate(Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
                GetComponent<Radio>().bala = bala3;

                yield return new WaitForSeconds(0.1f);
                MuzzleFlash.Play();
                Transform bala4;
                bala4 = UnityEngine.Object.Instantiate(Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
                GetComponent<Radio>().bala = bala4;

                yield return new WaitForSeconds(0.1f);
                MuzzleFlash.Play();
                Transform bala5;
                bala5 = UnityEngine.Object.Instantiate(Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
                GetComponent<Radio>().bala = bala5;

                anim = CannonAnim.GetComponent<Animation>();
                CannonAnim.GetComponent<Animation>().Play();
                // recagaSound starts once, after the sixth shot at 0.6 s. At base tier it plays
                // only on the main source.
                StartCoroutine(recagaSound());
            };

            
            // Tier2 fires five salvos 0.1 s apart, at 0.1 to 0.5 s, each spawning at A, B and C:
            // 15 projectiles in all, every one written to bala. After the last salvo recagaSound
            // plays the reload cue on the main source and, for SoyTorre8 at this tier, on Xtra1 to
            // Xtra5.
            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier2A.Play();
                MuzzleFlashTier2B.Play();
                MuzzleFlashTier2C.Play();

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
                GetComponent<Radio>().bala = bala;

                Transform bala2;
                bala2 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
                GetComponent<Radio>().bala = bala2;

                Transform bala3;
                bala3 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
                GetComponent<Radio>().bala = bala3;
                //-----------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier2A.Play();
                MuzzleFlashTier2B.Play();
                MuzzleFlashTier2C.Play();

                Transform bala4;
                bala4 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
                GetComponent<Radio>().bala = bala4;

                Transform bala5;
                bala5 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
                GetComponent<Radio>().bala = bala5;

                Transform bala6;
                bala6 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
                GetComponent<Radio>().bala = bala6;
                //-----------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier2A.Play();
                MuzzleFlashTier2B.Play();
                MuzzleFlashTier2C.Play();

                Transform bala7;
                bala7 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
                GetComponent<Radio>().bala = bala7;

                Transform bala8;
                bala8 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
                GetComponent<Radio>().bala = bala8;

                Transform bala9;
                bala9 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
                GetComponent<Radio>().bala = bala9;
                //-----------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier2A.Play();
                MuzzleFlashTier2B.Play();
                MuzzleFlashTier2C.Play();

                Transform bala10;
                bala10 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
                GetComponent<Radio>().bala = bala10;

                Transform bala11;
                bala11 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
                GetComponent<Radio>().bala = bala11;

                Transform bala12;
                bala12 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
                GetComponent<Radio>().bala = bala12;
                //-----------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier2A.Play();
                MuzzleFlashTier2B.Play();
                MuzzleFlashTier2C.Play();

                Transform bala13;
                bala13 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
                GetComponent<Radio>().bala = bala13;

                Transform bala14;
                bala14 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
                GetComponent<Radio>().bala = bala14;

                Transform bala15;
                bala15 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
                GetComponent<Radio>().bala = bala15;
                //-----------
                anim = CannonAnimB.GetComponent<Animation>();
                CannonAnimB.GetComponent<Animation>().Play();
                // A single reload cue starts at 0.5 s, after the fifth salvo.
                StartCoroutine(recagaSound());
            };

          
            // Tier3 keeps the five-salvo timing. Each salvo plays all six flashes but spawns only
            // at positions A, B and C, again 15 projectiles in all, every one into bala.
            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3A.Play();
                MuzzleFlashTier3B.Play();
                MuzzleFlashTier3C.Play();
                MuzzleFlashTier3D.Play();
                MuzzleFlashTier3E.Play();
                MuzzleFlashTier3F.Play();

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
                GetComponent<Radio>().bala = bala;

                Transform bala2;
                bala2 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
                GetComponent<Radio>().bala = bala2;

                Transform bala3;
                bala3 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
                GetComponent<Radio>().bala = bala3;
                //-------------------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3A.Play();
                MuzzleFlashTier3B.Play();
                MuzzleFlashTier3C.Play();
                MuzzleFlashTier3D.Play();
                MuzzleFlashTier3E.Play();
                MuzzleFlashTier3F.Play();

                Transform bala4;
                bala4 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
                GetComponent<Radio>().bala = bala4;

                Transform bala5;
                bala5 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
                GetComponent<Radio>().bala = bala5;

                Transform bala6;
                bala6 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
                GetComponent<Radio>().bala = bala6;
                //-------------------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3A.Play();
                MuzzleFlashTier3B.Play();
                MuzzleFlashTier3C.Play();
                MuzzleFlashTier3D.Play();
                MuzzleFlashTier3E.Play();
                MuzzleFlashTier3F.Play();

                Transform bala7;
                bala7 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
                GetComponent<Radio>().bala = bala7;

                Transform bala8;
                bala8 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
                GetComponent<Radio>().bala = bala8;

                Transform bala9;
                bala9 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
                GetComponent<Radio>().bala = bala9;
                //------------------------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3A.Play();
                MuzzleFlashTier3B.Play();
                MuzzleFlashTier3C.Play();
                MuzzleFlashTier3D.Play();
                MuzzleFlashTier3E.Play();
                MuzzleFlashTier3F.Play();

                Transform bala10;
                bala10 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
                GetComponent<Radio>().bala = bala10;

                Transform bala11;
                bala11 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
                GetComponent<Radio>().bala = bala11;

                Transform bala12;
                bala12 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
                GetComponent<Radio>().bala = bala12;
                //----------------------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3A.Play();
                MuzzleFlashTier3B.Play();
                MuzzleFlashTier3C.Play();
                MuzzleFlashTier3D.Play();
                MuzzleFlashTier3E.Play();
                MuzzleFlashTier3F.Play();

                Transform bala13;
                bala13 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
                GetComponent<Radio>().bala = bala13;

                Transform bala14;
                bala14 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
                GetComponent<Radio>().bala = bala14;

                Transform bala15;
                bala15 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
                GetComponent<Radio>().bala = bala15;
                //----------------------
                
                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
                // As at Tier2, recagaSound is started once and fans its cue out over the five
                // extra sources.
                StartCoroutine(recagaSound());
            }; 
        };

        //Tesla
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre9 == true)
        {
            // SoyTorre9 at base tier fires one projectile after 0.2 s. No branch of this tower
            // starts recagaSound.
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.2f);
                MuzzleFlash.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();



                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
                GetComponent<Radio>().bala = bala;

                anim = CannonAnim.GetComponent<Animation>();
                CannonAnim.GetComponent<Animation>().Play();
            };


            // Tier2 fires three projectiles 0.2 s apart into bala, bala2 and bala3, the same 0.2 s
            // spacing muevebala uses for SoyTorre9 at Tier2. Only the first shot plays
            // CannonAnimB.
            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.2f);
                MuzzleFlashTier2A.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
                GetComponent<Radio>().bala = bala;

                anim = CannonAnimB.GetComponent<Animation>();
                CannonAnimB.GetComponent<Animation>().Play();
                //---------------
                yield return new WaitForSeconds(0.2f);
                MuzzleFlashTier2B.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();

                Transform bala2;
                bala2 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
                GetComponent<Radio>().bala2 = bala2;
                //---------------
                yield return new WaitForSeconds(0.2f);
                MuzzleFlashTier2C.Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();

                Transform bala3;
                bala3 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
                GetComponent<Radio>().bala3 = bala3;
            };

            
            // Tier3 fires six projectiles 0.1 s apart into bala to bala6, matching muevebala's 0.1
            // s Tier3 spacing. CannonAnimC plays only with the first.
            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3A.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();

                Transform bala;
                bala = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
                GetComponent<Radio>().bala = bala;
                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
                //---------------------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3B.Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();

                Transform bala2;
                bala2 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
                GetComponent<Radio>().bala2 = bala2;
                //---------------------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3C.Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();

                Transform bala3;
                bala3 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
                GetComponent<Radio>().bala3 = bala3;
                //---------------------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3D.Play();
                ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra3.GetComponent<AudioSource>().Play();

                Transform bala4;
                bala4 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3D.transform.position, PosicioncanonTier3D.transform.rotation);
                GetComponent<Radio>().bala4 = bala4;
                //---------------------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3E.Play();
                ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra4.GetComponent<AudioSource>().Play();

                Transform bala5;
                bala5 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3E.transform.position, PosicioncanonTier3E.transform.rotation);
                GetComponent<Radio>().bala5 = bala5;
                //---------------------
                yield return new WaitForSeconds(0.1f);
                MuzzleFlashTier3F.Play();
                ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra5.GetComponent<AudioSource>().Play();

                Transform bala6;
                bala6 = UnityEngine.Object.Instantiate(Municion, PosicioncanonTier3F.transform.position, PosicioncanonTier3F.transform.rotation);
                GetComponent<Radio>().bala6 = bala6;
            }
        };

        //Sniper
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre10 == true)
        {
            // SoyTorre10 spawns nothing and writes no slot. SonidoXtra is assigned to
            // ReproductorXtra on every shot, but Play is called only when that source is idle.
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.2f);
                MuzzleFlash.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                if (!ReproductorXtra.GetComponent<AudioSource>().isPlaying) ReproductorXtra.GetComponent<AudioSource>().Play();
            };

            // Tier2 and Tier3 have no initial wait, so the flashes, shot sounds and SonidoXtra all
            // happen in the frame the coroutine starts.
            if (Tier2 == true && !Tier3)
            {
                MuzzleFlashTier2A.Play();
                MuzzleFlashTier2B.Play();
                MuzzleFlashTier2C.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                if (!ReproductorXtra.GetComponent<AudioSource>().isPlaying) ReproductorXtra.GetComponent<AudioSource>().Play();
            };

            
            // Six flashes in one frame, with the shot sound on the main source, Xtra1 and Xtra2.
            if (Tier2 != true && Tier3 == true)
            {
                MuzzleFlashTier3A.Play();
                MuzzleFlashTier3B.Play();
                MuzzleFlashTier3C.Play();
                MuzzleFlashTier3D.Play();
                MuzzleFlashTier3E.Play();
                MuzzleFlashTier3F.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                if (!ReproductorXtra.GetComponent<AudioSource>().isPlaying) ReproductorXtra.GetComponent<AudioSource>().Play();
            }
        };

        //Hidraulico Dorado
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre11 == true)
        {
            // SoyTorre11 at base tier ends with a further 0.2 s wait, so its damage hand-off and
            // Cadencia wait start 0.4 s in, against 0.2 s at Tier2 or Tier3.
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.2f);
                MuzzleFlash.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                anim = CannonAnim.GetComponent<Animation>();
                CannonAnim.GetComponent<Animation>().Play();
                yield return new WaitForSeconds(0.2f);
            };

            // Two flashes. The main source gets its clip before Xtra1 but is played after it, in
            // the same frame.
            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.2f);
                MuzzleFlashTier2A.Play();
                MuzzleFlashTier2B.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                GetComponent<AudioSource>().Play();

                anim = CannonAnimB.GetComponent<Animation>();
                CannonAnimB.GetComponent<Animation>().Play();
            };
            

            // Four flashes, A to D, and three sounds, all in one frame after 0.2 s, followed by
            // CannonAnimC.
            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.2f);
                MuzzleFlashTier3A.Play();
                MuzzleFlashTier3B.Play();
                MuzzleFlashTier3C.Play();
                MuzzleFlashTier3D.Play();
                GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;
                ReproductorXtra2.GetComponent<AudioSource>().Play();
                GetComponent<AudioSource>().Play();

                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
            }
        };

        //EmpDorado
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre12 == true)
        {
            // SoyTorre12 plays no muzzle flash at any tier. At base tier, SonidoDisparo goes on
            // the main source and SonidoXtra on ReproductorXtra, restarting it.
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.2f);
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                ReproductorXtra.GetComponent<AudioSource>().Play();
                anim = CannonAnim.GetComponent<Animation>();
                CannonAnim.GetComponent<Animation>().Play();
            };

            // Tier2 switches to SonidoDisparoB and repeats it on Xtra1 0.05 s later, so this
            // branch takes 0.25 s before the damage hand-off.
            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.2f);
                GetComponent<AudioSource>().clip = SonidoDisparoB;
                GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(0.05f);

                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparoB;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                ReproductorXtra.GetComponent<AudioSource>().Play();

                anim = CannonAnimB.GetComponent<Animation>();
                CannonAnimB.GetComponent<Animation>().Play();
            };
            
            // Tier3 follows the Tier2 timing with SonidoDisparoC.
            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.2f);
                GetComponent<AudioSource>().clip = SonidoDisparoC;
                GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(0.05f);

                ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparoC;
                ReproductorXtra1.GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                ReproductorXtra.GetComponent<AudioSource>().Play();

                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
            }
        };

        //EMPDorado02
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre13 == true)
        {
            // SoyTorre13 at base tier matches SoyTorre12: no flashes, SonidoDisparo plus
            // SonidoXtra, then CannonAnim.
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.2f);
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                ReproductorXtra.GetComponent<AudioSource>().Play();

                anim = CannonAnim.GetComponent<Animation>();
                CannonAnim.GetComponent<Animation>().Play();
            };

            // At Tier2 the animation starts first and the sounds follow 0.05 s later, the reverse
            // of SoyTorre12's order. Only the main source and ReproductorXtra play.
            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.2f);
                anim = CannonAnimB.GetComponent<Animation>();
                CannonAnimB.GetComponent<Animation>().Play();
                yield return new WaitForSeconds(0.05f);
                GetComponent<AudioSource>().clip = SonidoDisparoB;
                GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                ReproductorXtra.GetComponent<AudioSource>().Play();
            };

            
            // Tier3 uses the same animation-then-sound order with SonidoDisparoC and CannonAnimC,
            // 0.25 s in total.
            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.2f);
                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
                yield return new WaitForSeconds(0.05f);
                GetComponent<AudioSource>().clip = SonidoDisparoC;
                GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                ReproductorXtra.GetComponent<AudioSource>().Play();
            }
        };

        // SoyTorre14 plays, after 0.2 s, its tier's shot clip (SonidoDisparo, B or C) on the main
        // source, SonidoXtra on ReproductorXtra and the tier's animation, with no further gap and
        // no flashes.
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre14 == true)
        {
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(0.2f);
                GetComponent<AudioSource>().clip = SonidoDisparo;
                GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                ReproductorXtra.GetComponent<AudioSource>().Play();

                anim = CannonAnim.GetComponent<Animation>();
                CannonAnim.GetComponent<Animation>().Play();
            };

            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(0.2f);
                GetComponent<AudioSource>().clip = SonidoDisparoB;
                GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                ReproductorXtra.GetComponent<AudioSource>().Play();

                anim = CannonAnimB.GetComponent<Animation>();
                CannonAnimB.GetComponent<Animation>().Play();
            };
            

            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(0.2f);
                GetComponent<AudioSource>().clip = SonidoDisparoC;
                GetComponent<AudioSource>().Play();
                ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
                ReproductorXtra.GetComponent<AudioSource>().Play();

                anim = CannonAnimC.GetComponent<Animation>();
                CannonAnimC.GetComponent<Animation>().Play();
            }
        };
        //-------------------------------------------------
        if (Objetivo)
        {
            // Runs only after every volley wait, so Objetivo is tested again. If the target was
            // destroyed meanwhile, Unity's truth test is false and nothing is written. BajoAtake
            // and Danyo are overwritten on every cycle.
            Objetivo.GetComponent<Enemigo>().BajoAtake = true;
            Objetivo.GetComponent<Enemigo>().Danyo = Danyo;

            // Each damage type is only ever set to true here, never cleared. A type set by an
            // earlier hit stays set as far as this coroutine is concerned.
            if (DanyoTipoBalas == true) Objetivo.GetComponent<Enemigo>().DanyoTipoBalas = true;
            if (DanyoTipoExplosivo == true) Objetivo.GetComponent<Enemigo>().DanyoTipoExplosivo = true;
            if (DanyoTipoFuego == true) Objetivo.GetComponent<Enemigo>().DanyoTipoFuego = true;
            if (DanyoTipoQuimico == true) Objetivo.GetComponent<Enemigo>().DanyoTipoQuimico = true;
            if (DanyoTipoElectrico == true) Objetivo.GetComponent<Enemigo>().DanyoTipoElectrico = true;
            if (DanyoTipoImpacto == true) Objetivo.GetComponent<Enemigo>().DanyoTipoImpacto = true;
        }

        
        // SoyTorre5 splits the cooldown into Cadencia − 0.7 s and 0.7 s, so the objects hidden at
        // launch reappear before the cooldown ends. With Cadencia 2, they stay hidden for 1.3 s,
        // then are visible for 0.7 s before esperandoCadencia clears.
        if (MiTorre.GetComponent<UI_Torretas>().SoyTorre5 == true)
        {
            if (!Tier2 && !Tier3)
            {
                yield return new WaitForSeconds(Cadencia - 0.7f);
                CannonAnim.SetActive(true);
                yield return new WaitForSeconds(0.7f);
                esperandoCadencia = false;
            };

            if (Tier2 == true && !Tier3)
            {
                yield return new WaitForSeconds(Cadencia - 0.7f);
                // Re-enables the same three Tier2 objects that the SoyTorre5 volley hid.
                Torre3_misile_esconderTier2A.SetActive(true);
                Torre3_misile_esconderTier2B.SetActive(true);
                Torre3_misile_esconderTier2C.SetActive(true);
                yield return new WaitForSeconds(0.7f);
                esperandoCadencia = false;
            };

           
            if (Tier2 != true && Tier3 == true)
            {
                yield return new WaitForSeconds(Cadencia - 0.7f);
                // Re-enables the five Tier3 objects, A to E, that the SoyTorre5 volley hid.
                Torre3_misile_esconderTier3A.SetActive(true);
                Torre3_misile_esconderTier3B.SetActive(true);
                Torre3_misile_esconderTier3C.SetActive(true);
                Torre3_misile_esconderTier3D.SetActive(true);
                Torre3_misile_esconderTier3E.SetActive(true);
                yield return new WaitForSeconds(0.7f);
                esperandoCadencia = false;
            }
        }
        else
        {
            // Every tower other than SoyTorre5 waits the full Cadencia after its volley, so the
            // firing waits come on top of it rather than inside it.
            yield return new WaitForSeconds(Cadencia);
            esperandoCadencia = false;
        }
        ;
    }
}
