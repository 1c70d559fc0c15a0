// The start: does the engine's part for the main menu and a level, wiring the game's own scripts as
// their scenes do, runs the player loop and prints what each step did.
using System;
using UnityEngine;
using UnityStandardAssets.Utility;

// Builds a new GameObject, which registers itself with Host, and adds one T. Awake does not run
// yet but on the next Host.Step, so the fields wired after each Add are in place when the scripts
// wake.
T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
GameObject Hidden(string name) { var o = new GameObject(name); o.SetActive(false); return o; }
string Shows(params GameObject[] panels) => string.Join(", ", Array.ConvertAll(panels, p => p.name + (p.activeSelf ? " shows" : " hidden")));

// The main menu.
PlayerPrefs.SetInt("T1", 1);
// The pref set above is stored before the first Step, so a script that reads it when it wakes
// already sees it.
var menu = Add<mainmenu>("mainmenu");
menu.menuPanel = new GameObject("menu panel");
menu.levelPanel = Hidden("level panel");
// Each theme button gets its own lock and picture objects, points back at the menu, and takes an
// ID built from its index, such as "theme_2".
thmButton Theme(int index)
{
    var button = Add<thmButton>("theme " + index);
    button.thmIndex = index;
    button.menuItem = menu;
    button.purchasesID = "theme_" + index;
    button.lookObj = new GameObject("lock " + index);
    button.clickObj = Add<UITexture>("picture " + index);
    return button;
}
var theme1 = Theme(1);
var theme2 = Theme(2);
var noAds = Add<NoAds>("no ads");
noAds.noAdsView = Add<UISprite>("no ads view").gameObject;
noAds.priceLB = Add<UILabel>("price");
var store = Add<purchAndroid>("store");
store.thm_2 = theme2;
Add<ExitControl>("exit").panel = Hidden("exit panel");

Console.WriteLine("== Main menu");
// This first frame wakes every script on an active object (Awake, then OnEnable), then runs Start,
// FixedUpdate and Update in that order.
Host.Step(0.02f);
Console.WriteLine(Shows(menu.menuPanel, menu.levelPanel, theme1.lookObj, theme2.lookObj, noAds.noAdsView));
Console.WriteLine("== Click theme 1");
theme1.gameObject.SendMessage("OnClick");
Console.WriteLine(Shows(menu.menuPanel, menu.levelPanel) + "; ATM = " + PlayerPrefs.GetInt("ATM", 0));
Console.WriteLine("== Click theme 2");
theme2.gameObject.SendMessage("OnClick");
Console.WriteLine(Shows(theme2.lookObj) + "; T2 = " + PlayerPrefs.GetInt("T2", 0));

// A level.
Host.Clear();
// Host.Clear above deactivated and dropped the menu's objects, so Step drives only the level
// below. PlayerPrefs are static and survive it.
var level = Add<levelControl>("LevelManager");
level.failPanel = Hidden("fail panel");
level.finishPanel = Hidden("finish panel");
level.settingPanel = Hidden("setting panel");
var player = Add<CarPlay>("car");
player.gameObject.AddComponent<car>();
var body = player.gameObject.AddComponent<Rigidbody>();
var finish = Add<BoxCollider>("finish");
finish.gameObject.tag = "finish";
finish.transform.position = new Vector3(20, 0, 30);
var follow = Add<SmoothFollow>("Main Camera");
// SetField finds the field by reflection. A misspelt name makes GetField return null, and SetValue
// then throws.
Host.SetField(follow, "target", player.transform);
Host.SetField(follow, "rotationDamping", 3f);
Host.SetField(follow, "heightDamping", 2f);

Console.WriteLine("== Level, one second");
Host.Step(0.02f, 50);
Console.WriteLine("camera at " + follow.transform.position + ", car at " + player.transform.position);
Console.WriteLine("== The car drives to the finish");
body.velocity = new Vector3(10, 0, 0);
player.transform.eulerAngles = new Vector3(0, 90, 0);
// The stub Rigidbody's velocity moves nothing on its own, so the car is placed on the finish by
// hand. Yaw 90 turns its forward to +x.
player.transform.position = finish.transform.position;
Host.Step(0.02f, 50);
// The host raises no trigger events, so the finish contact is sent as a message.
player.gameObject.SendMessage("OnTriggerEnter", finish);
Console.WriteLine("camera at " + follow.transform.position + ", car at " + player.transform.position);
Console.WriteLine(Shows(level.failPanel, level.finishPanel) + "; car stopped: " + body.isKinematic + ", velocity " + body.velocity);
