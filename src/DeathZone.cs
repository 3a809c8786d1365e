/*
 * Counts any bean entering this trigger during play as a miss and destroys it.
 */
using UnityEngine;

public class DeathZone : MonoBehaviour
{
  void OnTriggerEnter (Collider other)
  {
    if(!Game.Enabled){
      return;
    }
    
    if(other.CompareTag("bean"))
    {
      Game.Miss(other.gameObject.GetComponent<Bean>());
      Destroy(other.gameObject);
    }
  }
}
