/*
 * A mouse release here starts a new game once the current one has ended.
 */
using UnityEngine;

public class NewGameClick : MonoBehaviour
{
  void OnMouseUp()
  {
    if(!Game.Enabled)
    {
      Game.NewGame();
    }
  }
}
