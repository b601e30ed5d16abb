/*
 * Runs a tower that takes one enemy from its trigger volume as its target, turns its turret toward
 * it and starts the Attack coroutine, and otherwise turns back to an idle point. The trigger
 * callbacks set Objetivo and Atacando only while no target is held. Update reads them each frame
 * to choose between aiming and the idle turn, and alsalir clears them shortly after the target
 * leaves. Update also swaps the tier model containers from the Tier2 and Tier3 flags and copies
 * EscalaXZ into the X and Z scale when it changes. Start records the baseline turn speed and scale
 * that Update depends on.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Collections;
using UnityEngine;

[Serializable]
public partial class Radio : MonoBehaviour
{
    /// <summary>
    /// When false, lets Update's tier swap for the matching Tier flag run; this class never sets
    /// them, so the swap repeats every frame while the condition holds.
    /// </summary>
    public bool T2Ready;
    public bool T3Ready;
    /// <summary>
    /// Tier2 and Tier3 select the active container pair; if both are set, tier 3 wins because its
    /// block runs second and hides the tier 2 containers again.
    /// </summary>
    public bool Tier2;
    public bool Tier3;
    public GameObject Tier1_Contenedor;
    public GameObject Tier1_Contenedor_Base;
    public GameObject Tier2_Contenedor;
    public GameObject Tier2_Contenedor_Base;
    public GameObject Tier3_Contenedor;
    public GameObject Tier3_Contenedor_Base;
    public GameObject Torre3_misile_esconder;
    public GameObject Torre3_misile_esconderTier2A;
    public GameObject Torre3_misile_esconderTier2B;
    public GameObject Torre3_misile_esconderTier2C;
    public GameObject Torre3_misile_esconderTier3A;
    public GameObject Torre3_misile_esconderTier3B;
    public GameObject Torre3_misile_esconderTier3C;
    public GameObject Torre3_misile_esconderTier3D;
    public GameObject Torre3_misile_esconderTier3E;
    public GameObject Torre3_misile_esconderTier3F;
    public GameObject CannonAnim;
    public GameObject CannonAnimB;
    public GameObject CannonAnimC;
    public GameObject ReproductorXtra;
    public GameObject ReproductorXtra1;
    public GameObject ReproductorXtra2;
    public GameObject ReproductorXtra3;
    public GameObject ReproductorXtra4;
    public GameObject ReproductorXtra5;
    public AudioClip SonidoXtra;
    public AudioClip SonidoRecarga;
    public AudioClip SonidoDisparo;
    public AudioClip SonidoDisparoB;
    public AudioClip SonidoDisparoC;
    public ParticleSystem MuzzleFlash;
    public ParticleSystem MuzzleFlashTier2A;
    public ParticleSystem MuzzleFlashTier2B;
    public ParticleSystem MuzzleFlashTier2C;
    public ParticleSystem MuzzleFlashTier3A;
    public ParticleSystem MuzzleFlashTier3B;
    public ParticleSystem MuzzleFlashTier3C;
    public ParticleSystem MuzzleFlashTier3D;
    public ParticleSystem MuzzleFlashTier3E;
    public ParticleSystem MuzzleFlashTier3F;
    public float Danyo;
    public bool DanyoTipoBalas;
    public bool DanyoTipoExplosivo;
    public bool DanyoTipoFuego;
    public bool DanyoTipoQuimico;
    public bool DanyoTipoElectrico;
    public bool DanyoTipoImpacto;
    /// <summary>
    /// Tower target classes, each compared with Enemigo flags in the trigger callbacks; a tower may
    /// set several, and any one matching pair is enough to lock on.
    /// </summary>
    public bool TierraSolo;
    public bool TierraAire;
    public bool TierraAgua;
    public bool AireSolo;
    public bool AireAgua;
    public bool AguaSolo;
    public bool TierraAireAgua;
    public float Cadencia;
    public Transform Municion;
    /// <summary>
    /// Current target, where null means idle. It is only assigned while null, so the tower keeps
    /// one target until alsalir clears it. Unity's overloaded null test also treats a destroyed
    /// target as null.
    /// </summary>
    public GameObject Objetivo;
    /// <summary>
    /// True while a target is locked; Update clears it whenever Objetivo is null, and the idle turn
    /// runs whenever it is false.
    /// </summary>
    public bool Atacando;
    public GameObject MiTorre;
    public GameObject Contenedor_Tiers;
    /// <summary>
    /// Slerp speed factor: each frame the turret covers deltaTime * RotacionTorreta of the
    /// remaining angle. It is overwritten with 1 while there is no target.
    /// </summary>
    public float RotacionTorreta;
    /// <summary>
    /// Inspector value of RotacionTorreta captured in Start, restored once a target exists.
    /// </summary>
    private float RotacionTorretaInicial;
    public GameObject PosicionIdle;
    public GameObject Posicioncanon;
    public GameObject PosicioncanonTier2A;
    public GameObject PosicioncanonTier2B;
    public GameObject PosicioncanonTier2C;
    public GameObject PosicioncanonTier3A;
    public GameObject PosicioncanonTier3B;
    public GameObject PosicioncanonTier3C;
    public GameObject PosicioncanonTier3D;
    public GameObject PosicioncanonTier3E;
    public GameObject PosicioncanonTier3F;
    /// <summary>
    /// Gates Attack: Update starts it only while this is false, and Update never sets it itself.
    /// </summary>
    public bool esperandoCadencia;
    /// <summary>
    /// Desired X and Z scale; a change at runtime is applied by the next Update.
    /// </summary>
    public float EscalaXZ;
    /// <summary>
    /// Last applied EscalaXZ, compared each frame to detect a change.
    /// </summary>
    public float EscalaXZoculta;
    /// <summary>
    /// Must be true for targets to be taken or released; Start sets it to true.
    /// </summary>
    public bool TorreOn;
    /// <summary>
    /// True while alsalir is pending, so repeated exits start only one clearing coroutine.
    /// </summary>
    private bool salir;
    private Transform bala;
    private Transform bala2;
    private Transform bala3;
    private Transform bala4;
    private Transform bala5;
    private Transform bala6;
    private Animation anim;
    private Quaternion targetRotationB;
    private Quaternion targetRotation;
    public float TiempoSonidoRecarga;

    /// <summary>
    /// Resets targeting state and captures the baseline turn speed. Each
    /// GetComponent(typeof(Radio)) here and below returns a Radio on this GameObject, which is this
    /// component when it is the only one.
    /// </summary>
    public virtual void Start()
    {
        ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = null;
        ((Radio)gameObject.GetComponent(typeof(Radio))).TorreOn = true;
        ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = false;
        ((Radio)gameObject.GetComponent(typeof(Radio))).esperandoCadencia = false;
        ((Radio)gameObject.GetComponent(typeof(Radio))).RotacionTorretaInicial = ((Radio)gameObject.GetComponent(typeof(Radio))).RotacionTorreta;
        // EscalaXZ starts from scale X and EscalaXZoculta matches it, so the first Update makes no
        // scale change; Z is not copied until EscalaXZ changes.
        EscalaXZ = gameObject.transform.localScale.x;
        EscalaXZoculta = EscalaXZ;
    }

    /// <summary>
    /// The steps depend on their order: the null-target check clears Atacando before the attack and
    /// idle blocks read it, so a lost target switches to the idle turn in the same frame.
    /// </summary>
    public virtual void Update()
    {
        if (!T2Ready & Tier2 == true)
        {
            Tier1_Contenedor.SetActive(false);
            Tier1_Contenedor_Base.SetActive(false);
            Tier2_Contenedor.SetActive(true);
            Tier2_Contenedor_Base.SetActive(true);
        }

        if (!T3Ready & Tier3 == true)
        {
            Tier1_Contenedor.SetActive(false);
            Tier1_Contenedor_Base.SetActive(false);
            Tier2_Contenedor.SetActive(false);
            Tier2_Contenedor_Base.SetActive(false);
            Tier3_Contenedor.SetActive(true);
            Tier3_Contenedor_Base.SetActive(true);
        }

        // Example: with localScale (1, 2, 1) and EscalaXZ set to 1.5, the result is (1.5, 2, 1.5);
        // Y is left alone.
        if (EscalaXZoculta != EscalaXZ)
        {
            Vector3 escalaX;
            Vector3 escalaZ;
            escalaX = gameObject.transform.localScale;
            escalaX.x = EscalaXZ;
            gameObject.transform.localScale = escalaX;
            escalaZ = gameObject.transform.localScale;
            escalaZ.z = EscalaXZ;
            gameObject.transform.localScale = escalaZ;
            EscalaXZoculta = EscalaXZ;
        }

        // With no target, esperaunpoco drops the turn speed to 1 and attacking stops. With a
        // target, the else branch restores the inspector turn speed that esperaunpoco overrode.
        if (((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo == null)
        {
            esperaunpoco();
            ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = false;
        }

        else if (((Radio)gameObject.GetComponent(typeof(Radio))).RotacionTorreta != ((Radio)gameObject.GetComponent(typeof(Radio))).RotacionTorretaInicial)
            ((Radio)gameObject.GetComponent(typeof(Radio))).RotacionTorreta = ((Radio)gameObject.GetComponent(typeof(Radio))).RotacionTorretaInicial;

        // Aims at the target. With RotacionTorreta at 5 and 60 fps, t is about 0.083, so the
        // container covers about 8% of the remaining angle per frame and eases in rather than
        // snapping; Slerp clamps t at 1.
        if (((Radio)gameObject.GetComponent(typeof(Radio))).Atacando == true && ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo)
        {
            ((Radio)gameObject.GetComponent(typeof(Radio))).targetRotationB = Quaternion.LookRotation(((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo.transform.position - ((Radio)gameObject.GetComponent(typeof(Radio))).Contenedor_Tiers.transform.position);
            ((Radio)gameObject.GetComponent(typeof(Radio))).Contenedor_Tiers.transform.rotation = Quaternion.Slerp(((Radio)gameObject.GetComponent(typeof(Radio))).Contenedor_Tiers.transform.rotation, ((Radio)gameObject.GetComponent(typeof(Radio))).targetRotationB, Time.deltaTime * ((Radio)gameObject.GetComponent(typeof(Radio))).RotacionTorreta);
            // Attack is started as a new coroutine on each frame that this check passes.
            if (!((Radio)gameObject.GetComponent(typeof(Radio))).esperandoCadencia)
                StartCoroutine(Attack());
        }

        // Idle: turns Contenedor_Tiers toward PosicionIdle, normally at the speed of 1 set above,
        // which is about 1.7% of the remaining angle per frame at 60 fps.
        if (!((Radio)gameObject.GetComponent(typeof(Radio))).Atacando)
        {
            ((Radio)gameObject.GetComponent(typeof(Radio))).targetRotation = Quaternion.LookRotation(((Radio)gameObject.GetComponent(typeof(Radio))).PosicionIdle.transform.position - ((Radio)gameObject.GetComponent(typeof(Radio))).Contenedor_Tiers.transform.position);
            ((Radio)gameObject.GetComponent(typeof(Radio))).Contenedor_Tiers.transform.rotation = Quaternion.Slerp(((Radio)gameObject.GetComponent(typeof(Radio))).Contenedor_Tiers.transform.rotation, ((Radio)gameObject.GetComponent(typeof(Radio))).targetRotation, Time.deltaTime * ((Radio)gameObject.GetComponent(typeof(Radio))).RotacionTorreta);
        }
    }

    /// <summary>
    /// Called every frame while no target is held.
    /// </summary>
    public virtual void esperaunpoco() => ((Radio)gameObject.GetComponent(typeof(Radio))).RotacionTorreta = 1f;
        

    /// <summary>
    /// Locks onto the entering collider only if it is tagged Enemigo, no target is held and the
    /// tower is on. Any object with that tag needs an Enemigo component, since its flags are read
    /// without a null check.
    /// </summary>
    public virtual void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Enemigo" && ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo == null && ((Radio)gameObject.GetComponent(typeof(Radio))).TorreOn == true)
        {
            // Matching pairs: TierraSolo takes ground; TierraAire takes ground or air; TierraAgua
            // takes water or ground; AireSolo takes air; AireAgua takes air or water; AguaSolo
            // takes water. Later matches only rewrite the same two values.
            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraSolo == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).TierraSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraAire == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).TierraSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraAire == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AireSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraAgua == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AguaSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraAgua == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).TierraSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).AireSolo == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AireSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).AireAgua == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AireSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).AireAgua == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AguaSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).AguaSolo == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AguaSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            // A TierraAireAgua tower matches only enemies flagged TierraAireAgua, not
            // single-terrain ones, and an enemy flagged only TierraAireAgua matches no other tower
            // flag.
            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraAireAgua == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).TierraAireAgua == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }
        }
    }

    /// <summary>
    /// Repeats the enter checks every physics step while a collider stays inside. An enemy already
    /// in range is therefore picked up as soon as Objetivo is cleared, without leaving and
    /// re-entering. With several enemies inside, whichever callback runs first after clearing wins.
    /// </summary>
    public virtual void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.tag == "Enemigo" && ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo == null && ((Radio)gameObject.GetComponent(typeof(Radio))).TorreOn == true)
        {
            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraSolo == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).TierraSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraAire == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).TierraSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraAire == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AireSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraAgua == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AguaSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraAgua == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).TierraSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).AireSolo == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AireSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).AireAgua == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AireSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).AireAgua == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AguaSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).AguaSolo == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).AguaSolo == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }

            if (((Radio)gameObject.GetComponent(typeof(Radio))).TierraAireAgua == true && ((Enemigo)collision.gameObject.GetComponent(typeof(Enemigo))).TierraAireAgua == true)
            {
                ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = collision.gameObject;
                ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = true;
            }
        }
    }

    /// <summary>
    /// Only the current target leaving starts the release, and salir keeps further exits from
    /// stacking coroutines.
    /// </summary>
    public virtual void OnTriggerExit(Collider collision)
    {
        if (collision.gameObject.tag == "Enemigo" && collision.gameObject == ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo && ((Radio)gameObject.GetComponent(typeof(Radio))).TorreOn == true && !salir)
        {
            salir = true;
            StartCoroutine(alsalir());
        }
    }

    /// <summary>
    /// Holds the target for 0.1 s after it leaves; during that time the turret keeps tracking it
    /// and no other enemy can be taken. If it re-enters in that window it is still cleared, and
    /// then OnTriggerStay can pick it up again.
    /// </summary>
    public virtual IEnumerator alsalir()
    {
        yield return new WaitForSeconds(0.1f);
        ((Radio)gameObject.GetComponent(typeof(Radio))).Objetivo = null;
        ((Radio)gameObject.GetComponent(typeof(Radio))).Atacando = false;
        // Reset last so that a later exit can start a new release.
        salir = false;
    }
}
