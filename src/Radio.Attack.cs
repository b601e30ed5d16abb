/*
 * Runs one firing cycle of a tower as a coroutine. It raises esperandoCadencia and credits the
 * current target to this tower. It then picks one block from the SoyTorreN flag on MiTorre's
 * UI_Torretas, and one tier branch from Tier2 and Tier3. Inside that branch it waits, plays muzzle
 * particles and shot sounds, spawns Municion at cannon points, plays cannon animations, and for
 * tower 2 slows the target. It then hands this tower's Danyo and damage-type flags to the target
 * if it still exists, and finally waits out Cadencia, with a missile reload for tower 5, before
 * clearing esperandoCadencia.
 */
using UnityEngine;


public partial class Radio : MonoBehaviour
{
    /// <summary>
    /// Has to be run through StartCoroutine, because its WaitForSeconds yields only pause it as a
    /// coroutine. The time until esperandoCadencia clears is the branch's own waits plus Cadencia.
    /// For example, tower 1 at tier 3 waits 6 × 0.05 = 0.3 s, then the Cadencia of 1.5 set in
    /// Scenes, so the flag clears after about 1.8 s. With Tier2 and Tier3 both false, the tier 1
    /// branch runs. With both true, no firing branch matches, but the damage and cooldown steps
    /// below still run.
    /// </summary>
    public virtual System.Collections.IEnumerator  Attack ()
{
// The flag is raised before the first yield, so it already reads true during every wait of this
// cycle.
GetComponent<Radio>().esperandoCadencia = true;

// The Objetivo test uses Unity's object check, which is false for a null or destroyed target. The
// kill credit goes to MiTorre, the tower's turret object.
if (Objetivo)
	Objetivo.GetComponent<Enemigo>().TorreMatadora = GetComponent<Radio>().MiTorre;

//TORRE TIPO 1
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre1 == true)
{

// Tier 1 fires a single shot 0.02 s after the start, from Posicioncanon, with the CannonAnim
// animation.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.02f);

MuzzleFlash.Play ();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

// recagaSound runs as its own coroutine, so this cycle carries on without waiting for it.
StartCoroutine(recagaSound());


Transform clone0;
// Instantiate clones the Municion prefab at the cannon's current position and rotation, and the
// newest clone is kept in bala.
clone0 = Instantiate (Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
GetComponent<Radio>().bala = clone0;
	
	// anim records the Animation component that is about to play.
	anim = CannonAnim.GetComponent<Animation>();
	CannonAnim.GetComponent<Animation>().Play();
	

				
				}
				
				


// Tier 2 fires three shots 0.1 s apart from cannons 2A, 2B and 2C. Each shot plays on its own
// AudioSource (this object, ReproductorXtra1, ReproductorXtra2), so a later Play does not restart
// the clip still sounding on an earlier source.
if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.1f);
MuzzleFlashTier2A.Play();


GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

Transform clone0A;
clone0A = Instantiate (Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
// Each later shot overwrites bala, so after the volley bala holds the 2C projectile.
GetComponent<Radio>().bala = clone0A;

anim = CannonAnimB.GetComponent<Animation>();
// CannonAnimB is restarted by each of the three shots.
CannonAnimB.GetComponent<Animation>().Play();


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier2B.Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

Transform clone0B;
clone0B = Instantiate (Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
GetComponent<Radio>().bala = clone0B;

anim = CannonAnimB.GetComponent<Animation>();
CannonAnimB.GetComponent<Animation>().Play();


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier2C.Play();

ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


Transform clone0C;
clone0C = Instantiate (Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
GetComponent<Radio>().bala = clone0C;

anim = CannonAnimB.GetComponent<Animation>();
CannonAnimB.GetComponent<Animation>().Play();

				}


// Tier 3 fires six shots 0.05 s apart across cannons 3A to 3F, 0.3 s in all. The sounds rotate
// through this source and ReproductorXtra1 to 5, and CannonAnimC restarts on every shot.
if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.05f);
MuzzleFlashTier3A.Play();


GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


Transform clone0AA;
clone0AA = Instantiate (Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
GetComponent<Radio>().bala = clone0AA;

anim = CannonAnimC.GetComponent<Animation>();
CannonAnimC.GetComponent<Animation>().Play();

yield return new WaitForSeconds (0.05f);
MuzzleFlashTier3B.Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

Transform clone0BB;
clone0BB = Instantiate (Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
GetComponent<Radio>().bala = clone0BB;

anim = CannonAnimC.GetComponent<Animation>();
CannonAnimC.GetComponent<Animation>().Play();


yield return new WaitForSeconds (0.05f);
MuzzleFlashTier3C.Play();

ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


Transform clone0CC;
clone0CC = Instantiate (Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
GetComponent<Radio>().bala = clone0CC;

anim = CannonAnimC.GetComponent<Animation>();
CannonAnimC.GetComponent<Animation>().Play();


// The fourth to sixth shots use ReproductorXtra3 to 5, so each of the six shots has a different
// source.
yield return new WaitForSeconds (0.05f);
MuzzleFlashTier3D.Play();

ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra3.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


Transform clone0CD;
clone0CD = Instantiate (Municion, PosicioncanonTier3D.transform.position, PosicioncanonTier3D.transform.rotation);
GetComponent<Radio>().bala = clone0CD;

anim = CannonAnimC.GetComponent<Animation>();
CannonAnimC.GetComponent<Animation>().Play();


yield return new WaitForSeconds (0.05f);
MuzzleFlashTier3E.Play();

ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra4.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


Transform clone0CE;
clone0CE = Instantiate (Municion, PosicioncanonTier3E.transform.position, PosicioncanonTier3E.transform.rotation);
GetComponent<Radio>().bala = clone0CE;

anim = CannonAnimC.GetComponent<Animation>();
CannonAnimC.GetComponent<Animation>().Play();


yield return new WaitForSeconds (0.05f);
MuzzleFlashTier3F.Play();

ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra5.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


Transform clone0CF;
clone0CF = Instantiate (Municion, PosicioncanonTier3F.transform.position, PosicioncanonTier3F.transform.rotation);
GetComponent<Radio>().bala = clone0CF;

anim = CannonAnimC.GetComponent<Animation>();
CannonAnimC.GetComponent<Animation>().Play();


				}

}


//TORRE 2 - SLOW --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre2 == true)
{

// Tower 2 spawns no projectile. Each shot lowers the target's SplineAnimator speed relative to
// Originalspeed, dividing by 2 at tier 1.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.05f);

MuzzleFlash.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

if(Objetivo){
        // The new speed comes from Originalspeed, not from the current speed, so repeated hits do
        // not compound. An enemy whose Originalspeed is 2 moves at 1 however many tier 1 shots
        // land.
        Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 2;
        Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
}

StartCoroutine(recagaSound());
				}
				
				


// Tier 2 fires twice, 0.05 s apart. Each shot sets the speed to Originalspeed / 3, so 2 becomes
// about 0.67.
if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.05f);
MuzzleFlashTier2A.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

// The target is checked again here because it may have been destroyed during the preceding wait.
if(Objetivo){
        Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 3;
        Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
		}

StartCoroutine(recagaSound());

yield return new WaitForSeconds (0.05f);
MuzzleFlashTier2B.Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

// The second shot re-applies the same division, so it keeps the slow in place rather than
// deepening it.
if(Objetivo){
        Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 3;
        Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
		}

StartCoroutine(recagaSound());


				}


// Tier 3 fires three times, 0.05 s apart. Each shot sets the speed to Originalspeed / 4, so 2
// becomes 0.5.
if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.05f);
MuzzleFlashTier3A.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

