// Stands in for the Unity player, with the scene that the editor would hold.
using System;
using System.Linq;
using UnityEngine;

var mug = new GameObject();
var steer = mug.AddComponent<Mug>();
(steer.Min.x, steer.Max.x, steer.speed, mug.transform.position.y) = (-5, 6, 20, -4);
mug.AddComponent<Collider>();

// The prefab, inactive: not itself in play.
var bean = new GameObject{ tag = "bean", active = false };
// The prefab is inactive when its components are added, so AddComponent sends them no OnEnable,
// and Scene.Step neither updates nor collides it.
bean.AddComponent<Bean>().value = 1;
bean.AddComponent<Rigidbody>();
bean.AddComponent<Collider>();
new GameObject().AddComponent<BeanSpawn>().BeanTemplate = bean;

var zone = new GameObject();
zone.AddComponent<DeathZone>();
(zone.AddComponent<Collider>().size, zone.transform.position.y) = (new Vector3(20, 1, 1), -6);

var score = new GameObject().AddComponent<ScoreDisplay>().gameObject.AddComponent<GUIText>();
var lives = new GameObject().AddComponent<LivesDisplay>().gameObject.AddComponent<GUIText>();
var over = new GameObject{ active = false };
var message = over.AddComponent<GUIText>();
message.text = "Game over: press Enter to play again";
over.AddComponent<NewGameClick>();
new GameObject().AddComponent<GameOverDisplay>().display = over;

// Afterwards key is read only when one is waiting, so the loop never blocks, takes at most one key
// per frame and stops on Escape.
for(var key = (ConsoleKey)0; key != ConsoleKey.Escape; key = Console.KeyAvailable ? Console.ReadKey(true).Key : 0){
  if(key == ConsoleKey.Enter){
    // The stub's SendMessage reaches inactive objects too, so this runs on every Enter.
    over.SendMessage("OnMouseUp");
  }
  Input.Horizontal = key == ConsoleKey.LeftArrow ? -1 : key == ConsoleKey.RightArrow ? 1 : 0;
  Scene.Step(0.05f);
  Console.Clear();
  Console.Write($"Score {score.text}  Lives {lives.text}  {(over.active ? message.text : "")}" + string.Concat(Enumerable.Repeat("\n............", 11)));
  foreach(var o in Scene.Objects.Where(o => o.active && (o == mug || o.tag == "bean"))){
    Console.SetCursorPosition(5 + (int)Math.Round(o.transform.position.x), 6 - (int)Math.Round(o.transform.position.y));
    Console.Write(o == mug ? 'U' : 'o');
  }
  System.Threading.Thread.Sleep(50);
}
