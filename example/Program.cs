// The start, a stand-in for Unity's part: builds the scene, calls Start, then Update once a typed line.
using System.Reflection;
using UnityEngine;

// Start, Update and the fields set below are private instance members, so reflection reaches them
// with these flags.
var flags = BindingFlags.NonPublic | BindingFlags.Instance;
var holder = new Transform("Holder");
var player = new Transform("Player", holder);
var animator = player.AddComponent<Animator>();
var controller = player.AddComponent<PlayerController3D>();
var body = new Transform("Body", player).AddComponent<SpriteRenderer>();
new Transform("Head", player).localPosition = new(0, 1, 0);
var npc = new Transform("NPC") { tag = "NPC" };
npc.AddComponent<Animator>();
npc.AddComponent<NPCController>();
// The NPC's collider is its child, at world (0,1,3); the wall collider is one unit to its left.
new Transform("Collider", npc).AddComponent<Collider>().transform.localPosition = new(0, 1, 3);
new Transform("Wall").AddComponent<Collider>().transform.localPosition = new(-1, 1, 3);
controller.viewDistance = 5;
// Each name must match a private field exactly, or GetField gives null and SetValue throws.
foreach (var (field, value) in new (string, object)[] { ("moveSpeed", 1f), ("playerHolder", holder), ("hitClip", new AudioClip { name = "hit" }), ("spin", new AudioClip { name = "spin" }), ("waveSprite", new Sprite { name = "wave" }), ("idleSprite", new Sprite { name = "idle" }) })
	typeof(PlayerController3D).GetField(field, flags).SetValue(controller, value);
Call("Start");
while (Console.ReadLine() is string line)
{
	// The whole line is the set of held keys for this frame, so "wd" holds both w and d.
	Input.keys = line;
	Call("Update");
	animator.SetTrigger("Idle");
	Console.WriteLine($"{holder.position} {body.sprite.name}");
}

void Call(string method) => typeof(PlayerController3D).GetMethod(method, flags).Invoke(controller, null);
