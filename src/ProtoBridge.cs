using System;
using System.Runtime.InteropServices;
using UnityEngine;

public class ProtoBridge : MonoBehaviour {
    #region Marshaled C Functions
    [DllImport("ProtoPlugin")]
    static extern void initialize();

    [DllImport("ProtoPlugin")]
    static extern void receive_message(IntPtr machine, IntPtr src, float x, float y, float z);

    [DllImport("ProtoPlugin")]
    static extern void set_position(IntPtr machine, float x, float y, float z);

    [DllImport("ProtoPlugin")]
    static extern IntPtr createMachine(int id, IntPtr controller, float x, float y, float z);

    [DllImport("ProtoPlugin")]
    static extern int read_script(IntPtr controller, string program);

    [DllImport("ProtoPlugin")]
    static extern void execMachine(double time, IntPtr machine, ref Position pos);

    [DllImport("ProtoPlugin")]
    static extern IntPtr createSimHardware();

    [DllImport("ProtoPlugin")]
    static extern IntPtr initializeController(int argc, string args);

    [DllImport("ProtoPlugin")]
    static extern void set_radio_range(int range);

    [DllImport("ProtoPlugin")]
    static extern void destroy(IntPtr controller);
    #endregion Marshaled C Functions

    /// <summary>
    /// Unlike ExecMachine and ReceiveMessage, x, y and z are passed without swapping y and z.
    /// </summary>
    public IntPtr CreateDeviceMachine(int uid, IntPtr controller, float x, float y, float z) {
        return createMachine(uid, controller, x, y, z);
    }
		
    //returns a negative error number if there is a compiler error
    public int CompileProgram(IntPtr controller, string program) {
        return read_script(controller, program);
    }


    /// <summary>
    /// Field order and types must match the native struct, because execMachine writes into it by
    /// reference.
    /// </summary>
    private struct Position {
        public float x;
        public float y;
        public float z;
    }

    public Vector3 ExecMachine(IntPtr machine) {
        // The fields are zeroed because a ref argument must be definitely assigned before the
        // call.
        Position pos;
        pos.x = 0.0f;
        pos.y = 0.0f;
        pos.z = 0.0f;
        // Time.time is widened to double; a native result of (1, 2, 3) comes back as Unity (1, 3,
        // 2).
        execMachine(Time.time, machine, ref pos);
        //coordinate switch is because execMachine has y and z swapped relative to unity
        return new Vector3(pos.x, pos.z, pos.y);
    }

    //returns a pointer to the controller created
    public IntPtr InitController(int count, string args) {
        return initializeController(count, args);
    }

    public void DestroyController(IntPtr controller) {
        destroy(controller);
    }

    public void SetPosition(IntPtr machine, float x, float y, float z) {
        set_position(machine, x, y, z);
    }

    public void SetRange(int radius) {
        set_radio_range(radius);
    }
			
    //we switch the y and z between unity and the C code
    //y is up in unity but z is up in the C code
    public void ReceiveMessage(IntPtr myMachine, IntPtr neighborMachine, Vector3 diff) {
        // This is the same swap in reverse: a Unity diff of (1, 2, 3) is sent as (1, 3, 2).
        receive_message(myMachine, neighborMachine, diff.x, diff.z, diff.y);
    }

} // class ProtoBridge
