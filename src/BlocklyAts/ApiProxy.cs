/*
 * Simulates the simulator side for AtsProgram. It holds vehicle specs, elapsed time, handle
 * outputs and sound slots. Each Elapse first fires due timers, then runs the program.
 */
namespace BlocklyAts {
public class ApiProxy {
public int VSpec_BrakeNotches, VSpec_AtsNotch, VSpec_Cars, EData_Handles_BrakeNotch;
public double EData_TotalTime;
public int[] Handles = new int[4];
public int[] Sound = new int[256];
public AtsProgram Impl;
FunctionCompanion _f;
public ApiProxy() {
_f = new FunctionCompanion(this);
Impl = new AtsProgram(this, _f);
}
public void Elapse(double time, int brake) {
EData_TotalTime = time;
EData_Handles_BrakeNotch = brake;
// Handles[0] starts each frame at the driver's notch, and anything Impl writes afterwards replaces
// it.
Handles[0] = brake;
_f.Elapse();
Impl.Elapse();
}
public void SetHandle(int type, int pos) {
Handles[type] = pos;
}
public void SetLegacySound(int id, int state) {
Sound[id] = state;
}
public void SetLegacySoundLV(int id, int volume) {
// Volume 100 gives 0 and volume 0 gives -10000.
Sound[id] = volume * 100 - 10000;
}
public void Tick(string name) {
// Finds the public method named _etimertick_ plus the timer name on Impl by reflection and calls
// it with no arguments.
Impl.GetType().GetMethod("_etimertick_" + name).Invoke(Impl, null);
}
}
}
