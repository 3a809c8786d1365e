/*
 * Writes the current score to the attached GUI text every frame.
 */
using UnityEngine;

public class ScoreDisplay : MonoBehaviour
{
  void Start()
  {
  }
  
  void Update()
  {
    guiText.text = Game.Score.ToString();
  }
}
