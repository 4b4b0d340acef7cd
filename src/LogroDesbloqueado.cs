/*
 * Fills in the text of one achievement popup from the static IDLogro, which LOGROS.Eliminar sets
 * when it dequeues an ID. Start adds one to the stored cantADN count and then picks the Spanish or
 * English table according to idioma. Each table entry writes the same message to texto and
 * textoSombra and stores PlayerPrefs "ID<n>" = 1 for that ID. If idioma is neither "ES" nor "EN",
 * or the ID is outside 1 to 40, both texts stay as they were and nothing is recorded.
 */
using UnityEngine;

public class LogroDesbloqueado : MonoBehaviour {
	
	/// <summary>
	/// Every case writes the identical string to both labels, so changing a message means editing
	/// both lines in both languages.
	/// </summary>
	public GUIText texto,textoSombra;
	public string idioma = "ES";
	/// <summary>
	/// This is static, so all instances share it and it holds the last value LOGROS.Eliminar wrote.
	/// Start reads it once, so the value must be set before the spawned object's Start runs.
	/// </summary>
	public static int IDLogro;
	
	// Use this for initialization
	public virtual void Start () {
		// This counts once per popup, including popups whose ID or idioma matches no case, because
		// it runs before the language choice.
		PlayerPrefs.SetInt("cantADN",PlayerPrefs.GetInt("cantADN")+1);
		// These are two separate ifs rather than else-if, but only one can match. C# string == is
		// ordinal and case-sensitive, so "es" matches neither.
		if(idioma == "ES") IdiomaES();
		if(idioma == "EN") IdiomaEN();
	}
	
