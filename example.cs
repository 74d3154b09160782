// Plays the train simulator's part.
var a = new BlocklyAts.ApiProxy { VSpec_BrakeNotches = 8 };
a.Impl.Initialize(0);
a.Impl.SetBeacon(0, 0, 0, 0);
for (var t = 0; t <= 3000; t += 500) {
// Elapse copies this driver notch into Handles[0] before anything runs.
a.Elapse(t, 0);
Console.WriteLine(t + " ms: brake " + a.Handles[0]);
}
