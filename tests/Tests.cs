/*
 * Checks with xUnit that Displace swaps the two vertex-displacement keywords on enable and
 * disable, that ProtoBridge accepts a balanced program and rejects one missing a closing
 * parenthesis, and that a device's executed result follows SetPosition and messages depending on
 * the range. Shader keywords are static and shared across all tests in the process.
 */
using System;
using UnityEngine;
using Xunit;

public class Tests
{
	const string On = "WATER_VERTEX_DISPLACEMENT_ON", Off = "WATER_VERTEX_DISPLACEMENT_OFF";
	/// <summary>
	/// xUnit builds a new Tests instance for each test, so each test gets its own bridge on a fresh
	/// GameObject.
	/// </summary>
	ProtoBridge bridge = new GameObject().AddComponent<ProtoBridge>();

	[Fact]
	public void DisplaceSwitchesKeywords()
	{
		GameObject water = new GameObject();
		water.AddComponent<WaterBase>();
		Displace displace = water.AddComponent<Displace>();
		displace.Start();
		displace.OnEnable();
		Assert.True(Shader.IsKeywordEnabled(On));
		Assert.False(Shader.IsKeywordEnabled(Off));
		displace.OnDisable();
		Assert.False(Shader.IsKeywordEnabled(On));
		Assert.True(Shader.IsKeywordEnabled(Off));
	}

	[Fact]
	public void ControllerCompilesBalancedPrograms()
	{
		IntPtr controller = bridge.InitController(0, "");
		Assert.NotEqual(IntPtr.Zero, controller);
		Assert.True(bridge.CompileProgram(controller, "(mov (vec 1 0 0))") >= 0);
		Assert.True(bridge.CompileProgram(controller, "(mov (vec 1 0 0)") < 0);
		bridge.DestroyController(controller);
	}

	[Fact]
	public void DevicesMoveByMessagesInRange()
	{
		IntPtr controller = bridge.InitController(0, "");
		IntPtr machine = bridge.CreateDeviceMachine(1, controller, 1, 2, 3);
		IntPtr other = bridge.CreateDeviceMachine(2, controller, 0, 0, 0);
		// The result puts the position's z before y: (1,2,3) comes back as (1,3,2).
		Assert.Equal(new Vector3(1, 3, 2), bridge.ExecMachine(machine));
		bridge.SetPosition(machine, 4, 5, 6);
		Assert.Equal(new Vector3(4, 6, 5), bridge.ExecMachine(machine));
		bridge.SetRange(10);
		bridge.ReceiveMessage(machine, other, new Vector3(1, 2, 0));
		// With range 10, the message offset (1,2,0) is added to the previous result (4,6,5),
		// giving (5,8,5).
		Assert.Equal(new Vector3(5, 8, 5), bridge.ExecMachine(machine));
		bridge.SetRange(1);
		// With range 1 the same message leaves the result at (5,8,5).
		bridge.ReceiveMessage(machine, other, new Vector3(1, 2, 0));
		Assert.Equal(new Vector3(5, 8, 5), bridge.ExecMachine(machine));
		bridge.DestroyController(controller);
	}
}