	/// <summary>
	/// The cases are the IDs that LOGROS queues. Each case sets the same ID&lt;n&gt; key in both
	/// languages, so changing idioma does not change which flags get stored.
	/// </summary>
	public virtual void IdiomaES () {
		switch(IDLogro){
		// IDs 1 to 8 come from the play-count milestones of 1, 3, 6, 15, 20, 50, 100 and 200
		// plays.
		case 1:{
			texto.text = "¡Primera vez!";
			textoSombra.text = "¡Primera vez!";
			PlayerPrefs.SetInt("ID1",1);	
			break;
		}
		case 2:{
			texto.text = "¡tres veces aqui!";
			textoSombra.text = "¡tres veces aqui!";
			PlayerPrefs.SetInt("ID2",1);	
			break;
		}
		case 3:{
			texto.text = "¡seis veces jugando!";
			textoSombra.text = "¡seis veces jugando!";
			PlayerPrefs.SetInt("ID3",1);	
			break;
		}
		case 4:{
			texto.text = "¡quince veces jugando!";
			textoSombra.text = "¡quince veces jugando!";
			PlayerPrefs.SetInt("ID4",1);	
			break;
		}
		case 5:{
			texto.text = "¡ya son VEINTE veces jugando!";
			textoSombra.text = "¡ya son VEINTE veces jugando!";
			PlayerPrefs.SetInt("ID5",1);	
			break;
		}
		case 6:{
			texto.text = "¡CINCUENTA veces y no paras!";
			textoSombra.text = "¡CINCUENTA veces y no paras!";
			PlayerPrefs.SetInt("ID6",1);	
			break;
		}
		case 7:{
			texto.text = "¡100 veces!";
			textoSombra.text = "¡100 veces!";
			PlayerPrefs.SetInt("ID7",1);	
			break;
		}
		case 8:{
			texto.text = "¡¡200 veces, es adiccion!!";
			textoSombra.text = "¡¡200 veces, es adiccion!!";
			PlayerPrefs.SetInt("ID8",1);	
			break;
		}
		// Case order in a switch does not affect matching, so putting 10 before 9 still maps each
		// ID to its own text. IDs 9 to 12 come from the primeraVez keys for Iman, Fuego, Fantasma
		// and Gigante, in that order.
		case 10:{
			texto.text = "Velooooooooz";
			textoSombra.text = "Velooooooooz";
			PlayerPrefs.SetInt("ID10",1);	
			break;
		}
		case 9:{
			texto.text = "¡Magnetico!";
			textoSombra.text = "¡Magnetico!";
			PlayerPrefs.SetInt("ID9",1);	
			break;
		}
		case 11:{
			texto.text = "Boo!";
			textoSombra.text = "Boo!";
			PlayerPrefs.SetInt("ID11",1);	
			break;
		}
		case 12:{
			texto.text = "GIGANTE";
			textoSombra.text = "GIGANTE";
			PlayerPrefs.SetInt("ID12",1);	
			break;
		}
		// IDs 13 to 16 follow CantMuertes reaching 5, 10, 20 and 50.
		case 13:{
			texto.text = "muerto, otra vez. . .";
			textoSombra.text = "muerto, otra vez. . .";
			PlayerPrefs.SetInt("ID13",1);	
			break;
		}
		case 14:{
			texto.text = "Moriste 10 veces";
			textoSombra.text = "Moriste 10 veces";
			PlayerPrefs.SetInt("ID14",1);	
			break;
		}
		case 15:{
			texto.text = "Moriste 20 veces";
			textoSombra.text = "Moriste 20 veces";
			PlayerPrefs.SetInt("ID15",1);	
			break;
		}
		case 16:{
			texto.text = "maquina suicida!";
			textoSombra.text = "maquina suicida!";
			PlayerPrefs.SetInt("ID16",1);	
			break;
		}
		// IDs 17 to 19 follow saltoMaximo equal to 5, 7 and 10.
		case 17:{
			texto.text = "5 seg. volando";
			textoSombra.text = "5 seg. volando";
			PlayerPrefs.SetInt("ID17",1);	
			break;
		}
		case 18:{
			texto.text = "7 seg. en el cielo";
			textoSombra.text = "7 seg. en el cielo";
			PlayerPrefs.SetInt("ID18",1);	
			break;
		}
		case 19:{
			texto.text = "Zombie volador";
			textoSombra.text = "Zombie volador";
			PlayerPrefs.SetInt("ID19",1);	
			break;
		}
		// IDs 20 to 25 follow cantHumanosMuertos at 1, 5, 10, 20, 50 and 100.
		case 20:{
			texto.text = "mataste una persona!";
			textoSombra.text = "mataste una persona!";
			PlayerPrefs.SetInt("ID20",1);	
			break;
		}
		case 21:{
			texto.text = "haz matado 5 personas!";
			textoSombra.text = "haz matado 5 personas!";
			PlayerPrefs.SetInt("ID21",1);	
			break;
		}
		case 22:{
			texto.text = "10 humanos!";
			textoSombra.text = "10 humanos!";
			PlayerPrefs.SetInt("ID22",1);	
			break;
		}
		case 23:{
			texto.text = "25 humanos menos";
			textoSombra.text = "25 humanos menos";
			PlayerPrefs.SetInt("ID23",1);	
			break;
		}
		case 24:{
			texto.text = "50 humanos han muerto";
			textoSombra.text = "50 humanos han muerto";
			PlayerPrefs.SetInt("ID24",1);	
			break;
		}
		case 25:{
			texto.text = "asesino de humanos!!!";
			textoSombra.text = "asesino de humanos!!!";
			PlayerPrefs.SetInt("ID25",1);	
			break;
		}
		// IDs 26 to 28 come from the boss1, boss2 and boss3 keys reaching 1.
		case 26:{
			texto.text = "MATA CERDOS";
			textoSombra.text = "MATA CERDOS";
			PlayerPrefs.SetInt("ID26",1);	
			break;
		}
		case 27:{
			texto.text = "DESTRUYE EJERCITOS";
			textoSombra.text = "DESTRUYE EJERCITOS";
			PlayerPrefs.SetInt("ID27",1);	
			break;
		}
		case 28:{
			texto.text = "APOCALIPSIS ZOMBIE";
			textoSombra.text = "APOCALIPSIS ZOMBIE";
			PlayerPrefs.SetInt("ID28",1);	
			break;
		}
		// IDs 29 to 32 follow cantCerebros at 100, 1000, 2000 and 3000.
		case 29:{
			texto.text = "100 cerebros";
			textoSombra.text = "100 cerebros";
			PlayerPrefs.SetInt("ID29",1);	
			break;
		}
		case 30:{
			texto.text = "1000 cerebros! nom nom";
			textoSombra.text = "1000 cerebros! nom nom";
			PlayerPrefs.SetInt("ID30",1);	
			break;
		}
		case 31:{
			texto.text = "2000 cerebros! nom nom";
			textoSombra.text = "2000 cerebros! nom nom";
			PlayerPrefs.SetInt("ID31",1);	
			break;
		}
		case 32:{
			texto.text = "3000 cerebros! estoy gordo. . .";
			textoSombra.text = "3000 cerebros! estoy gordo. . .";
			PlayerPrefs.SetInt("ID32",1);	
			break;
		}
		// IDs 33 to 37 follow cantCaminoRecorrido passing 1000, 10000, 50000, 100000 and 500000.
		case 33:{
			texto.text = "1 Kilometro!";
			textoSombra.text = "1 Kilometro!";
			PlayerPrefs.SetInt("ID33",1);	
			break;
		}
		case 34:{
			texto.text = "10 Kilometros!";
			textoSombra.text = "10 Kilometros!";
			PlayerPrefs.SetInt("ID34",1);	
			break;
		}
		case 35:{
			texto.text = "50 Kilometros!";
			textoSombra.text = "50 Kilometros!";
			PlayerPrefs.SetInt("ID35",1);	
			break;
		}
		case 36:{
			texto.text = "100 Kilometros!";
			textoSombra.text = "100 Kilometros!";
			PlayerPrefs.SetInt("ID36",1);	
			break;
		}
		case 37:{
			texto.text = "500 Kms. Pobre caminante!";
			textoSombra.text = "500 Kms. Pobre caminante!";
			PlayerPrefs.SetInt("ID37",1);	
			break;
		}
		// IDs 38 to 40 follow cantUsosBoost at 10, 50 and 100.
		case 38:{
			texto.text = "eres poderoso!";
			textoSombra.text = "eres poderoso!";
			PlayerPrefs.SetInt("ID38",1);	
			break;
		}
		case 39:{
			texto.text = "50 mutaciones";
			textoSombra.text = "50 mutaciones";
			PlayerPrefs.SetInt("ID39",1);	
			break;
		}
		case 40:{
			texto.text = "100 mutaciones";
			textoSombra.text = "100 mutaciones";
			PlayerPrefs.SetInt("ID40",1);	
			break;
		}
		}
	}
	/// <summary>
	/// This must stay in step with IdiomaES: every ID handled there needs a case here that sets the
	/// same ID&lt;n&gt; key, or English players would see no text and get no flag for that ID.
	/// </summary>
	public virtual void IdiomaEN () {
		// The same achievements as IdiomaES, in English.
		switch(IDLogro){
		case 1:{
			texto.text = "First time!";
			textoSombra.text = "First time!";
			PlayerPrefs.SetInt("ID1",1);
			break;
		}
		case 2:{
			texto.text = "three times here!";
			textoSombra.text = "three times here!";
			PlayerPrefs.SetInt("ID2",1);
			break;
		}
		case 3:{
			texto.text = "six times playing!";
			textoSombra.text = "six times playing!";
			PlayerPrefs.SetInt("ID3",1);
			break;
		}
		case 4:{
			texto.text = "fifteen times playing!";
			textoSombra.text = "fifteen times playing!";
			PlayerPrefs.SetInt("ID4",1);
			break;
		}
		case 5:{
			texto.text = "that's TWENTY times playing!";
			textoSombra.text = "that's TWENTY times playing!";
			PlayerPrefs.SetInt("ID5",1);
			break;
		}
		case 6:{
			texto.text = "FIFTY times and you don't stop!";
			textoSombra.text = "FIFTY times and you don't stop!";
			PlayerPrefs.SetInt("ID6",1);
			break;
		}
		case 7:{
			texto.text = "100 times!";
			textoSombra.text = "100 times!";
			PlayerPrefs.SetInt("ID7",1);
			break;
		}
		case 8:{
			texto.text = "200 times, it's an addiction!!";
			textoSombra.text = "200 times, it's an addiction!!";
			PlayerPrefs.SetInt("ID8",1);
			break;
		}
		case 9:{
			texto.text = "Magnetic!";
			textoSombra.text = "Magnetic!";
			PlayerPrefs.SetInt("ID9",1);
			break;
		}
		case 10:{
			texto.text = "Faaaaaaaast";
			textoSombra.text = "Faaaaaaaast";
			PlayerPrefs.SetInt("ID10",1);
			break;
		}
		case 11:{
			texto.text = "Boo!";
			textoSombra.text = "Boo!";
			PlayerPrefs.SetInt("ID11",1);
			break;
		}
		case 12:{
			texto.text = "GIANT";
			textoSombra.text = "GIANT";
			PlayerPrefs.SetInt("ID12",1);
			break;
		}
		case 13:{
			texto.text = "dead, again. . .";
			textoSombra.text = "dead, again. . .";
			PlayerPrefs.SetInt("ID13",1);
			break;
		}
		case 14:{
			texto.text = "You died 10 times";
			textoSombra.text = "You died 10 times";
			PlayerPrefs.SetInt("ID14",1);
			break;
		}
		case 15:{
			texto.text = "You died 20 times";
			textoSombra.text = "You died 20 times";
			PlayerPrefs.SetInt("ID15",1);
			break;
		}
		case 16:{
			texto.text = "suicide machine!";
			textoSombra.text = "suicide machine!";
			PlayerPrefs.SetInt("ID16",1);
			break;
		}
		case 17:{
			texto.text = "5 sec. flying";
			textoSombra.text = "5 sec. flying";
			PlayerPrefs.SetInt("ID17",1);
			break;
		}
		case 18:{
			texto.text = "7 sec. in the sky";
			textoSombra.text = "7 sec. in the sky";
			PlayerPrefs.SetInt("ID18",1);
			break;
		}
		case 19:{
			texto.text = "Flying zombie";
			textoSombra.text = "Flying zombie";
			PlayerPrefs.SetInt("ID19",1);
			break;
		}
		case 20:{
			texto.text = "you killed a person!";
			textoSombra.text = "you killed a person!";
			PlayerPrefs.SetInt("ID20",1);
			break;
		}
		case 21:{
			texto.text = "you have killed 5 people!";
			textoSombra.text = "you have killed 5 people!";
			PlayerPrefs.SetInt("ID21",1);
			break;
		}
		case 22:{
			texto.text = "10 humans!";
			textoSombra.text = "10 humans!";
			PlayerPrefs.SetInt("ID22",1);
			break;
		}
		case 23:{
			texto.text = "25 fewer humans";
			textoSombra.text = "25 fewer humans";
			PlayerPrefs.SetInt("ID23",1);
			break;
		}
		case 24:{
			texto.text = "50 humans have died";
			textoSombra.text = "50 humans have died";
			PlayerPrefs.SetInt("ID24",1);
			break;
		}
		case 25:{
			texto.text = "human killer!!!";
			textoSombra.text = "human killer!!!";
			PlayerPrefs.SetInt("ID25",1);
			break;
		}
		case 26:{
			texto.text = "PIG KILLER";
			textoSombra.text = "PIG KILLER";
			PlayerPrefs.SetInt("ID26",1);
			break;
		}
		case 27:{
			texto.text = "ARMY DESTROYER";
			textoSombra.text = "ARMY DESTROYER";
			PlayerPrefs.SetInt("ID27",1);
			break;
		}
		case 28:{
			texto.text = "ZOMBIE APOCALYPSE";
			textoSombra.text = "ZOMBIE APOCALYPSE";
			PlayerPrefs.SetInt("ID28",1);
			break;
		}
		case 29:{
			texto.text = "100 brains";
			textoSombra.text = "100 brains";
			PlayerPrefs.SetInt("ID29",1);
			break;
		}
		case 30:{
			texto.text = "1000 brains! nom nom";
			textoSombra.text = "1000 brains! nom nom";
			PlayerPrefs.SetInt("ID30",1);
			break;
		}
		case 31:{
			texto.text = "2000 brains! nom nom";
			textoSombra.text = "2000 brains! nom nom";
			PlayerPrefs.SetInt("ID31",1);
			break;
		}
		case 32:{
			texto.text = "3000 brains! I'm fat. . .";
			textoSombra.text = "3000 brains! I'm fat. . .";
			PlayerPrefs.SetInt("ID32",1);
			break;
		}
		case 33:{
			texto.text = "1 Kilometer!";
			textoSombra.text = "1 Kilometer!";
			PlayerPrefs.SetInt("ID33",1);
			break;
		}
		case 34:{
			texto.text = "10 Kilometers!";
			textoSombra.text = "10 Kilometers!";
			PlayerPrefs.SetInt("ID34",1);
			break;
		}
		case 35:{
			texto.text = "50 Kilometers!";
			textoSombra.text = "50 Kilometers!";
			PlayerPrefs.SetInt("ID35",1);
			break;
		}
		case 36:{
			texto.text = "100 Kilometers!";
			textoSombra.text = "100 Kilometers!";
			PlayerPrefs.SetInt("ID36",1);
			break;
		}
		case 37:{
			texto.text = "500 Kms. Poor walker!";
			textoSombra.text = "500 Kms. Poor walker!";
			PlayerPrefs.SetInt("ID37",1);
			break;
		}
		case 38:{
			texto.text = "you are powerful!";
			textoSombra.text = "you are powerful!";
			PlayerPrefs.SetInt("ID38",1);
			break;
		}
		case 39:{
			texto.text = "50 mutations";
			textoSombra.text = "50 mutations";
			PlayerPrefs.SetInt("ID39",1);
			break;
		}
		case 40:{
			texto.text = "100 mutations";
			textoSombra.text = "100 mutations";
			PlayerPrefs.SetInt("ID40",1);
			break;
		}
		}
	}

}
