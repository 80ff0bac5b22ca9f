/*
 * Builds the game-over screen once in Start. It scales fonts to the screen width and wires the
 * ranking and external-link buttons. It fills the labels in Spanish or English according to
 * Estados, and shows the larger of the current score and savedScore[4] as the high score. When
 * savedScore[4] is at least 800, a ConnectWeb connection check runs, and the application object is
 * revealed only if that check succeeds. Awake looks up Estados by name so that Start can read it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ManagerGameOver : MonoBehaviour
{
    public Text gameOver;
    public Text currentScore;
    public Text scoreDescribe;
    public Text highScore;
    public Text describeHighScore;
    public Text calificacion;
    public GameObject application;

    public Button rankingButton;
    public Button applicationButton;

    private Estados estado;

    private void Awake()
    {
        GameObject gameObjectEstado = GameObject.Find("ComponetEstados");
        estado = gameObjectEstado.GetComponent<Estados>();
    }

    // Start is called before the first frame update
    void Start()
    {
        gameOver.fontSize = getFontSize(75);
        currentScore.fontSize = getFontSize(44);
        scoreDescribe.fontSize = getFontSize(33);
        highScore.fontSize = getFontSize(18);
        describeHighScore.fontSize = getFontSize(25);
        calificacion.fontSize = getFontSize(25);

        rankingButton.onClick.AddListener(() => {
            SceneManager.LoadScene("ranking");
        });

        applicationButton.onClick.AddListener(() => {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvoro.itower");
        });

        if (estado.spanish)
        {
            calificacion.text = AjusteEnum.CALIFICACION.espanol;
            scoreDescribe.text = AjusteEnum.PUNTUACION.espanol;
            describeHighScore.text = AjusteEnum.HIGH_SCORE.espanol;
        }
        else
        {
            calificacion.text = AjusteEnum.CALIFICACION.ingles;
            scoreDescribe.text = AjusteEnum.PUNTUACION.ingles;
            describeHighScore.text = AjusteEnum.HIGH_SCORE.ingles;
        }

        // Example: puntuacion 950 against savedScore[4] 800 shows 950. A tie or a lower score
        // shows the stored value.
        if (estado.puntuacion > estado.savedScore[4])
        {
            highScore.text = string.Empty + estado.puntuacion;
        }
        else
        {
            highScore.text = string.Empty + estado.savedScore[4] ;
        }

        currentScore.color = AjusteEnum.BROWN;

        if (estado.savedScore[4] >= 800)
        {
            // This runs as a coroutine on this object. Its callback can only show the object and
            // never hides it.
            StartCoroutine(GetComponent<ConnectWeb>().checkInternetConnection((isConnected) => {
                if (isConnected)
                {
                    application.SetActive(true);
                }
            }));
        }
    }

    /// <summary>
    /// Requests a fixed web address and reports false if the request ended with an error, true
    /// otherwise.
    /// </summary>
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
    }

    private int getFontSize(int defaultValue)
    {
        // Scales a size meant for a 261-pixel-wide screen. The int product is computed first, then
        // divided as a double. At width 1080, getFontSize(75) is 81000/261 ≈ 310.3, which rounds
        // to 310.
        return System.Convert.ToInt32(defaultValue * Screen.width / 261d);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