if(Objetivo){
        Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 4;
        Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
}

StartCoroutine(recagaSound());

yield return new WaitForSeconds (0.05f);
MuzzleFlashTier3B.Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

if(Objetivo){
        Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 4;
        Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
		}

StartCoroutine(recagaSound());

yield return new WaitForSeconds (0.05f);
MuzzleFlashTier3C.Play();

ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();

if(Objetivo){
        Objetivo.GetComponent<SplineAnimator>().speed = Objetivo.GetComponent<SplineAnimator>().Originalspeed / 4;
        Objetivo.GetComponent<SplineAnimator>().ralentizado = true;
}

StartCoroutine(recagaSound());

				}

}


//TORRE 3 --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre3 == true)
{

// Tower 3 at tier 1 hides its single missile child, flashes, and spawns one Municion from
// Posicioncanon.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.05f);

Torre3_misile_esconder.SetActive(false);

MuzzleFlash.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

// This overwrites the 0.5 that Scenes gives this Radio, and the value stays 2.5 after the cycle.
TiempoSonidoRecarga = 2.5f;
StartCoroutine(recagaSound());

Transform clone3;
clone3 = Instantiate (Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
GetComponent<Radio>().bala = clone3;
				}
				
				


// Tier 2 launches three missiles 0.2 s apart from 2A, 2B and 2C, hiding each one as it fires. The
// projectiles are kept in bala, bala2 and bala3, and recagaSound is started only with the first.
if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.05f);
Torre3_misile_esconderTier2A.SetActive(false);

MuzzleFlashTier2A.Play();


ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

TiempoSonidoRecarga = 2.5f;
StartCoroutine(recagaSound());

