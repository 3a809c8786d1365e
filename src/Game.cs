/*
 * Static game state shared by all scripts: catches add a bean's value to Score and misses cost
 * lives, while the GameOver and NewGame delegates run EndGame or Reset first and then their
 * subscribers.
 */
using UnityEngine;

public static class Game
{
  public static int Score = 0;
  public static int High = 0;
  public static int Lives = 5;
  public static bool Enabled = true;
  public static GameEvent GameOver = EndGame;
  public static GameEvent NewGame = Game.Reset;
  
  public static void Catch(Bean bean)
  {
    if(Enabled){
      Score += bean.value;
    }
  }
  
  public static void Miss(Bean bean)
  {
    if(Enabled){
      Lives--;
      // At zero lives GameOver fires, saving the high score and disabling play so the gameplay
      // scripts stop.
      if(Lives <= 0){
        GameOver();
      }
    }
  }
  
  public static void EndGame()
  {
    Save();
    Enabled = false;
  }
  
  public static void Reset()
  {
    Load();
    Score = 0;
    Lives = 5;
    Enabled = true;
  }
  
  public delegate void GameEvent();
  
  public static void Save()
  {
    // Compares against the stored value rather than the field.
    int High = PlayerPrefs.GetInt("HighScore", 0);
    if(Score > High){
      PlayerPrefs.SetInt("HighScore", Score);
      Game.High = Score;
    }
  }
  
  public static void Load()
  {
    High = PlayerPrefs.GetInt("HighScore", 0);
  }
}
