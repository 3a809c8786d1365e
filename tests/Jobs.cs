/*
 * Checks steering, spawning, catching, missing, game over, restart and the text displays through
 * the stub scene. The constructor gives each test a fresh start by destroying every scene object,
 * pointing PlayerPrefs at a new temporary file and calling Game.Reset. Tests then build objects,
 * mostly with Thing, run Scene.Step or call Game directly, and assert on Game's fields and
 * Scene.Objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Game and the scene are static, so each test resets them.
public class Jobs
{
  public Jobs()
  {
    // ToList copies the list first, since Destroy removes each object from Scene.Objects.
    Scene.Objects.ToList().ForEach(Object.Destroy);
    PlayerPrefs.path = System.IO.Path.GetTempFileName();
    Game.Reset();
  }

  static GameObject Thing<T>(float y, string tag = "bean") where T : Component, new()
  {
    var o = new GameObject{ tag = tag };
    o.AddComponent<T>();
    o.AddComponent<Collider>();
    o.transform.position.y = y;
    return o;
  }

  [Fact]
  public void MugSteersWithinBounds()
  {
    var mug = new GameObject().AddComponent<Mug>();
    (mug.Max.x, mug.speed, Input.Horizontal) = (1, 2, 1);
    Scene.Step(0.25f);
    Assert.Equal(0.5f, mug.transform.position.x);
    // 0.5 + 2 would give 2.5, so the expected 1 comes from Max.x; the disabled step at speed -2
    // must then leave it there.
    Scene.Step(1);
    (Game.Enabled, Input.Horizontal) = (false, -1);
    Scene.Step(1);
    Assert.Equal(1, mug.transform.position.x);
  }

  [Fact]
  public void BeansDrop()
  {
    new GameObject().AddComponent<BeanSpawn>().BeanTemplate = new GameObject{ active = false };
    Scene.Step(0.5f);
    // Index 2 is the first spawned bean, after the spawner and the template; Vector3 is a struct,
    // so at holds the position as the first step left it, and the y of 5 checked later is that
    // value.
    var at = Scene.Objects[2].transform.position;
    Assert.InRange(at.x, -5, 6);
    Scene.Step(0.5f);
    Scene.Step(0.5f);
    Scene.Step(0.5f);
    Game.Enabled = false;
    Scene.Step(0.5f);
    Assert.Equal((5, 4), (at.y, Scene.Objects.Count));
  }

  [Fact]
  public void CatchScores()
  {
    Thing<Mug>(0, "");
    var bean = Thing<Bean>(0.5f);
    bean.GetComponent<Bean>().value = 2;
    Scene.Step(0.1f);
    Assert.Equal((2, false), (Game.Score, Scene.Objects.Contains(bean)));
  }

  [Fact]
  public void MissCostsALife()
  {
    var zone = Thing<DeathZone>(0, "");
    var rock = Thing<Bean>(0, "rock");
    Thing<Bean>(0);
    Thing<Bean>(-6);
    Scene.Step(0.1f);
    Assert.Equal(3, Game.Lives);
    // The bean at y -6 is over a unit away from everything, so no trigger removes it, yet only the
    // zone and the rock may remain.
    Assert.Equal([zone, rock], Scene.Objects);
  }

  [Fact]
  public void LastLifeEndsPlay()
  {
    PlayerPrefs.SetInt("HighScore", 12);
    (Game.Score, Game.Lives) = (9, 1);
    var bean = Thing<Bean>(0).GetComponent<Bean>();
    bean.value = 2;
    Game.Miss(bean);
    Game.Catch(bean);
    Game.Miss(bean);
    Assert.Equal((9, 0, 12, false), (Game.Score, Game.Lives, PlayerPrefs.GetInt("HighScore", 0), Scene.Objects.Contains(bean.gameObject)));
  }

  [Fact]
  public void ClickStartsANewGame()
  {
    (Game.Score, Game.Lives) = (4, 1);
    var message = Thing<NewGameClick>(0, "");
    message.active = false;
    new GameObject().AddComponent<GameOverDisplay>().display = message;
    message.SendMessage("OnMouseUp");
    Assert.Equal(4, Game.Score);
    Game.Miss(null);
    Assert.True(message.active);
    Game.High = 0;
    message.SendMessage("OnMouseUp");
    Assert.Equal((0, 5, 4, true, false), (Game.Score, Game.Lives, Game.High, Game.Enabled, message.active));
  }

  [Fact]
  public void TextsShowScoreAndLives()
  {
    var score = Thing<ScoreDisplay>(0, "").AddComponent<GUIText>();
    var lives = Thing<LivesDisplay>(0, "").AddComponent<GUIText>();
    (Game.Score, Game.Lives) = (12, 3);
    Scene.Step(0.1f);
    Assert.Equal(("12", "3"), (score.text, lives.text));
  }
}
