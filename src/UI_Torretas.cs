using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


////////
///
///
/// Este código es un desastre, absolutamente innecesario. Todo esto podía haberse resuelto en un solo array en el inspector pero debido a que fue creado el primer día
/// de creación de Pirata Simulator, y no ha sido expandido excepto PARA COPIAR POR CONVENIENCIA el 99% del código, hay una interminable redundancia que se me ha
/// hecho necesario eliminar, pero por desgracia un código recursivo o centralizado habría estado en contradicción con la propia integridad que garantiza la redundancia
/// que aquí hayais podido ver. Pido perdón por este despiporre inservible de código. La próxima vez usaré los arrays recursivos que me sabe tan bien. No quería leer
/// unos cinco mil post sobre arrays múltiples y cómo montar un estado global tipo BOO/ECMASCRIPT para controlarlos, así que me puse a picar código pensando que
/// era más rápido.
/// </summary> 

public class UI_Torretas : MonoBehaviour
{

    public GameObject Tipo_Damage2;
    public GameObject Tipo_Damage;
    public Sprite ImagenDamageBalas;
    public Sprite ImagenDamageExplosivo;
    public Sprite ImagenDamageFuego;
    public Sprite ImagenDamageQuimico;
    public Sprite ImagenDamageElectrico;
    public Sprite ImagenDamageImpacto;
    public Image ImagenDamageTorre;
    public Image ImagenDamageTorre2;

    public bool Tier2;
    public bool Tier3;
    public GameObject MiBase;
    public GameObject MiRadio;
    public GameObject Yomismo;
    public GameObject MiContenedor;
    public GameObject LaOtraTorre;
    public float MiXp;
    public int MiNivel;
    public int ObjetivosAbatidos;

    // Con los XP Requeridos por nivel ocurre lo mismo, PERO quise hacerlas públicas para personalizar su valor según torre (torres mejores y más caras deberían exigir
    // más XP o el jugador obtiene ventaja estratégica al mejorar las más caras mientras la exigencia de XP es la misma para todas. Así que, "por las dudas" quise que esto
    // tuviera las mayores opciones de equilibrado posibles
    public float XpParaElNv1;
    public float XpParaElNv2;
    public float XpParaElNv3;
    public float XpParaElNv4;
    public float XpParaElNv5;
    public float XpParaElNv6;
    public float XpParaElNv7;
    public float XpParaElNv8;
    public float XpParaElNv9;
    public float XpParaElNv10;

    public GameObject JavaListener;
    public string MiNombre;
    public string MiDescripcion;
    public string MiStats;
    public Sprite MiImagen;
    public Sprite MiImagenTier2;
    public Sprite MiImagenTier3;


    public Animator animator;
    public GameObject InfoPanel;
    public Animator animatorB;
    public GameObject InfoPanelTorre;
    public Animator animatorC;
    public GameObject Compra_Torre;


    public GameObject MiDamagetextObj;
    public GameObject MiRadiustextObj;
    public GameObject MiCadenciatextObj;
    public GameObject MitextObj;
    public GameObject MiStatsObj;
    public GameObject MiStatsObj2;
    public GameObject MiDescriptObj;
    public GameObject MitextureObj;

    [System.NonSerialized]
    public static string MiNombreOC;
    public Text myText;
    public Text myDamageText;
    public Text myRadiusText;
    public Text myCadenciaText;
    public Text myDescriptText;
    public Text myStatsText;
    public Text myStatsText2;
    public Image LaImagen;

    public Image BotonTorreOn;
    public GameObject XPObject;
    public Slider XPSlider;

    public bool pasando;
    public bool repasando;
    public bool SoyTorre1;
    public bool SoyTorre2;
    public bool SoyTorre3;
    public bool SoyTorre4;
    public bool SoyTorre5;
    public bool SoyTorre6;
    public bool SoyTorre7;
    public bool SoyTorre8;
    public bool SoyTorre9;
    public bool SoyTorre10;
    public bool SoyTorre11;
    public bool SoyTorre12;
    public bool SoyTorre13;
    public bool SoyTorre14;

   
    // Es absurdo, pero sólo tengo 14 torres, casi que es menos grave que poner redundancia en 14 torres.
    public float SubidaNivelDamage;
    public float SubidaNivelRadius;
    public float SubidaNivelCadencia;
    public bool eSubidoDeNivel;
    public GameObject UiSubidaDamage;
    public GameObject UiSubidaRadius;
    public GameObject UiSubidaCadencia;
    public Sprite ImagenDamage;
    public Sprite ImagenRadius;
    public Sprite ImagenCadencia;
    public Sprite ImagenNo;
    public int NvsPorSubir;
    public Image ImagenDAM;
    public Image ImagenRAD;
    public Image ImagenCAD;
    public GameObject GManager;
    public GameObject BotonOff;
    public Sprite ImagenTorreOn;
    public Sprite ImagenTorreOff;

