/*
 * Drives a submenu with a custom-background button and a sound toggle. prepareScreen fetches
 * Estados from the assigned object, clears the message label and sets sprites for the mute and
 * lock state before any listener is added. The background button opens the background object and
 * hides this submenu only once backgrounds are unlocked; otherwise it shows a localized message.
 * The sound button flips Estados.mute, which ManagerCollisions checks before playing the loss
 * sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagerSubmenu : MonoBehaviour
{
    public GameObject background;
    public Button custumBackground;
    public Button soundButton;
    public Sprite trueSound;
    public Sprite falseSound;
    public Sprite disableCustumBackground;
    public GameObject estados;
    private Estados estado;
    public Text trackingSubmenu;

    // Start is called before the first frame update
    void Start()
    {
        // This must run first because it assigns estado, which the listeners and unlockBackgrounds
        // read.
        prepareScreen();

        custumBackground.onClick.AddListener(() => {

            if (unlockBackgrounds())
            {
                background.SetActive(true);
                this.gameObject.SetActive(false);
            }
            else
            {
                if (PlayerPrefs.GetString(AjusteEnum.IDIOMA).Equals(AjusteEnum.ESPANOL))
                {
                    trackingSubmenu.text = AjusteEnum.NOT_UNLOCK_BACKGROUND.espanol;
                }
                else
                {
                    trackingSubmenu.text = AjusteEnum.NOT_UNLOCK_BACKGROUND.ingles;
                }
            }
            
        });

        soundButton.onClick.AddListener(() => {
            if (estado.mute)
            {
                // The sprite and the flag change together so the icon shows the new state.
                soundButton.image.sprite = trueSound;
                estado.mute = false;
            }
            else
            {
                soundButton.image.sprite = falseSound;
                estado.mute = true;
            }          
        });
    }

    private bool unlockBackgrounds() 
    {
        // Unlocked when either the stored savedScore[4] or the current puntuacion reaches
        // AjusteEnum.BACKGROUND.
        return estado.savedScore[4] >= AjusteEnum.BACKGROUND || estado.puntuacion >= AjusteEnum.BACKGROUND;
    }

    private void prepareScreen()
    {
        trackingSubmenu.text = string.Empty;
        estado = estados.GetComponent<Estados>();
        trackingSubmenu.fontSize = getFontSize(22);
        // Only the muted case is set here; when unmuted, the button keeps its sprite from the
        // scene.
        if (estado.mute)
        {
            soundButton.image.sprite = falseSound;
        }

        if (!unlockBackgrounds())
        {
            custumBackground.image.sprite = disableCustumBackground;
        }
    }

    private int getFontSize(int defaultValue)
    {
        // getFontSize(22) at width 522 gives 11484/261 = 44.
        return System.Convert.ToInt32(defaultValue * Screen.width / 261d);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

   
}
