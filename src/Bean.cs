/*
 * A falling bean that counts as a miss once it drops below y -5 during play, and removes itself
 * when a game ends or restarts.
 */
using UnityEngine;

public class Bean : MonoBehaviour
{
  public int value;
  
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
    Destroy(gameObject);
  }
  
  void GameOver()
  {
    Destroy(gameObject);
  }
  
  void Update()
  {
    if(!Game.Enabled){
      return;
    }
    
    if (transform.position.y < -5f)
    {
      Game.Miss(this);
      Destroy(gameObject);
    }
  }
}