	// Use this for initialization
	void Start ()
    {
        GManager = GameObject.Find("GameManager");

        // Lo único que puedo justificar es esta redundancia; era realmente necesario para cambiar el mensaje en pantalla, los diálogos y los enunciados de texto,
        // también cambiar los sprites, personajes y su moral, por no hablar de los audios, con lo que dada la imposibilidad del código a sufrir cambios en los enunciados
        // propios, pongo la redundancia abajo y las torres igualmente en código redundante para, al instanciarse, encontrar su radio gracias al código redundante
        // de la torre.

        MiNivel = 1;
        Tipo_Damage = GameObject.Find("Tipo_Damage");
        Tipo_Damage2 = GameObject.Find("Damage_Image");
        BotonOff = GameObject.Find("Button_OFF");
        JavaListener = GameObject.Find("Java_UI_listener");
        XPObject = GameObject.Find("Torre_Slider");
        MiDescriptObj = GameObject.Find("Torre_Description");
        MiStatsObj = GameObject.Find("Torre_Stats");
        MiStatsObj2 = GameObject.Find("Torre_Stats2");
        MitextObj = GameObject.Find("Torre_Type");
        MiDamagetextObj = GameObject.Find("Damage_Text");
        MiRadiustextObj = GameObject.Find("Radius_Text");
        MiCadenciatextObj = GameObject.Find("Cadencia_Text");
        MitextureObj = GameObject.Find("Torre_Image");
        myText = MitextObj.GetComponent<Text>();
        myDamageText = MiDamagetextObj.GetComponent<Text>();
        myRadiusText = MiRadiustextObj.GetComponent<Text>();
        myCadenciaText = MiCadenciatextObj.GetComponent<Text>();
        myStatsText = MiStatsObj.GetComponent<Text>();
        myStatsText2 = MiStatsObj2.GetComponent<Text>();
        myDescriptText = MiDescriptObj.GetComponent<Text>();
        LaImagen = MitextureObj.GetComponent<Image>();
        ImagenDamageTorre = Tipo_Damage.GetComponent<Image>();
        ImagenDamageTorre2 = Tipo_Damage2.GetComponent<Image>();
        BotonTorreOn = BotonOff.GetComponent<Image>();
        XPSlider = XPObject.GetComponent<Slider>();
        InfoPanel = GameObject.Find("Panel_Info_Torre");
        animator = InfoPanel.GetComponent<Animator>();
        InfoPanelTorre = GameObject.Find("Panel_Info");
        animatorB = InfoPanelTorre.GetComponent<Animator>();
        Compra_Torre = GameObject.Find("Panel_Compra_Torre");
        animatorC = Compra_Torre.GetComponent<Animator>();
        MiNombreOC = MiNombre;
        UiSubidaDamage = GameObject.Find("Button_mas_danyo");
        UiSubidaRadius = GameObject.Find("Button_mas_Radio");
        UiSubidaCadencia = GameObject.Find("Button_mas_Cadencia");
        ImagenDAM = UiSubidaDamage.GetComponent<Image>();
        ImagenRAD = UiSubidaRadius.GetComponent<Image>();
        ImagenCAD = UiSubidaCadencia.GetComponent<Image>();
        Java_UI_Listener ScJava = JavaListener.GetComponent<Java_UI_Listener>();
        ScJava.TorreSeleccionada = Yomismo;

    }
    // Update is called once per frame
    public virtual void Update ()
    {


        if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 5 && !MiRadio.GetComponent<Radio>().Tier2)
        {
            MiRadio.GetComponent<Radio>().T2Ready = true;
            Yomismo.GetComponent<UI_Torretas>().Tier2 = true;
        }

