// The host: does the engine's part for src/test.cs. Builds the scene, stands one object (tagged with
// the first argument, or Player) in the trigger zone and plays one frame, one second, per input line.
using UnityEngine;

var quiz = new test();
var fields = typeof(test).GetFields().Where(f => f.FieldType == typeof(GameObject)).ToArray();
foreach (var f in fields) f.SetValue(quiz, new GameObject(f.Name) { activeSelf = f.Name == "all" });
var visitor = new Collider2D { gameObject = new GameObject("visitor") { tag = args.Length > 0 ? args[0] : "Player" } };
for (Time.time = 0; Console.ReadLine() is string line; Time.time++)
{
    Input.held = line.Select(c => (KeyCode)c).ToHashSet();
    if (Time.time == 0) quiz.SendMessage("OnTriggerEnter2D", visitor);
    quiz.SendMessage("OnTriggerStay2D", visitor);
    quiz.SendMessage("Update");
    quiz.RunDueInvokes();
    var active = fields.Select(f => (GameObject)f.GetValue(quiz)).Where(o => o.activeSelf);
    Console.WriteLine($"{Time.time}s: {string.Join(" ", active.Select(o => o.name))}");
}
