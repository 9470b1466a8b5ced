// The host's part, as Unity and a scene file would play it: one small room with a player looking
// at a key, and a locked door to its right. The player takes the key, turns and opens the door.
using System;
using UnityEngine;

Engine.Play();
var player = new GameObject("FPSController");
player.AddComponent<PlayersCasting>();

GameObject Thing(string name, Vector3 position, Vector3 size)
{
    var o = new GameObject(name);
    o.transform.position = position;
    o.AddComponent<BoxCollider>().size = size;
    o.AddComponent<Animation>();
    return o;
}

var key = Thing("Key", new Vector3(0, 0, 0.8f), new Vector3(0.2f, 0.2f, 0.2f)).AddComponent<Key1>();
key.Key = key.gameObject;
key.HaveKey = new GameObject("HaveKey");
key.HaveKey.SetActive(false);
key.extraCross = new GameObject("extraCross");
key.Whispers = key.gameObject.AddComponent<AudioSource>();

var door = Thing("Door", new Vector3(1.4f, 0, 0), new Vector3(0.2f, 2, 1)).AddComponent<DoorOpen>();
door.TheDoor = door.gameObject;
door.Key = key.HaveKey;
door.UI = new GameObject("UI");
door.UI.AddComponent<Animation>();
door.extraCross = key.extraCross;
door.DoorOpenSound = door.gameObject.AddComponent<AudioSource>();
door.DoorLockedSound = door.gameObject.AddComponent<AudioSource>();

// Looks at a thing for a frame, then presses E on it as the crosshair rests there.
void UseE(MonoBehaviour thing)
{
    Engine.Frame(0.02f);
    Console.WriteLine($"Looking at {thing.name}: {PlayersCasting.DistanceFromTarget:F2} away");
    Engine.Press(KeyCode.E);
    thing.gameObject.SendMessage("OnMouseOver");
    Engine.Frame(0.02f);
}

UseE(key);
Console.WriteLine($"Key taken: {key.HaveKey.activeSelf} (world key shown: {key.Key.activeSelf}, whispers: {key.Whispers.isPlaying})");
player.transform.Rotate(0, 90, 0);
UseE(door);
Console.WriteLine($"Door opened: {door.TheDoor.GetComponent<Animation>().IsPlaying("DoorOpen")} (sound: {door.DoorOpenSound.isPlaying})");
