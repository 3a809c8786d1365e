/*
 * Writes the remaining lives to the attached GUI text every frame.
 */
using UnityEngine;

public class LivesDisplay : MonoBehaviour
{
  void Start()
  {
  }
  
  void Update()
  {
    guiText.text = Game.Lives.ToString();
  }
}
