/*
 * Ends the round when a piece tagged "fichas" hits this object, unless that piece is one of the
 * first three pieces or the piece currently being played. Ending it shows the game-over UI, plays
 * the loss sound unless muted, and hides the play controls through the movimientos component on
 * the Canvas. It also clears the height and rotation labels, saves the final score and deactivates
 * Estados. Awake finds both components by object name, so those objects must already be in the
 * scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ManagerCollisions : MonoBehaviour
{
    private Estados estado;
    public AudioSource audioSource;
    private bool wasPlayedLostSound;
    public GameObject gameOverText;
    public GameObject panelGameOver;
    private movimientos playPause;
    public Text altura;
    public Text rotacion;
        
    void Awake()
    {
        GameObject gameObjectEstado = GameObject.Find("ComponetEstados");
        estado = gameObjectEstado.GetComponent<Estados>();

        GameObject gameObjectCanvas = GameObject.Find("Canvas");
        playPause = gameObjectCanvas.GetComponent<movimientos>();
    }

    // Start is called before the first frame update
    void Start()
    {
        gameOverText.GetComponent<Text>().text = "GAME OVER";
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag.Equals("fichas"))
        {
            string nameCollision = collision.gameObject.name;
            // wasPlayedLostSound stops a repeat: after the first game over, later collisions do
            // nothing.
            if (!isFirstFicha(nameCollision) && !isFichaPlayed(nameCollision) && !wasPlayedLostSound)
            {
                acccionToShowGameOver();       
            }
        }
    }

    public void acccionToShowGameOver()
    {
        panelGameOver.SetActive(true);
        gameOverText.SetActive(true);
        if (!estado.mute)
        {
            audioSource.Play();
        }

        // Setting this flag is what keeps OnCollisionEnter from running this method again for the
        // rest of the round.
        wasPlayedLostSound = true;
        playPause.moveWallToPlay();
        playPause.showButtons(false);
        playPause.showStartButton(false);
        playPause.showCustumButton(false);
        altura.text = string.Empty;
        rotacion.text = string.Empty;

        playPause.saveScoreFinal();
        estado.setActive(false);
        
    }

    private bool isFichaPlayed(string nameCollision) 
    {
        // The selected piece is excused only while Estados is active; after setActive(false) this
        // check is false for every name.
        return estado.isActive() && nameCollision.Equals(estado.getSelectedFicha());
    }

    private bool isFirstFicha(string nameCollision)
    {
        // A linear name match; an empty list exempts no piece.
        List<string> primeras3Fichas = estado.primeras3Fichas;
        foreach(string ficha in primeras3Fichas)
        {
           if (nameCollision.Equals(ficha))
            {
                return true;
            }
            
        }
        return false;
    }

}
