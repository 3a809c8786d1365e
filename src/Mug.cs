/*
 * A player-moved catcher that slides along x with the horizontal axis, clamped between Min.x and
 * Max.x, and scores any bean entering its trigger.
 */
using UnityEngine;

public class Mug : MonoBehaviour
{
  public Vector3 Min;
  public Vector3 Max;
  public float speed = 1f;
  void Update ()
  {
    if(!Game.Enabled){
      return;
    }
    
    Vector3 position = transform.position;
    
    // Scaling by deltaTime makes speed a rate in units per second.
    position.x += Input.GetAxis("Horizontal") * Time.deltaTime * speed;
    
    position.x = Mathf.Clamp(position.x, Min.x, Max.x);
    
    transform.position = position;
  }
  
  void OnTriggerEnter(Collider other)
  {
    if(!Game.Enabled){
      return;
    }
    
    if(other.CompareTag("bean"))
    {
      Game.Catch(other.gameObject.GetComponent<Bean>());
      Destroy(other.gameObject);
    }
  }
}
