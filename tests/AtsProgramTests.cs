/*
 * Drives AtsProgram frame by frame through ApiProxy and checks the brake output and the first two
 * sound slots after each Elapse. MSTest creates a fresh instance per test, so each test starts
 * initialized with 8 brake notches and ATS notch 2.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
namespace BlocklyAts {
[TestClass]
public class AtsProgramTests {
/// <summary>
/// These match SetLegacySoundLV output for volume 100 and 0.
/// </summary>
const int On = 0, Off = -10000;
ApiProxy a = new ApiProxy { VSpec_BrakeNotches = 8, VSpec_AtsNotch = 2 };
AtsProgram p;
public AtsProgramTests() {
p = a.Impl;
p.Initialize(0);
}
void Frame(int time, int brake, int output, int bell, int chime) {
a.Elapse(time, brake);
// Compares all three values as one tuple, so a failure reports every value.
Assert.AreEqual((output, bell, chime), (a.Handles[0], a.Sound[0], a.Sound[1]));
}
[TestMethod]
public void RedSignalRingsThenBrakesAt3000() {
p.SetBeacon(0, 0, 0, 0);
Frame(2999, 0, 0, On, Off);
// 9 is one above the 8 brake notches.
Frame(3000, 0, 9, On, Off);
}
[TestMethod]
public void ConfirmNeedsBrakeAtAtsNotch() {
p.SetBeacon(0, 0, 0, 0);
p.KeyDown(0);
Frame(1, 2, 2, On, Off);
p.KeyDown(0);
Frame(3000, 2, 2, Off, On);
}
[TestMethod]
public void StopBeaconBrakesUntilResetThenClearStopsChime() {
p.SetBeacon(1, 0, 1, 0);
Frame(0, 0, 0, Off, Off);
p.SetBeacon(1, 0, 0, 0);
p.KeyDown(1);
Frame(1, 0, 9, On, Off);
p.SetBeacon(0, 0, 0, 0);
p.KeyDown(3);
Frame(3001, 0, 0, Off, On);
p.KeyDown(1);
Frame(3002, 0, 0, Off, Off);
}
}
}
