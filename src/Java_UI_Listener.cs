/*
 * Handles the button callbacks of a tower-defence interface. Players can buy towers onto a
 * platform with either in-match money or a second, persistent currency, sell them back for half
 * price, upgrade the selected tower's stats, switch it on or off, and change game speed or scene.
 * State is shared with the scene through GameManager's money and price fields and through the
 * selection fields TorreSeleccionada, RadioSeleccionado, Objetivo and ElAnclaje, which other code
 * must fill before the tower buttons are pressed. A purchase instantiates a prefab at ElAnclaje,
 * marks the platform taken, plays the silo animation forward and starts pasatorre, which half a
 * second later links the new tower back to its platform through MiBase. Selling and tier upgrades
 * follow that MiBase link to reach the platform and its silo, and most buttons act only when their
 * int argument is 0.
 */
using UnityEngine;
using System;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The component expects an AudioSource on its own object, because purchases, sales, refusals and
/// upgrades all set and play this object's AudioSource clip, while ReproductorXtra supplies the
/// second, layered source.
/// </summary>
[System.Serializable]
public class Java_UI_Listener : MonoBehaviour
{
	/// <summary>
	/// Looked up by the name "Contenedor_textos" in Start, so any inspector value is replaced at
	/// load.
	/// </summary>
	public GameObject Contenedor_texto;
	/// <summary>
	/// Second sound player whose AudioSource plays the B variant of each purchase or sale clip at
	/// the same moment as this object's source, so every such event layers two clips.
	/// </summary>
	public GameObject ReproductorXtra;
	/// <summary>
	/// Played on this object only when a purchase is refused for lack of funds; no second clip is
	/// layered in that case.
	/// </summary>
	public AudioClip SonidoSinFondos;
	public AudioClip SonidoCompra;
	public AudioClip SonidoCompraB;
	public AudioClip SonidoVenta;
	public AudioClip SonidoVentaB;
	/// <summary>
	/// Taken from Compra_Torre in Start; purchases, sales and the close button all set Compra_In to
	/// 0 and Compra_Out to 1 on it to move the purchase panel out.
	/// </summary>
	public Animator animatorC;
	/// <summary>
	/// Found by the name "Panel_Compra_Torre" in Start; after that only its Animator is used.
	/// </summary>
	public GameObject Compra_Torre;
	/// <summary>
	/// Found by the name "GameManager" in Start; every money read and write and every tower price
	/// goes through its GameManager component, so Start must have run and found it before Update or
	/// any button uses it.
	/// </summary>
	public GameObject GameManagerr;
	/// <summary>
	/// Platform that the next purchase goes onto; purchases read its MiSilo and Plataforma, mark it
	/// taken through ToyLibre, and pasatorre stores it as the new tower's MiBase.
	/// </summary>
	public GameObject Objetivo;
	/// <summary>
	/// Tower whose UI_Torretas drives selling and upgrading; its MiBase has to point at the
	/// platform, which pasatorre assigns half a second after a purchase.
	/// </summary>
	public GameObject TorreSeleccionada;
	/// <summary>
	/// Root object of the most recently bought tower, set by every successful purchase and read by
	/// pasatorre. Selling destroys whatever this holds while it frees the platform found through
	/// TorreSeleccionada, so both are expected to refer to the same tower when Boton_Torre_Vender
	/// runs.
	/// </summary>
	public GameObject ContenedorTorreSeleccionada;
	/// <summary>
	/// Object carrying the selected tower's Radio component, whose TorreOn, Atacando, Objetivo,
	/// Danyo, Cadencia, EscalaXZ and tier flags the toggle and upgrade buttons change.
	/// </summary>
	public GameObject RadioSeleccionado;
	/// <summary>
	/// Spawn point for the next purchase; each successful purchase uses its position and rotation
	/// and then sets it to null, so it has to be assigned again before another purchase.
	/// </summary>
	public Transform ElAnclaje;
	/// <summary>
	/// Copy of GameManager.Dinero refreshed in Update; purchase checks compare against this copy
	/// while the deduction works on GameManager.Dinero itself.
	/// </summary>
	public int MiDinero;
	/// <summary>
	/// Per-frame copy of GameManager.Dinero_OBVIVEL, used by every _ObviVel purchase check.
	/// </summary>
	public int MiDineroObviVel;
	/// <summary>
	/// Prefabs for the fourteen tower types; Compra_Torre_N and its _ObviVel twin instantiate
	/// Torre_N, and Boton_Torre_Vender prices the sale by GameManager.PrecioTorreN.
	/// </summary>
	public Transform Torre_1;
	public Transform Torre_2;
	public Transform Torre_3;
	public Transform Torre_4;
	public Transform Torre_5;
	public Transform Torre_6;
	public Transform Torre_7;
	public Transform Torre_8;
	public Transform Torre_9;
	public Transform Torre_10;
	public Transform Torre_11;
	public Transform Torre_12;
	public Transform Torre_13;
	public Transform Torre_14;
	/// <summary>
	/// Tower info panel; closing and selling set InfoTorreIn to 0 and InfoTorreOut to 1 so only the
	/// out transition is requested.
	/// </summary>
	public Animator UI_InfoTorreAnimator;
	/// <summary>
	/// Enemy info panel; closing and selling set Enemy_clicked to 0 and Close to 1.
	/// </summary>
	public Animator UI_InfoAnimator;
	/// <summary>
	/// Scratch values for Boton_Torre_Vender; each matching type branch overwrites them, and
	/// nothing else in this class reads them.
	/// </summary>
	private int precioTorre;
	private int precioVenta;
	/// <summary>
	/// Shared handle on the last silo Animation touched by a purchase, sale or upgrade; every
	/// method reassigns it before use, and the upgrade coroutines read it again after their first
	/// wait.
	/// </summary>
	public Animation anim;

