/*
 * Shows a paged pay table by swapping the sprite on backGround from payTablePage, driven by clicks
 * or touches raycast from mainCamera. A button with a pay-table enum set sends that name as a
 * message with its bonusIndiceClicked; otherwise its bonus enum name is invoked. Returning to the
 * game swaps which camera is enabled. Whenever mainCamera is off, the page is reset to 0, so
 * reopening starts at the first page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScenePayTable : MonoBehaviour {
		
	public Camera mainCamera;
	public Camera mainGameCamera;
	public ButtonInfo[] buttonInfo;
	
	public Sprite[] payTablePage;
	public SpriteRenderer backGround;
	
	bool touching;
	private bool clicouNoBotaoHardware;
	
	/// <summary>
	/// Current page index into payTablePage, kept between 0 and Length - 1 by NextPage and
	/// BackPage.
	/// </summary>
	private int indicePagePayTable;
	
	void Start ()
	{
		indicePagePayTable = 0;
		backGround.sprite = payTablePage[indicePagePayTable];
	}
	
	void Update()
	{
		if(!mainCamera.enabled)
		{
			if(indicePagePayTable != 0)
			{
				print("preenche 0");

				indicePagePayTable = 0;
	
				backGround.sprite = payTablePage[indicePagePayTable];
			}
		}

		if(Application.platform == RuntimePlatform.Android)
		{	
			if(Input.GetKey(KeyCode.RightShift))
			{
			}
			else if(Input.GetKey(KeyCode.Escape))
			{
				// Escape loads the "Menu" scene rather than going back to the game camera.
				SceneManager.LoadScene("Menu");
			}
			else if(!Input.GetKey(KeyCode.LeftShift))
				TouchScreen();
		}
			
		else 
			MouseLeftClick();
	}
		
	void  MouseLeftClick()
	{
		if (Input.GetMouseButtonDown (0))
		{
			Click(Input.mousePosition);
		}
	}
	
	void TouchScreen()
	{
		if(Input.touchCount <= 0)
		{
			touching = false;
		}
		if(Input.touchCount > 0 && !touching)
		{
			if(clicouNoBotaoHardware)
				clicouNoBotaoHardware = false;
				
			if( Input.GetTouch(0).phase == TouchPhase.Began && !touching)
			{
				touching = true;
				Click(Input.GetTouch(0).position);
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				touching = false;
			}
		}
	}
	
	void Click (Vector3 position)
	{
		print("Teste");
		Ray ray = mainCamera.ScreenPointToRay(position);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit, 100))
		{
			print("Teste3");
			foreach(ButtonInfo currentButtonInfo in buttonInfo)
			{
				if(currentButtonInfo.sprite!= null && hit.transform == currentButtonInfo.sprite.transform )
				{
					print("Teste1");
					// The pay-table enum takes priority; the bonus enum is used only when the
					// pay-table value is NoneFunction.
					if(!currentButtonInfo.functionTypePayTable.ToString().Equals("NoneFunction"))
					{
						print("Teste2");
						gameObject.SendMessage(currentButtonInfo.functionTypePayTable.ToString(), currentButtonInfo.bonusIndiceClicked);
					}
					
					else if(!currentButtonInfo.functionTypeBonusGame.ToString().Equals("NoneFunction"))
					{
						print("Teste3");
						Invoke (currentButtonInfo.functionTypeBonusGame.ToString(), 0);
					}
				}
			}
		}
	}
	
	void BonusToGame()
	{
		mainGameCamera.enabled = true;
		mainCamera.enabled = false;
	}

	void NextPage()
	{
		// With three pages at index 2, the test 2 + 1 != 3 fails, so NextPage returns to the game
		// instead of advancing.
		if(indicePagePayTable + 1 != payTablePage.Length)
		{
			indicePagePayTable++;
			backGround.sprite = payTablePage[indicePagePayTable];
		}
		else
			BonusToGame();
	}

	void BackPage()
	{
		// On page 0, BackPage does nothing.
		if(indicePagePayTable > 0)
		{
			indicePagePayTable -= 1;
			backGround.sprite = payTablePage[indicePagePayTable];
		}
	}
}
