/*
 * Drops beans from height 5 at a random x, one each time the cooldown runs out during play.
 */
using UnityEngine;

public class BeanSpawn : MonoBehaviour
{
  public GameObject BeanTemplate;
  public float cooldown = 0f;
  public float minX = -5f;
  public float maxX = 5f;
  public float beanWait = 1f;
  
  void Update ()
  {
    if(!Game.Enabled){
      return;
    }
    
    // Because the cooldown starts at 0, the first bean spawns on the first enabled frame.
    if (cooldown <= 0f)
    {
      SpawnBean();
      cooldown = beanWait;
    }
    
    cooldown -= Time.deltaTime;
  }
  
  void SpawnBean()
  {
    float spawnXPos = Random.Range(minX, maxX+1f);
    
    GameObject bean = Instantiate(BeanTemplate) as GameObject;
    
    bean.transform.position = new Vector3(spawnXPos, 5f, 0);
  }
}