	/// <summary>
	/// Resolves scene objects by name, so objects named "Contenedor_textos", "Panel_Compra_Torre"
	/// and "GameManager" must exist and be active at load; GameObject.Find skips inactive objects,
	/// and a missing purchase panel makes the GetComponent call on it throw.
	/// </summary>
	void  Start (){
		Contenedor_texto = GameObject.Find("Contenedor_textos");
		Compra_Torre = GameObject.Find("Panel_Compra_Torre");
		GameManagerr = GameObject.Find("GameManager");
		animatorC = Compra_Torre.GetComponent<Animator>();
	}
	
	/// <summary>
	/// Copies both currencies every frame, so a purchase check sees the balance as last copied here
	/// rather than the live GameManager value.
	/// </summary>
	void  Update (){
		MiDinero = GameManagerr.GetComponent<GameManager>().Dinero;
		MiDineroObviVel = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL;
	}
	
	/// <summary>
	/// Closes the tower info, enemy info and purchase panels by flipping their in and out
	/// parameters, then clears pasando on the selected tower's UI_Torretas; TorreSeleccionada is
	/// dereferenced without a check, so it has to be set.
	/// </summary>
	public void Cerrar_Torre_info ( int cero  ){
		if( cero == 0 ){
			UI_InfoTorreAnimator.SetInteger("InfoTorreIn", 0);
			UI_InfoTorreAnimator.SetInteger("InfoTorreOut", 1);
			UI_InfoAnimator.SetInteger("Enemy_clicked", 0);
			UI_InfoAnimator.SetInteger("Close", 1);
			animatorC.SetInteger("Compra_In", 0);
			animatorC.SetInteger("Compra_Out", 1);
			TorreSeleccionada.GetComponent<UI_Torretas>().pasando = false;
		}
	}
	
	/// <summary>
	/// Toggles the selected tower's Radio. Switching off also clears Atacando and Objetivo, so the
	/// radio is left with no attack state and no target; switching on only sets TorreOn back to
	/// true and leaves those two as they are.
	/// </summary>
	public void Boton_Torre_On ( int cero  ){
		if( cero == 0 ){
			if(  RadioSeleccionado.GetComponent<Radio>().TorreOn == true){
				RadioSeleccionado.GetComponent<Radio>().TorreOn = false;
				RadioSeleccionado.GetComponent<Radio>().Atacando = false;
				RadioSeleccionado.GetComponent<Radio>().Objetivo = null;
			} else {
				RadioSeleccionado.GetComponent<Radio>().TorreOn = true;
			}
		}
	}
	
