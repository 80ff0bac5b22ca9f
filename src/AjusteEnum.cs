/*
 * Shared constants for the game: PlayerPrefs keys and the values stored under them, a UI colour,
 * and Traduciones pairs whose literals give the Spanish text first and the English text second.
 * Other scripts read these fields directly. Estados and ConfiguracionesGenerales compare
 * PlayerPrefs strings against them, and game and tutorial scripts pick one side of a pair by
 * language. The fields are static and not readonly, so any script can reassign them for the whole
 * run.
 */
using UnityEngine;

public static class AjusteEnum {
	public static Traduciones CALIFICACION = new Traduciones ("Califica el juego", "Rate this App");
	public static Traduciones HIGH_SCORE = new Traduciones ("Maxima puntación: ", "High score: ");
	public static Traduciones PUNTUACION = new Traduciones ("Puntuación: ", "Score: ");
	public static Traduciones DESCRIBE_TYPE_GAME = new Traduciones ("Elige el tipo de juego: ", "Choose the type of game: ");
	
	/// <summary>
	/// PlayerPrefs key for handedness; ConfiguracionesGenerales mirrors the controls only when the
	/// value stored under it equals FALSE.
	/// </summary>
	public static string DIESTRO = "ZURDO";


	public static string SCORE = "score";
	/// <summary>
	/// Key for the language; Estados and GoogleGames switch to Spanish only when its value equals
	/// ESPANOL, so any other value, including an unset one, gives English.
	/// </summary>
	public static string IDIOMA = "idioma";
	public static string INGLES = "ingles";
	public static string ESPANOL = "espanol";

	/// <summary>
	/// Key for sound; Estados stores FALSE when muted and TRUE otherwise, and starts muted only
	/// when it reads FALSE.
	/// </summary>
	public static string SOUND = "sonido";
	public static string TRUE = "TRUE";
	public static string FALSE = "FALSE";

	/// <summary>
	/// Same number as the record named in NOT_UNLOCK_BACKGROUND and the first medal threshold in
	/// Archievements.
	/// </summary>
	public static int BACKGROUND = 450;
	public static string WALL = "WALL";
	public static string DESERT = "DESERT";
	public static string ROOM = "ROOM";
	/// <summary>
	/// Key under which the chosen background is stored; ConfiguracionesGenerales writes DESERT when
	/// it is unset, then matches it against DESERT, ROOM and WALL.
	/// </summary>
	public static string FONDO = "ROOM";

	public static Traduciones BUTTONS = new Traduciones ("Con botones", "Buttons");
	public static string TYPE_GAME_BUTTONS = "TYPE_GAME_BUTTONS";
	public static string TYPE_GAME_ACCELEROMETER = "TYPE_GAME_ACCELEROMETER";

	//47 34 0
	public static Color BROWN = new Color(0.18f, 0.133f,0.001f,255f);

	public static Traduciones RIGHT_HANDED = new Traduciones ("DIESTRO", "Right handed");
	public static Traduciones NOT_WEB = new Traduciones("No internet", "Not network");
	public static Traduciones LEFT_HANDED = new Traduciones ("Zurdo", "LEFT HANDED");
	public static Traduciones LOGROS  = new Traduciones ("Medallas", "achievements");

	public static Traduciones NEW_RECORD = new Traduciones("Nuevo record", "New Score");
	public static Traduciones NOT_UNLOCK_BACKGROUND = new Traduciones ("Tu record es menor a 450", "Your record is less than 450");
	public static Traduciones JUGAR = new Traduciones ("Jugar", "Play");

	public static Traduciones MOVE_OTHER_TAB = new Traduciones ("Toca otra ficha.", "Choose another block.");
	public static Traduciones INVALID_POSICION = new Traduciones ("Posicion invalida.", "Invalid position.");
	public static Traduciones WEB_PAGE = new Traduciones ("Sitio web", "Website");
	public static Traduciones TRY_AGAIN = new Traduciones ("Intenta de nuevo", "Try again");

	/// <summary>
	/// Tutorial prompts; DetectTouchTutorial chooses between STEP_2 and STEP_2_BUTTONS by whether
	/// the game uses the accelerometer.
	/// </summary>
	public static Traduciones STEP_1 = new Traduciones ("Toca un bloque amarillo", "Touch a yellow block");
	public static Traduciones STEP_2 = new Traduciones ("Acomoda tu celular en vertical y toca play", "Put your cell phone vertically and touch play");
	public static Traduciones STEP_2_BUTTONS = new Traduciones ("Toca el boton play", "Touch play button");
	public static Traduciones STEP_3 = new Traduciones ("Al mover tu movil la ficha tambien", "Move the block with the position of your phone");
	public static Traduciones STEP_3_BUTTONS = new Traduciones ("Mueve el bloque con los buttones", "Move the block with the buttons");
	public static Traduciones STEP_4 = new Traduciones ("Usa los nuevos botones para subir y rotar el bloque, mueva la ficha a la zona verde", "Use the new buttons to move up and rotate the block, move the block to the green zone");
	public static Traduciones STEP_5 = new Traduciones ("Toca en 'OK' para soltar al ficha en cima de la torre", "Touch ok to leave the block");
	public static Traduciones STEP_6 = new Traduciones ("¡Listo!","Good!");
}
