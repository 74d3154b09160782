/*
 * Keeps one-shot named timers as absolute due times on the EData_TotalTime clock. Each frame it
 * fires the due ones through ApiProxy.Tick.
 */
using System.Collections.Generic;
namespace BlocklyAts {
public class FunctionCompanion {
ApiProxy _c;
Dictionary<string, double> timers = new Dictionary<string, double>();
public FunctionCompanion(ApiProxy c) {
_c = c;
}
public void SetTimer(string name, int interval, bool repeat) {
// Reusing a name replaces its due time: set at 500 with interval 3000, it falls due at 3500.
timers[name] = _c.EData_TotalTime + interval;
}
public void CancelTimer(string name, bool repeat) {
timers.Remove(name);
}
public void Elapse() {
// Iterates a copy of the keys because callbacks may set or cancel timers. TryGetValue skips timers
// already removed, and removing before Tick lets a callback re-arm the same name.
foreach (var name in new List<string>(timers.Keys)) {
if (!timers.TryGetValue(name, out var due) || due > _c.EData_TotalTime) continue;
timers.Remove(name);
_c.Tick(name);
}
}
}
public static class C {
public static dynamic Add(dynamic a, dynamic b) {
return a + b;
}
public static int Int(dynamic a) {
return (int)a;
}
}
}
