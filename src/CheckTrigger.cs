/*
 * Handles race triggers and collisions, and the object's own tag decides what each contact does. A
 * finish line records which side arrived first and reports the result to the UI. A booster sets
 * boost input on the player's car, and a fail cube ends the level. A one-shot trigger starts an AI
 * car, and in single player each collision on the player reduces the damage amount.
 */
using UnityEngine;

public class CheckTrigger : MonoBehaviour {
		
		public hoMove AICar;
	
	GameObject Cube;
	int CubeCount = 0;
	
	public GameObject ShieldEffect;
	
	float dis;
	float fillamount;
	
	// Use this for initialization
	void Start () {
		HideShieldEffect();
		
		// AI car triggers have their mesh hidden, so only their collider stays active.
		if(gameObject.tag == "AI_CAR_TRIGGER")
		{
			if(gameObject.GetComponent<MeshRenderer>())
				gameObject.GetComponent<MeshRenderer>().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Spawns a numbered copy of Cube at this object's pose on each Z press, but only when Cube
		// is set.
		if(Input.GetKeyDown(KeyCode.Z) && Cube != null)
		{
			GameObject Cubo = Object.Instantiate(Cube);
			CubeCount++;
			Cubo.name = "Cube_"+CubeCount;
			Cubo.transform.position = gameObject.transform.position;
			Cubo.transform.rotation = gameObject.transform.rotation;
		}
	}
	
	public void ShowShieldEffect()
	{
		if(ShieldEffect != null)
		{
			ShieldEffect.SetActive(true);
		}
	}
	
	public void HideShieldEffect()
	{
		if(ShieldEffect != null)
		{
			ShieldEffect.SetActive(false);
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		Debug.Log(gameObject.tag+"..."+col.tag);
		if(gameObject.tag == "Finish" && col.tag == "Player")
		{
			// In multiplayer the first arrival sets its flag, and a flag is only set if the other
			// side has not already set its own.
			if(!LevelCompletePage.IsAiFirst && !Menu.isSinglePlayer)
			{
				LevelCompletePage.IsPlayerFirst = true;
			}
			UIManager.Obj.ShowLevelComplete();
		}
		else if(gameObject.tag == "Finish" && col.tag == "AI")
		{
			if(!LevelCompletePage.IsPlayerFirst && !Menu.isSinglePlayer)
			{
				LevelCompletePage.IsAiFirst = true;
			}
			UIManager.Obj.isAiReached = true;
		}
		else if(gameObject.tag == "Booster" && col.tag == "Player")
		{
			IngameManager.Obj._player.GetComponent<RCC_CarControllerV3>().boostInput = 1;
		}
		else if(gameObject.tag == "FailCube" && col.tag == "Player")
		{
			UIManager.Obj.ShowLevelFail();
		}
		else if(gameObject.tag == "AI_CAR_TRIGGER" && col.tag == "Player" && AICar != null)
		{
				// Turning off its own collider means this trigger starts the AI car only once.
				gameObject.GetComponent<Collider>().enabled = false;
				AICar.StartMove();
		}
	}
	
	void OnTriggerExit(Collider col)
	{

	}
	
	void OnCollisionEnter(Collision col)
	{
		if(Menu.isSinglePlayer && gameObject.tag == "Player" && IngameManager.Obj && IngameManager.Obj.DamageAmount > 0)
		{
			// Levels 1 and 2 take 10 per hit and all other levels take 20; hits only count while
			// the amount is above zero.
			if(LevelSelectionPage.CurrentLevel == 1 || LevelSelectionPage.CurrentLevel == 2)
			{
				IngameManager.Obj.DamageAmount -= 10;
			}
			else
			{
				IngameManager.Obj.DamageAmount -= 20;
			}
			
			IngameManager.Obj.CheckDamag(IngameManager.Obj.DamageAmount / 100);
		}
	}
}
