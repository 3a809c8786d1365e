/*
 * Shows the display object when a game ends and hides it on a new game, listening only while
 * enabled.
 */
using UnityEngine;

public class GameOverDisplay : MonoBehaviour
{
  public GameObject display;
  
  void OnEnable()
  {
    Game.GameOver += GameOver;
    Game.NewGame += NewGame;
  }
  
  void OnDisable()
  {
    Game.GameOver -= GameOver;
    Game.NewGame -= NewGame;
  }
  
  void NewGame()
  {
    display.SetActiveRecursively(false);
  }
  
  void GameOver()
  {
    display.SetActiveRecursively(true);
  }
}