Transform clone3A;
clone3A = Instantiate (Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
GetComponent<Radio>().bala = clone3A;

yield return new WaitForSeconds (0.2f);
Torre3_misile_esconderTier2B.SetActive(false);
MuzzleFlashTier2B.Play();

ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();

TiempoSonidoRecarga = 2.5f;
Transform clone3B;
clone3B = Instantiate (Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
// The second and third missiles go to bala2 and bala3, so none of the three references overwrites
// another.
GetComponent<Radio>().bala2 = clone3B;

yield return new WaitForSeconds (0.2f);
Torre3_misile_esconderTier2C.SetActive(false);
MuzzleFlashTier2C.Play();

ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra3.GetComponent<AudioSource>().Play();

TiempoSonidoRecarga = 2.5f;
Transform clone3C;
clone3C = Instantiate (Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
GetComponent<Radio>().bala3 = clone3C;

				}


// Tier 3 launches six missiles 0.1 s apart into bala to bala6. Their sounds use ReproductorXtra1,
// 3, 4, 5 and 2, then the unnumbered ReproductorXtra.
if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.05f);
Torre3_misile_esconderTier3A.SetActive(false);
MuzzleFlashTier3A.Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

TiempoSonidoRecarga = 2.5f;
StartCoroutine(recagaSound());

Transform clone3AA;
clone3AA = Instantiate (Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
GetComponent<Radio>().bala = clone3AA;

yield return new WaitForSeconds (0.1f);
Torre3_misile_esconderTier3B.SetActive(false);
MuzzleFlashTier3B.Play();

ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra3.GetComponent<AudioSource>().Play();

TiempoSonidoRecarga = 2.5f;
Transform clone3BB;
clone3BB = Instantiate (Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
GetComponent<Radio>().bala2 = clone3BB;

yield return new WaitForSeconds (0.1f);
Torre3_misile_esconderTier3C.SetActive(false);
MuzzleFlashTier3C.Play();

ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra4.GetComponent<AudioSource>().Play();

TiempoSonidoRecarga = 2.5f;
Transform clone3CC;
clone3CC = Instantiate (Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
GetComponent<Radio>().bala3 = clone3CC;

yield return new WaitForSeconds (0.1f);
Torre3_misile_esconderTier3D.SetActive(false);
MuzzleFlashTier3D.Play();

ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra5.GetComponent<AudioSource>().Play();

TiempoSonidoRecarga = 2.5f;
Transform clone3CD;
clone3CD = Instantiate (Municion, PosicioncanonTier3D.transform.position, PosicioncanonTier3D.transform.rotation);
GetComponent<Radio>().bala4 = clone3CD;

yield return new WaitForSeconds (0.1f);
Torre3_misile_esconderTier3E.SetActive(false);
MuzzleFlashTier3E.Play();

ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();

TiempoSonidoRecarga = 2.5f;
Transform clone3CE;
clone3CE = Instantiate (Municion, PosicioncanonTier3E.transform.position, PosicioncanonTier3E.transform.rotation);
GetComponent<Radio>().bala5 = clone3CE;

yield return new WaitForSeconds (0.1f);
Torre3_misile_esconderTier3F.SetActive(false);
MuzzleFlashTier3F.Play();

ReproductorXtra.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra.GetComponent<AudioSource>().Play();

TiempoSonidoRecarga = 2.5f;
Transform clone3CF;
clone3CF = Instantiate (Municion, PosicioncanonTier3F.transform.position, PosicioncanonTier3F.transform.rotation);
GetComponent<Radio>().bala6 = clone3CF;

				}

}


//TORRE 4 --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre4 == true)
{

// Tower 4 has no yields and spawns nothing, so every flash and sound of its tier happens in the
// same frame.
if(!Tier2 && !Tier3){
MuzzleFlash.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

				}
				
				


// Tier 2 flashes 2A to 2C and plays on ReproductorXtra1 to 3. This object's own AudioSource is not
// used in this tier.
if(Tier2 == true && !Tier3){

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


				}


if(!Tier2 && Tier3 == true){

MuzzleFlashTier3A.Play();

 ((AudioSource)ReproductorXtra1.GetComponent(typeof(AudioSource))).GetComponent<AudioSource>().volume = 0.5f;
ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

MuzzleFlashTier3B.Play();

 ((AudioSource)ReproductorXtra2.GetComponent(typeof(AudioSource))).GetComponent<AudioSource>().volume = 0.5f;
ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

MuzzleFlashTier3C.Play();

 ((AudioSource)ReproductorXtra3.GetComponent(typeof(AudioSource))).GetComponent<AudioSource>().volume = 0.5f;
ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra3.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

MuzzleFlashTier3D.Play();

 ((AudioSource)ReproductorXtra4.GetComponent(typeof(AudioSource))).GetComponent<AudioSource>().volume = 0.5f;
ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra4.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

MuzzleFlashTier3E.Play();

 ((AudioSource)ReproductorXtra5.GetComponent(typeof(AudioSource))).GetComponent<AudioSource>().volume = 0.5f;
ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra5.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

MuzzleFlashTier3F.Play();

 ((AudioSource)GetComponent(typeof(AudioSource))).GetComponent<AudioSource>().volume = 0.5f;
GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());
				}

}


//TORRE 5 MISILES --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre5 == true)
{

// Tower 5 at tier 1 hides CannonAnim itself after the flash. The reload block near the end shows
// it again.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.01f);

MuzzleFlash.Play();

CannonAnim.SetActive(false);

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());
				}
				
				


// Tier 2 waits 0.01 s once, then hides missiles 2A, 2B and 2C in the same frame. No Municion is
// spawned in this tower's branches.
if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.01f);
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

				}


// Tier 3 flashes and hides five missiles, 3A to 3E, in one frame after a single 0.01 s wait.
if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.01f);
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


//TORRE 6 CANON --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre6 == true)
{

// Tower 6 at tier 1 fires a single shell 0.1 s after the start and plays CannonAnim.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.1f);

MuzzleFlash.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

Transform clone6;
clone6 = Instantiate (Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
GetComponent<Radio>().bala = clone6;

	anim = CannonAnim.GetComponent<Animation>();
	CannonAnim.GetComponent<Animation>().Play();
	
	
				}
				
				


// Tier 2 waits 0.1 s once, then fires 2A, 2B and 2C in the same frame into bala, bala2 and bala3,
// and plays CannonAnimB once at the end.
if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.1f);
MuzzleFlashTier2A.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


