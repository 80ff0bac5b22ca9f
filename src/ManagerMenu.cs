/*
 * Runs the main menu. Awake activates the Play Games platform and takes MetadataMenu from the
 * metadatos object. Start tries a silent sign-in, wires each button to a scene load or action, and
 * seeds default sound, handedness and language preferences. It then reads the language and sizes
 * the text. Play and Tutorial both open a panel for choosing accelerometer or button controls. The
 * choice is stored on MetadataMenu, which is kept across the scene load, and selectedTutorial
 * decides which loading scene opens. On Android, Escape quits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GooglePlayGames;

public class ManagerMenu : MonoBehaviour
{
    public Button sandBox;
    public Button exit;
    public Button tutorial;
    public Button ranking;
    public Button aboutUs;
    public Button ajustes;
    public Button googleGames;
    public Button achievements;
    public Text sandBoxText;
    public Text tutorialText;
    public Text logrosText;
    public Text rankingText;
    public Text titulo;
    public Text tranking;
    public Text describeTypeGame;
    private bool spanish;
    public GameObject typeGamePanel;
    public Button buttons;
    public Button accelerometer;
    public Button cancel;
    public Text buttonsText;

    public GameObject metadatos;
    private MetadataMenu metadataMenu;
    private bool selectedTutorial;

    void Awake()
    {
        // This must come before silentStart in Start, which casts Social.Active to
        // PlayGamesPlatform.
        ManagerPlayGame.activePlataform();
        metadataMenu = metadatos.GetComponent<MetadataMenu>();
    }

    // Start is called before the first frame update
    void Start()
    {
        ManagerPlayGame.silentStart();

        sandBox.onClick.AddListener(() => {
            // The flag is set before the panel opens so that loadLevelPlay, which runs on the
            // later control choice, knows which scene to load.
            selectedTutorial = false;
            loadTypeGamePanel();
        });

        cancel.onClick.AddListener(() => {
            typeGamePanel.SetActive(false);
        });

        accelerometer.onClick.AddListener(() => {
            loadLevelPlay(AjusteEnum.TYPE_GAME_ACCELEROMETER);
        });

        buttons.onClick.AddListener(() => {
            loadLevelPlay(AjusteEnum.TYPE_GAME_BUTTONS);
        });

        ranking.onClick.AddListener(() => {
            SceneManager.LoadScene("ranking");
        });

        ajustes.onClick.AddListener(() => {
            SceneManager.LoadScene("ajustes");
        });

        tutorial.onClick.AddListener(() => {
            selectedTutorial = true;
            loadTypeGamePanel();
        });

        aboutUs.onClick.AddListener(() => {
            SceneManager.LoadScene("yo");
        });

        exit.onClick.AddListener(() => {
            Application.Quit();
        });

        googleGames.onClick.AddListener(() => {
            // The menu is left only when a connection is found. Otherwise the tranking label shows
            // a no-connection message in the current language.
            StartCoroutine(GetComponent<ConnectWeb>().checkInternetConnection((isConnected) => {
                if (isConnected)
                {
                    SceneManager.LoadScene("googleGames");
                }
                else
                {
                    if (spanish)
                    {
                        tranking.text = AjusteEnum.NOT_WEB.espanol;
                    }
                    else
                    {
                        tranking.text = AjusteEnum.NOT_WEB.ingles;
                    }
                }
            }));         
        });

        achievements.onClick.AddListener(() => {
            SceneManager.LoadScene("achievements");
        });

        // This runs before the language check below, so a first launch already has IDIOMA stored
        // when it is read.
        configuracionesGeneralesData();

        // spanish is set to true only here. Any stored value other than ESPANOL keeps English.
        if (PlayerPrefs.GetString(AjusteEnum.IDIOMA).Equals(AjusteEnum.ESPANOL))
        {
            spanish = true;
        }

        writeInChoseenIdiom();
        configureSizeText();
    }

    private void loadTypeGamePanel() 
    {
        typeGamePanel.SetActive(true);
        buttonsText.fontSize = getFontSize(38);
        describeTypeGame.fontSize = getFontSize(38);
        // getTraduccion picks the text from the language flag passed in.
        describeTypeGame.text = AjusteEnum.DESCRIBE_TYPE_GAME.getTraduccion(spanish);
        buttonsText.text = AjusteEnum.BUTTONS.getTraduccion(spanish);
    }

    private void loadLevelPlay(string typeGame)
    {
        metadataMenu.typeGame = typeGame;
        // Keeps metadataMenu's GameObject alive through the scene load, so the chosen typeGame can
        // still be read afterwards.
        DontDestroyOnLoad(metadataMenu);
        if (selectedTutorial)
        {                    
            SceneManager.LoadScene("loadingTutorial");
        }
        else
        {                   
            SceneManager.LoadScene("loading");
        }
    }

    IEnumerator checkInternetConnection(System.Action<bool> action)
    {
        WWW www = new WWW("http://google.com");
        yield return www;
        if (www.error != null)
        {
            action(false);
        }
        else
        {
            action(true);
        }
        // The request is disposed after the callback has used its result.
        www.Dispose();
    }

    void writeInChoseenIdiom()
    {      
        // Only Spanish rewrites these two labels; in English they keep the text set in the scene.
        if (spanish)
        {
            sandBoxText.text = AjusteEnum.JUGAR.espanol;           
            logrosText.text = AjusteEnum.LOGROS.espanol;           
        }
    }

    private void configureSizeText()
    {
        sandBoxText.fontSize = getFontSize(30);
        tutorialText.fontSize = getFontSize(30);
        logrosText.fontSize = getFontSize(30);
        rankingText.fontSize = getFontSize(30);
        titulo.fontSize = getFontSize(60);
        tranking.fontSize = getFontSize(20);
    }

    private void configuracionesGeneralesData()
    {
        // Each preference is written only when GetString returns empty, which it does for a
        // missing key, so existing choices are not overwritten.
        if (PlayerPrefs.GetString(AjusteEnum.SOUND).Equals(string.Empty))
        {
            PlayerPrefs.SetString(AjusteEnum.SOUND, AjusteEnum.TRUE);
        }   
        
        if (PlayerPrefs.GetString(AjusteEnum.DIESTRO).Equals(string.Empty))
        {
            PlayerPrefs.SetString(AjusteEnum.DIESTRO, AjusteEnum.TRUE);
        }
        
        if (PlayerPrefs.GetString(AjusteEnum.IDIOMA).Equals(string.Empty))
        {
            // On first launch, a Spanish device language stores ESPANOL and any other language
            // stores INGLES.
            if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                PlayerPrefs.SetString(AjusteEnum.IDIOMA, AjusteEnum.ESPANOL);
            }
            else
            {
                PlayerPrefs.SetString(AjusteEnum.IDIOMA, AjusteEnum.INGLES);
            }
        }   
    }

    // Update is called once per frame
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // On Android the back button arrives as KeyCode.Escape.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
        }
    }

    private int getFontSize(int defaultValue)
    {
        // Same width scaling as the game-over screen: getFontSize(30) at width 522 gives 15660/261
        // = 60.
        return System.Convert.ToInt32(defaultValue * Screen.width / 261d);
    }


}