        if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 10 && !MiRadio.GetComponent<Radio>().Tier3)
        {
            MiRadio.GetComponent<Radio>().T3Ready = true;
            Yomismo.GetComponent<UI_Torretas>().Tier3 = true;
            Yomismo.GetComponent<UI_Torretas>().Tier2 = false;
        }

        if (MiRadio.GetComponent<Radio>().TorreOn == true && pasando == true)
        BotonTorreOn.sprite = ImagenTorreOff;
        if (MiRadio.GetComponent<Radio>().TorreOn == false && pasando == true)
        BotonTorreOn.sprite = ImagenTorreOn;

        if (Yomismo.GetComponent<UI_Torretas>().NvsPorSubir >= 1 && pasando == true)
        {
            JavaListener.GetComponent<Java_UI_Listener>().Contenedor_texto.SetActive(false);
            ImagenDAM.sprite = ImagenDamage;
            ImagenRAD.sprite = ImagenRadius;
            ImagenCAD.sprite = ImagenCadencia;
            UiSubidaDamage.GetComponent<Button>().interactable = true;
            UiSubidaRadius.GetComponent<Button>().interactable = true;
            UiSubidaCadencia.GetComponent<Button>().interactable = true;

        }

        if (Yomismo.GetComponent<UI_Torretas>().NvsPorSubir <= 0 && pasando == true)
        {
            JavaListener.GetComponent<Java_UI_Listener>().Contenedor_texto.SetActive(true);
            ImagenDAM.sprite = ImagenNo;
            ImagenRAD.sprite = ImagenNo;
            ImagenCAD.sprite = ImagenNo;
            UiSubidaDamage.GetComponent<Button>().interactable = false;
            UiSubidaRadius.GetComponent<Button>().interactable = false;
            UiSubidaCadencia.GetComponent<Button>().interactable = false;

        }

        repasando = pasando;

        if (Yomismo.GetComponent<UI_Torretas>().pasando == true)
        { 

        XPSlider.value = Yomismo.GetComponent<UI_Torretas>().MiXp;
        myDamageText.text = MiRadio.GetComponent<Radio>().Danyo.ToString();
        myCadenciaText.text = MiRadio.GetComponent<Radio>().Cadencia.ToString();
        myRadiusText.text = MiRadio.transform.localScale.x.ToString();
            myStatsText.text = string.Empty + MiNivel;
            myStatsText2.text = string.Empty + ObjetivosAbatidos;
        }

        // Cada torre tiene su "Mi Nivel", para gestionar la recompensa de XP por objetivo destruido
        // es mejor sacar fuera esta gestión redundante, tras contemplar su coste y su beneficio en términos de rendimiento
        // y eficacia. Por delante estaba el rendimiento, por poco que sea, es la única razón

        if (!(MiXp < XpParaElNv1) && MiNivel == 1)
        {
            SubidadeXp();
        }
        if (!(MiXp < XpParaElNv2) && MiNivel == 2)
        {
            SubidadeXp();
        }
        if (!(MiXp < XpParaElNv3) && MiNivel == 3)
        {
            SubidadeXp();
        }
        if (!(MiXp < XpParaElNv4) && MiNivel == 4)
        {
            SubidadeXp();
        }
        if (!(MiXp < XpParaElNv5) && MiNivel == 5)
        {
            SubidadeXp();
        }
        if (!(MiXp < XpParaElNv6) && MiNivel == 6)
        {
            SubidadeXp();
        }
        if (!(MiXp < XpParaElNv7) && MiNivel == 7)
        {
            SubidadeXp();
        }
        if (!(MiXp < XpParaElNv8) && MiNivel == 8)
        {
            SubidadeXp();
        }
        if (!(MiXp < XpParaElNv9) && MiNivel == 9)
        {
            SubidadeXp();
        }

    }




    public virtual void OnMouseDown()
    {


            if (!EventSystem.current.IsPointerOverGameObject())
        { 
        GManager.GetComponent<GameManager>().AntiTouch.SetActive(true);

        if (JavaListener.GetComponent<Java_UI_Listener>().TorreSeleccionada)
        {

                LaOtraTorre = JavaListener.GetComponent<Java_UI_Listener>().TorreSeleccionada;
            LaOtraTorre.GetComponent<UI_Torretas>().pasando = false;
          
	    }
        GameObject xPanel_Venta_Torre = GameObject.Find("Panel_Venta_Torre");

            if (xPanel_Venta_Torre)
            xPanel_Venta_Torre.SetActive(false);

        if (MiRadio.GetComponent<Radio>().TorreOn == true && pasando == true)
        BotonTorreOn.sprite = ImagenTorreOff;
        if (MiRadio.GetComponent<Radio>().TorreOn == false && pasando == true)
        BotonTorreOn.sprite = ImagenTorreOn;

        JavaListener.GetComponent<Java_UI_Listener>().ContenedorTorreSeleccionada = MiContenedor;
        JavaListener.GetComponent<Java_UI_Listener>().TorreSeleccionada = Yomismo;
        JavaListener.GetComponent<Java_UI_Listener>().RadioSeleccionado = MiRadio;
        XPSlider.value = 0;


        animator.SetInteger("InfoTorreIn", 1);
        animator.SetInteger("InfoTorreOut", 0);
            animatorB.SetInteger("Enemy_clicked", 0);
            animatorB.SetInteger("Close", 1);
            animatorC.SetInteger("Compra_In", 0);
            animatorC.SetInteger("Compra_Out", 1);

            myText.text = MiNombre;
        myDamageText.text = MiRadio.GetComponent<Radio>().Danyo.ToString();
        myCadenciaText.text = MiRadio.GetComponent<Radio>().Cadencia.ToString();
        myRadiusText.text = MiRadio.transform.localScale.x.ToString();
        myDescriptText.text = MiDescripcion;
        myStatsText.text = MiStats;
        LaImagen.sprite = MiImagen;



        if (MiRadio.GetComponent<Radio>().Tier2 == true)
        LaImagen.sprite = MiImagenTier2;

        if (MiRadio.GetComponent<Radio>().Tier3 == true)
        LaImagen.sprite = MiImagenTier3;
            /// Esto es mierda redundante que deber ir en un array pero no tiene sentido aquí en este código de bobos.


            if (gameObject.GetComponent<UI_Torretas>().SoyTorre1 == true || gameObject.GetComponent<UI_Torretas>().SoyTorre6 == true || gameObject.GetComponent<UI_Torretas>().SoyTorre8 == true)
        {
            ImagenDamageTorre.sprite = ImagenDamageBalas;
            ImagenDamageTorre2.sprite = ImagenDamageBalas;
            }


            if (gameObject.GetComponent<UI_Torretas>().SoyTorre2 == true || gameObject.GetComponent<UI_Torretas>().SoyTorre5 == true || gameObject.GetComponent<UI_Torretas>().SoyTorre7 == true)
        {
            ImagenDamageTorre.sprite = ImagenDamageElectrico;
            ImagenDamageTorre2.sprite = ImagenDamageElectrico;
            }

            if (gameObject.GetComponent<UI_Torretas>().SoyTorre3 == true || gameObject.GetComponent<UI_Torretas>().SoyTorre9 == true)
        {
            ImagenDamageTorre.sprite = ImagenDamageExplosivo;
            ImagenDamageTorre2.sprite = ImagenDamageExplosivo;
            }


            if (gameObject.GetComponent<UI_Torretas>().SoyTorre4 == true || gameObject.GetComponent<UI_Torretas>().SoyTorre11 == true)
        {
            ImagenDamageTorre.sprite = ImagenDamageQuimico;
            ImagenDamageTorre2.sprite = ImagenDamageQuimico;
            }

            if (gameObject.GetComponent<UI_Torretas>().SoyTorre10 == true)
        {
            ImagenDamageTorre.sprite = ImagenDamageFuego;
            ImagenDamageTorre2.sprite = ImagenDamageFuego;
            }


            if (gameObject.GetComponent<UI_Torretas>().SoyTorre12 == true || gameObject.GetComponent<UI_Torretas>().SoyTorre13 == true || gameObject.GetComponent<UI_Torretas>().SoyTorre14 == true)
        {
            ImagenDamageTorre.sprite = ImagenDamageImpacto;
            ImagenDamageTorre2.sprite = ImagenDamageImpacto;
            }


        XPSlider.value= Yomismo.GetComponent<UI_Torretas>().MiXp;

            // Esto activa la información sobre esta torre.

        Yomismo.GetComponent<UI_Torretas>().pasando = true;


            // Asimismo, este bloque de código muy simple, activa la subida de XP por nivel. Alcanza el nivel correspondiente y el
            // switch se apaga solo.

            if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 1)
        {
            XPSlider.minValue = 0;
            XPSlider.maxValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv1; 

        }

        if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 2)
        {
            XPSlider.minValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv1;
            XPSlider.maxValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv2; 

        }
        if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 3)
        {
            XPSlider.minValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv2;
            XPSlider.maxValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv3;

        }
        if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 4)
        {
            XPSlider.minValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv3;
            XPSlider.maxValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv4;
        }
        if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 5)
        {
            XPSlider.minValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv4;
            XPSlider.maxValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv5;

        }
        if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 6)
        {
            XPSlider.minValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv5;
            XPSlider.maxValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv6;

        }
        if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 7)
        {
            XPSlider.minValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv6;
            XPSlider.maxValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv7;
        }
        if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 8)
        {
            XPSlider.minValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv7;
            XPSlider.maxValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv8;

        }
        if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 9)
        {
            XPSlider.minValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv8;
            XPSlider.maxValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv9;

        }
        if (Yomismo.GetComponent<UI_Torretas>().MiNivel == 10)
        {
                XPSlider.minValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv9;
                XPSlider.maxValue = Yomismo.GetComponent<UI_Torretas>().XpParaElNv10;

            }

        }
    }

    // En caso de ver elevado su nivel.

    public virtual void SubidadeXp()
    {


        // Si es su nivel y se ha alcanzado un XP mayor, se "sube el nivel" sumando en 1 su nivel.
        // Este tipo de XP es requerida, y asignada, por lo primero.

        if (!(MiXp < XpParaElNv1) && MiNivel == 1)
        {
            // Aquí, no se asigna valores si no se ha alcanzado nivel barajado por "if" de fuera. Si ha alcanzado valores requeridos XP se asigna la
            // nueva escala de valores.

            if (Yomismo.GetComponent<UI_Torretas>().pasando == true)
            {
                XPSlider.minValue = XpParaElNv1;
                XPSlider.maxValue = XpParaElNv2;


            }

            MiNivel++;
            
            NvsPorSubir++;

        }

        // Mismas pautas que la versión anterior desde aquí.
        if (!(MiXp < XpParaElNv2) && MiNivel == 2)
        {
            if (Yomismo.GetComponent<UI_Torretas>().pasando == true)
            {
                XPSlider.minValue = XpParaElNv2;
                XPSlider.maxValue = XpParaElNv3;


            }

            MiNivel++;
            NvsPorSubir++;
        }
        if (!(MiXp < XpParaElNv3) && MiNivel == 3)
        {
            if (Yomismo.GetComponent<UI_Torretas>().pasando == true)
            {
                XPSlider.minValue = XpParaElNv3;
                XPSlider.maxValue = XpParaElNv4;


            }

            MiNivel++;
            NvsPorSubir++;
        }
        if (!(MiXp < XpParaElNv4) && MiNivel == 4)
        {
            if (Yomismo.GetComponent<UI_Torretas>().pasando == true)
            {
                XPSlider.minValue = XpParaElNv4;
                XPSlider.maxValue = XpParaElNv5;


            }

            MiNivel++;
            NvsPorSubir++;
        }
        if (!(MiXp < XpParaElNv5) && MiNivel == 5)
        {
            if (Yomismo.GetComponent<UI_Torretas>().pasando == true)
            {
                XPSlider.minValue = XpParaElNv5;
                XPSlider.maxValue = XpParaElNv6;



            }

            MiNivel++;
            NvsPorSubir++;

        }
        if (!(MiXp < XpParaElNv6) && MiNivel == 6)
        {
            if (Yomismo.GetComponent<UI_Torretas>().pasando == true)
            {
                XPSlider.minValue = XpParaElNv6;
                XPSlider.maxValue = XpParaElNv7;

            }

            MiNivel++;
            NvsPorSubir++;
        }
        if (!(MiXp < XpParaElNv7) && MiNivel == 7)
        {
            if (Yomismo.GetComponent<UI_Torretas>().pasando == true)
            {
                XPSlider.minValue = XpParaElNv7;
                XPSlider.maxValue = XpParaElNv8;

            }

            MiNivel++;
            NvsPorSubir++;
        }
        if (!(MiXp < XpParaElNv8) && MiNivel == 8)
        {
            if (Yomismo.GetComponent<UI_Torretas>().pasando == true)
            {
                XPSlider.minValue = XpParaElNv8;
                XPSlider.maxValue = XpParaElNv9;

            }

            MiNivel++;
            NvsPorSubir++;
        }
        if (!(MiXp < XpParaElNv9) && MiNivel == 9)
        {
            if (Yomismo.GetComponent<UI_Torretas>().pasando == true)
            {
                XPSlider.minValue = XpParaElNv9;
                XPSlider.maxValue = XpParaElNv10;

            }

            MiNivel++;
            NvsPorSubir++;
        }


    }
}