Transform clone6A;
clone6A = Instantiate (Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
GetComponent<Radio>().bala = clone6A;

MuzzleFlashTier2B.Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


Transform clone6B;
clone6B = Instantiate (Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
GetComponent<Radio>().bala2 = clone6B;

MuzzleFlashTier2C.Play();

ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

Transform clone6C;
clone6C = Instantiate (Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
GetComponent<Radio>().bala3 = clone6C;

anim = CannonAnimB.GetComponent<Animation>();
CannonAnimB.GetComponent<Animation>().Play();

				}


// Tier 3 waits 0.1 s once, then fires all six tier 3 cannons in the same frame into bala to bala6,
// and plays CannonAnimC once.
if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3A.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

Transform clone6A;
clone6A = Instantiate (Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
GetComponent<Radio>().bala = clone6A;




MuzzleFlashTier3B.Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

Transform clone6B;
clone6B = Instantiate (Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
GetComponent<Radio>().bala2 = clone6B;



MuzzleFlashTier3C.Play();

ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

Transform clone6C;
clone6C = Instantiate (Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
GetComponent<Radio>().bala3 = clone6C;




MuzzleFlashTier3D.Play();

ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra3.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

Transform clone6D;
clone6D = Instantiate (Municion, PosicioncanonTier3D.transform.position, PosicioncanonTier3D.transform.rotation);
GetComponent<Radio>().bala4 = clone6D;



MuzzleFlashTier3E.Play();

ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra4.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

Transform clone6E;
clone6E = Instantiate (Municion, PosicioncanonTier3E.transform.position, PosicioncanonTier3E.transform.rotation);
GetComponent<Radio>().bala5 = clone6E;




MuzzleFlashTier3F.Play();

ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra5.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

Transform clone6F;
clone6F = Instantiate (Municion, PosicioncanonTier3F.transform.position, PosicioncanonTier3F.transform.rotation);
GetComponent<Radio>().bala6 = clone6F;

anim = CannonAnimC.GetComponent<Animation>();
CannonAnimC.GetComponent<Animation>().Play();

				}

}


//TORRE 7 --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre7 == true)
{

// Tower 7 only flashes and plays sounds, with no projectile. After a 0.1 s wait, tier 1 fires one
// muzzle, tier 2 three and tier 3 six, each tier within a single frame.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.1f);

MuzzleFlash.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());
				}
				
				


if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.1f);
MuzzleFlashTier2A.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

MuzzleFlashTier2B.Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

MuzzleFlashTier2C.Play();

ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

				}


if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3A.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


MuzzleFlashTier3B.Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


MuzzleFlashTier3C.Play();

ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());

MuzzleFlashTier3D.Play();

ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra3.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


MuzzleFlashTier3E.Play();

ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra4.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());


MuzzleFlashTier3F.Play();

ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra5.GetComponent<AudioSource>().Play();

StartCoroutine(recagaSound());
				}

}



