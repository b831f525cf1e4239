/*
 * Runs two demos in turn: a water object gets WaterBase and GerstnerDisplace, whose Start,
 * OnEnable and OnDisable are called by hand with the displacement keywords printed after each
 * toggle; then ProtoBridge compiles a program, creates two device machines on one controller,
 * sends a message and executes device 1 before and after moving it.
 */
using System;
using UnityEngine;

GameObject water = new GameObject();
water.AddComponent<WaterBase>();
GerstnerDisplace displace = water.AddComponent<GerstnerDisplace>();
displace.Start();
displace.OnEnable();
PrintKeywords();
displace.OnDisable();
PrintKeywords();

ProtoBridge bridge = new GameObject().AddComponent<ProtoBridge>();
IntPtr controller = bridge.InitController(0, "");
Console.WriteLine("compile: " + bridge.CompileProgram(controller, "(mov (vec 1 0 0))"));
IntPtr first = bridge.CreateDeviceMachine(1, controller, 0, 0, 0);
IntPtr second = bridge.CreateDeviceMachine(2, controller, 1, 0, 0);
bridge.SetRange(5);
bridge.ReceiveMessage(first, second, new Vector3(1, 0, 0));
Console.WriteLine("device 1: " + bridge.ExecMachine(first));
bridge.SetPosition(first, 0, 0, 3);
Console.WriteLine("device 1: " + bridge.ExecMachine(first));
bridge.DestroyController(controller);

void PrintKeywords()
{
	// Shader keywords are static, process-wide state, so this prints whatever the preceding
	// displacement calls left set.
	foreach (string keyword in new[] { "WATER_VERTEX_DISPLACEMENT_ON", "WATER_VERTEX_DISPLACEMENT_OFF" })
		Console.WriteLine(keyword + (Shader.IsKeywordEnabled(keyword) ? " enabled" : " disabled"));
}