	/// <summary>
	/// Sells the selected tower: closes the panels, hides the sale panel, frees the platform
	/// through MiBase, plays the silo animation backwards, refunds half the tower's price, destroys
	/// the tower object and plays the two sale sounds.
	/// </summary>
	public void Boton_Torre_Vender ( int cero  ){
		if( cero == 0 ){
			UI_InfoTorreAnimator.SetInteger("InfoTorreIn", 0);
			UI_InfoTorreAnimator.SetInteger("InfoTorreOut", 1);
			UI_InfoAnimator.SetInteger("Enemy_clicked", 0);
			UI_InfoAnimator.SetInteger("Close", 1);
			animatorC.SetInteger("Compra_In", 0);
			animatorC.SetInteger("Compra_Out", 1);
			// GameObject.Find only returns active objects, so the sale panel must be active when
			// this runs, or Find returns null and SetActive throws.
			GameObject Panel_Venta = GameObject.Find("Panel_Venta_Torre");
			Panel_Venta.SetActive(false);
			TorreSeleccionada.GetComponent<UI_Torretas>().pasando = false;
			// MiBase is the platform stored by pasatorre; setting ToyLibre back to true undoes the
			// false that the purchase wrote.
			GameObject Base = TorreSeleccionada.GetComponent<UI_Torretas>().MiBase;
			Base.GetComponent<Plataforma_Torre>().ToyLibre = true;
			GameObject Silo = Base.GetComponent<Plataforma_Torre>().MiSilo;
			anim = Silo.GetComponent<Animation>();
			// A negative speed plays the clip in reverse, here at 1.75 times the normal rate,
			// mirroring the +1.75 used when a tower is bought.
			anim["Take 001"].speed = -1.75f;
			Silo.GetComponent<Animation>().Play();
			// Each of the fourteen type flags is tested on its own rather than as an else-if
			// chain, so one refund is added per flag that is true; with exactly one flag set the
			// player gets exactly one refund. Example: a PrecioTorre1 of 75 gives precioVenta 75/2
			// = 37, because integer division drops the remainder.
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre1 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre1;
				// Half price, rounded down for odd prices; a price of 1 refunds 0.
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre2 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre2;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre3 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre3;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre4 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre4;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre5 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre5;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre6 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre6;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre7 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre7;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre8 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre8;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre9 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre9;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			// Types 10 to 14 follow the same halving rule with their own PrecioTorreN.
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre10 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre10;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre11 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre11;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre12 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre12;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre13 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre13;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().SoyTorre14 == true){
				precioTorre = GameManagerr.GetComponent<GameManager>().PrecioTorre14;
				precioVenta = precioTorre/2;
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero +precioVenta;
			}
			// Destroy is deferred by Unity to the end of the frame, and the refund has already
			// been read from TorreSeleccionada above.
			Destroy(ContenedorTorreSeleccionada);
			// Sale sounds: SonidoVenta here and SonidoVentaB on ReproductorXtra start together;
			// setting clip before Play replaces whatever each source was playing.
			gameObject.GetComponent<AudioSource>().clip = SonidoVenta;
			gameObject.GetComponent<AudioSource>().Play();
			ReproductorXtra.GetComponent<AudioSource>().clip = SonidoVentaB;
			ReproductorXtra.GetComponent<AudioSource>().Play();
		}
	}
	
	/// <summary>
	/// Loads the scene named by the button's string argument. Time.timeScale is reset first because
	/// it persists across scene loads, so a paused or fast-forwarded game would otherwise carry
	/// that speed into the new scene.
	/// </summary>
	public void Boton_Carga_pantalla (  string escena  ){
		Time.timeScale = 1;
		Application.LoadLevel(escena);
	}
	
	/// <summary>
	/// Reloads the current scene by its index; the int argument is ignored here, as it is in
	/// Boton_Quit and Boton_Next_Area.
	/// </summary>
	public void Boton_Retry ( int cero  ){
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Application.Quit has no effect inside the editor; the argument is ignored.
	/// </summary>
	public void Boton_Quit ( int cero  ){
		Application.Quit();
	}
	
	/// <summary>
	/// Advances the stored area from GameManager.SiguienteNivel, jumping over two ranges and
	/// raising the stored difficulty at each jump, then reloads the current scene. Example:
	/// SiguienteNivel 6 becomes area 11 with Dificultad 2, and 16 becomes 21 with Dificultad 3,
	/// while 7 is stored unchanged and Dificultad keeps its previous value.
	/// </summary>
	public void Boton_Next_Area ( int cero  ){
		
		int proximo = GameManagerr.GetComponent<GameManager>().SiguienteNivel;
		if( proximo == 6 ){
			proximo = 11;
			PlayerPrefs.SetInt("Dificultad", 2);
		}
		
		// This second test runs after the first, but the first can only produce 11, which never
		// equals 16, so at most one jump happens per call.
		if( proximo == 16 ){
			proximo = 21;
			PlayerPrefs.SetInt("Dificultad", 3);
		}
		
		// The chosen area travels into the reloaded scene through this PlayerPrefs key, because
		// the scene loaded below is the current one, not a different one.
		PlayerPrefs.SetInt("area", proximo);
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Marks the match as started both in GameManager and in PlayerPrefs, where the stored 1
	/// outlives the scene.
	/// </summary>
	public void Boton_SGame ( int cero  ){
		if( cero == 0 ){
			GameManagerr.GetComponent<GameManager>().GameStarted = true;
			PlayerPrefs.SetInt("GameStarted", 1);
		}
	}
	
	/// <summary>
	/// A scale of 3 makes game time run three times faster, which also shortens every
	/// WaitForSeconds in this class in real time; the one-second upgrade wait then lasts about 0.33
	/// s.
	/// </summary>
	public void Boton_FastForward ( int cero  ){
		if( cero == 0 ){
			Time.timeScale = 3;
		}
	}
	
	/// <summary>
	/// Restores normal speed after a pause or fast forward.
	/// </summary>
	public void Boton_NormalPlay ( int cero  ){
		if( cero == 0 ){
			Time.timeScale = 1;
		}
	}
	
	/// <summary>
	/// A scale of 0 freezes scaled time, so coroutines in this class waiting on WaitForSeconds stay
	/// suspended until another button restores a non-zero scale; the scene-change buttons also
	/// reset it to 1.
	/// </summary>
	public void Boton_Pause ( int cero  ){
		if( cero == 0 ){
			Time.timeScale = 0;
		}
	}
	
	/// <summary>
	/// Spends one pending level on damage: adds SubidaNivelDamage to Radio.Danyo, rounds the sum to
	/// two decimals and decrements NvsPorSubir. The rounding keeps repeated float additions on a
	/// clean value; adding 0.1 ten times in float gives about 1.0000001, which rounds back to 1.
	/// </summary>
	public void Boton_Damage ( int cero  ){
		if( cero == 0 ){
			// With NvsPorSubir at 0 or below the press does nothing at all, not even a sound.
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().NvsPorSubir >= 1){
				float subiduraDamage = TorreSeleccionada.GetComponent<UI_Torretas>().SubidaNivelDamage;
				RadioSeleccionado.GetComponent<Radio>().Danyo = RadioSeleccionado.GetComponent<Radio>().Danyo +subiduraDamage;
				RadioSeleccionado.GetComponent<Radio>().Danyo = (float)Math.Round(RadioSeleccionado.GetComponent<Radio>().Danyo, 2);
				TorreSeleccionada.GetComponent<UI_Torretas>().NvsPorSubir = TorreSeleccionada.GetComponent<UI_Torretas>().NvsPorSubir -1;
				// Readiness is tested after the stat change, and the two flags are tested
				// separately, so if both are true both coroutines start on the same silo and
				// radio.
				if(  RadioSeleccionado.GetComponent<Radio>().T2Ready == true){
					StartCoroutine(AnimDamage());
				}
				if(  RadioSeleccionado.GetComponent<Radio>().T3Ready == true){
					StartCoroutine(AnimDamage2());
				}
			}
		}
	}
	
	/// <summary>
	/// Tier-two sequence: switches the tower off, lowers the silo by playing the clip in reverse at
	/// speed 1, plays the sale sounds, waits one second of game time, raises the silo at 1.75 with
	/// the purchase sounds while setting Tier2 and clearing T2Ready, then waits half a second
	/// before switching the tower back on.
	/// </summary>
	public IEnumerator AnimDamage (){
		// The local copy pins the radio chosen at call time, so selecting another tower during the
		// waits does not redirect the later writes.
		GameObject RadioSeleccionado = this.RadioSeleccionado;
		RadioSeleccionado.GetComponent<Radio>().TorreOn = false;
		// Base and Silo are resolved before the first yield and kept in locals for the same
		// reason.
		GameObject Base = TorreSeleccionada.GetComponent<UI_Torretas>().MiBase;
		GameObject Silo = Base.GetComponent<Plataforma_Torre>().MiSilo;
		anim = Silo.GetComponent<Animation>();
		anim["Take 001"].speed = -1;
		Silo.GetComponent<Animation>().Play();
		gameObject.GetComponent<AudioSource>().clip = SonidoVenta;
		gameObject.GetComponent<AudioSource>().Play();
		ReproductorXtra.GetComponent<AudioSource>().clip = SonidoVentaB;
		ReproductorXtra.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		// anim is a field, so after the wait it holds whatever Animation this component assigned
		// last, which is this silo unless another purchase, sale or upgrade ran during the second.
		anim["Take 001"].speed = 1.75f;
		Silo.GetComponent<Animation>().Play();
		// T2Ready is cleared only here, after the wait, so an upgrade press during that second
		// still finds it true.
		RadioSeleccionado.GetComponent<Radio>().Tier2 = true;
		RadioSeleccionado.GetComponent<Radio>().T2Ready = false;
		gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
		gameObject.GetComponent<AudioSource>().Play();
		ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
		ReproductorXtra.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		// TorreOn returns to true at the end regardless of its value at that point, including a
		// switch-off by Boton_Torre_On during the sequence.
		RadioSeleccionado.GetComponent<Radio>().TorreOn = true;
	}
	
	/// <summary>
	/// Same timing, animation and sounds as AnimDamage for tier three; it differs only in clearing
	/// Tier2 as it sets Tier3 and in clearing T3Ready, so afterwards the radio has Tier3 set and
	/// Tier2 cleared.
	/// </summary>
	public IEnumerator AnimDamage2 (){
		GameObject RadioSeleccionado = this.RadioSeleccionado;
		RadioSeleccionado.GetComponent<Radio>().TorreOn = false;
		GameObject Base = TorreSeleccionada.GetComponent<UI_Torretas>().MiBase;
		GameObject Silo = Base.GetComponent<Plataforma_Torre>().MiSilo;
		anim = Silo.GetComponent<Animation>();
		anim["Take 001"].speed = -1;
		Silo.GetComponent<Animation>().Play();
		gameObject.GetComponent<AudioSource>().clip = SonidoVenta;
		gameObject.GetComponent<AudioSource>().Play();
		ReproductorXtra.GetComponent<AudioSource>().clip = SonidoVentaB;
		ReproductorXtra.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(1);
		anim["Take 001"].speed = 1.75f;
		Silo.GetComponent<Animation>().Play();
		RadioSeleccionado.GetComponent<Radio>().Tier2 = false;
		RadioSeleccionado.GetComponent<Radio>().Tier3 = true;
		RadioSeleccionado.GetComponent<Radio>().T3Ready = false;
		gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
		gameObject.GetComponent<AudioSource>().Play();
		ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
		ReproductorXtra.GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		RadioSeleccionado.GetComponent<Radio>().TorreOn = true;
	}
	
	/// <summary>
	/// Same flow as Boton_Damage applied to Radio.Cadencia with SubidaNivelCadencia; any of the
	/// three stat buttons can start the pending tier animation, since each tests the readiness
	/// flags after spending a level.
	/// </summary>
	public void Boton_Cadencia ( int cero  ){
		if( cero == 0 ){
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().NvsPorSubir >= 1){
				float subiduraCadencia = TorreSeleccionada.GetComponent<UI_Torretas>().SubidaNivelCadencia;
				RadioSeleccionado.GetComponent<Radio>().Cadencia = RadioSeleccionado.GetComponent<Radio>().Cadencia +subiduraCadencia;
				// Rounded to two decimals for the same reason as Danyo, e.g. a sum of 1.2500001 is
				// stored as 1.25.
				RadioSeleccionado.GetComponent<Radio>().Cadencia = (float)Math.Round(RadioSeleccionado.GetComponent<Radio>().Cadencia, 2);
				TorreSeleccionada.GetComponent<UI_Torretas>().NvsPorSubir = TorreSeleccionada.GetComponent<UI_Torretas>().NvsPorSubir -1;
				if(  RadioSeleccionado.GetComponent<Radio>().T2Ready == true){
					StartCoroutine(AnimDamage());
				}
				if(  RadioSeleccionado.GetComponent<Radio>().T3Ready == true){
					StartCoroutine(AnimDamage2());
				}
			}
		}
	}
	
	/// <summary>
	/// Same flow applied to Radio.EscalaXZ with SubidaNivelRadius; like the other two stat buttons
	/// it needs at least one pending level in NvsPorSubir.
	/// </summary>
	public void Boton_RadiusXZ ( int cero  ){
		if( cero == 0 ){
			if(  TorreSeleccionada.GetComponent<UI_Torretas>().NvsPorSubir >= 1){
				float subiduraRadiusXZ = TorreSeleccionada.GetComponent<UI_Torretas>().SubidaNivelRadius;
				RadioSeleccionado.GetComponent<Radio>().EscalaXZ = RadioSeleccionado.GetComponent<Radio>().EscalaXZ +subiduraRadiusXZ;
				RadioSeleccionado.GetComponent<Radio>().EscalaXZ = (float)Math.Round(RadioSeleccionado.GetComponent<Radio>().EscalaXZ, 2);
				TorreSeleccionada.GetComponent<UI_Torretas>().NvsPorSubir = TorreSeleccionada.GetComponent<UI_Torretas>().NvsPorSubir -1;
				if(  RadioSeleccionado.GetComponent<Radio>().T2Ready == true){
					StartCoroutine(AnimDamage());
				}
				if(  RadioSeleccionado.GetComponent<Radio>().T3Ready == true){
					StartCoroutine(AnimDamage2());
				}
			}
		}
	}
	
	/// <summary>
	/// Buys tower type 1 with in-match money. The check compares the per-frame copy MiDinero with
	/// PrecioTorre1 and then subtracts the price from GameManager.Dinero; equality is enough, so
	/// 100 against a price of 100 succeeds and leaves 0. Objetivo, ElAnclaje and ReproductorXtra
	/// are all dereferenced without checks and must be set.
	/// </summary>
	public void Compra_Torre_1 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre1){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre1;
				// Instantiate with a Transform prefab returns the clone's Transform; its
				// GameObject becomes ContenedorTorreSeleccionada so pasatorre and a later sale can
				// reach it.
				Transform Torre1 = Instantiate(Torre_1, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre1.gameObject;
				// Clearing the anchor makes each anchor good for exactly one tower.
				ElAnclaje = null;
				// ToyLibre false marks the platform taken; a sale sets it back through the tower's
				// MiBase.
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				// Parenting under the platform's Plataforma object makes the tower follow that
				// object's transform from now on; Transform.parent assignment keeps the world
				// position taken from ElAnclaje.
				Torre1.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				// A positive 1.75 plays the silo clip forward faster than normal, the opposite of
				// the -1.75 used on sale.
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				// Only the purchase panel is moved out; the info panels are left as they are.
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				// Started after ContenedorTorreSeleccionada is set above, because pasatorre copies
				// it, together with Objetivo, as its first step.
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Same purchase paid in the second currency: checks MiDineroObviVel against
	/// PrecioTorre1_ObviVel, deducts from Dinero_OBVIVEL and writes the new balance to PlayerPrefs
	/// under "Obvivel_Coins" at once. Everything after the payment matches Compra_Torre_1.
	/// </summary>
	public void Compra_Torre_1_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre1_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre1_ObviVel;
				// The balance is saved right after the deduction; this class never writes Dinero
				// to PlayerPrefs, only this currency.
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre1 = Instantiate(Torre_1, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre1.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre1.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 2 with in-match money; identical to Compra_Torre_1 except for Torre_2 and PrecioTorre2.
	/// </summary>
	public void Compra_Torre_2 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre2){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre2;
				// The rotation is also taken from ElAnclaje, so the anchor's orientation decides
				// how the tower faces.
				Transform Torre2 = Instantiate(Torre_2, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre2.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre2.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 2 in the second currency, priced by PrecioTorre2_ObviVel and saved under
	/// "Obvivel_Coins".
	/// </summary>
	public void Compra_Torre_2_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre2_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre2_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre2 = Instantiate(Torre_2, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre2.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre2.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 3 with in-match money, priced by PrecioTorre3.
	/// </summary>
	public void Compra_Torre_3 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre3){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre3;
				Transform Torre3 = Instantiate(Torre_3, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre3.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				// The tower is parented to Plataforma, while MiSilo only receives the animation.
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre3.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 3 in the second currency, priced by PrecioTorre3_ObviVel.
	/// </summary>
	public void Compra_Torre_3_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre3_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre3_ObviVel;
				// Written before the tower is spawned, so the saved balance already reflects the
				// spend when the spawn lines run.
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre3 = Instantiate(Torre_3, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre3.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre3.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 4 with in-match money, priced by PrecioTorre4.
	/// </summary>
	public void Compra_Torre_4 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre4){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre4;
				Transform Torre4 = Instantiate(Torre_4, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre4.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre4.transform.parent = MiCamara.transform;
				// anim is reassigned here, which also changes what a running upgrade coroutine
				// touches after its wait.
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 4 in the second currency, priced by PrecioTorre4_ObviVel.
	/// </summary>
	public void Compra_Torre_4_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre4_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre4_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre4 = Instantiate(Torre_4, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre4.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre4.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 6 with in-match money, priced by PrecioTorre6; it follows the same steps as every other
	/// purchase button.
	/// </summary>
	public void Compra_Torre_6 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre6){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre6;
				Transform Torre6 = Instantiate(Torre_6, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre6.gameObject;
				ElAnclaje = null;
				// Marking the platform taken happens before pasatorre runs, so the platform is
				// already taken during the half second before MiBase is linked.
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre6.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 6 in the second currency, priced by PrecioTorre6_ObviVel.
	/// </summary>
	public void Compra_Torre_6_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre6_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre6_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre6 = Instantiate(Torre_6, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre6.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre6.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 5 with in-match money, priced by PrecioTorre5.
	/// </summary>
	public void Compra_Torre_5 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre5){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre5;
				Transform Torre5 = Instantiate(Torre_5, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre5.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				// The tower becomes a child of Plataforma, so destroying that object would destroy
				// the tower with it.
				Torre5.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 5 in the second currency, priced by PrecioTorre5_ObviVel.
	/// </summary>
	public void Compra_Torre_5_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre5_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre5_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre5 = Instantiate(Torre_5, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre5.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre5.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 7 with in-match money, priced by PrecioTorre7.
	/// </summary>
	public void Compra_Torre_7 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre7){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre7;
				Transform Torre7 = Instantiate(Torre_7, ElAnclaje.position, ElAnclaje.rotation);
				// Overwrites the previous value, so only the most recent purchase is held here.
				ContenedorTorreSeleccionada = Torre7.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre7.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 7 in the second currency, priced by PrecioTorre7_ObviVel.
	/// </summary>
	public void Compra_Torre_7_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre7_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre7_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre7 = Instantiate(Torre_7, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre7.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre7.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 8 with in-match money, priced by PrecioTorre8.
	/// </summary>
	public void Compra_Torre_8 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre8){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre8;
				Transform Torre8 = Instantiate(Torre_8, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre8.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre8.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				// Same forward speed as every purchase, so all tower types raise their silo at the
				// same rate.
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 8 in the second currency, priced by PrecioTorre8_ObviVel.
	/// </summary>
	public void Compra_Torre_8_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre8_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre8_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre8 = Instantiate(Torre_8, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre8.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre8.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 9 with in-match money, priced by PrecioTorre9.
	/// </summary>
	public void Compra_Torre_9 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre9){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre9;
				Transform Torre9 = Instantiate(Torre_9, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre9.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre9.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				// Purchase sounds: SonidoCompra here and SonidoCompraB on ReproductorXtra start
				// together.
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 9 in the second currency, priced by PrecioTorre9_ObviVel.
	/// </summary>
	public void Compra_Torre_9_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre9_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre9_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre9 = Instantiate(Torre_9, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre9.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre9.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 10 with in-match money, priced by PrecioTorre10.
	/// </summary>
	public void Compra_Torre_10 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre10){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre10;
				Transform Torre10 = Instantiate(Torre_10, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre10.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre10.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				// Sets the same two animator parameters as Cerrar_Torre_info, so a successful
				// purchase also requests the purchase panel's out transition.
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 10 in the second currency, priced by PrecioTorre10_ObviVel.
	/// </summary>
	public void Compra_Torre_10_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre10_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre10_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre10 = Instantiate(Torre_10, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre10.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre10.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 11 with in-match money, priced by PrecioTorre11.
	/// </summary>
	public void Compra_Torre_11 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre11){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre11;
				Transform Torre11 = Instantiate(Torre_11, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre11.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre11.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 11 in the second currency, priced by PrecioTorre11_ObviVel.
	/// </summary>
	public void Compra_Torre_11_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre11_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre11_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre11 = Instantiate(Torre_11, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre11.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre11.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 12 with in-match money, priced by PrecioTorre12.
	/// </summary>
	public void Compra_Torre_12 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre12){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre12;
				Transform Torre12 = Instantiate(Torre_12, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre12.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre12.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 12 in the second currency, priced by PrecioTorre12_ObviVel.
	/// </summary>
	public void Compra_Torre_12_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre12_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre12_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre12 = Instantiate(Torre_12, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre12.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre12.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 13 with in-match money, priced by PrecioTorre13.
	/// </summary>
	public void Compra_Torre_13 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre13){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre13;
				Transform Torre13 = Instantiate(Torre_13, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre13.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre13.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 13 in the second currency, priced by PrecioTorre13_ObviVel.
	/// </summary>
	public void Compra_Torre_13_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre13_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre13_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre13 = Instantiate(Torre_13, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre13.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre13.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 14 with in-match money, priced by PrecioTorre14; Boton_Torre_Vender refunds half of
	/// this same price when SoyTorre14 is set.
	/// </summary>
	public void Compra_Torre_14 ( int cero  ){
		if(  cero == 0){
			if(  MiDinero >= GameManagerr.GetComponent<GameManager>().PrecioTorre14){
				GameManagerr.GetComponent<GameManager>().Dinero = GameManagerr.GetComponent<GameManager>().Dinero -GameManagerr.GetComponent<GameManager>().PrecioTorre14;
				Transform Torre14 = Instantiate(Torre_14, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre14.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre14.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Type 14 in the second currency, priced by PrecioTorre14_ObviVel; a sale still refunds half
	/// of PrecioTorre14 in in-match money, because Boton_Torre_Vender reads only the plain prices
	/// and credits only Dinero.
	/// </summary>
	public void Compra_Torre_14_ObviVel ( int cero  ){
		if(  cero == 0){
			if(  MiDineroObviVel >= GameManagerr.GetComponent<GameManager>().PrecioTorre14_ObviVel){
				GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL = GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL -GameManagerr.GetComponent<GameManager>().PrecioTorre14_ObviVel;
				PlayerPrefs.SetInt("Obvivel_Coins", GameManagerr.GetComponent<GameManager>().Dinero_OBVIVEL);
				Transform Torre14 = Instantiate(Torre_14, ElAnclaje.position, ElAnclaje.rotation);
				ContenedorTorreSeleccionada = Torre14.gameObject;
				ElAnclaje = null;
				Objetivo.GetComponent<Plataforma_Torre>().ToyLibre = false;
				GameObject MiPlataforma = Objetivo.GetComponent<Plataforma_Torre>().MiSilo;
				GameObject MiCamara = Objetivo.GetComponent<Plataforma_Torre>().Plataforma;
				Torre14.transform.parent = MiCamara.transform;
				anim = MiPlataforma.GetComponent<Animation>();
				anim["Take 001"].speed = 1.75f;
				MiPlataforma.GetComponent<Animation>().Play();
				gameObject.GetComponent<AudioSource>().clip = SonidoCompra;
				gameObject.GetComponent<AudioSource>().Play();
				ReproductorXtra.GetComponent<AudioSource>().clip = SonidoCompraB;
				ReproductorXtra.GetComponent<AudioSource>().Play();
				animatorC.SetInteger("Compra_In", 0);
				animatorC.SetInteger("Compra_Out", 1);
				StartCoroutine(pasatorre());
			}
			else{
				gameObject.GetComponent<AudioSource>().clip = SonidoSinFondos;
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	
	/// <summary>
	/// Links a new tower to its platform after half a second of game time. Both references are
	/// copied before the wait, so if the fields change during it, each run still pairs the tower
	/// and platform that were current when it started.
	/// </summary>
	public IEnumerator pasatorre (){
		GameObject Torre = ContenedorTorreSeleccionada;
		GameObject Base = Objetivo;
		// With Time.timeScale at 0 this wait does not end until the game is unpaused, so MiBase
		// stays unassigned by this path while paused.
		yield return new WaitForSeconds(0.5f);
		// GetComponentInChildren searches the tower root and all its children, so UI_Torretas may
		// sit on any child of the prefab; selling and tier upgrades later read this MiBase to find
		// the platform and its silo.
		Torre.GetComponentInChildren<UI_Torretas>().MiBase = Base;
	}
}