//TORRE 8 - CANON MULTIPLE --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre8 == true)
{

// Tower 8 at tier 1 fires six shells 0.1 s apart from the single Posicioncanon, 0.6 s in all. No
// shot sound is set. The cannon animation and recagaSound start only after the sixth shell.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.1f);

MuzzleFlash.Play();

Transform clone8;
clone8 = Instantiate (Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
GetComponent<Radio>().bala = clone8;

yield return new WaitForSeconds (0.1f);
MuzzleFlash.Play();


Transform clone8b;
clone8b = Instantiate (Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
GetComponent<Radio>().bala = clone8b;

yield return new WaitForSeconds (0.1f);
MuzzleFlash.Play();


Transform clone8c;
clone8c = Instantiate (Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
GetComponent<Radio>().bala = clone8c;

yield return new WaitForSeconds (0.1f);
MuzzleFlash.Play();


Transform clone8d;
clone8d = Instantiate (Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
GetComponent<Radio>().bala = clone8d;

yield return new WaitForSeconds (0.1f);
MuzzleFlash.Play();


Transform clone8e;
clone8e = Instantiate (Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
GetComponent<Radio>().bala = clone8e;

yield return new WaitForSeconds (0.1f);
MuzzleFlash.Play();


Transform clone8f;
clone8f = Instantiate (Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
GetComponent<Radio>().bala = clone8f;



	
	anim = CannonAnim.GetComponent<Animation>();
	CannonAnim.GetComponent<Animation>().Play();
	
	StartCoroutine(recagaSound());
				}
				
				


// Tier 2 fires six volleys 0.1 s apart. Each volley flashes and spawns at 2A, 2B and 2C, so 18
// projectiles in all, and bala ends on the last 2C clone.
if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.1f);
MuzzleFlashTier2A.Play();
MuzzleFlashTier2B.Play();
MuzzleFlashTier2C.Play();

Transform clone8T2A;
clone8T2A = Instantiate (Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
GetComponent<Radio>().bala = clone8T2A;


Transform clone8T2B;
clone8T2B = Instantiate (Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
GetComponent<Radio>().bala = clone8T2B;


Transform clone8T2C;
clone8T2C = Instantiate (Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
GetComponent<Radio>().bala = clone8T2C;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier2A.Play();
MuzzleFlashTier2B.Play();
MuzzleFlashTier2C.Play();

Transform clone8T2A2;
clone8T2A2 = Instantiate (Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
GetComponent<Radio>().bala = clone8T2A2;


Transform clone8T2B2;
clone8T2B2 = Instantiate (Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
GetComponent<Radio>().bala = clone8T2B2;


Transform clone8T2C2;
clone8T2C2 = Instantiate (Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
GetComponent<Radio>().bala = clone8T2C2;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier2A.Play();
MuzzleFlashTier2B.Play();
MuzzleFlashTier2C.Play();

Transform clone8T2A3;
clone8T2A3 = Instantiate (Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
GetComponent<Radio>().bala = clone8T2A3;


Transform clone8T2B3;
clone8T2B3 = Instantiate (Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
GetComponent<Radio>().bala = clone8T2B3;


Transform clone8T2C3;
clone8T2C3 = Instantiate (Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
GetComponent<Radio>().bala = clone8T2C3;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier2A.Play();
MuzzleFlashTier2B.Play();
MuzzleFlashTier2C.Play();

Transform clone8T2A4;
clone8T2A4 = Instantiate (Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
GetComponent<Radio>().bala = clone8T2A4;


Transform clone8T2B4;
clone8T2B4 = Instantiate (Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
GetComponent<Radio>().bala = clone8T2B4;


Transform clone8T2C4;
clone8T2C4 = Instantiate (Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
GetComponent<Radio>().bala = clone8T2C4;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier2A.Play();
MuzzleFlashTier2B.Play();
MuzzleFlashTier2C.Play();

Transform clone8T2A5;
clone8T2A5 = Instantiate (Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
GetComponent<Radio>().bala = clone8T2A5;


Transform clone8T2B5;
clone8T2B5 = Instantiate (Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
GetComponent<Radio>().bala = clone8T2B5;


Transform clone8T2C5;
clone8T2C5 = Instantiate (Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
GetComponent<Radio>().bala = clone8T2C5;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier2A.Play();
MuzzleFlashTier2B.Play();
MuzzleFlashTier2C.Play();

Transform clone8T2A6;
clone8T2A6 = Instantiate (Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
GetComponent<Radio>().bala = clone8T2A6;


Transform clone8T2B6;
clone8T2B6 = Instantiate (Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
GetComponent<Radio>().bala = clone8T2B6;


Transform clone8T2C6;
clone8T2C6 = Instantiate (Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
GetComponent<Radio>().bala = clone8T2C6;



	
	anim = CannonAnimB.GetComponent<Animation>();
	CannonAnimB.GetComponent<Animation>().Play();
	
	StartCoroutine(recagaSound());
				}


// Tier 3 fires six volleys 0.1 s apart. Each volley flashes all six tier 3 muzzles but spawns only
// at 3A, 3B and 3C, so 18 projectiles in all.
if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3A.Play();
MuzzleFlashTier3B.Play();
MuzzleFlashTier3C.Play();
MuzzleFlashTier3D.Play();
MuzzleFlashTier3E.Play();
MuzzleFlashTier3F.Play();

Transform clone8T3A;
clone8T3A = Instantiate (Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
GetComponent<Radio>().bala = clone8T3A;

Transform clone8T3B;
clone8T3B = Instantiate (Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
GetComponent<Radio>().bala = clone8T3B;

Transform clone8T3C;
clone8T3C = Instantiate (Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
GetComponent<Radio>().bala = clone8T3C;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3A.Play();
MuzzleFlashTier3B.Play();
MuzzleFlashTier3C.Play();
MuzzleFlashTier3D.Play();
MuzzleFlashTier3E.Play();
MuzzleFlashTier3F.Play();

Transform clone8T3A2;
clone8T3A2 = Instantiate (Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
GetComponent<Radio>().bala = clone8T3A2;

Transform clone8T3B2;
clone8T3B2 = Instantiate (Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
GetComponent<Radio>().bala = clone8T3B2;

Transform clone8T3C2;
clone8T3C2 = Instantiate (Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
GetComponent<Radio>().bala = clone8T3C2;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3A.Play();
MuzzleFlashTier3B.Play();
MuzzleFlashTier3C.Play();
MuzzleFlashTier3D.Play();
MuzzleFlashTier3E.Play();
MuzzleFlashTier3F.Play();

Transform clone8T3A3;
clone8T3A3 = Instantiate (Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
GetComponent<Radio>().bala = clone8T3A3;

Transform clone8T3B3;
clone8T3B3 = Instantiate (Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
GetComponent<Radio>().bala = clone8T3B3;

Transform clone8T3C3;
clone8T3C3 = Instantiate (Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
GetComponent<Radio>().bala = clone8T3C3;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3A.Play();
MuzzleFlashTier3B.Play();
MuzzleFlashTier3C.Play();
MuzzleFlashTier3D.Play();
MuzzleFlashTier3E.Play();
MuzzleFlashTier3F.Play();

Transform clone8T4A4;
clone8T4A4 = Instantiate (Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
GetComponent<Radio>().bala = clone8T4A4;

Transform clone8T4B4;
clone8T4B4 = Instantiate (Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
GetComponent<Radio>().bala = clone8T4B4;

Transform clone8T4C4;
clone8T4C4 = Instantiate (Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
GetComponent<Radio>().bala = clone8T4C4;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3A.Play();
MuzzleFlashTier3B.Play();
MuzzleFlashTier3C.Play();
MuzzleFlashTier3D.Play();
MuzzleFlashTier3E.Play();
MuzzleFlashTier3F.Play();

Transform clone8T5A5;
clone8T5A5 = Instantiate (Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
GetComponent<Radio>().bala = clone8T5A5;

Transform clone8T5B5;
clone8T5B5 = Instantiate (Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
GetComponent<Radio>().bala = clone8T5B5;

Transform clone8T5C5;
clone8T5C5 = Instantiate (Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
GetComponent<Radio>().bala = clone8T5C5;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3A.Play();
MuzzleFlashTier3B.Play();
MuzzleFlashTier3C.Play();
MuzzleFlashTier3D.Play();
MuzzleFlashTier3E.Play();
MuzzleFlashTier3F.Play();

Transform clone8T6A6;
clone8T6A6 = Instantiate (Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
GetComponent<Radio>().bala = clone8T6A6;

Transform clone8T6B6;
clone8T6B6 = Instantiate (Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
GetComponent<Radio>().bala = clone8T6B6;

Transform clone8T6C6;
clone8T6C6 = Instantiate (Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
GetComponent<Radio>().bala = clone8T6C6;



	
	anim = CannonAnimC.GetComponent<Animation>();
	CannonAnimC.GetComponent<Animation>().Play();
	
	StartCoroutine(recagaSound());
				}

}



//TORRE 9 - CANON BARRIL ROTATORIO --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre9 == true)
{

// Tower 9 at tier 1 fires one shell after 0.2 s. None of this tower's tiers start recagaSound.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.2f);

MuzzleFlash.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

Transform clone9;
clone9 = Instantiate (Municion, Posicioncanon.transform.position, Posicioncanon.transform.rotation);
GetComponent<Radio>().bala = clone9;

	anim = CannonAnim.GetComponent<Animation>();
	CannonAnim.GetComponent<Animation>().Play();
	
				}
				
				


// Tier 2 fires three shells 0.2 s apart, 0.6 s in all, into bala, bala2 and bala3. CannonAnimB
// plays only with the first.
if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.2f);
MuzzleFlashTier2A.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

Transform clone9T2A;
clone9T2A = Instantiate (Municion, PosicioncanonTier2A.transform.position, PosicioncanonTier2A.transform.rotation);
GetComponent<Radio>().bala = clone9T2A;

anim = CannonAnimB.GetComponent<Animation>();
CannonAnimB.GetComponent<Animation>().Play();


yield return new WaitForSeconds (0.2f);
MuzzleFlashTier2B.Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();


Transform clone9T2B;
clone9T2B = Instantiate (Municion, PosicioncanonTier2B.transform.position, PosicioncanonTier2B.transform.rotation);
GetComponent<Radio>().bala2 = clone9T2B;


yield return new WaitForSeconds (0.2f);
MuzzleFlashTier2C.Play();

ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();


Transform clone9T2C;
clone9T2C = Instantiate (Municion, PosicioncanonTier2C.transform.position, PosicioncanonTier2C.transform.rotation);
GetComponent<Radio>().bala3 = clone9T2C;

				}


// Tier 3 fires six shells 0.1 s apart, again 0.6 s in all, into bala to bala6, each on its own
// AudioSource.
if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3A.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

Transform clone9T3A;
clone9T3A = Instantiate (Municion, PosicioncanonTier3A.transform.position, PosicioncanonTier3A.transform.rotation);
GetComponent<Radio>().bala = clone9T3A;

anim = CannonAnimC.GetComponent<Animation>();
CannonAnimC.GetComponent<Animation>().Play();

yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3B.Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();


Transform clone9T3B;
clone9T3B = Instantiate (Municion, PosicioncanonTier3B.transform.position, PosicioncanonTier3B.transform.rotation);
GetComponent<Radio>().bala2 = clone9T3B;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3C.Play();

ReproductorXtra2.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra2.GetComponent<AudioSource>().Play();


Transform clone9T3C;
clone9T3C = Instantiate (Municion, PosicioncanonTier3C.transform.position, PosicioncanonTier3C.transform.rotation);
GetComponent<Radio>().bala3 = clone9T3C;



yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3D.Play();

ReproductorXtra3.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra3.GetComponent<AudioSource>().Play();


Transform clone9T3D;
clone9T3D = Instantiate (Municion, PosicioncanonTier3D.transform.position, PosicioncanonTier3D.transform.rotation);
GetComponent<Radio>().bala4 = clone9T3D;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3E.Play();

ReproductorXtra4.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra4.GetComponent<AudioSource>().Play();


Transform clone9T3E;
clone9T3E = Instantiate (Municion, PosicioncanonTier3E.transform.position, PosicioncanonTier3E.transform.rotation);
GetComponent<Radio>().bala5 = clone9T3E;


yield return new WaitForSeconds (0.1f);
MuzzleFlashTier3F.Play();

ReproductorXtra5.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra5.GetComponent<AudioSource>().Play();


Transform clone9T3F;
clone9T3F = Instantiate (Municion, PosicioncanonTier3F.transform.position, PosicioncanonTier3F.transform.rotation);
GetComponent<Radio>().bala6 = clone9T3F;

				}

}

//TORRE 10 - CANON ANTIAEREO --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre10 == true)
{

// Tower 10 spawns nothing. Tier 1 waits 0.2 s first, while tiers 2 and 3 fire in the first frame
// of the cycle.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.2f);

MuzzleFlash.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

	ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
	// The isPlaying check means an Xtra sound already playing is not restarted by another cycle.
	if(!ReproductorXtra.GetComponent<AudioSource>().isPlaying)
	ReproductorXtra.GetComponent<AudioSource>().Play();
	
				}
				
				


// Tier 2 flashes three muzzles with two shot sounds. Tier 3 flashes six muzzles with three shot
// sounds.
if(Tier2 == true && !Tier3){
MuzzleFlashTier2A.Play();
MuzzleFlashTier2B.Play();
MuzzleFlashTier2C.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;

ReproductorXtra1.GetComponent<AudioSource>().Play();

	ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
	if(!ReproductorXtra.GetComponent<AudioSource>().isPlaying)
	ReproductorXtra.GetComponent<AudioSource>().Play();
	
				}


if(!Tier2 && Tier3 == true){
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
	if(!ReproductorXtra.GetComponent<AudioSource>().isPlaying)
	ReproductorXtra.GetComponent<AudioSource>().Play();
	
				}

}


//TORRE 11 - CANON VULCAN --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre11 == true)
{

// Tower 11 at tier 1 ends with an extra 0.2 s wait, so its branch takes 0.4 s before Cadencia
// begins.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.2f);

MuzzleFlash.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

	anim = CannonAnim.GetComponent<Animation>();
	CannonAnim.GetComponent<Animation>().Play();
yield return new WaitForSeconds (0.2f);
				}
				
				


// Tier 2 flashes two muzzles and plays both sources in the same frame.
if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.2f);
MuzzleFlashTier2A.Play();
MuzzleFlashTier2B.Play();

GetComponent<AudioSource>().clip = SonidoDisparo;
ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparo;
ReproductorXtra1.GetComponent<AudioSource>().Play();
GetComponent<AudioSource>().Play();

	anim = CannonAnimB.GetComponent<Animation>();
	CannonAnimB.GetComponent<Animation>().Play();
				}


// Tier 3 flashes four muzzles, 3A to 3D, on three sources.
if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.2f);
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

}




//TORRE 12 - MORTERO --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre12 == true)
{

// Tower 12 plays no muzzle flash. Its shot clip is chosen by tier (SonidoDisparo, B, C), and the
// Xtra sound is restarted on every cycle, unlike tower 10's.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.2f);


GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

	ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
	ReproductorXtra.GetComponent<AudioSource>().Play();

	anim = CannonAnim.GetComponent<Animation>();
	CannonAnim.GetComponent<Animation>().Play();
				}
				
				


// Tier 2 plays SonidoDisparoB on this source, then again on ReproductorXtra1 0.05 s later, giving
// two overlapping shots.
if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.2f);


GetComponent<AudioSource>().clip = SonidoDisparoB;
GetComponent<AudioSource>().Play();
yield return new WaitForSeconds (0.05f);
ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparoB;
ReproductorXtra1.GetComponent<AudioSource>().Play();

	ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
	ReproductorXtra.GetComponent<AudioSource>().Play();

	anim = CannonAnimB.GetComponent<Animation>();
	CannonAnimB.GetComponent<Animation>().Play();
				}


// Tier 3 repeats the two-source pattern with SonidoDisparoC and CannonAnimC.
if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.2f);


GetComponent<AudioSource>().clip = SonidoDisparoC;
GetComponent<AudioSource>().Play();
yield return new WaitForSeconds (0.05f);
ReproductorXtra1.GetComponent<AudioSource>().clip = SonidoDisparoC;
ReproductorXtra1.GetComponent<AudioSource>().Play();

	ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
	ReproductorXtra.GetComponent<AudioSource>().Play();

	anim = CannonAnimC.GetComponent<Animation>();
	CannonAnimC.GetComponent<Animation>().Play();
				}

}


//TORRE 13 - MUSA --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre13 == true)
{

// Tower 13 at tier 1 follows the same pattern as tower 12 at tier 1.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.2f);


GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

	ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
	ReproductorXtra.GetComponent<AudioSource>().Play();

	anim = CannonAnim.GetComponent<Animation>();
	CannonAnim.GetComponent<Animation>().Play();
				}
				
				


// Tiers 2 and 3 start the cannon animation first and play the shot sound 0.05 s later, using only
// this object's source.
if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.2f);

	anim = CannonAnimB.GetComponent<Animation>();
	CannonAnimB.GetComponent<Animation>().Play();
	yield return new WaitForSeconds (0.05f);
GetComponent<AudioSource>().clip = SonidoDisparoB;
GetComponent<AudioSource>().Play();


	ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
	ReproductorXtra.GetComponent<AudioSource>().Play();

				}


if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.2f);

	anim = CannonAnimC.GetComponent<Animation>();
	CannonAnimC.GetComponent<Animation>().Play();
	yield return new WaitForSeconds (0.05f);
GetComponent<AudioSource>().clip = SonidoDisparoC;
GetComponent<AudioSource>().Play();


	ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
	ReproductorXtra.GetComponent<AudioSource>().Play();

				}

}




//TORRE 14 - CANON SHOTGUN --------------------------------
if (MiTorre.GetComponent<UI_Torretas>().SoyTorre14 == true)
{

// Tower 14 plays one shot sound per tier on this object's source, plus the Xtra sound and the
// tier's cannon animation.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (0.2f);


GetComponent<AudioSource>().clip = SonidoDisparo;

GetComponent<AudioSource>().Play();

	ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
	ReproductorXtra.GetComponent<AudioSource>().Play();

	anim = CannonAnim.GetComponent<Animation>();
	CannonAnim.GetComponent<Animation>().Play();
				}
				
				


if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (0.2f);

GetComponent<AudioSource>().clip = SonidoDisparoB;
GetComponent<AudioSource>().Play();

	ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
	ReproductorXtra.GetComponent<AudioSource>().Play();

	anim = CannonAnimB.GetComponent<Animation>();
	CannonAnimB.GetComponent<Animation>().Play();
				}


if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (0.2f);

GetComponent<AudioSource>().clip = SonidoDisparoC;
GetComponent<AudioSource>().Play();

	ReproductorXtra.GetComponent<AudioSource>().clip = SonidoXtra;
	ReproductorXtra.GetComponent<AudioSource>().Play();

	anim = CannonAnimC.GetComponent<Animation>();
	CannonAnimC.GetComponent<Animation>().Play();
				}

}







// Damage is handed to the target once per cycle, after all branch waits, however many projectiles
// were spawned. The target is rechecked because it may have been destroyed during those waits.
if(Objetivo){
         Objetivo.GetComponent<Enemigo>().BajoAtake = true;
         // Danyo overwrites whatever value another tower wrote to this enemy before.
         Objetivo.GetComponent<Enemigo>().Danyo = Danyo;
		 
		 // These damage-type flags are only ever set to true here and never cleared.
		 if(DanyoTipoBalas)
		 Objetivo.GetComponent<Enemigo>().DanyoTipoBalas = true;
		 
		 if(DanyoTipoExplosivo)
		 Objetivo.GetComponent<Enemigo>().DanyoTipoExplosivo = true;
		 
		 if(DanyoTipoFuego)
		 Objetivo.GetComponent<Enemigo>().DanyoTipoFuego = true;
		 
		 if(DanyoTipoQuimico)
		 Objetivo.GetComponent<Enemigo>().DanyoTipoQuimico = true;
		 
		 if(DanyoTipoElectrico)
		 Objetivo.GetComponent<Enemigo>().DanyoTipoElectrico = true;
		 
		 if(DanyoTipoImpacto)
		 Objetivo.GetComponent<Enemigo>().DanyoTipoImpacto = true;
		 }

//Entra al reload si es torre misil
if(MiTorre.GetComponent<UI_Torretas>().SoyTorre5 == true)

{
// Tower 5 reload: with Cadencia 1.5, it waits 0.8 s, shows CannonAnim again, then waits the
// remaining 0.7 s. The full Cadencia still passes before esperandoCadencia clears.
if(!Tier2 && !Tier3){
yield return new WaitForSeconds (Cadencia - 0.7f);

CannonAnim.SetActive(true);
yield return new WaitForSeconds (0.7f);
esperandoCadencia = false;

				}
				
				


// Tier 2 shows again the three missiles its branch hid, 2A to 2C, 0.7 s before the cooldown ends.
if(Tier2 == true && !Tier3){
yield return new WaitForSeconds (Cadencia - 0.7f);


Torre3_misile_esconderTier2A.SetActive(true);
Torre3_misile_esconderTier2B.SetActive(true);
Torre3_misile_esconderTier2C.SetActive(true);


yield return new WaitForSeconds (0.7f);
esperandoCadencia = false;

				}


// Tier 3 shows again 3A to 3E, the five missiles its firing branch hid.
if(!Tier2 && Tier3 == true){
yield return new WaitForSeconds (Cadencia - 0.7f);
Torre3_misile_esconderTier3A.SetActive(true);
Torre3_misile_esconderTier3B.SetActive(true);
Torre3_misile_esconderTier3C.SetActive(true);
Torre3_misile_esconderTier3D.SetActive(true);
Torre3_misile_esconderTier3E.SetActive(true);

yield return new WaitForSeconds (0.7f);
esperandoCadencia = false;

				}

}
else
{
// Every other tower waits the plain Cadencia before esperandoCadencia clears.
yield return new WaitForSeconds (Cadencia);
esperandoCadencia = false;
}

}

}
