// The host, playing the engine's part with the menu scene and one level.
using System;
using UnityEngine;

new GameObject("removeads").AddComponent<removeads>();
var menu = new GameObject("menu").AddComponent<menuscript>();
var kameralar = new Camera[3];
// Each string names the button objects of one menu screen; button i of screen k sits at x = 1000k
// + 100 + 150i, y 100. For example, 44 on screen 2 is at x 1250, and a tap at x 250 reaches it
// because the second camera sits at x 1000.
string[] ekranlar = { "41 42 49", "43 44 46 1 2", "45 47 48" };
for (int k = 0; k < 3; k++)
{
	var kamera = new GameObject("kamera" + k);
	kamera.transform.position.x = 1000 * k;
	// Only the first screen's camera starts active, because Find, Raycast and the per-frame
	// messages skip inactive objects.
	kamera.active = k == 0;
	kameralar[k] = kamera.AddComponent<Camera>();
	var butonlar = ekranlar[k].Split(' ');
	for (int i = 0; i < butonlar.Length; i++)
	{
		var buton = new GameObject(butonlar[i]);
		buton.transform.position = new(1000 * k + 100 + 150 * i, 100, 50);
		buton.AddComponent<Collider>().size = new(100, 100, 100);
	}
}
(menu.kamera1, menu.kamera2, menu.kamera3) = (kameralar[0], kameralar[1], kameralar[2]);

var tir = new GameObject("tir");
tir.transform.position.z = -1000; // out of the taps' way
tir.AddComponent<hareket>();
var tirCollider = tir.AddComponent<Collider>();
new GameObject("p1").AddComponent<parkcubuklari1>().araba = tir;
new GameObject("p2").AddComponent<parkcubuklari2>().araba = tir;
new GameObject("p3").AddComponent<parkcubuklari3>().araba = tir;
new GameObject("p4").AddComponent<parkcubuklari4>().araba = tir;
new GameObject("kasa").AddComponent<tirkasası>().tir = tir;
new GameObject("kaza").AddComponent<tirkasasikaza>().tir = tir;
var bariyer = new GameObject("bariyer").AddComponent<sarisiyahhareket>();
bariyer.cisim = bariyer.anacisim = new GameObject("direk");
bariyer.saniye = 30;

// Start goes to every object, inactive ones included, before any input is read.
foreach (var g in GameObject.all)
	g.SendMessage("Start");
for (string satir; (satir = Console.ReadLine()) != null;)
{
	var s = satir.Split(' ');
	switch (s[0])
	{
		case "tap":
			// The touch stays down for all frames of the optional hold, then one more frame runs
			// without it; "tap 250 100 1" holds it for 50 frames at 0.02 s each.
			Input.touches.Add(new Touch { position = new(float.Parse(s[1]), float.Parse(s[2])) });
			Kareler(s.Length > 3 ? float.Parse(s[3]) : 0);
			Input.touches.Clear();
			Time.Step();
			break;
		case "back":
			Input.keys.Add(KeyCode.Escape);
			Time.Step();
			break;
		case "enter":
		case "exit":
			// Trigger events skip physics and go straight to the named zone, carrying the truck's
			// collider.
			GameObject.Find(s[1]).SendMessage(s[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", tirCollider);
			break;
		case "wait":
			Kareler(float.Parse(s[1]));
			break;
	}
	// The screen number is the active camera's index plus one, so it prints 0 when no camera is
	// active.
	Console.WriteLine($"screen {Array.FindIndex(kameralar, c => c.active) + 1}, barrier {Math.Round(bariyer.transform.localEulerAngles.z)}");
}

static void Kareler(float saniye)
{
	// Runs at least one frame; 0.5 s gives Math.Round(0.5 / 0.02) = 25 frames.
	for (int n = Math.Max(1, (int)Math.Round(saniye / Time.deltaTime)); n > 0; n--)
		Time.Step();
}
