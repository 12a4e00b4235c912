/*
 * The black cover that ends a level (view Loading/BlackForGame). CustomConstructorBackForGame fades
 * it in with the command as the tween's callback; CustomTween hands the command back here and the
 * level's LevelManager ends the level under the cover, which is then removed.
 */
using UnityEngine;

public class BackForGame : MonoBehaviour {
	
	//***********************************
	// FADE IN, THEN RUN THE COMMAND
	public void CustomConstructorBackForGame(string command)
	{
		//in front of the game and the HUD
		transform.parent = ProjectReferences.MainCameraRef.transform;
		transform.localPosition = new Vector3(0,0,1.0f);
		transform.localEulerAngles = new Vector3(0,180,0);
		
		//start transparent
		Color tempColor = gameObject.renderer.material.color;
		tempColor.a = 0.0f;
		gameObject.renderer.material.color = tempColor;
		
		ProjectReferences.CustomTweenRef.CustomFadeType("FadeTo", gameObject, 1.0f, 0.5f, "linear", command);
	} // end constructor
	
	//***********************************
	// MAIN MENU
	public void CanRemoveGame()
	{
		GetLevelManager().ReturnToMenu();
		Destroy(gameObject);
	} // end CanRemoveGame
	
	//***********************************
	// RESTART
	public void CanRestartGame()
	{
		GetLevelManager().RestartLevel();
		Destroy(gameObject);
	} // end CanRestartGame
	
	//***********************************
	// MISSION FAILED
	public void MissionFailed()
	{
		GetLevelManager().MissionFailed();
		Destroy(gameObject);
	} // end MissionFailed
	
	//***********************************
	// LEVEL COMPLETE
	public void ShowLevelComplete()
	{
		GetLevelManager().ShowLevelComplete();
		Destroy(gameObject);
	} // end ShowLevelComplete
	
	private LevelManager GetLevelManager()
	{
		return GameObject.Find(ProjectReferences.currentLoadedLevel + "Holder").GetComponent<LevelManager>();
	} // end get level manager
	
} // end class
