/*
 * Runs a credits screen where clicks or taps are raycast from this camera onto configured button
 * sprites and dispatched by name, through Invoke, to methods such as BackToMenu, CollectFreeCoins
 * and SeeAVideo. Start initialises Unity Ads with a platform-specific game id, and OnGUI greys out
 * the "SeeVideo" button and stops its animator while no ad is ready in zoneAds. CollectFreeCoins
 * grants UserData2's collectionAmount once per hoursBetweenCollection. It measures the interval
 * between a date string shown in textDateTimeOnline and a last-collection timestamp kept in
 * PlayerPrefs. A finished ad adds 100 coins, and user messages go through MostrarMsg according to
 * the saved language.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// ExecuteInEditMode makes Update and OnGUI run outside play mode as well.
/// </summary>
[ExecuteInEditMode]
[System.Serializable]
public class GetCredits : MonoBehaviour
{
	/// <summary>
	/// Click matches buttons by sprite transform and RetornaIndiceBotao matches them by name; each
	/// button's function enums name the method to invoke.
	/// </summary>
	public ButtonInfo[] buttonInfo;
	
	public GameObject scriptUserData;
	
	/// <summary>
	/// Placement id passed to IsReady and Show for the reward video.
	/// </summary>
	public string zoneAds;
	
	/// <summary>
	/// Controls whether skipped or failed ads produce a message for the user.
	/// </summary>
	public bool showMsgSkipAds=true;
	
	/// <summary>
	/// Set by the first touch and cleared only when three or four touches are down at once; while
	/// it is set, further taps are ignored.
	/// </summary>
	bool touching=false;
	
	public GameObject scriptHalloweenSlots;
	
	public TextMesh textDateTimeOnline;
	
	#region Game ID - Com Removedor de Ads
	private string androidGameId = "YOUR_ANDROID_GAME_ID";
	private string iosGameId = "YOUR_IOS_GAME_ID";
	#endregion
	
	private string gameId;
	
	// Use this for initialization
	public virtual void  Start (){
		// Every platform other than iPhone uses the Android id.
		gameId = Application.platform == RuntimePlatform.IPhonePlayer ? iosGameId : androidGameId;
		Advertisement.Initialize(gameId);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		MouseLeftClick();
		TouchScreen();
	}
	
	public virtual void  OnGUI (){
		//------------------------------------
		//Trocar cor conforme validacao do ads
		//------------------------------------
		if(buttonInfo[RetornaIndiceBotao("SeeVideo")].sprite != null){
			// RetornaIndiceBotao falls back to index 0 when no button is named "SeeVideo", so in
			// that case the first entry is the one recoloured.
			if(AdsIsReady()){
				buttonInfo[RetornaIndiceBotao("SeeVideo")].sprite.GetComponent<SpriteRenderer>().material.color = Color.white;
                if (buttonInfo[RetornaIndiceBotao("SeeVideo")].textObject != null)
                    if (buttonInfo[RetornaIndiceBotao("SeeVideo")].textObject.GetComponent<Renderer>() != null)
                        buttonInfo[RetornaIndiceBotao("SeeVideo")].textObject.GetComponent<Renderer>().material.color = Color.white;
                    else if (buttonInfo[RetornaIndiceBotao("SeeVideo")].textObject.GetComponent<SpriteRenderer>() != null)
				buttonInfo[RetornaIndiceBotao("SeeVideo")].textObject.GetComponent<SpriteRenderer>().material.color =  Color.white;

				// The click animator runs only while an ad is ready, matching SeeAVideo, which
				// does nothing otherwise.
				if(buttonInfo[RetornaIndiceBotao("SeeVideo")].animatorClick != null) buttonInfo[RetornaIndiceBotao("SeeVideo")].animatorClick.enabled=true;
			}else{
				buttonInfo[RetornaIndiceBotao("SeeVideo")].sprite.GetComponent<SpriteRenderer>().material.color = Color.gray;
                if (buttonInfo[RetornaIndiceBotao("SeeVideo")].textObject != null)
                    if (buttonInfo[RetornaIndiceBotao("SeeVideo")].textObject.GetComponent<Renderer>() != null)
                        buttonInfo[RetornaIndiceBotao("SeeVideo")].textObject.GetComponent<Renderer>().material.color = Color.gray;
                    else if (buttonInfo[RetornaIndiceBotao("SeeVideo")].textObject.GetComponent<SpriteRenderer>() != null)
				buttonInfo[RetornaIndiceBotao("SeeVideo")].textObject.GetComponent<SpriteRenderer>().material.color =  Color.gray;
 				
				if(buttonInfo[RetornaIndiceBotao("SeeVideo")].animatorClick != null) buttonInfo[RetornaIndiceBotao("SeeVideo")].animatorClick.enabled=false;
			}
		}
	}
	
	//------------------------------
	/// <summary>
	/// Captura a posição do move do mouse
	/// </summary>
	public virtual void  MouseLeftClick (){
		// Only the frame of the press counts, so holding the button does not repeat the click.
		if (Input.GetMouseButtonDown(0))
			Click(Input.mousePosition);
	}
	
	//----------------------------------
	/// <summary>
	/// Entrada de dados para capturar posição do touch
	/// </summary>
	public virtual void  TouchScreen (){
		if(Input.touchCount > 0){
			// Only the Began phase of the first touch triggers a click.
			if(Input.GetTouch(0).phase==TouchPhase.Began && !touching){
					touching = true;
					
					Click(Input.GetTouch(0).position);
				}
		}
		
		if(Input.touchCount == 3 || Input.touchCount == 4){
			if(touching) touching = false;
		}
	}
	
	//------------------
	/// <summary>
	/// Detecta as posições de colisão na janela
	/// </summary>
	/// <param name="position"></param>
	public virtual void  Click (Vector3 position){
		// Needs a Camera on this same object; the ray reaches 100 units, and only the nearest
		// collider it hits is considered.
		Ray ray = GetComponent<Camera>().ScreenPointToRay (position);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit, 100)) {
			// Every entry whose sprite is the hit transform fires, so two entries sharing a sprite
			// both run.
			for (int i=0; i < buttonInfo.Length; i++) {
				if(buttonInfo[i].sprite != null && hit.transform == buttonInfo[i].sprite.transform){
					// functionTypeDefault takes precedence; functionTypeGetCredits is used only
					// when the default is NoneFunction.
					if(!buttonInfo[i].functionTypeDefault.ToString().Equals("NoneFunction")){
						// Invoke looks up the method by the enum value's name on this component,
						// so enum values must match method names here exactly.
						Invoke (buttonInfo[i].functionTypeDefault.ToString(), 0);
					}else if(!buttonInfo[i].functionTypeGetCredits.ToString().Equals("NoneFunction")){
						Invoke (buttonInfo[i].functionTypeGetCredits.ToString(), 0);
					}
				}
				
			}
			
		}
	}
	
	//-----------------------------
	/// <summary>
	/// Retorna para o menu principal
	/// </summary>
	public virtual void  BackToMenu (){
		// Leaving the scene is ignored while an ad is showing.
		if(!Advertisement.isShowing){
			SceneManager.LoadScene("Menu");
		}
	}
	
	//---------------------------
	/// <summary>
	/// Coleta credito gratuito de tempo em tempo
	/// </summary>
	public virtual void  CollectFreeCoins (){
		// Checks run in this order: network reachability, presence of the date text, the elapsed
		// time since the last collection, and then the 5000-coin ceiling.
		if(Application.internetReachability==NetworkReachability.NotReachable)
		{
			// Languages other than "BR" and "US" get no message.
			if(PlayerPrefs.GetString("SelectedLanguage") == "BR"){
				MostrarMsg("Você não possui conexão com a Internet no momento!");
			}else if(PlayerPrefs.GetString("SelectedLanguage") == "US"){
				MostrarMsg("You do not currently have an Internet connection!");
			}
		}else if(textDateTimeOnline != null){
			// The current time comes from the text of textDateTimeOnline rather than from the
			// device clock, and an empty string counts as unavailable.
			string actualDateTimeOnline = textDateTimeOnline.text;
			
			int hoursBetweenCollection = scriptUserData.GetComponent<UserData2>().hoursBetweenCollection;
			
			// LastCollection holds DateTime.ToBinary as a decimal string, written back after a
			// successful collection; this parse runs outside the try block.
			System.DateTime lastCollectionDate = System.DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("LastCollection")));
			
			// These two configuration warnings do not stop the method, and the checks below still
			// run.
			if(scriptUserData.GetComponent<UserData2>().collectionAmount <= 0){
				MostrarMsg("Crédito diário não configurado corretamente UserData2");
			}
			
			if(hoursBetweenCollection <= 0){
				MostrarMsg("Horas para coletar não configurada corretamente UserData2");
			}
			
			if(actualDateTimeOnline == string.Empty){
				if(PlayerPrefs.GetString("SelectedLanguage") == "BR"){
					MostrarMsg("Não foi possível validar a data,\nse o problema persistir, avise-nos!");
				}else if(PlayerPrefs.GetString("SelectedLanguage") == "US"){
					MostrarMsg("Could not validate date,\nand if problem persists, let me know!");
				}
			}else{
				try{
					// DateTime.Parse uses the current culture; a string it cannot read throws, and
					// the catch below handles it.
					System.DateTime ActualDateTime = System.DateTime.Parse(actualDateTimeOnline);
					System.TimeSpan timeDifference = ActualDateTime - lastCollectionDate;
					
					// Example: with 24 hours between collections, a last collection at 08:00 and
					// an online time of 20:00 the same day, 12 hours have passed, so the remaining
					// time is shown instead of coins being added.
					if(timeDifference.TotalHours < hoursBetweenCollection){
						if(PlayerPrefs.GetString("SelectedLanguage") == "BR"){
							MostrarMsg("Crédito diário já utilizado!" + "\nFaltam: " + GetTimeStamp(hoursBetweenCollection, timeDifference));
						}else if(PlayerPrefs.GetString("SelectedLanguage") == "US"){
							MostrarMsg("Daily coins already used! Remain: " + GetTimeStamp(hoursBetweenCollection, timeDifference));
						}
					}else if(scriptUserData.GetComponent<UserData2>().coins >= 5000){
						if(PlayerPrefs.GetString("SelectedLanguage") == "BR"){
							MostrarMsg("Crédito deve ser menor que 5000!");
						}else if(PlayerPrefs.GetString("SelectedLanguage") == "US"){
							MostrarMsg("Coins must be less than 5000!");
						}
					}else{
						scriptUserData.GetComponent<UserData2>().AddCoins(scriptUserData.GetComponent<UserData2>().collectionAmount, true, 10000);
						// The online time, not the device time, becomes the reference for the next
						// interval.
						lastCollectionDate = ActualDateTime;
						
						PlayerPrefs.SetString("LastCollection", lastCollectionDate.ToBinary().ToString());
					}
				}catch(System.Exception){
					if(PlayerPrefs.GetString("SelectedLanguage") == "BR"){
						MostrarMsg("Ocorreu um erro ao tentar resgatar os créditos.\nSe o problema persistir, avise-nos!");
					}else if(PlayerPrefs.GetString("SelectedLanguage") == "US"){
						MostrarMsg("There was an error while trying to redeem the coins.\nIf the problem persists, let me know!");
					}
				}
			}
		}else{
			if(PlayerPrefs.GetString("SelectedLanguage") == "BR"){
				MostrarMsg("Campo da data não configurado!");
			}else if(PlayerPrefs.GetString("SelectedLanguage") == "US"){
				MostrarMsg("Field date not supported!");
			}
		}
	}
	
	//-------------------
	/// <summary>
	/// Vizualiza propagandas em troca de créditos
	/// </summary>
	public virtual void  SeeAVideo (){	
		if(AdsIsReady()){
			// A press while auto-spin is running only switches auto-spin off; a later press shows
			// the ad.
			if(GetComponent<HalloweenSlots>() != null && GetComponent<HalloweenSlots>().autoSpin){
				GetComponent<HalloweenSlots>().autoSpin = false;
			}else{
				var options = new ShowOptions
				{
					resultCallback = AdCallbackhandler
				};
				
				if(GetComponent<HalloweenSlots>() != null){
					// With HalloweenSlots present, PodeClicarTelaPrincipal decides whether the ad
					// opens; without that component, the ad shows whenever it is ready.
					if(GetComponent<HalloweenSlots>().PodeClicarTelaPrincipal())
						Advertisement.Show(zoneAds, options);
				}else{
					Advertisement.Show(zoneAds, options);
				}
			}
		}
		
	}
	
	//-------------------------------
	/// <summary>
	/// Verifica se pode exibir propaganda indicado pelo nome zoneAds
	/// </summary>
	public virtual bool  AdsIsReady (){
		// All three conditions must hold: the platform is supported, the Initialize call from
		// Start has completed, and zoneAds has an ad ready.
		return Advertisement.isSupported && Advertisement.isInitialized && Advertisement.IsReady (zoneAds);
	}
	
	//-------------------------------
	/// <summary>
	/// Retorno dos status do video
	/// </summary>
	/// <param name="result"></param>
	public virtual void  AdCallbackhandler (ShowResult result){
		switch (result) {
			case ShowResult.Finished:
				// Adds 100 coins, and raises HalloweenSlots' totalAfterPayment by the same 100
				// when that component is present.
				scriptUserData.GetComponent<UserData2>().AddCoins(100, true, 100);
			
				if(GetComponent<HalloweenSlots>() != null) GetComponent<HalloweenSlots>().totalAfterPayment = GetComponent<HalloweenSlots>().totalAfterPayment+100;
												
				Debug.Log ("Ad Finished. Rewarding player...");
				break;
			case ShowResult.Skipped:
				if(showMsgSkipAds) MostrarMsg("A propaganda foi finalizda, crédito não adicionado!");
				Debug.Log ("Ad skipped. Son, I am dissapointed in you");
				break;
			case ShowResult.Failed:
				// With showMsgSkipAds off, the failure is only logged.
				if(showMsgSkipAds) if(PlayerPrefs.GetString("SelectedLanguage") == "BR"){
					MostrarMsg("Algum erro aconteceu. Avise o suporte técnico!");
				}else if(PlayerPrefs.GetString("SelectedLanguage") == "US"){
					MostrarMsg("Some mistake happened. Notify Technical Support!");
				}
				Debug.Log ("I swear this has never happened to me before");
				break;
		}
	}
	
	//-------------------
	/// <summary>
	/// Mostra mensagens de informacoes ao usuario
	/// </summary>
	/// <param name="msg"></param>
	public virtual void  MostrarMsg (string msg){
		// Messages reach the user only on Android and only through a UI Text on this same object;
		// elsewhere they are dropped.
		if(Application.platform == RuntimePlatform.Android && 
			GetComponent<Text>() != null){
			GetComponent<Text>().text = msg;
		}
	}
	
	/// <summary>
	/// Busca indice do botao conforme nome
	/// </summary>
	/// <param name="nome"></param>
	public virtual int RetornaIndiceBotao (string nome){
		// Returns the first match, so duplicate names resolve to the earliest entry; an unknown
		// name returns 0, the same as a match on the first entry.
		for (int i=0; i < buttonInfo.Length; i++) {
			if(buttonInfo[i].name==nome){
				return i;
			}
		}
		return 0;
	}
	
	//---------
	/// <summary>
	/// Monta o tempo restante para a proxima coleta no formato horas : minutos : segundos
	/// </summary>
	/// <param name="hoursBetweenCollection"></param>
	/// <param name="timeDeduction"></param>
	public virtual string GetTimeStamp (int hoursBetweenCollection, System.TimeSpan timeDeduction){
		
		string retorno=null;
		
		// Seconds and minutes count down from 59, based on the components of the elapsed span.
		int seconds = 59 - timeDeduction.Seconds;
		int minutes = 59 - timeDeduction.Minutes;
		// Uses TimeSpan.TotalHours, so whole days elapsed are counted too.
		int hours = (hoursBetweenCollection-1) - (int)timeDeduction.TotalHours;
		
		// Example: 24 hours between collections and 5 h 20 min 10 s elapsed give hours 23 - 5 =
		// 18, minutes 59 - 20 = 39 and seconds 59 - 10 = 49, formatted as "18 : 39 : 49"; each
		// part below 10 gets a leading zero.
		if(hours < 10){
			retorno = "0" + hours;
		}else{
			retorno = ""+hours;
		}
		
		if(minutes < 10){
			retorno += " : 0" + minutes;
		}else{
			retorno += " : "+minutes;
		}
		
		if(seconds < 10){
			retorno += " : 0" + seconds;
		}else{
			retorno += " : "+seconds;
		}
		
		
		
		return retorno;
	}
}
